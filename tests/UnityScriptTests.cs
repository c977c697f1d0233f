/*
 * Checks that the script's Hello call writes exactly one greeting line to the console.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    public class UnityScriptTests
    {
        [Fact]
        public void HelloLogsItsLineThroughTheEngineStandIn()
        {
            // The original writer is put back in the finally block so that later tests write to
            // the real console again.
            TextWriter old = Console.Out;
            StringWriter sw = new StringWriter();
            Console.SetOut(sw);
            try
            {
                NitroExampleJS.Hello();
            }
            finally
            {
                Console.SetOut(old);
            }
            Assert.Equal("Hello from Unity Javascript!" + Environment.NewLine, sw.ToString());
        }
    }
}
