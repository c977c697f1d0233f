using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Domain;
using Services;

namespace Client
{
    /// <summary>
    /// Does the HTTP request in place of Unity's WWW: the request runs on a worker thread and the
    /// reply text, or the error, goes to the callback. Results are handled by ClientCommandService
    /// as with no result callback, then handed to Handled. Waiting counts the requests whose reply
    /// has not been handled yet. It is its own factory: one object serves every request.
    /// </summary>
    public class HttpWWW : IWWW, IWWWFactory
    {
        private static readonly HttpClient Http = new HttpClient() { Timeout = TimeSpan.FromSeconds(30) };
        private int _waiting = 0;

        public ClientResultCallback Handled { get; set; }

        public int Waiting
        {
            get { return Volatile.Read(ref _waiting); }
        }

        /// <summary>
        /// Forgets replies that never came, e.g. one that did not deserialize.
        /// </summary>
        public void ClearWaiting()
        {
            Interlocked.Exchange(ref _waiting, 0);
        }

        public IWWW GetWWW()
        {
            return this;
        }

        public void GetData(GameState gs, string uri, ClientStringCallback callback)
        {
            Interlocked.Increment(ref _waiting);
            Task.Run(async () =>
            {
                string text = null;
                Exception error = null;
                try
                {
                    text = await Http.GetStringAsync(uri);
                }
                catch (Exception ex)
                {
                    error = ex;
                }

                try
                {
                    if (string.IsNullOrEmpty(text))
                    {
                        // ClientCommandService handles a failed request at once, as an "OnError".
                        callback(gs, text, uri, error, null);
                        Done();
                    }
                    else
                    {
                        callback(gs, text, uri, null, HandleResults);
                    }
                }
                catch (Exception ex)
                {
                    LocalTrace.TraceException(ex, "HttpWWW.GetData");
                    Done();
                }
            });
        }

        private void HandleResults(GameState gs, IList<Result> results)
        {
            try
            {
                gs.fact.GetInstance<ClientCommandService>().HandleResults(gs, results);
                if (Handled != null)
                    Handled(gs, results);
            }
            finally
            {
                Done();
            }
        }

        private void Done()
        {
            if (Interlocked.Decrement(ref _waiting) < 0)
                Interlocked.Exchange(ref _waiting, 0);
        }
    }
}
