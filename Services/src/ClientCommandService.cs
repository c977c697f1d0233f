using Common;
using Domain;
using Services.Commands.ThreadPool;
using System;
using System.Linq;
using System.Collections.Generic;

namespace Services
{

    /// <summary>
    /// Queues outgoing commands and keeps at most one batch in flight. A batch moves from "queue"
    /// to "pending" when it is sent, and "pending" is emptied again once its results or an error
    /// come back.
    /// </summary>
    public class ClientCommandService : IService
    {
        public const bool showSendReceiveMessages = false;
        protected IList<Command> queue = null;   // List of commands to go up
        protected IList<Command> pending = null; // List of pending commands, these have been sent to the WWW object
        public const string QueryServerClientURLSuffix = "/Client/Client.aspx";

        int numMessageTimes = 0;

        public ClientCommandService()
        {
            queue = new List<Command>();
            pending = new List<Command>();
        }

        /// <summary>
        /// True while anything is waiting to go up or is still awaiting a reply. Each list may be
        /// null after ClearPending or ClearQueue.
        /// </summary>
        public bool HaveCommands()
        {
            return (queue != null && queue.Count > 0) || (pending != null && pending.Count > 0);
        }

        /// <summary>
        /// A threadsafe way to clear out our command list, so that only
        /// the new commands come down
        /// </summary>
        public void ClearPending()
        {
            lock (PendingLock)
            {
                pending = null;
            }
        }


        public void ClearQueue()
        {
            queue = null;
        }

        /// <summary>
        /// The game state argument is not used. The value comes from the last send that contained
        /// any command other than "Ping".
        /// </summary>
        public DateTime GetLastSendTimeBesidesPing(GameState gs)
        {
            return LastSendTimeBesidesPing;
        }

        
        /// <summary>
        /// HandleResults(GameState gs, IList<Results>
        /// 
        /// This is the actual ClientResultCallback event processor.  It creates the
        /// ResultHandlerService and then feeds results to that service individually.
        /// </summary>
        public void HandleResults(GameState gs, IList<Result> results)
        {
            // Swapping in an empty list rather than null still lets TrySendCommands send the next
            // batch, because it only waits while pending holds commands. A batch already in
            // flight is kept.
            lock (PendingLock)
            {
                if (pending == null) pending = new List<Command>();
            }

            // Even with nothing to handle, the queue is still flushed so queued commands are not
            // left stranded.
            if (gs == null || gs.fact == null || results == null)
            {
                TrySendCommands(gs);
                return;
            }

            string resultStr = "";
            foreach (Result r in results)
            {
                resultStr += " " + r.Name;
            }

            string rStr = "";
            foreach (Result r in results) rStr += r.Name + " ";

            bool processed = false;

            // One result that throws stops the rest of this batch from being handled. The
            // exception is logged and sending still continues below.
            try
            {
                ResultHandlerService resultHandler = gs.fact.GetInstance<ResultHandlerService>();
                foreach (Result r in results)
                {
                    resultHandler.HandleResult(gs, r);
                }
            }
            catch (Exception ex)
            {

                gs.Log("EXC: " + ex.Message + " --\n" + ex.StackTrace);
            }

            TrySendCommands(gs);
        }

        /// <summary>
        /// Sends a single command by wrapping it in a list
        /// </summary>
        public virtual bool GetData(GameState gs, Command comm, bool innerSend = false)
        {
            // Sending one command goes through the list overload, so it gets the same user checks
            // and queueing.
            if (gs == null) { return false; }

            if (gs == null || comm == null) { return false; }

            List<Command> comms = new List<Command>();
            comms.Add(comm);

            return GetData(gs, comms, innerSend);
        }

        /// <summary>
        /// Adds the commands queued on the ClientCommandService to the commands in the argument's
        /// and then tries to send them all
        /// </summary>
        public virtual bool GetData(GameState gs, IList<Command> commands, bool innerSend = false)
        {
            if (gs == null) return false;

            if (gs == null || gs.fact == null || commands == null || commands.Count < 1) { return false; }

            // After the first call, a batch sent with no real user is dropped when three things
            // hold: it has no no-user command, it has no "LoadWorldAndZone", and nothing is
            // pending. The loading screen is then removed so the client is not left waiting.
            bool addingLoadingScreen = false;
            if (numMessageTimes > 0 && (gs.user == null || String.IsNullOrEmpty(gs.user.Id) || gs.user.Id == "LocalUserId"))
            {
                bool hasNoUserComm = false;
                bool hasLoadWorldAndZone = false;
                foreach (Command comm in commands)
                {
                    if (CommandList.IsNoUserCommand(comm.Name))
                    {
                        hasNoUserComm = true;
                    }

                    if (comm.Name == "LoadWorldAndZone")
                    {
                        hasLoadWorldAndZone = true;
                    }
                }

                if (!hasNoUserComm && !hasLoadWorldAndZone && (pending == null || pending.Count < 1))
                {
                    gs.Log("No user comm");
                    var screenService = gs.fact.GetInstance<IScreenService>();
                    screenService.RemoveScreen(gs, "Loading", true);
                    return true;
                }
            }

            // Counted before queueing, so only the very first call skips the user check above.
            numMessageTimes++;

            lock (PendingLock)
            {
                // Recreated here because ClearQueue sets the queue to null.
                if (queue == null)
                {
                    queue = new List<Command>();
                }

                foreach (Command comm in commands)
                {
                    queue.Add(comm);
                }
            }

            TrySendCommands(gs, false);

            return true;
        }

        /// <summary>
        /// Tries to send the current "queue" list of commands to the server, which
        /// probably means putting them on the "pending" list first
        /// </summary>
        public void TrySendCommands(GameState gs, bool forceSendNow = false)
        {
            // The argument is always overridden, so the "only Piece commands" hold-back below
            // never skips a send.
            forceSendNow = true;
            bool skipSend = false;

            try
            {
                 lock (PendingLock)
                 {
                     // Waits while a batch is in flight; results arrive through HandleResults,
                     // which calls this again.
                     if ((pending != null && pending.Count > 0) || queue == null)
                     {                         
                         int qc = 0;
                         if (queue != null) qc = queue.Count;
                         skipSend = true;
                     }
                     else
                     {
                         // Despite its name, the flag is set when some command name does not
                         // contain "Piece".
                         bool hasPiece = false;
                         foreach (Command comm in queue)
                         {
                             if (comm.Name != null && comm.Name.IndexOf("Piece") < 0)
                             {
                                 hasPiece = true;
                                 break;
                             }
                         }
                         if (!hasPiece && !forceSendNow)
                         {                             
                             skipSend = true;
                         }
                     }
                     // The whole queue becomes the in-flight batch and a fresh queue takes later
                     // commands. This happens under the lock so GetData cannot add to a list that
                     // is already being sent.
                     if (!skipSend)
                     {
                         pending = queue;
                         queue = new List<Command>();
                         forceSendNow = false;
                     }
                 }
            }
            catch (Exception ex)
            {
                LocalTrace.TraceException(ex, "ClientCommandService.TrySendCommands");
            }

            if (skipSend) { return; }

            if (pending == null || pending.Count < 1)
            {
                var genService = gs.fact.GetInstance<Domain.Rpg.IZoneGenService>();
                if (genService != null && genService.Generating(gs))
                {
                }
            }
            else
            {
                try
                {
                    // Only non-Ping sends move the timestamp, so idle detection is not reset by
                    // keep-alives.
                    foreach (Command comm in pending)
                    {
                        if (comm.Name != "Ping")
                        {
                            LastSendTimeBesidesPing = DateTime.UtcNow;
                        }
                    }

                    GetDataWithHandler(gs, pending, this.HandleResults);
                    
                }
                catch (Exception ex)
                {
                    gs.Log("Get Data Exception: " + ex.Message + " " + ex.StackTrace);

                    // If the send itself throws, pending is cleared so the next call is not
                    // blocked waiting for a reply that will never come.
                    lock (PendingLock)
                    {
                        pending = null;
                    }
                    TrySendCommands(gs);
                }
            }
        }

        public static string BaseURI = "";

        /// <summary>
        /// GetDataWithHandler (private helper, though it is a callback signature)
        ///
        /// Processes an incoming ClientResultCallback by
        /// 
        /// 1. Validate params
        /// 2. Figure out URI for server
        /// 3. Check current user state
        /// 4. Addd all commands to serialized command list
        /// 5. Serialize command list
        /// 6. Call WWW.GetData on the URI with this particular serialized list
        /// </summary>
        private bool GetDataWithHandler(GameState gs, IList<Command> commands, ClientResultCallback callback)
        {

            if (gs == null || gs.settings == null ||
                gs.fact == null ||
                commands == null || commands.Count < 1 ||
                callback == null)
            {
                return false;
            }

            // The server address is looked up in two steps. For example, if "Env" is "Dev", the
            // key read is "DevSiteUrl".
            string uri = gs.settings.Find(gs.settings.Find("Env") + "SiteUrl");

            uri += QueryServerClientURLSuffix;

            string userId = "";
            if (gs.user != null) userId = gs.user.Id;
            // The placeholder local id is treated the same as no user.
            if (userId == "LocalUserId") userId = "";

            ClientLoginService clientLoginService = gs.fact.GetInstance<ClientLoginService>();

            // Once data has loaded, commands with no signed-in user are not sent at all.
            if (String.IsNullOrEmpty(userId) && clientLoginService.EverLoadedData && gs.data != null)
            {
                // Clear the pending commands, otherwise we'd get an infinite loop
                // of dialogs bringing up results
                ClearPending();
                return false;
            }

            string uid = "";
            string session = "";

            if (gs.user != null)
            {
                uid = gs.user.Id;
                session = gs.user.SessionId;
            }

            string version = "";
            if (gs.settings != null)
            {
                version = gs.settings.Find("Version");
            }

            List<Command> comms = new List<Command>();
            // Every request starts with a "CurrentUserInfoSent" command. It carries the session
            // id, user id and client version so the server can identify the caller.
            Command loginComm = new Command();
            loginComm.Name = "CurrentUserInfoSent";
            loginComm.SetVar("sessionid", session);
            loginComm.SetVar("userid", uid);
            loginComm.SetVar("version", version);
            string logStr = "";

            comms.Add(loginComm);
            foreach (Command comm in commands)
            {
                comms.Add(comm);
                logStr += comm.Name + " ";
            }

            bool doingPing = false;
            CommandResultSerializer serializer = new CommandResultSerializer();

            string data = serializer.SerializeCommandsForWebServer(comms);

            // The whole serialized batch travels in the query string. No escaping is applied here,
            // so the serializer's output must already be URI-safe.
            uri += "?Data=" + data;

            IWWWFactory wwwFact = gs.fact.GetInstance<IWWWFactory>();
            IWWW clientWWW = wwwFact.GetWWW();
            try
            {
                clientWWW.GetData(gs, uri, this.HandleServerResponse);
            }
            catch (Exception ex)
            {
                gs.Log(ex.Message + "\n\n" + ex.StackTrace);
                throw;
            }
            return true;
        }

        // ClientStringCallback(GameState gs, string result, string uri, Exception ex)
        //
        // This is called by the real and staging URI processor when they receive something from
        // a call via GetData


        /// <summary>
        /// HandleServerResponse ClientStringCallback event
        /// 
        /// This is called by the server when it comes back from a web request
        /// 
        /// We deserialize the Results that we got back from our web request.
        /// 
        /// We'll thread this in case the user gets too many results back for processing on the main thread.
        /// (Which causes hiccups/hangs)
        /// </summary>
        public void HandleServerResponse(GameState gs, string result, string uri, Exception ex, ClientResultCallback resultCallback)
        {
            if (gs == null || gs.fact == null || gs.settings == null)
            {
                return;
            }

            // A reply that arrives after pending was cleared (by ClearPending or a failed send) is
            // ignored.
            if (pending == null)
            {
                return;
            }

            pending = null;
            if (!string.IsNullOrEmpty(result))
            {
                GotServerResponse = true;
                ServerResponseThreadData dataInfo = new ServerResponseThreadData() { Gs = gs, Result = result, Uri = uri, Ex = ex, ResultCallback = resultCallback };

                // Results are parsed and handled on a thread-pool thread so a large reply does not
                // stall the calling thread. Handlers therefore run off that thread.
                System.Threading.ThreadPool.QueueUserWorkItem(HandleServerResponseAsync, dataInfo);

                // Sending continues at once rather than after the results are handled.
                TrySendCommands(gs, true);
            }
            else
            {
                // An empty reply is turned into a local "OnError" result so that error handlers
                // still run.
                if (ex == null)
                {
                    ShowError(gs, "Exception on download from web");
                }
                else
                {
                    string msg = ex.Message + " ** " + ex.Source + " --\n" + ex.StackTrace;
                    if (ex.InnerException != null) msg += " Inner: " + ex.InnerException.Message + " " + ex.InnerException.StackTrace;
                    // Name-resolution failures get a short message. Other errors show the URI
                    // without its query string, which keeps the serialized command data out of the
                    // message.
                    if (msg.IndexOf("NameResolutionFailure") < 0)
                    {
                        string simpleUri = uri;
                        if (uri.IndexOf('?') > 0)
                        {
                            simpleUri = uri.Substring(0, uri.IndexOf('?'));
                        }
                        ShowError(gs, "WWW: " + simpleUri + " ** " + msg);
                    }
                    else ShowError(gs, "MyWeb request error: NameResolutionError");
                }

                // Sending is retried even after an error so queued commands keep moving.
                TrySendCommands(gs, true);
            }
        }

        public bool GotServerResponse = false;
        object PendingLock = new object();
        DateTime LastSendTimeBesidesPing = DateTime.UtcNow;

        /// <summary>
        /// HandleServerResponseAsync
        /// 
        /// This is the actual thread processor for actually parsing the response into
        /// results that then call the ClientResultCallback
        /// </summary>
        private void HandleServerResponseAsync(object obj)
        {

            ServerResponseThreadData dataInfo = obj as ServerResponseThreadData;
            if (dataInfo == null)
            {
                return;
            }

            GameState gs = dataInfo.Gs;
            string result = dataInfo.Result;
            string uri = dataInfo.Uri;
            Exception ex = dataInfo.Ex;
            ClientResultCallback resultCallback = dataInfo.ResultCallback;

            CommandResultSerializer serializer = new CommandResultSerializer();

            IList<Result> resultList = serializer.DeserializeResultsFromWebServer(result);

            // A reply that cannot be deserialized is dropped silently; pending has already been
            // cleared by then.
            if (resultList != null)
            {
                if (resultCallback == null)
                {
                    HandleResults(gs, resultList);
                }
                else
                {
                    resultCallback(gs, resultList);
                }
            }
        }

        int times = 0;

        /// <summary>
        /// Private helper to generate fake OnError results
        /// </summary>
        private void ShowError(GameState gs, string msg)
        {
            List<Result> results = new List<Result>();

            results.Add(new Result { Ok = true, Name = "OnError", Msg = msg});
            HandleResults(gs, results);
        }
    }
}
