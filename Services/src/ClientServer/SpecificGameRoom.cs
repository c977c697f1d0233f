/*
 * Runs a server-side game room that keeps one GameState per player and turns queued commands into
 * results for clients. LoadClient relies on InnerLoadClient to find or load a player's character,
 * user and completed quests and to register a player state, then replies to that client.
 * SaveClient hands the user and character to the load/save manager. ProcessCurrentCommands runs
 * each queued command on the sender's state, sends some results only to the sender, and numbers
 * and broadcasts the rest. After each batch and on idle cleanup, shut-down clients are saved,
 * removed and announced to the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Domain;
using Domain.ClientServer;


namespace Services.ClientServer
{
    /// <summary>
    /// U and C are the user and character types used in save requests and character casts; G is the
    /// type of the game object held in Game.
    /// </summary>
    public class SpecificGameRoom<U, C, G> : CommandResultRoom where U : User where C : Character, new() where G : IStringId, new()
    {
        public G Game { get; set; }

        /// <summary>
        /// Player states are added and scanned under PlayersLock; Shutdown sets the list to null,
        /// and FindPlayer allows for that.
        /// </summary>
        public IList<GameState> Players { get; set; }
        public Object PlayersLock = new Object();

        /// <summary>
        /// Each broadcast result takes the next value as its Id, so the first one gets 1.
        /// </summary>
        private int CommandId = 0;

        public SpecificGameRoom()
            : base()
        {
            Players = new List<GameState>();
        }

        /// <summary>
        /// Linear search by playerId that returns the first match, or null when the id is empty or
        /// the list was cleared by Shutdown.
        /// </summary>
        public GameState FindPlayer(string clientId)
        {
            if (Players == null || String.IsNullOrEmpty(clientId))
                return null;
            lock (PlayersLock)
            {
                for (int i = 0; i < Players.Count; i++)
                {
                    if (Players[i].playerId == clientId)
                        return Players[i];
                }
            }
            return null;
        }

        public override void Shutdown()
        {
            base.Shutdown();
            // With manager set to null, later SaveClient calls return at once.
            Game = default(G);
            if (manager != null)
            {
                manager.Shutdown();
            }
            manager = null;
            Players = null;
            EventQueue = null;
        }

        public override void LoadClient(string clientId, GameState initGameState = null, Dictionary<string, string> args = null)
        {
            C ch = InnerLoadClient(clientId, initGameState, args);
            string msg = "";
            if (ch != null)
            {
                GameState existGs = FindPlayer(clientId);
                // Msg is the zone id and room id joined by a space, as in "z1 r2"; it stays empty
                // when no character was loaded or the state lacks a zone or room.
                if (existGs != null)
                {
                    if (existGs.room != null && existGs.zone != null)
                    {
                        msg = existGs.zone.Id + " " + existGs.room.Id;
                    }
                }
            }
            // The reply has Ok true even when no character was loaded, in which case Data is null.
            var r = new Domain.Result { Ok = true, Msg = msg, Name = "LoadZonePlayer", Data = ch };
            var res = new List<Domain.Result>();
            res.Add(r);
            SendResultsToClient(clientId, res);
        }

        /// <summary>
        /// Values already in currState are used as they are; only a missing character, user or
        /// quest list is loaded through the services of the room's GameState. Any load that fails
        /// removes the client and returns what was found so far. A client not connected to this
        /// room is never registered.
        /// </summary>
        public virtual C InnerLoadClient(string clientId, GameState currState = null, Dictionary<string, string> args = null)
        {
            if (currState == null)
            {
                currState = new GameState();
            }
            var u = currState.user;
            var ch = currState.ch as C;
            var quests = currState.quests;

            var client = FindClient(clientId);
            if (client == null)
                return ch;

            var gs = FindPlayer(clientId);
            // Shares the character between an existing player state and currState, in whichever
            // direction one of them lacks it.
            if (gs != null)
            {
                var c = gs.ch as C;
                if (ch == null && c != null)
                {
                    ch = c;
                }
                else if (gs.ch == null && ch != null)
                {
                    gs.ch = ch;
                }
            }

            // Without the room's state or its service factory nothing can be loaded.
            if (gameState == null || gameState.fact == null)
                return ch;

            var svc = gameState.fact.GetInstance<ICharacterService>();
            if (ch == null)
            {
                ch = svc.Load(clientId, gameState.repoFact) as C;
            }
            if (ch == null)
            {
                RemoveClient(clientId);
                return ch;
            }
            // Derives a missing UserId from the character Id up to its first x when that x is not
            // at the start: "42x3" gives "42", while "x3" leaves UserId empty.
            if (String.IsNullOrEmpty(ch.UserId) && ch.Id.IndexOf("x") > 0)
            {
                ch.UserId = ch.Id.Substring(0, ch.Id.IndexOf("x"));
            }

            var us = gameState.fact.GetInstance<Domain.IUserService>();
            if (u == null)
            {
                u = us.Load(ch.UserId, gameState.repoFact);
            }
            if (u == null)
            {
                RemoveClient(clientId);
                return ch;
            }

            if (quests == null)
            {
                var qvc = gameState.fact.GetInstance<Domain.Rpg.IQuestService>();
                quests = qvc.LoadCompletedQuests(gameState, ch.Id);
            }
            if (quests == null)
            {
                RemoveClient(clientId);
                return ch;
            }

            string entranceName = "";
            if (args != null && args.ContainsKey("entrance"))
            {
                entranceName = args["entrance"];
            }

            // The new state has the runtime type of the room's state, holds this player's user,
            // character and quests, shares the room's factory, data, settings, world, zone and
            // zone data, and gets its own ResultSet.
            gs = DomainUtils.DefaultConstructor(gameState.GetType()) as GameState;
            gs.IsServer = true;
            gs.playerId = clientId;
            gs.user = u;
            gs.ch = ch;
            gs.quests = quests;
            gs.fact = gameState.fact;
            gs.room = gameState.room;
            gs.data = gameState.data;
            gs.repoFact = gameState.repoFact;
            gs.settings = gameState.settings;
            gs.world = gameState.world;
            gs.zone = gameState.zone;
            gs.zd = gameState.zd;
            gs.rs = new ResultSet();
            lock (PlayersLock)
            {
                Players.Add(gs);
            }
            
            // The character is cast to RpgCharacter here, so a C of another type passes null.
            SetupNewMoveToZoneData(gs,ch as Domain.Rpg.RpgCharacter,entranceName);
          

            return ch;
        }

        public override void SaveClient(string clientId)
        {
            if (manager == null)
                return;
            var gs = FindPlayer(clientId);
            if (gs == null)
                return;
            string roomId = "";
            if (gs.room != null)
                roomId = gs.room.Id;

            if (gs.user != null)
            {
                // Two separate save requests go to the manager, one for the user and one for the
                // character; the room id is empty when the player has no room.
                var uLSO = new LoadSaveObject<U>(gs, clientId, roomId, LoadSaveAction.Save, gs.user.Id, gs.user as U);
                manager.HandleLoadSaveRequest(uLSO);
            }

            if (gs.ch != null)
            {
                var chLSO = new LoadSaveObject<C>(gs, clientId, roomId, LoadSaveAction.Save, gs.ch.Id, gs.ch as C);
                manager.HandleLoadSaveRequest(chLSO);
            }
        }

        public override void SetupRoom(GameState gs, IDictionary<string, string> dict)
        {
        }
        public override void HandleLoadSaveResult(ILoadSaveObject obj)
        {
            base.HandleLoadSaveResult(obj);
        }

        public override void ProcessCurrentCommands(IList<EventQueueItem> list)
        {
            if (list == null)
                return;
            if (list.Count < 1)
                return;

            var gs = gameState;
            if (gs == null)
                return;

            var serv = gs.fact.GetInstance<Services.CommandService>();
            IList<Domain.Result> totalList = new List<Domain.Result>();
            gs.rs = new ResultSet();
            // The room's state is pointed at this room, and its world, zone and room are copied
            // into each player state before that player's command runs.
            gs.room = this;

            foreach (var item in list)
            {
                if (item.Comm == null)
                    continue;

                var name = item.Comm.Name;
                if (item.Comm.Name == "IgnoreResult")
                {
                    continue;
                }
                GameState tempGs = null;
                var isActualClient = true;
                // Commands from ServerClientId run on the room's state; others run on the sender's
                // player state, falling back to the room's state when there is none.
                if (item.ClientId == "ServerClientId")
                {
                    tempGs = gs;
                    isActualClient = false;
                }
                else
                {
                    tempGs = FindPlayer(item.ClientId);
                    // When the room's state holds the sender's user, its user and character are
                    // copied into the player state.
                    if (tempGs != null && gs.user != null && gs.user.Id == item.ClientId)
                    {
                        tempGs.user = gs.user;
                        tempGs.ch = gs.ch;
                    }
                }
                if (tempGs == null)
                    tempGs = gs;
                // Each command starts with an empty ResultSet, so results are taken one command at
                // a time.
                tempGs.rs = new ResultSet();
                tempGs.world = gs.world;
                tempGs.zone = gs.zone;
                tempGs.room = gs.room;

                var commList = new List<Domain.Command>();
                commList.Add(item.Comm);
                serv.ProcessCommands(tempGs, commList);

                if (tempGs.rs != null && tempGs.rs.Results != null)
                {
                    var foundDisc = false;
                    // Results of single-client commands go only to the sender and are not
                    // numbered. All others except IgnoreResult are gathered and numbered: with
                    // CommandId at 5, two results get Ids 6 and 7.
                    if (IsSingleClientCommand(gs, name))
                    {
                        SendResultsToClient(item.ClientId, tempGs.rs.Results);
                    }
                    else
                    {
                        foreach (var result in tempGs.rs.Results)
                        {
                            if (result.Name != "IgnoreResult")
                            {
                                totalList.Add(result);
                                result.Id = CommandId = CommandId + 1;
                            }
                        }
                    }
                }
            }

            // Removal runs before the broadcast, so its RemovePlayerFromZone results go out with
            // the command results.
            RemoveDisconnectedClients(gs, totalList);
            
            AfterProcessing(gs);

            BroadcastResults(totalList);
        }
        
        /// <summary>
        /// Hook for subclasses between removal and broadcast; here it only checks its inputs.
        /// </summary>
        protected virtual void AfterProcessing(GameState _gs)
        {
            if (_gs == null || Players == null)
                return;
        }

        public virtual bool IsSingleClientCommand(GameState gs, string name)
        {
            return name == "LoadZoneData";
        }

        /// <summary>
        /// The room manager's cleanup of shut-down clients goes through RemoveDisconnectedClients
        /// too, so the other clients hear RemovePlayerFromZone for every departure.
        /// </summary>
        public override void CleanupIdleClients()
        {
            IList<Domain.Result> results = new List<Domain.Result>();
            RemoveDisconnectedClients(gameState, results);
            BroadcastResults(results);
        }

        /// <summary>
        /// Each shut-down client is saved, then removed, as OnRemove does. Removal runs after the
        /// loop over clients, so the client collection is not changed while it is being enumerated.
        /// </summary>
        protected virtual void RemoveDisconnectedClients(GameState gs, IList<Domain.Result> results)
        {
            if (gs == null || results == null)
                return;
            var clients = GetClients();
            var remove = new List<IBaseClientConnection>();
            foreach (var client in clients)
            {
                if (client.ShuttingDown)
                {
                    remove.Add(client);
                }
            }
            foreach (var r in remove)
            {
                SaveClient(r.ClientId);
                RemoveClient(r.ClientId);
                var res = new Result { Name = "RemovePlayerFromZone", Msg = r.ClientId, Ok = true };
                results.Add(res);
            }
        }
    }
}
