using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using Domain;
using Domain.ClientServer;

namespace Services.ClientServer
{
    /// <summary>
    /// The realtime server over TCP. Each socket it takes in is answered "OkConnected" and read
    /// as a pending connection until the client's connect string comes (see
    /// ServerClientConnection), then handed to the room manager, whose rooms talk to the client
    /// in messages ending in "\n\n". Loads and saves that rooms ask for run here.
    /// </summary>
    public class RealtimeServer : IServer
    {
        public const string OkConnected = "OkConnected";

        public IRoomManager manager { get; set; }
        public IPEndPoint endpoint { get; set; }
        private TcpListener _listener = null;
        private Thread _acceptThread = null;
        private bool _shuttingDown = false;

        public RealtimeServer(IRoomManager managerIn, IPEndPoint endpointIn)
        {
            manager = managerIn;
            endpoint = endpointIn;
        }

        /// <summary>
        /// The port listened on; with port 0 in the endpoint, the one the system chose.
        /// </summary>
        public int Port
        {
            get { return _listener == null ? 0 : ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        public bool Start(GameState gs, int timeoutSeconds = 120, int numUpdateThreads = 4)
        {
            if (gs == null || manager == null || endpoint == null)
                return false;

            if (!manager.Start(gs, this, timeoutSeconds, numUpdateThreads))
                return false;

            _listener = new TcpListener(endpoint);
            _listener.Start();
            _acceptThread = new Thread(AcceptClients) { IsBackground = true, Name = "RealtimeAccept" };
            _acceptThread.Start();
            return true;
        }

        private void AcceptClients()
        {
            while (!_shuttingDown)
            {
                Socket socket = null;
                try
                {
                    socket = _listener.AcceptSocket();
                }
                catch (Exception ex)
                {
                    if (!_shuttingDown)
                        LocalTrace.TraceException(ex, "RealtimeServer.AcceptClients");
                    continue;
                }
                AddPendingClient(socket, true);
            }
        }

        public void AddPendingClient(Socket socket, bool directConnection)
        {
            if (socket == null)
                return;

            ServerClientConnection pending = new ServerClientConnection();
            pending.server = this;
            pending.ClientId = BaseConnection.PendingClientName;
            pending.ConnType = directConnection ? ConnectionType.Direct : ConnectionType.Passthrough;
            pending.socket = socket;
            pending.SetupClient(socket);
            pending.SendMessage(OkConnected);
            pending.BeginAsyncReceive();
        }

        public IBaseConnection AddClient(string clientId, string roomId, ConnectionType ctype, Dictionary<string, string> args, Socket socket, string connectString)
        {
            if (manager == null || _shuttingDown)
                return null;
            return manager.AddClient(clientId, roomId, ctype, args, socket, connectString);
        }

        /// <summary>
        /// Runs the load, save or delete at once and hands the outcome back to the room.
        /// </summary>
        public void HandleLoadSaveRequest(ILoadSaveObject rw)
        {
            if (rw == null)
                return;

            try
            {
                if (rw.Action == LoadSaveAction.Save)
                    rw.Save();
                else if (rw.Action == LoadSaveAction.Load)
                    rw.Load();
                else
                    rw.Delete();
            }
            catch (Exception ex)
            {
                LocalTrace.TraceException(ex, "RealtimeServer.HandleLoadSaveRequest");
                rw.Success = false;
            }
            HandleLoadSaveResult(rw);
        }

        public void HandleLoadSaveResult(ILoadSaveObject rw)
        {
            if (manager != null)
                manager.HandleLoadSaveResult(rw);
        }

        public void Shutdown()
        {
            if (_shuttingDown)
                return;
            _shuttingDown = true;
            if (_listener != null)
                _listener.Stop();
            if (manager != null)
                manager.Shutdown();
        }

        public bool ShuttingDown()
        {
            return _shuttingDown;
        }
    }
}
