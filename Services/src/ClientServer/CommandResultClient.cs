/*
 * Extends BaseClient to exchange command lists and result lists with a realtime server through
 * CommandResultSerializer. Incoming text goes to TextHandler, which deserializes results and
 * passes them to ResultHandler. Outgoing commands are batched into one message. Together the two
 * directions time the round trip, because a result whose Msg equals this ClientId sets
 * CommandMilliseconds.
 */
using System;
using System.Collections.Generic;

using Domain;
using Domain.ClientServer;
using Common;

namespace Services.ClientServer
{
    public class CommandResultClient : BaseClient, ICommandResultClient
    {
        public ResultResponseHandler ResultHandler { get; set; }
        public DateTime StartTime = DateTime.UtcNow;
        public DateTime LastCommandSendTime = DateTime.UtcNow;
        public int CommandMilliseconds = 0;
        public int TotalBytes = 0;

        public virtual bool IsLocal() { return false; }

        public virtual bool HaveShutdown()
        {
            // A client with no socket or one flagged as shutting down is treated as shut down.
            if (socket == null || ShuttingDown)
            {
                return true;
            }
            return false;
        }

        public void StartCommandResponse(string hostIn, int portIn, string clientIdIn, string connectStringIn, ResultResponseHandler handlerIn, ResponseHandler textHandler = null)
        {
            // ResultHandler is set before Start, because Start may connect and begin receiving at
            // once.
            ResultHandler = handlerIn;

            // With no text handler given, raw text is routed to TextHandler, which turns it into
            // results for ResultHandler.
            if (textHandler == null)
                textHandler = TextHandler;

            Start(hostIn, portIn, clientIdIn, connectStringIn, textHandler);
        }

        public void SendCommands(IList<Command> comms)
        {
            if (comms == null || comms.Count < 1)
                return;

            try
            {
                CommandResultSerializer ser = new CommandResultSerializer();
                
                // The whole list goes out as one message, and the send time is recorded only if
                // serializing and sending did not throw.
                SendMessage(ser.SerializeCommandsForRealtimeServer(comms));

                LastCommandSendTime = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                LocalTrace.TraceException(ex, "CommandResultClient.SendCommands");
            }
        }

        IList<Result> GetResultsFromText(string txt)
        {
            if (string.IsNullOrEmpty(txt))
                return null;

            try
            {
                CommandResultSerializer ser = new CommandResultSerializer();
                IList<Result> results = ser.DeserializeResultsFromRealtimeServer(txt);

                if (results != null && results.Count > 0)
                {
                    // If our message is in the response, then record the time to completion
                    foreach (Result r in results)
                    {
                        // Example: commands are sent at time t, and a result carrying this
                        // ClientId arrives 250 ms later, so CommandMilliseconds becomes 250 and
                        // the clock restarts. Only the first match counts.
                        if (r.Msg == ClientId)
                        {
                            CommandMilliseconds = (int)(DateTime.UtcNow - LastCommandSendTime).TotalMilliseconds;
                            LastCommandSendTime = DateTime.UtcNow;
                            break;
                        }
                    }
                }

                // The results are returned whether or not a timing match was found.
                return results;
            }
            catch (Exception ex)
            {
                LocalTrace.TraceException(ex, "CommandResultClient.GetResultsFromText");
            }

            return null;
        }

        void TextHandler(IBaseConnection client, string txt)
        {
            IList<Result> results = GetResultsFromText(txt);

            // Text that fails to parse gives null, so the handler is not called.
            if (ResultHandler != null && results != null)
                ResultHandler(this, results);
        }
    }
}
