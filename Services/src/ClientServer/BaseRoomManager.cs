/*
 * Keeps rooms in a fixed set of dictionaries, each with its own lock, and routes clients and
 * load/save results to them. A weighted character hash of the room id picks each room's bucket.
 * Start stores the game state, server and thread count, then calls the subclass's
 * SetupRoomThreads, which has to build the buckets before any lookup. AddClient finds or creates
 * the room through GetOrCreateRoom, which allows one creation at a time and then registers the
 * room under its bucket lock. Lookups and removal take only the bucket lock. When client setup
 * fails, the socket is closed and null is returned.
 */
using System.Net.Sockets;
using System.Collections.Generic;

using Domain;
using Domain.ClientServer;

namespace Services.ClientServer
{
    /// <summary>
    /// Rooms are spread over GetNumUpdateThreads buckets, each with its own lock, so update threads
    /// can work on separate sets of rooms.
    /// </summary>
    public abstract class BaseRoomManager<R> : IRoomManager where R : IRoom, new()
    {
        public GameState gs;
        public IServer server;

        public IList<int> processIndexes = null;

        /// <summary>
        /// Rooms and RoomLocks must be built by SetupRoomThreads with at least GetNumUpdateThreads
        /// entries before any lookup runs.
        /// </summary>
        public Dictionary<string, IRoom>[] Rooms;
        /// <summary>
        /// One lock per bucket, at the same index as Rooms, guarding that bucket's dictionary.
        /// </summary>
        public object[] RoomLocks;
        public object AvailableLock = new object();
        /// <summary>
        /// Handed to each room's Start when GetOrCreateRoom builds it.
        /// </summary>
        public IBaseClientConnectionFactory clientFact = null;
        public int _timeout = 1000;
        public int _numThreads = 4;
        public bool _shuttingDown = false;

        public BaseRoomManager(IBaseClientConnectionFactory clientFactIn)
        {
            clientFact = clientFactIn;
        }

        public bool ShuttingDown()
        {
            return _shuttingDown;
        }

        public abstract void Shutdown();

        /// <summary>
        /// Requests are dropped if Start has not yet set the server.
        /// </summary>
        public virtual void HandleLoadSaveRequest(ILoadSaveObject obj)
        {
            if (server != null)
                server.HandleLoadSaveRequest(obj);
        }

        /// <summary>
        /// Results are routed back to the room named by RoomId; a null result or an unknown room is
        /// ignored.
        /// </summary>
        public virtual void HandleLoadSaveResult(ILoadSaveObject obj)
        {
            if (obj == null)
                return;

            IRoom room = GetRoom(obj.RoomId);

            if (room == null)
                return;

            room.HandleLoadSaveResult(obj);
        }

        public virtual bool Start(GameState gsIn, IServer serverIn, int timeoutIn, int numThreadsIn)
        {
            gs = gsIn;
            server = serverIn;
            _timeout = timeoutIn;
            _numThreads = numThreadsIn;

            // Runs after _numThreads is stored, so SetupRoomThreads sees the same bucket count
            // that GetRoomIndex later uses as its modulus.
            SetupRoomThreads(gs);
            return true;
        }
        public abstract void SetupRoomThreads(GameState gs);

        /// <summary>
        /// Values below 1000 ms are raised to 1000.
        /// </summary>
        public virtual int GetTimeout() { return System.Math.Max(1000, _timeout); }
        
        /// <summary>
        /// Builds the room through the parameterless constructor required of R; the room is not
        /// usable until GetOrCreateRoom calls its Start.
        /// </summary>
        public virtual IRoom CreateRoom()
        {
            return new R();
        }
        
        /// <summary>
        /// This count is both the number of buckets and the modulus in GetRoomIndex, so changing
        /// _numThreads after setup would send ids to different buckets.
        /// </summary>
        public virtual int GetNumUpdateThreads()
        {
            return System.Math.Max(2, _numThreads); // Has to be at least two
        }

        public virtual IBaseConnection AddClient(string clientId, string roomId, ConnectionType connType, Dictionary<string, string> args, Socket socket, string connectString, GameState initGameState = null)
        {
            try
            {
                // On a missing game state, missing factory or empty client id, the socket is
                // closed rather than left open, and the caller gets null.
                if (gs == null || gs.fact == null || string.IsNullOrEmpty(clientId))
                {
                    CloseClient(socket, "bad gs on add");
                    return null;
                }

                // Without a room id, each client gets a private room named after its id.
                if (string.IsNullOrEmpty(roomId))
                    roomId = clientId;

                IRoom room = GetOrCreateRoom(roomId, clientId, args);

                if (room == null)
                {
                    CloseClient(socket, "no room made");
                    return null;
                }

                // Will remove other connections with this clientId
                IBaseClientConnection client = room.AddClient(clientId, socket, initGameState, args);

                if (client != null)
                {
                    // The connection type is set only on a client the room accepted.
                    client.ConnType = connType;
                }

                return client;
            }
            catch (System.Exception ex)
            {
                // The socket is closed and the stack trace is passed along as the reason.
                CloseClient(socket, ex.StackTrace);
            }

            return null;
        }

        /// <summary>
        /// A single lock for the whole manager, always taken before any bucket lock, both here and
        /// through the GetRoom call inside.
        /// </summary>
        object createRoomLock = new object();
        public IRoom GetOrCreateRoom(string roomId, string ownerId, Dictionary<string, string> args)
        {
            if (gs == null || string.IsNullOrEmpty(roomId))
                return null;

            // Serializes room creation so two callers cannot both build the same room.
            lock (createRoomLock)
            {
                IRoom room = GetRoom(roomId);

                if (room != null)
                    return room;

                // A caller's dictionary is changed in place when it lacks an owner; a fresh one is
                // made only for null.
                if (args == null)
                    args = new Dictionary<string, string>();

                // The first creator becomes the owner unless the caller named one.
                if (!args.ContainsKey("ownerid"))
                {
                    args["ownerid"] = ownerId;
                }

                try
                {
                    room = CreateRoom();

                    // When the room fails to start, it is not registered and null is returned.
                    if (!room.Start(gs, roomId, args, this, clientFact))
                        return null;

                    int roomLoc = GetRoomIndex(roomId);

                    lock (RoomLocks[roomLoc])
                    {
                        // The room is keyed by its own Id; if that key already exists, the stored
                        // room wins and the new one is discarded.
                        if (!Rooms[roomLoc].ContainsKey(room.Id))
                        {
                            Rooms[roomLoc][room.Id] = room;
                        }
                        else
                        {
                            room = Rooms[roomLoc][room.Id];
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    LocalTrace.TraceException(ex, "RoomManager.GetOrCreateRoom");
                }

                return room;
            }
        }

        /// <summary>
        /// A null socket is ignored, and close errors are traced rather than thrown, so the error
        /// paths that call this still finish.
        /// </summary>
        protected void CloseClient(Socket socket, string reason)
        {
            if (null == socket)
                return;

            try
            {
                SocketUtils.CloseSocket(socket);
            }
            catch (System.Exception ex)
            {
                LocalTrace.TraceException(ex, "RoomManager.CloseClient");
            }
        }

        public int GetRoomIndex(string roomId)
        {
            // Ids shorter than three characters all go to bucket 0.
            if (string.IsNullOrEmpty(roomId) || roomId.Length < 3)
                return 0;

            int sum = 0;

            for (int i = 0; i < roomId.Length; i++)
            {
                // Weighted character sum; for "abc" with four threads, 97*2 + 98*3 + 99*4 = 884,
                // and 884 % 4 = 0.
                sum += roomId[i] * (i + 2);
            }

            // For a non-negative sum the result lies in 0 to GetNumUpdateThreads() - 1.
            return sum % GetNumUpdateThreads();
        }

        public IRoom GetRoom(string roomId)
        {
            if (string.IsNullOrEmpty(roomId))
                return null;

            IRoom room = null;

            int roomLoc = GetRoomIndex(roomId);

            // A negative index, which comes from a sum that wrapped past int range on a very long
            // id, gives null instead of an array fault.
            if (roomLoc < 0 || roomLoc >= GetNumUpdateThreads())
                return null;

            lock (RoomLocks[roomLoc])
            {
                if (Rooms[roomLoc].ContainsKey(roomId))
                    room = Rooms[roomLoc][roomId];
            }

            return room;
        }

        public IList<IRoom> GetAllRooms(int index)
        {
            if (index < 0 || index >= GetNumUpdateThreads())
                return new List<IRoom>(); // Return empty list

            IList<IRoom> list = new List<IRoom>();
            // The rooms are copied into a new list under the lock, so callers can walk it without
            // holding the bucket lock while other threads add or remove rooms.
            lock (RoomLocks[index])
            {
                foreach (string roomId in Rooms[index].Keys)
                {
                    list.Add(Rooms[index][roomId]);
                }
            }

            return list;
        }

        public bool RemoveRoom(string roomId)
        {
            try
            {
                if (gs == null || string.IsNullOrEmpty(roomId))
                    return false;

                IRoom room = null;
                int roomLoc = GetRoomIndex(roomId);

                if (roomLoc < 0 || roomLoc >= GetNumUpdateThreads())
                    return false;

                lock (RoomLocks[roomLoc])
                {
                    if (Rooms[roomLoc].ContainsKey(roomId))
                    {
                        room = Rooms[roomLoc][roomId];
                        Rooms[roomLoc].Remove(roomId);
                    }
                }

                // OnRemove runs outside the bucket lock because it saves and closes every client.
                if (room != null)
                    room.OnRemove();

                // Also true when no room had that id; false comes only from a missing game state
                // or id, a bad index, or an exception.
                return true;
            }
            catch (System.Exception ex)
            {
                LocalTrace.TraceException(ex, "RoomManager.RemoveRoom");
            }

            return false;
        }
    }
}
