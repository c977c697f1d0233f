/*
 * Client that talks to a room in the same process. SendCommands serializes commands and calls
 * Conn.Handler directly, and HandleServerResponses turns result text back into results for
 * ResultHandler. Room and Conn must be assigned by the caller, since StartCommandResponse only
 * records the id and handler. Close detaches the connection's handlers, shuts down the room and
 * clears every reference.
 */
using System.Collections.Generic;
using Common;
using Domain;
using Domain.ClientServer;
using System.Net.Sockets;

namespace Services.ClientServer
{
    public class LocalCommandResultClient : ICommandResultClient
    {
        public string ClientId { get; set; }
        public IRoom Room { get; set; }
        public LocalBaseClientConnection Conn { get; set; }
        public ResultResponseHandler ResultHandler { get; set; }

        public virtual bool IsLocal() { return true; }
        public virtual bool HaveShutdown() { return false; } 

        public LocalCommandResultClient()
        { }
        
        /// <summary>
        /// Host, port, connect string and text handler are ignored.
        /// </summary>
        public void StartCommandResponse(string hostIn, int portIn, string clientIdIn, string connectStringIn,
            ResultResponseHandler handlerIn, ResponseHandler textHandlerIn = null)
        {
            ClientId = clientIdIn;
            ResultHandler = handlerIn;
        }

        public virtual void SendCommands(IList<Command> comms)
        {
            InnerSendCommands(comms);
        }
        protected void InnerSendCommands(IList<Command> comms)
        {
            // Returns silently unless commands, Room and Conn are all present.
            if (null == comms) return;
            if (null == Room) return;
            if (null == Conn) return;

            CommandResultSerializer crs = new CommandResultSerializer();
            string serialized = crs.SerializeCommandsForRealtimeServer(comms);
            // will call room process message
            if (null != Conn.Handler)
            {
                Conn.Handler(Conn, serialized);
            }
        }

        public virtual void HandleServerResponses(IBaseConnection conn, string txt)
        {
            InnerHandleServerResponses(conn, txt);
        }
        protected void InnerHandleServerResponses(IBaseConnection conn, string txt)
        {
            if (string.IsNullOrEmpty(txt)) return;
            CommandResultSerializer crs = new CommandResultSerializer();
            IList<Result> results = crs.DeserializeResultsFromRealtimeServer(txt);

            // Whatever the deserializer returns, null or empty included, is passed to
            // ResultHandler.
            if (null != ResultHandler)
            {
                ResultHandler(this, results);
            }

        }

        public void Close(bool onError = false)
        {
            if (null != Conn)
            {
                // Handlers are cleared first so no message flows through the connection during
                // teardown.
                Conn.ClientHandler = null;
                Conn.Handler = null;
                Conn.ShuttingDown = true;
                Conn.Close();
            }
            Conn = null;
            if (null != Room)
            {
                // Closing the client also shuts down its room.
                Room.Shutdown();
            }
            Room = null;            
            ResultHandler = null;
            ClientId = "";
        }
    
    }
}
