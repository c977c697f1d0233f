/*
 * Runs one background thread that takes HTTP requests from an HttpListener on 127.0.0.1. Requests
 * on the query path have their Data query value passed to QueryPage.HandleData. Start must run
 * first, because it sets Prefix and creates the listener that Serve loops on. After Stop,
 * IsListening turns false, so the loop's next check ends the thread.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Services;

namespace Server
{
    /// <summary>
    /// Serves the query page over HTTP on 127.0.0.1: GET /Client/Client.aspx?Data=... is
    /// answered with the page's text; any other path gets 404.
    /// </summary>
    public class QueryServer
    {
        /// <summary>
        /// The setter is public, so replacing the page changes which page answers later requests.
        /// </summary>
        public QueryPage page { get; set; }
        public string Prefix { get; private set; }
        HttpListener _listener = null;
        Thread _thread = null;

        public QueryServer(QueryPage pageIn)
        {
            page = pageIn;
        }

        public void Start(int port)
        {
            // The prefix keeps its trailing slash, which HttpListener needs on every prefix, and
            // Program trims it only for display.
            Prefix = "http://127.0.0.1:" + port + "/";
            _listener = new HttpListener();
            _listener.Prefixes.Add(Prefix);
            _listener.Start();
            // IsBackground lets the process exit while this thread still blocks in GetContext.
            _thread = new Thread(Serve) { IsBackground = true, Name = "QueryServer" };
            _thread.Start();
        }

        void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx = null;
                try
                {
                    ctx = _listener.GetContext();
                }
                catch (Exception)
                {
                    // Stop() ends GetContext with an exception
                    continue;
                }

                try
                {
                    string body = "";
                    // The path check ignores case and the query string, and a request without Data
                    // passes null to HandleData.
                    if (ctx.Request.Url.AbsolutePath.Equals(ClientCommandService.QueryServerClientURLSuffix, StringComparison.OrdinalIgnoreCase))
                        body = page.HandleData(ctx.Request.QueryString["Data"]);
                    else
                        ctx.Response.StatusCode = 404;

                    // A 404 sends zero bytes. ContentLength64 counts UTF-8 bytes, so non-ASCII
                    // text is measured correctly.
                    byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
                    ctx.Response.ContentType = "text/plain";
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
                catch (Exception ex)
                {
                    Domain.LocalTrace.TraceException(ex, "QueryServer.Serve");
                    // Abort drops the connection instead of trying to finish a response that may
                    // be partly written.
                    ctx.Response.Abort();
                }
            }
        }

        public void Stop()
        {
            // Calling Stop before Start, or calling it twice, does nothing.
            if (_listener != null && _listener.IsListening)
                _listener.Stop();
        }
    }
}
