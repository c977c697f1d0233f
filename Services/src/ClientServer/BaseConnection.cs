/*
 * Frames ASCII text over a TCP socket, with a blank line ("\n\n") ending each message.
 * BeginAsyncReceive and the static ReceiveCallback form a loop. Each callback appends bytes to
 * readBuffer, cuts out complete messages and passes each one to OnReceiveMessage. It then posts
 * the next receive, unless the peer closed or the client is still pending. Sending runs as a
 * second loop through SendMessage, StartSend and OnEndSend. Messages are queued, sent in batches
 * with one BeginSend in flight at a time, and the next batch starts when the previous one
 * completes. Messages and CurrSendBuff are shared between these paths under LockObject.
 */
using System.Net.Sockets;
using System.Collections.Generic;
using System.Text;
using Domain;
using Domain.Rpg;
using System;
using Domain.ClientServer;

namespace Services.ClientServer
{
    public abstract class BaseConnection : IBaseConnection
    {
        /// <summary>
        /// ClientId value for a connection that has no id yet. After a successful read,
        /// ReceiveCallback does not post another receive for such a connection, so the next receive
        /// must be started elsewhere.
        /// </summary>
        public const string PendingClientName = "Pending";
        public const char DelimiterChar = '\n';
        /// <summary>
        /// Terminates every framed message in both directions; a message text that itself contains
        /// two newlines would be split in two on receipt.
        /// </summary>
        public const string EndMessageDelimiter = "\n\n";
        /// <summary>
        /// Caps the messages parsed per receive callback at 20 (do-while, ii 0..19) and the
        /// messages batched per send at 19 (++count is checked before the first append).
        /// </summary>
        public const int MaxMessageCount = 20;
        /// <summary>
        /// Size of the receive byte array, also applied to the socket's send and receive buffers in
        /// SetupClient.
        /// </summary>
        public const int ReadBufferSize = 65535;
        public abstract void OnError();
        /// <summary>
        /// Returns true when the subclass has consumed the message itself, which stops
        /// OnReceiveMessage from passing it on to Handler.
        /// </summary>
        public abstract bool HandleReceiveMessage(string txt);

        public ResponseHandler Handler { get; set; }
        public Socket socket { get; set; }
        protected byte[] readbytes { get; set; }
        public StringBuilder readBuffer { get; set; }
        public int NumSent { get; set; }
        public int NumReceived { get; set; }
        protected IList<string> Messages { get; set; }
        public IAsyncResult ReceiveResult { get; set; }
        public IAsyncResult SendResult { get; set; }
        public string ClientId { get; set; }
        public ConnectionType ConnType { get; set; }
        public DateTime LastReceiveTime { get; set; }
        /// <summary>
        /// Guards Messages and CurrSendBuff, which SendMessage, StartSend and OnEndSend touch from
        /// different threads.
        /// </summary>
        public object LockObject = new object();
        /// <summary>
        /// Non-empty while a batch is being sent; StartSend will not start another send until
        /// OnEndSend clears it.
        /// </summary>
        public string CurrSendBuff { get; set; }
        public DateTime ShutdownTime { get; set; }

        /// <summary>
        /// Schedules a shutdown deadline. It also sets _startShuttingDown at once, which stops
        /// OnReceiveMessage from passing messages to Handler even before the deadline arrives.
        /// </summary>
        public void SetShutdownSeconds(double seconds)
        {
            ShutdownTime = DateTime.UtcNow.AddSeconds(seconds);
            _startShuttingDown = true;
        }
        private bool _startShuttingDown = false;
        private bool _shuttingDown = false;
        public bool ShuttingDown
        {
            get
            {
                // True when set explicitly or once the deadline has passed; setting false clears
                // only the flag, not a deadline that has already passed.
                return _shuttingDown || (DateTime.UtcNow > ShutdownTime);
            }
            set { _shuttingDown = value; }
        }
        private int numConnectionFailures {get;set;}

        public bool Connected()
        {
            try
            {
                if (null != socket) return socket.Connected;

            }
            catch (Exception e)
            {
                LocalTrace.TraceException(e, "BaseConnection.Connected");
            }
            return false;
        }
        /// <summary>
        /// Records the length of every message that reaches OnReceiveMessage; the list only grows.
        /// </summary>
        private IList<int> _txtLengths = new List<int>();
        public BaseConnection()
        {
            readbytes = new byte[ReadBufferSize];
            readBuffer = new StringBuilder();
            NumSent = 0;
            NumReceived = 0;
            Messages = new List<string>();
            ShuttingDown = false;
            LastReceiveTime = DateTime.UtcNow;
            // Pushes the deadline ten years ahead, so ShuttingDown depends only on the flag until
            // SetShutdownSeconds is called.
            ShutdownTime = DateTime.UtcNow.AddYears(10);
        }

        public void SetupClient(Socket socket)
        {
            if (null == socket) return;
            // These timeouts govern synchronous socket calls; the Begin/End calls used in this
            // class are not bounded by them.
            socket.ReceiveTimeout = 10000;
            socket.SendTimeout = 5000;
            socket.ReceiveBufferSize = ReadBufferSize;
            socket.SendBufferSize = ReadBufferSize;
            socket.NoDelay = true;
            // Linger disabled, so closing does not wait for unsent data; the 1-second value has no
            // effect while disabled.
            socket.LingerState = new LingerOption(false, 1);
        }

        /// <summary>
        /// Counts as well as checks: each call adds one failure and returns true from the sixth
        /// call on; the counter is not reset anywhere in this class.
        /// </summary>
        public bool TooManyConnectionFailures()
        {
            if (++numConnectionFailures > 5)
            {
                return true;
            }

            return false;
        }
        public void BeginAsyncReceive()
        {
            // Once Close has cleared socket or a shutdown is under way, the receive loop stops
            // here.
            if ((null == socket) || ShuttingDown) return;
            try
            {
                // Receive the response from the remote device.
                ReceiveResult = socket.BeginReceive(readbytes, 0, ReadBufferSize, 0,
                new AsyncCallback(ReceiveCallback), this);
            }
            catch (Exception e)
            {
                // A receive that cannot be posted is reported through OnError and not retried.
                LocalTrace.TraceException(e, "BaseConnection.BeginAsyncReceive");
                OnError();
            }
        }

        /// <summary>
        /// Static callback that recovers its connection from AsyncState, which BeginAsyncReceive
        /// sets to the connection itself.
        /// </summary>
        public static void ReceiveCallback(IAsyncResult result)
        {
            if (null == result) return;
            BaseConnection so = result.AsyncState as BaseConnection;
            if (null == so) return;
            Socket client = so.socket;
            int read = 0;
            try
            {
                // EndReceive returns 0 when the remote side has closed the connection gracefully,
                // which is handled in the else branch below.
                read = client.EndReceive(result);
                // Clears ReceiveResult only if it still refers to this operation, so a newer
                // pending receive is not forgotten.
                if (so.ReceiveResult == result)
                {
                    so.ReceiveResult = null;
                }
            }
            catch (Exception e)
            {
                LocalTrace.TraceException(e, "BaseConnection.ReceiveCallback");
                so.OnError();
                // Retries only if the connection still holds the socket that failed; after Close
                // has cleared socket, the loop ends.
                if (so.socket == client)
                {
                    so.BeginAsyncReceive();
                }
                return;
            }


            if (read > 0)
            {
                so.LastReceiveTime = DateTime.UtcNow;
                // Joins the new chunk to any partial message left from earlier reads; non-ASCII
                // bytes decode as '?'.
                so.readBuffer.Append(Encoding.ASCII.GetString(so.readbytes, 0, read));
                so.readbytes[0] = 0;
                string data = so.readBuffer.ToString();
                so.NumReceived++;
                int ii = 0;
                // Example: "a\n\nb\n\nc" yields "a" and "b", and "c" stays buffered until its
                // terminator arrives. If the 20-message cap ends the loop, the leftover text,
                // complete messages included, is parsed only after the next read.
                do
                {
                    int stop = data.IndexOf(EndMessageDelimiter);
                    if (stop >= 0)
                    {
                        string msg = data.Substring(0, stop);
                        // Empty pieces, for example from a buffer that starts with "\n\n", are
                        // skipped.
                        if (!string.IsNullOrEmpty(msg))
                        {
                            so.OnReceiveMessage(msg);
                        }
                        // stop+1 points at the second newline of the delimiter; the loop skips it
                        // and any extra blank lines, so runs of newlines never produce empty
                        // messages.
                        int ix = stop + 1;
                        while ((data.Length > ix) && (data[ix] == DelimiterChar))
                        {
                            ix++;
                        }

                        data = data.Substring(ix);

                        if (string.IsNullOrEmpty(data))
                        {
                            // maintain local buffer instance
                            so.readBuffer = new StringBuilder();
                        }

                    }
                    else
                    {
                        // maintain local buffer instance
                        so.readBuffer = new StringBuilder();
                        // No complete message remains, so the partial text is kept for the next
                        // read and parsing stops.
                        so.readBuffer.Append(data);
                        break;
                    }
                } while ((++ii < MaxMessageCount) && (!string.IsNullOrEmpty(data)));
                // maintain local buffer instance
                so.readBuffer = new StringBuilder(data);
            }
            else
            {
                // Zero bytes means the peer closed; the connection is closed without onError (no
                // user message) and no further receive is posted.
                so.Close();
                so.OnError();
                return;
            }              

            // The read < 1 case has already returned above, so in practice this posts the next
            // receive for every connection except a pending one.
            if ((so.ClientId != PendingClientName) || (read < 1))
            {
                so.BeginAsyncReceive();
            }

        }

        public virtual void OnReceiveMessage(string txt)
        {
            if (string.IsNullOrEmpty(txt)) return;

            _txtLengths.Add(txt.Length);

            // This is for the parent connection class to handle queries that relate to it, and don't need to go farther 
            bool handled = HandleReceiveMessage(txt);

            // Messages consumed by HandleReceiveMessage never reach Handler.
            if (handled) return;

            // am not shutting down
            // or shutting down due to a load game event
            if ((null != Handler) && (!_startShuttingDown) && (!ShuttingDown))
            {
                // Reached only while no shutdown is scheduled or under way; otherwise the message
                // is dropped.
                Handler(this, txt);
            }
            else
            {
                return;
            }

        }

        public void SendMessage(string msg)
        {
            if (string.IsNullOrEmpty(msg) || (null == socket)) return;
            if (ShuttingDown) return;
            // If nothing has been received for two minutes, the attempt to send shuts the
            // connection down instead of queuing the message.
            if (LastReceiveTime < DateTime.UtcNow.AddSeconds(-2 * 60))
            {
                Shutdown();
                return;
            }

            lock (LockObject)
            {
                Messages.Add(msg);
            }
            // StartSend returns at once if a batch is already in flight; OnEndSend picks up the
            // queued message later.
            StartSend();
        }

        public void StartSend()
        {
            if (ShuttingDown) return;
            // A lost connection is reported through OnError while the queued messages stay in
            // Messages.
            if (!Connected())
            {
                OnError();
                return;
            }

            lock (LockObject)
            {
                // Enforces a single BeginSend at a time; later messages wait in Messages.
                if (!string.IsNullOrEmpty(CurrSendBuff)) return;
                if (Messages.Count < 1) return;

                StringBuilder sbNext = new StringBuilder();
                int count = 0;
                // Example: with 25 queued messages, 19 are joined, each followed by "\n\n", and 6
                // stay queued for the next call from OnEndSend.
                while ((++count < MaxMessageCount) && (Messages.Count > 0))
                {
                    sbNext.Append(Messages[0]);
                    sbNext.Append(EndMessageDelimiter);
                    Messages.RemoveAt(0);
                }

                string txt = sbNext.ToString();
                byte[] byteData = Encoding.ASCII.GetBytes(txt);

                try
                {
                    // Set before BeginSend under the lock; OnEndSend needs the same lock, so it
                    // cannot run before this block ends.
                    CurrSendBuff = txt;
                    SendResult = socket.BeginSend(byteData, 0, byteData.Length, 0,
                                                new AsyncCallback(OnEndSend), this);
                    NumSent++;
                }
                catch (Exception e)
                {
                    LocalTrace.TraceException(e, "BaseConnection.StartSend");
                    // Cleared so that a later StartSend can try again; the batch's messages were
                    // already removed from the queue and are not resent.
                    CurrSendBuff = "";
                    OnError();
                }
            }

        }

        public void OnEndSend(IAsyncResult result)
        {
            int bytesSent = 0;
            BaseConnection conn = result.AsyncState as BaseConnection;
            // StartSend always passes this as the async state, so conn and this are the same
            // object and the lock covers conn's fields.
            lock (LockObject)
            {
                if ((null == result)
                 || (null == conn))
                {
                    return;
                }

                if (null == conn.socket)
                {
                    conn.Shutdown();
                    return;
                }

                if (!result.IsCompleted)
                {
                    conn.Shutdown();
                    return;
                }

                try
                {
                    // End sending the data to the remote device.
                    bytesSent = conn.socket.EndSend(result);
                    // Clears SendResult only if it still refers to this operation.
                    if (conn.SendResult == result)
                    {
                        conn.SendResult = null;
                    }

                }
                catch (Exception e)
                {
                    LocalTrace.TraceException(e, "BaseConnection.OnEndSend");
                    conn.CurrSendBuff = "";
                    conn.OnError();
                    return;
                }
            }

            // Zero bytes sent is reported as an error, and no further batch is started from here.
            if (bytesSent < 1)
            {
                conn.OnError();
            }
            else
            {
                // Clearing the in-flight marker lets StartSend send the next batch of messages
                // that queued meanwhile.
                conn.CurrSendBuff = "";
                // send any other messages that have queued up
                conn.StartSend();
            }

        }

        public virtual void Shutdown(bool onError = false)
        {
            // Makes repeated calls harmless; a passed SetShutdownSeconds deadline also makes
            // ShuttingDown true, and in that case this returns without closing.
            if (ShuttingDown) return;
            ShuttingDown = true;
            Close(onError);
        }

        /// <summary>
        /// Does not set ShuttingDown by itself, and it discards any messages still queued.
        /// </summary>
        public virtual void Close(bool onError = false)
        {
            int count = 0;
            if (null != socket)
            {
                Messages = new List<string>();
                try
                {
                    if (null != socket)
                    {
                        SocketUtils.CloseSocket(socket);
                        // Clearing socket ends both loops: BeginAsyncReceive and SendMessage
                        // return early, and ReceiveCallback's retry check fails.
                        socket = null;
                    }
                }
                catch (Exception e)
                {
                    LocalTrace.TraceException(e, "BaseConnection.Close1");
                    count++;
                }
            }

            // Only a close with onError tells the player and dispatches "ExitZone" through the
            // global GameState; the peer-closed path in ReceiveCallback passes no flag.
            if (null != GameState.GS && onError) 
            {
                GameState.GS.Message("Connection to server ended.");
                GameState.GS.Dispatch("ExitZone");
            }
        }

    }
}
