using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Domain;
using Domain.ClientServer;

namespace Services.ClientServer
{
    /// <summary>
    /// The server's end of a realtime socket. A socket that a server takes in first gets a
    /// "Pending" connection with the server set: it reads one message, the client's connect
    /// string, and hands the socket to the server's AddClient, which gives it to a room as a new
    /// connection of this class; messages that came in the same read go on to that connection.
    /// </summary>
    public class ServerClientConnection : BaseConnection, IBaseClientConnection
    {
        public IServer server { get; set; }
        private IBaseConnection joined = null;

        public bool Start(string clientId, Socket socketIn, ResponseHandler handlerIn)
        {
            // "Pending" names a connection that is still waiting for its connect string.
            if (socketIn == null || string.IsNullOrEmpty(clientId) || clientId == PendingClientName)
                return false;

            ClientId = clientId;
            socket = socketIn;
            Handler = handlerIn;
            SetupClient(socket);
            BeginAsyncReceive();
            return true;
        }

        public override void OnError()
        {
            Shutdown(false);
        }

        public override bool HandleReceiveMessage(string txt)
        {
            // a room's connection: the room's handler takes the message
            if (server == null)
                return false;

            if (socket != null)
            {
                Socket sock = socket;
                // The socket belongs to the room's connection from here on.
                socket = null;
                Dictionary<string, string> args = ParseConnectString(txt);
                string clientId = args.ContainsKey("clientid") ? args["clientid"] : "";
                string roomId = args.ContainsKey("roomid") ? args["roomid"] : "";
                joined = server.AddClient(clientId, roomId, ConnType, args, sock, txt);
                if (joined == null)
                    SocketUtils.CloseSocket(sock);
            }
            else if (joined != null && joined.Handler != null)
            {
                joined.Handler(joined, txt);
            }
            return true;
        }

        /// <summary>
        /// The connect string is "key=value" pairs joined by '&amp;', values escaped as in a URL
        /// query, e.g. "clientid=u1x1&amp;roomid=Zone3&amp;entrance=c". Keys are taken in lower
        /// case; "clientid" and "roomid" name the client and its room, and every pair is passed to
        /// the room as its args.
        /// </summary>
        public static Dictionary<string, string> ParseConnectString(string txt)
        {
            Dictionary<string, string> args = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(txt))
                return args;

            foreach (string pair in txt.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq < 1)
                    continue;
                args[pair.Substring(0, eq).ToLower()] = Uri.UnescapeDataString(pair.Substring(eq + 1));
            }
            return args;
        }
    }
}
