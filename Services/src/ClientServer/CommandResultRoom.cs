/*
 * Runs a fixed-step command loop for a room. Commands come from client text through ProcessMessage
 * or are added directly through AddCommand(s). Each one is stamped with a run time and parked in
 * Pending. Each ProcessRoom step swaps Pending out, turns each item's run time into a step number,
 * files it in a ring of 10000 per-step lists and runs the items due at the current step through
 * ProcessCommand. The default ProcessCommand answers each command with one Result, which is
 * broadcast after FixResultsForClient and id assignment. It also builds MoveToZoneData for a
 * character entering the zone, reusing an existing monster's position when there is one.
 */
using System;
using System.Collections.Generic;
using Common;
using Domain;
using Domain.ClientServer;
using Domain.Rpg;

namespace Services.ClientServer
{
    /// <summary>
    /// Concrete room whose load, save and setup hooks do nothing, leaving the base class's default
    /// command handling in effect.
    /// </summary>
    public class StubCommandResultRoom : CommandResultRoom
    {
        // A room with no game of its own: clients bring no stored state and leave none.
        public override void LoadClient(string clientId, GameState initGameState = null, Dictionary<string, string> args = null)
        {
        }

        public override void SaveClient(string clientId)
        {
        }

        public override void SetupRoom(GameState gs, IDictionary<string, string> dict)
        {
        }
    }
    public abstract class CommandResultRoom : BaseRoom, ICommandResultRoom
    {
        /// <summary>
        /// Seconds per step, so the room aims for 10 steps per second.
        /// </summary>
        public const float UpdateDelta = 0.1f;
        /// <summary>
        /// Ring length in steps; at 0.1 s per step it spans 1000 seconds. Items further ahead share
        /// a slot with earlier steps and wait there until their ExecuteTick comes up.
        /// </summary>
        public const int EventQueueSize = 10000;
        public int UpdateStep = 0;
        public DateTime UpdateStartTime = DateTime.UtcNow;
        /// <summary>
        /// Filled by AddCommands from any thread and swapped out by ProcessRoom, both under
        /// PendingLockObject.
        /// </summary>
        public IList<EventQueueItem> Pending = null;
        /// <summary>
        /// Slot for step N is EventQueue[N % EventQueueSize].
        /// </summary>
        public IList<EventQueueItem> [] EventQueue = null;
        private object PendingLockObject = new object();

        public Domain.MyRandom rand = new MyRandom();
        private Common.CommandResultSerializer clientSerializer = new CommandResultSerializer();
        /// <summary>
        /// Running id given to every broadcast result, increasing across calls.
        /// </summary>
        private int ResultCount = 0;

        public CommandResultRoom()
            : base()
        {
            Pending = new List<EventQueueItem>();
            EventQueue = new IList<EventQueueItem>[EventQueueSize];
            for (int ii = 0; ii < EventQueueSize; ii++)
            {
                EventQueue[ii] = new List<EventQueueItem>();
            }
        }

        public override bool Start(GameState gsIn, string id, Dictionary<string, string> dict, IRoomManager managerIn, IBaseClientConnectionFactory clientFactIn)
        {
            // Links the game state back to this room before the base start runs.
            if (null != gsIn) gsIn.room = this;
            return base.Start(gsIn, id, dict, managerIn, clientFactIn);
        }

        public override void Shutdown()
        {
            base.Shutdown();
        }

        protected virtual MoveToZoneData CreateMoveToZoneData()
        {
            return new MoveToZoneData();
        }

        /// <summary>
        /// A missing game state, character, zone, world or room yields an empty MoveToZoneData
        /// rather than null. If the monster service already holds a monster for the character's id,
        /// its data is copied instead of a new zone entry being made.
        /// </summary>
        public virtual MoveToZoneData SetupNewMoveToZoneData(GameState gs, RpgCharacter ch, string entrance = "")
        {
            MoveToZoneData mtz = CreateMoveToZoneData();
            if ((null == gs) || (null == ch) || (null == gs.zone) || (null == gs.world) || (null == gs.room))
            {
                return mtz;
            }
            IMonsterGenService monsterService = gs.fact.GetInstance<IMonsterGenService>();

            IWorldMonster monster = monsterService.FindMonster(gs, ch.Id);
            if (null != monster)
            {
                return CopyExistingMoveToZoneData(gs, monster, entrance);
            }

            mtz.ch = ch;
            mtz.entrance = entrance;
            mtz.WorldId = gs.world.Id;
            mtz.ZoneId = gs.zone.Id;
            SetupExtraMoveToZoneData(gs, mtz, null);
            
            IZoneService zoneService = gs.fact.GetInstance<IZoneService>();
            // Only the new-character path registers the player with the zone service; the copy
            // path does not.
            zoneService.AddPlayerToZone(gs, mtz);
            return mtz;
        }

        /// <summary>
        /// Rebuilds the move data from an existing monster: a fresh character from
        /// CreateSimpleCharacter and the position from its stub. Any missing piece returns an empty
        /// MoveToZoneData.
        /// </summary>
        public virtual MoveToZoneData CopyExistingMoveToZoneData(GameState gs, IWorldMonster monster, string entrance = "")
        {
            MoveToZoneData mtz = CreateMoveToZoneData();
            if ((null == gs) || (null == monster) || (null == gs.zone) || (null == gs.world))
            {
                return mtz;
            }

            if (null == monster.GenData) return mtz;

            RpgCharacter tgt = monster.DataObject as RpgCharacter;
            if (null == tgt) return mtz;

            ICharacterService charService = gs.fact.GetInstance<ICharacterService>();
            tgt = charService.CreateSimpleCharacter(gs, tgt) as RpgCharacter;
            if (tgt == null) return mtz;


            StubWorldObject stub = monster.WorldObject as StubWorldObject;
            if (null != stub)
            {
                // An empty entrance or "c" keeps the stub where it is; any other entrance moves it
                // to that entrance's point and rotation when the zone service finds one.
                if (!string.IsNullOrEmpty(entrance) && entrance != "c")
                {
                    IZoneService zoneService = gs.fact.GetInstance<IZoneService>();
                    MyPointF pt = zoneService.GetEntranceLocation(gs, gs.world.Id, gs.zone.Id, entrance);
                    float rot = zoneService.GetEntranceRotation(entrance);
                    if (null != pt)
                    {
                        stub.Rot = rot;
                        stub.X = pt.X;
                        stub.Z = pt.Z;
                    }
                }

                // Copies the stub's final position, rotation and speed into GenData so the two
                // agree.
                monster.GenData.X = stub.X;
                monster.GenData.Z = stub.Z;
                monster.GenData.Rot = stub.Rot;
                monster.GenData.Speed = stub.Speed;
            }
           

            mtz.ch = tgt;
            mtz.WorldId = gs.world.Id;
            mtz.ZoneId = gs.zone.Id;
            // Left empty because the entrance has already been resolved onto the stub's position.
            mtz.entrance = "";
            mtz.WorldStub = stub;

            SetupExtraMoveToZoneData(gs, mtz, monster);
            return mtz;
        }

        /// <summary>
        /// Hook for subclasses to add data; monster is null on the new-character path.
        /// </summary>
        protected virtual void SetupExtraMoveToZoneData(GameState gs, MoveToZoneData mtz, IWorldMonster monster = null)
        {

        }
        public void AddCommand(GameState gs, string clientId, Command command, int milliseconds = 0)
        {
            if (null == command) return;
            AddCommands(gs, clientId, new List<Command>() { command }, milliseconds);
        }
        /// <summary>
        /// All commands in one call get the same run time of now plus the delay, with a negative
        /// delay treated as 0. A null game state, an empty client id or an empty list is dropped
        /// silently, and exceptions are traced rather than thrown.
        /// </summary>
        public void AddCommands(GameState gs, string clientId, IList<Command> commands, int milliseconds = 0)
        {            
            try
            {
                if ((null == gs) || (string.IsNullOrEmpty(clientId)) || (null == commands) || (commands.Count < 1)) return;
                if (milliseconds < 0) milliseconds = 0;
                DateTime now = DateTime.UtcNow.AddMilliseconds(milliseconds);

                IList<EventQueueItem> eil = new List<EventQueueItem>();
                for (int ii = 0; ii < commands.Count; ii++)
                {
                    EventQueueItem eqi = new EventQueueItem() { ClientId = clientId, Comm = commands[ii], ExecuteTime = now };
                    eil.Add(eqi);
                }

                lock (PendingLockObject)
                {
                    if (null == Pending) Pending = new List<EventQueueItem>();
                    foreach (EventQueueItem item in eil)
                    {
                        Pending.Add(item);
                    }
                }
               
            }
            catch (Exception e)
            {
                LocalTrace.TraceException(e, "CommandResultRoom.AddCommandsToEventQueue");
            }
        }
        public override int ProcessRoom()
        {
            // Without a game state, asks to wait 50, in the same millisecond unit as the other
            // return values.
            if (null == gameState) return 50;

            // Step N is due at UpdateStartTime + N*0.1 s, anchored to the start rather than to the
            // previous step, so late steps do not shift later ones. A step more than 5 ms early is
            // skipped and the remaining wait returned.
            DateTime expectedTime = UpdateStartTime.AddSeconds(UpdateStep * UpdateDelta);
            TimeSpan ts = expectedTime - DateTime.UtcNow;
            int waitTime = (int)ts.TotalMilliseconds;
            if (waitTime > 5)
            {
                return waitTime;
            }

            List<EventQueueItem> newpend = new List<EventQueueItem>();
            IList<EventQueueItem> oldpend = null;
            // The swap under the lock lets AddCommands keep appending to a fresh list while the
            // old one is drained without holding the lock.
            lock (PendingLockObject)
            {
                oldpend = Pending;
                Pending = newpend;
            }

            int currBaseTick = UpdateStep % EventQueueSize;

            if (null != oldpend)
            {
                for (int ii = 0; ii < oldpend.Count; ii++)
                {
                    EventQueueItem item = oldpend[ii];
                    TimeSpan wait = item.ExecuteTime - DateTime.UtcNow;
                    // Example: a run time 350 ms away gives 0.35/0.1 = 3.5, truncated to 3, so the
                    // item runs at UpdateStep+3; a past run time gives a negative delay, clamped
                    // to 0, so it runs this step.
                    int stepDelay = (int)(wait.TotalMilliseconds / 1000.0 / UpdateDelta);
                    if (stepDelay < 0)
                    {
                        stepDelay = 0;
                    }

                    int finaltick = UpdateStep + stepDelay;
                    item.ExecuteTick = finaltick;
                    EventQueue[finaltick % EventQueueSize].Add(item);
                }
            }
            // The current slot is replaced by a fresh list before sorting, so items that wrapped
            // around the ring can be put back into it.
            var eventList = EventQueue[currBaseTick];
            EventQueue[currBaseTick] = new List<EventQueueItem>();
            var currList = new List<EventQueueItem>();
            foreach (EventQueueItem item in eventList)
            {
                // Example: at step 8, an item with ExecuteTick 10008 shares slot 8 and is put
                // back; it runs when UpdateStep reaches 10008.
                if (item.ExecuteTick > UpdateStep)
                {
                    EventQueue[currBaseTick].Add(item);
                    // don't need to process yet, will come back around
                }
                else
                {
                    currList.Add(item);
                    // need to process now                    
                }
            }
            ProcessCurrentCommands(currList);
            UpdateStep++;

            // see how much time we have to process the next step
            expectedTime = UpdateStartTime.AddSeconds(UpdateStep * UpdateDelta);
            ts = expectedTime - DateTime.UtcNow;
            waitTime = (int)ts.TotalMilliseconds;
            // Time left until the next step is due; negative when this step ran past it.
            return waitTime;     
        }

        /// <summary>
        /// Each command is isolated: an exception is traced and the remaining commands still run.
        /// </summary>
        public virtual void ProcessCurrentCommands(IList<EventQueueItem> list)
        {
            if (null == list) return;
            foreach (EventQueueItem item in list)
            {
                try
                {
                    ProcessCommand(item);
                }
                catch (Exception e)
                {
                    LocalTrace.TraceException(e, "CommandResultRoom.ProcessRoom");    
                }
            }
        }
        protected override void ProcessMessage(IBaseConnection client, string msg)
        {
            if ((null == client) || (string.IsNullOrEmpty(msg))) return;
             CommandResultSerializer crs = new CommandResultSerializer();            
            IList<Command> comms = crs.DeserializeCommandsFromRealtimeClient(msg);

            if ((null == comms) || (comms.Count < 1)) return;
            // Queued with no delay under the sending connection's ClientId, so it runs at the next
            // processed step.
            AddCommands(gameState, client.ClientId, comms);
        }

        /// <summary>
        /// Default handling: resets gameState.rs and broadcasts one Result per command. Data is
        /// "&lt;clientId&gt;_0", Name is the command's name and Msg is the client id.
        /// </summary>
        protected virtual void ProcessCommand(EventQueueItem item)
        {
            if (null == item) return;
            if (null == gameState.fact) return;
            if (null == item.Comm) return;
            IList<Result> res = new List<Result>();
            gameState.rs = new ResultSet();
            int numRes = 1;
            for (int ii = 0; ii < numRes; ii++)
            {
                res.Add(new Result() { Data = item.ClientId + "_" + ii, Name = item.Comm.Name, Msg = item.ClientId });
            }
            BroadcastResults(res);
        }

        /// <summary>
        /// Sends to a single client through the base room's SendMessage; empty input or an empty
        /// serialization sends nothing.
        /// </summary>
        public void SendResultsToClient(string clientId, IList<Result> results)
        {
            if ((string.IsNullOrEmpty(clientId)) || (null == results) || (results.Count < 1)) return;

            string serialized = clientSerializer.SerializeResultsForRealtimeClient(results);

            if (string.IsNullOrEmpty(serialized)) return;

            SendMessage(clientId, serialized);
        }

        public void BroadcastResult(Result res)
        {
            if (null == res) return;
            BroadcastResults(new List<Result>() { res });
        }
        /// <summary>
        /// Default passes results through unchanged; an override may filter them or return null or
        /// empty, which stops the broadcast.
        /// </summary>
        public virtual IList<Result> FixResultsForClient(GameState gs, IList<Result> results)
        {
            return results;
        }
        public void BroadcastResults(IList<Result> results)
        {
            if ((null == results) || (results.Count < 1)) return;
            // This filters out invalid results, so last chance to do that before sending to client
            results = FixResultsForClient(gameState, results);
            if ((null == results) || (results.Count < 1)) return;

            foreach (Result r in results)
            {
                // Ids are assigned after filtering, so only results that are actually sent use up
                // ids.
                r.Id = ++ResultCount;
            }

            CommandResultSerializer crs = new CommandResultSerializer();
            string serialized = crs.SerializeResultsForRealtimeClient(results);

            if (string.IsNullOrEmpty(serialized)) return;

            BroadcastMessage(serialized);
        }
    }

}
