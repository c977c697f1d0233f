/*
 * Keeps one TCP client connection to a server. Start stores the target and handler and connects,
 * HandleReceiveMessage answers the server's handshake by sending the connect string once, and
 * OnError reconnects. Connection attempts are counted across calls, so once more than three have
 * been made the client shuts itself down instead of trying again.
 */
using System;
using System.Threading;

using Domain;
using Domain.ClientServer;

namespace Services.ClientServer
{
    public class BaseClient : BaseConnection
    {
        string host = "";
        int port = 0;
        string connectString = "";

        /// <summary>
        /// Set after the first OkConnected, so a reconnect that receives OkConnected again does not
        /// resend the connect string.
        /// </summary>
        private bool EverSentConnectString { get; set; }
        private int ConnectTimes { get; set; }

        public void Start(string hostIn, int portIn, string clientIdIn, string connectStringIn, ResponseHandler handlerIn)
        {
            // The fields are assigned before validation, so Handler and ClientId are kept even
            // when Start returns early without connecting.
            this.host = hostIn;
            this.port = portIn;
            this.Handler = handlerIn;
            this.connectString = connectStringIn;
            this.ClientId = clientIdIn;

            if (string.IsNullOrEmpty(host) || port < 1)
                return;

            if (string.IsNullOrEmpty(connectString))
                return;

            ConnectToServer();
        }

        public override void OnError()
        {
            ConnectToServer();
        }

        public override bool HandleReceiveMessage(string txt)
        {
            // This is a substring match, so any text containing the marker returns true without
            // further handling.
            if (txt.IndexOf("GotRemoteAdminCommand") >= 0)
            {
                return true;
            }
            else if (txt == "OkConnected")
            {
                if (!EverSentConnectString)
                {
                    SendMessage(connectString);
                    EverSentConnectString = true;
                }
                txt = "";
            }
            else if (txt ==  "ErrorConnected")
            {
                txt = "";
                // ErrorConnected closes the connection and reports true; other messages, including
                // OkConnected, return false.
                Close(false);
                return true;
            }

            return false;
        }

        private void ConnectToServer()
        {
            if (Connected())
                return;

            if ((ShuttingDown))
                return;

            // Pre-increment: calls one to three try to connect and the fourth call shuts down.
            // Nothing in this class resets the count.
            if (++ConnectTimes > 3)
            {
                Shutdown(true);
            }
            else
            {
                // Each call makes up to two attempts. A failure closes the partial socket and
                // waits 100 ms after the first try and 200 ms after the second.
                for (int tries = 0; tries < 2; tries++)
                {
                    try
                    {
                        socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);

                        socket.Connect(host, port);

                        SetupClient(socket);

                        BeginAsyncReceive();
                    }
                    catch (Exception ex)
                    {
                        LocalTrace.TraceException(ex, "BaseClient.ConnectToServer");
                        Close(false);
                        Thread.Sleep(100 + tries * 100);
                        continue;
                    }

                    // Reached only when connect, setup and receive start all succeeded, which ends
                    // the retries.
                    return;
                }
            }
        }
    }
}
