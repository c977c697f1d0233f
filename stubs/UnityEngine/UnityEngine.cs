// Stand-in for Unity's engine (UnityEngine), which is not rebuilt here: only the members that the
// project's Unity script calls. Debug.Log writes the message to standard output.
using System;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
