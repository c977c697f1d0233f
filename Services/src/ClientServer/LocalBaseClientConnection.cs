using Domain;
using Domain.ClientServer;
using System;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Common;

namespace Services.ClientServer
{
    public class LocalBaseClientConnectionFactory : IBaseClientConnectionFactory
    {
        public virtual IBaseClientConnection Create()
        {
            return new LocalBaseClientConnection();
        }        
    }

    public class LocalBaseClientConnection : IBaseClientConnection
    {
        public ResponseHandler Handler { get; set; }
        public int NumSent { get; set; }
        public int NumReceived { get; set; }
        public bool ShuttingDown { get; set; }
        public string ClientId { get; set; }
        public ConnectionType ConnType { get; set; }
        /// <summary>
        /// Never reports failures, so retry logic that checks this never gives up on a local
        /// connection.
        /// </summary>
        public bool TooManyConnectionFailures()
        {
            return false;
        }
        public DateTime LastReceiveTime { get; set; }
        public ResponseHandler ClientHandler { get; set; }
        public DateTime ShutdownTime { get; set; }
        public void SetShutdownSeconds(double seconds)
        { }
        public StringBuilder readBuffer { get; set; }
        public void Close(bool onError = false)
        {

        }

        public void Shutdown(bool onError = false)
        {

        }

        /// <summary>
        /// The socket argument is ignored and the call always succeeds.
        /// </summary>
        public bool Start(string clientId, Socket socketIn, ResponseHandler handlerIn)
        {
            Handler = handlerIn;
            ClientId = clientId;
            return true;
        }

        /// <summary>
        /// Outgoing text goes synchronously to ClientHandler and is dropped when none is set;
        /// Handler, set by Start, is the opposite direction.
        /// </summary>
        public void SendMessage(string msg)
        {
            if (null != ClientHandler)
            {
                ClientHandler(this, msg);
            }
        }

    }
}
