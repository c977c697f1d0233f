/*
 * Base for a server-side room that owns client connections keyed by client id. Start builds the
 * room's own server copy of a game state and then calls the subclass's SetupRoom. AddClient starts
 * a connection wired to OnReceiveClientData, whose default ProcessMessage rebroadcasts each
 * message to all clients. The dictionary is guarded by ClientLock, and GetClients hands out a
 * cached snapshot that each add or remove discards, so callers can remove clients while looping
 * over it.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;

using Domain;
using Domain.ClientServer;

namespace Services.ClientServer
{
    public abstract class BaseRoom : IRoom
    {
        public string Id { get; set; }
        protected GameState gameState;

        public DateTime LastReceiveTime { get; set; }
        public DateTime StartTime { get; set; }
        public IBaseClientConnectionFactory clientFact { get; set; }

        /// <summary>
        /// Snapshot of the dictionary values, rebuilt on demand by GetClients and set to null under
        /// the lock whenever membership changes.
        /// </summary>
        private IList<IBaseClientConnection> clientListCache = null;
        private object ClientLock = new object();
        private Dictionary<string, IBaseClientConnection> Clients = null;

        protected bool ShuttingDown = false;

        public IRoomManager manager = null;

        public BaseRoom()
        {
            StartTime = DateTime.UtcNow;
            LastReceiveTime = DateTime.UtcNow;
            Clients = new Dictionary<string, IBaseClientConnection>();
        }
        
        public virtual bool Start(GameState gsIn, string id, Dictionary<string, string> dict, IRoomManager managerIn, IBaseClientConnectionFactory clientFactIn)
        {
            // The copy is built from gsIn's runtime type rather than the GameState base, so
            // subclass-specific state survives. The shared references below are then copied across
            // one by one.
            gameState = DomainUtils.DefaultConstructor(gsIn.GetType()) as GameState;
            gameState.data = gsIn.data;
            gameState.fact = gsIn.fact;
            gameState.room = gsIn.room;
            gameState.repoFact = gsIn.repoFact;
            gameState.settings = gsIn.settings;
            gameState.world = gsIn.world;
            gameState.zone = gsIn.zone;
            gameState.user = gsIn.user;
            gameState.ch = gsIn.ch;

            // Marks the copy as the server-side state; gsIn itself is left unchanged.
            gameState.IsServer = true;

            // Hook for subclasses to copy fields the base list does not cover; it runs after the
            // common fields are set.
            CopyExtraGameStateData(gsIn, gameState);
            
            this.Id = id;
            this.manager = managerIn;
            this.clientFact = clientFactIn;

            // SetupRoom runs last, so overrides can already use Id, manager and clientFact.
            SetupRoom(gameState, dict);

            return true;
        }

        public virtual int ProcessRoom()
        {
            // Base value only; subclasses override ProcessRoom with their own per-tick work.
            return 20;
        }
        
        protected virtual void CopyExtraGameStateData(GameState start, GameState end)
        {
        }

        public virtual IBaseClientConnection CreateClient()
        {
            if (clientFact != null)
                return clientFact.Create();

            return null;
        }
        public virtual void HandleLoadSaveResult(ILoadSaveObject obj)
        {
            if (gameState == null || obj == null || !obj.Success)
            {
                return;
            }
        }

        public IBaseClientConnection AddClient(string clientId, Socket socket, GameState initGameState = null, Dictionary<string, string> args = null)
        {
            try
            {
                if (string.IsNullOrEmpty(clientId))
                    return null;

                IBaseClientConnection client = FindClient(clientId);

                // An existing connection with the same id is closed and dropped first, so a
                // reconnecting client replaces its old socket.
                if (client != null)
                {
                    RemoveClient(clientId);
                }

                client = CreateClient();

                // If the new connection fails to start, it is never registered, and null is
                // returned.
                if (!client.Start(clientId, socket, OnReceiveClientData))
                    return null;

                lock (ClientLock)
                {
                    if (!Clients.ContainsKey(client.ClientId))
                    {
                        Clients[client.ClientId] = client;
                    }

                    // Invalidating the snapshot makes the next GetClients call include the new
                    // client.
                    clientListCache = null;
                }

                // Loading runs outside the lock, after registration, so the client is already
                // findable while its data loads.
                LoadClient(clientId, initGameState, args);

                return client;
            }
            catch (Exception ex)
            {
                LocalTrace.TraceException(ex, "BaseRoom.AddClient");
            }

            return null;
        }

        public IBaseClientConnection FindClient(string clientId)
        {
            if (string.IsNullOrEmpty(clientId))
                return null;

            IBaseClientConnection client = null;
            
            lock (ClientLock)
            {
                if (Clients.ContainsKey(clientId))
                    client = Clients[clientId];
            }

            return client;
        }

        public IList<IBaseClientConnection> GetClients()
        {
            // The cached list is returned as is; a new list is built only after an add or remove
            // has cleared it.
            IList<IBaseClientConnection> list = clientListCache;

            if (null != list)
                return list;

            list = new List<IBaseClientConnection>();

            lock (ClientLock)
            {
                foreach (string clientId in Clients.Keys)
                    list.Add(Clients[clientId]);

                clientListCache = list;
            }

            return list;
        }

        public virtual void OnRemove()
        {
            ShuttingDown = true;
            IList<IBaseClientConnection> clientList = GetClients();

            if (null != clientList)
            {
                // This loops over the snapshot, so RemoveClient can change the dictionary mid-loop
                // without disturbing the loop. Each client is saved before it is closed.
                foreach (IBaseClientConnection client in clientList)
                {
                    SaveClient(client.ClientId);
                    RemoveClient(client.ClientId);
                }
            }
        }
        public virtual void Shutdown()
        {
            ShuttingDown = true;

            if (manager != null)
            {
                // The manager is asked to drop this room by Id; with no manager, only the flag is
                // set.
                manager.RemoveRoom(this.Id);
            }
        }
    
        public virtual void RemoveClient(string clientId)
        {
            // Before Start, gameState is null, so no client can be removed yet.
            if (gameState == null || string.IsNullOrEmpty(clientId))
                return;

            IBaseClientConnection client = null;

            lock (ClientLock)
            {
                if (Clients.ContainsKey(clientId))
                {
                    client = Clients[clientId];
                    Clients.Remove(clientId);
                }

                clientListCache = null;
            }

            // Closing happens outside the lock, so a slow socket close does not block other room
            // operations.
            if (client != null)
                client.Close(false);
        }

        public void SendMessage(string clientId, string msg)
        {
            // Empty messages and unknown client ids are ignored silently.
            if (string.IsNullOrEmpty(msg))
                return;

            IBaseClientConnection client = FindClient(clientId);

            if (client == null)
                return;

            client.SendMessage(msg);
        }

        public void BroadcastMessage(string msg)
        {
            if (gameState == null || string.IsNullOrEmpty(msg))
                return;

            IList<IBaseClientConnection> clientList = GetClients();

            if (clientList == null)
                return;

            foreach (IBaseClientConnection client in clientList)
                client.SendMessage(msg);
        }

        public virtual void CleanupIdleClients()
        {
            IList<IBaseClientConnection> clientList = GetClients();

            foreach (IBaseClientConnection client in clientList)
            {
                // Only connections flagged as shutting down are removed; idle time is not checked
                // here.
                if (client.ShuttingDown)
                {
                    RemoveClient(client.ClientId);
                }
            }
        }

        public virtual void OnReceiveClientData(IBaseConnection client, string msg)
        {
            if (client == null || string.IsNullOrEmpty(client.ClientId) || string.IsNullOrEmpty(msg))
                return;

            // The receive time is refreshed only for messages with a client id and non-empty text.
            LastReceiveTime = DateTime.UtcNow;
            ProcessMessage(client, msg);
        }

        protected virtual void ProcessMessage(IBaseConnection client, string msg)
        {
            // The default simply echoes each message to every client, including the sender.
            BroadcastMessage(msg);
        }

        public abstract void LoadClient(string clientId, GameState initGameState = null, Dictionary<string, string> args = null);
        public abstract void SaveClient(string clientId);
        public abstract void SetupRoom(GameState gs, IDictionary<string, string> dict);
    }
}
