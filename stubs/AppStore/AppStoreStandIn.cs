// Stand-in for Apple's App Store receipt check (verifyReceipt), which no run or test may call:
// an HTTP listener on 127.0.0.1 (a free port) that answers every request "not paid", with
// Apple's status 21003 (the receipt could not be authenticated) and no receipt. The Server points
// the settings iTunesVerifyPurchaseHost and iTunesSandboxVerifyPurchaseHost at it, so no
// purchase is ever confirmed.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AppStore
{
    public class AppStoreStandIn
    {
        public const string NotPaid = "{\"status\":21003}";

        static AppStoreStandIn _shared = null;
        static readonly object _lock = new object();

        public string Url { get; private set; }
        HttpListener _listener = new HttpListener();

        /// <summary>
        /// The one stand-in of this process, started on first use; it ends with the process.
        /// </summary>
        public static AppStoreStandIn Shared
        {
            get
            {
                lock (_lock)
                {
                    if (_shared == null)
                        _shared = new AppStoreStandIn();
                    return _shared;
                }
            }
        }

        AppStoreStandIn()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Url = "http://127.0.0.1:" + port + "/verifyReceipt/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            new Thread(Serve) { IsBackground = true, Name = "AppStoreStandIn" }.Start();
        }

        void Serve()
        {
            while (_listener.IsListening)
            {
                try
                {
                    HttpListenerContext ctx = _listener.GetContext();
                    byte[] bytes = Encoding.UTF8.GetBytes(NotPaid);
                    ctx.Response.ContentType = "application/json";
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
