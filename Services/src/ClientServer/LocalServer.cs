/*
 * No-op server: adding a client returns null, pending clients and load/save requests are ignored,
 * Start reports success and ShuttingDown is always false.
 */
using Domain;
using Domain.ClientServer;
using System.Collections.Generic;
using System.Net.Sockets;
using Common;

namespace Services.ClientServer
{
    public class LocalServer : IServer
    {
        public IBaseConnection AddClient(string clientId, string roomId, ConnectionType ctype, Dictionary<string, string> args, Socket socket, string connectString)
        {
            return null;
        }
        public void AddPendingClient(Socket socket, bool directConnection)
        {
            return;
        }
        public void HandleLoadSaveRequest(ILoadSaveObject rw)
        {

        }
        public void HandleLoadSaveResult(ILoadSaveObject rw)
        {

        }

        /// <summary>
        /// Timeout and thread count are ignored; returns true without starting anything.
        /// </summary>
        public bool Start(GameState gs, int timeoutSeconds = 120, int numUpdateThreads = 4)
        {
            return true;
        }

        public void Shutdown()
        {

        }

        public bool ShuttingDown()
        {
            return false;
        }


    }
}
