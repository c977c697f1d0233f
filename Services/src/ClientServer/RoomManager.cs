using System;
using System.Collections.Generic;
using System.Threading;

using Domain;
using Domain.ClientServer;

namespace Services.ClientServer
{
    /// <summary>
    /// Keeps the rooms of one room type R in GetNumUpdateThreads buckets and runs one update
    /// thread per bucket. Each pass calls ProcessRoom on every room of its bucket, drops clients
    /// that have shut down, removes rooms left without clients for longer than GetTimeout, and
    /// sleeps for the shortest wait the rooms asked for (at most 100 ms).
    /// </summary>
    public class RoomManager<R> : BaseRoomManager<R> where R : IRoom, new()
    {
        public const int MaxSleepMilliseconds = 100;
        private IList<Thread> _threads = new List<Thread>();

        public RoomManager(IBaseClientConnectionFactory clientFactIn)
            : base(clientFactIn)
        {
        }

        /// <summary>
        /// IRoomManager.Start takes the timeout in seconds; GetTimeout gives milliseconds.
        /// </summary>
        public override bool Start(GameState gsIn, IServer serverIn, int timeoutSeconds, int numThreadsIn)
        {
            return base.Start(gsIn, serverIn, timeoutSeconds * 1000, numThreadsIn);
        }

        public override void SetupRoomThreads(GameState gs)
        {
            int num = GetNumUpdateThreads();
            Rooms = new Dictionary<string, IRoom>[num];
            RoomLocks = new object[num];
            for (int i = 0; i < num; i++)
            {
                Rooms[i] = new Dictionary<string, IRoom>();
                RoomLocks[i] = new object();
            }

            for (int i = 0; i < num; i++)
            {
                int index = i;
                Thread t = new Thread(() => UpdateRooms(index)) { IsBackground = true, Name = "Rooms" + index };
                _threads.Add(t);
                t.Start();
            }
        }

        protected virtual void UpdateRooms(int index)
        {
            while (!_shuttingDown)
            {
                int sleep = MaxSleepMilliseconds;
                foreach (IRoom room in GetAllRooms(index))
                {
                    try
                    {
                        sleep = Math.Min(sleep, room.ProcessRoom());
                        room.CleanupIdleClients();
                        if (room.GetClients().Count < 1 && room.LastReceiveTime < DateTime.UtcNow.AddMilliseconds(-GetTimeout()))
                            RemoveRoom(room.Id);
                    }
                    catch (Exception ex)
                    {
                        LocalTrace.TraceException(ex, "RoomManager.UpdateRooms");
                    }
                }
                Thread.Sleep(Math.Max(1, sleep));
            }
        }

        public override void Shutdown()
        {
            if (_shuttingDown)
                return;
            _shuttingDown = true;

            foreach (Thread t in _threads)
            {
                // A room may shut its manager down from an update thread.
                if (t != Thread.CurrentThread)
                    t.Join(1000);
            }

            if (Rooms == null)
                return;
            for (int i = 0; i < Rooms.Length; i++)
            {
                foreach (IRoom room in GetAllRooms(i))
                    RemoveRoom(room.Id);
            }
        }
    }
}
