/*
 * Drives quest loading and the world simulation against a server fixture that the whole class
 * shares, so each test signs up players under its own name. Some tests go through the server's
 * command path or a live realtime room and then read what the world simulation queued or stored.
 * Others build a separate simulation state with Sim and call the action handlers and the plant and
 * creature updates directly. Player, Send and Action keep the setup short: Player signs up a
 * player and gives it a character, Send picks the reply to one command, and Action makes a
 * one-unit monster action in world 1.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using Domain;
using Domain.Rpg;
using Services.ClientServer;
using Services.Rpg;
using Services.Rpg.WorldSim;
using Xunit;
using static Tests.ServerFixture;
using RpgRoom = Services.Rpg.ClientServer.RpgGameRoom<Domain.Rpg.RpgUser, Domain.Rpg.RpgCharacter, Domain.Rpg.RpgGame>;

namespace Tests
{
    /// <summary>
    /// Rpg quests and the world simulation from the start. The seed's wolf (creature type 1) lives
    /// in every zone type and eats the grass (plant type 1, half grown in every zone type).
    /// </summary>
    public class RpgQuestsWorldSimTests : IClassFixture<RpgFixture>
    {
        /// <summary>
        /// Every test in the class shares this fixture, so state that one test changes on the
        /// server is seen by later ones.
        /// </summary>
        readonly RpgFixture f;

        public RpgQuestsWorldSimTests(RpgFixture fixture)
        {
            f = fixture;
        }

        RpgGameData Data { get { return (RpgGameData)f.Server.data; } }
        /// <summary>
        /// This is the monster type id of creature type 1, the seed's wolf; kill actions use it as
        /// their EntityKey.
        /// </summary>
        int WolfType { get { return Data.Get<CreatureType>(1).MonsterTypeId; } }

        GameState Player(string name)
        {
            // SignedUp gives a signed-in client; CreateChar then sets client.ch, whose Id later
            // commands use.
            GameState client = f.SignedUp(name);
            f.Send(client, Comm("CreateChar", "name", name));
            return client;
        }

        Result Send(GameState client, Command comm)
        {
            // f.Send can return several results for one command; the last one with the command's
            // name or OnError is its reply, so a failure is returned rather than missed. Last
            // throws if neither came back.
            return f.Send(client, comm).Last(r => r.Name == comm.Name || r.Name == "OnError");
        }

        WorldSimAction Action(int type, int entityKey, int zoneId, string charId = "")
        {
            // EntityKey holds the monster type here; WorldId is fixed at 1, and charId defaults to
            // empty for actions with no character.
            return new WorldSimAction() { WorldSimActionTypeId = type, EntityTypeId = EntityType.Monster, EntityKey = entityKey, Quantity = 1,
                WorldId = 1, ZoneId = zoneId, CharacterId = charId, ActionTime = DateTime.UtcNow };
        }

        /// <summary>
        /// The world simulation's own state with the stored worlds loaded, as a step starts.
        /// </summary>
        WorldSimGameState Sim()
        {
            // This is a state of its own, but it uses the server's factories, settings and data,
            // so it loads the same stored worlds; each call builds and loads a new one.
            WorldSimGameState sim = new WorldSimGameState() { IsServer = true, fact = f.Server.fact, repoFact = f.Server.repoFact, settings = f.Server.settings, data = f.Server.data };
            sim.fact.GetInstance<WorldSimService>().LoadWorlds(sim);
            return sim;
        }

        [Fact]
        public void LoadCompletedQuestsGivesTheCharactersListWhichTheClientKeeps()
        {
            GameState client = Player("qload");
            Result r = Send(client, Comm("LoadCompletedQuests", "charid", client.ch.Id));
            CompletedQuestList quests = Assert.IsType<CompletedQuestList>(r.Data);
            Assert.Equal((client.ch.Id, 0), (quests.Id, quests.Data.Count));
            // The handler keeps the returned list on the client and also stores it in the
            // repository under the character id.
            Assert.Same(quests, client.quests);
            Assert.NotNull(client.repoFact.Find<CompletedQuestList>().Load(client.ch.Id));

            // Without charid the command fails with the message below.
            Result bad = Send(client, Comm("LoadCompletedQuests"));
            Assert.Equal((false, "No Char Id found"), (bad.Ok, bad.Msg));
        }

        [Fact]
        public void AddWorldSimActionIsTakenUpByTheWorldSimulationThatTheServerRuns()
        {
            GameState client = Player("wsadd");
            Assert.True(Send(client, new Command() { Name = "AddWorldSimAction", Data = Action(WorldSimActionType.Kill, WolfType, 3, client.ch.Id) }).Ok);

            WorldSimActionService actions = f.Server.fact.GetInstance<WorldSimActionService>();
            // Starts the server's periodic simulation step; the queued action shows up only once a
            // step has processed it for world 1, zone 3, hence the polling.
            Timer sim = global::Server.Program.StartWorldSim(f.Server, 1);
            try
            {
                Assert.True(WaitFor(() => actions.LoadCompletedActionsList(f.Server, 1, 3)?.Data.Any(a => a.CharacterId == client.ch.Id) == true));
            }
            finally
            {
                // Timer.Dispose(WaitHandle) signals the event once any running callback has
                // finished, so the zone is read after the last step rather than during one; the
                // wait gives up after five seconds.
                using (ManualResetEvent stopped = new ManualResetEvent(false))
                {
                    sim.Dispose(stopped);
                    stopped.WaitOne(5000);
                }
            }
            // the step also moved the world on and stored it: the wolves came, the grass grew
            Zone z = f.Server.fact.GetInstance<IZoneService>().LoadZoneList(f.Server, 1).GetZone(3);
            Assert.True(z.GetCreature(1).CurrentPop > 0);
            Assert.True(z.GetPlant(1).ChanceScale > 0.5f);
        }

        [Fact]
        public void AWolfKilledInTheZoneRoomGoesToTheWorldSimulationsQueue()
        {
            GameState ann = Player("wskill");
            f.Send(ann, Comm("LoadWorldAndZone", "worldid", "1", "zoneid", "4"));
            ConcurrentQueue<Result> got = new ConcurrentQueue<Result>();
            // Port 0 lets the system choose a free port; rt.Port gives the one chosen.
            RealtimeServer rt = new RealtimeServer(global::Server.Program.CreateRoomManager("Rpg"), new IPEndPoint(IPAddress.Loopback, 0));
            Assert.True(rt.Start(f.Server));
            CommandResultClient c = new CommandResultClient();
            try
            {
                // The connect string names the character, room, world 1 and zone 4; results are
                // added to a concurrent queue because the test thread reads it while more may
                // arrive.
                c.StartCommandResponse("127.0.0.1", rt.Port, ann.ch.Id, "clientid=" + ann.ch.Id + "&roomid=wskill&worldid=1&zoneid=4",
                    (cl, results) => { foreach (Result r in results) got.Enqueue(r); });
                // LoadZonePlayer marks the join as done; AddPlayerToZone then puts the character
                // into the zone before it attacks.
                Assert.True(WaitFor(() => got.Any(r => r.Name == "LoadZonePlayer")));
                c.SendCommands(new List<Command>() { Comm("AddPlayerToZone") });
                Assert.True(WaitFor(() => got.Any(r => r.Name == "AddPlayerToZone")));
                RpgRoom room = (RpgRoom)((RoomManager<RpgRoom>)rt.manager).GetRoom("wskill");
                // The player's entry is keyed by character id; the first entry whose DataObject is
                // a BaseMonster is taken as the wolf.
                string wolf = room.Monsters.Values.First(m => m.DataObject is BaseMonster).DataObject.Id;
                StubWorldObject at = (StubWorldObject)room.Monsters[ann.ch.Id].WorldObject;

                // the basic attack (a second's cooldown) until the wolf is dead
                for (int i = 0; i < 5 && !got.Any(r => r.Name == "DeleteMonster"); i++)
                {
                    // The basic attack has a one-second cooldown, so each try waits 1.1 s; at most
                    // five tries are made, and the loop stops early once DeleteMonster is seen.
                    Thread.Sleep(1100);
                    // Counting the earlier AddProjectile results lets the wait below look only at
                    // the projectile from this cast.
                    int before = got.Count(r => r.Name == "AddProjectile");
                    c.SendCommands(new List<Command>() { Comm("PlayerCastSpell", "attackerid", ann.ch.Id, "x", at.X.ToString(), "z", at.Z.ToString(), "rot", "0", "spelltypeid", "10001") });
                    Assert.True(WaitFor(() => got.Where(r => r.Name == "AddProjectile").Skip(before).Any(r => ((ProjectileGenData)r.Data).AttackerId == ann.ch.Id)));
                    string projectile = got.Where(r => r.Name == "AddProjectile").Skip(before).Select(r => (ProjectileGenData)r.Data).First(p => p.AttackerId == ann.ch.Id).Id;
                    // The hit names that projectile's id; its reply is awaited without an assert,
                    // since the loop condition and the final assert decide the outcome.
                    c.SendCommands(new List<Command>() { Comm("ProjectileHitMonster", "projectileid", projectile, "monsterid", wolf) });
                    WaitFor(() => got.Any(r => r.Name == "ProjectileHitMonster"));
                }
                Assert.True(WaitFor(() => got.Any(r => r.Name == "DeleteMonster" && (string)r.Data == wolf)));
            }
            finally
            {
                c.Shutdown();
                rt.Shutdown();
            }

            // Single requires that exactly one new action is in the log, and that action must name
            // the wolf type, world 1, zone 4 and the character.
            WorldSimAction kill = f.Server.fact.GetInstance<IWorldSimLogService>().GetNewActions(f.Server).Single();
            Assert.Equal((WorldSimActionType.Kill, EntityType.Monster, WolfType, 1, 4, ann.ch.Id),
                (kill.WorldSimActionTypeId, kill.EntityTypeId, kill.EntityKey, kill.WorldId, kill.ZoneId, kill.CharacterId));
        }

        [Fact]
        public void AnActionIsRecordedForItsZoneWhenItsHandlerTakesIt()
        {
            WorldSimGameState sim = Sim();
            int[] types = { WorldSimActionType.None, WorldSimActionType.Items, WorldSimActionType.Build, WorldSimActionType.Heal,
                WorldSimActionType.Morale, WorldSimActionType.Environment, 7 };
            // Seven actions for world 1, zone 5 with no monster type: one for each named type plus
            // the id 7.
            sim.fact.GetInstance<WorldSimActionService>().ProcessNewActions(sim, types.Select(t => Action(t, 0, 5)).ToList());

            // Completed actions are kept per zone under the id that GetId builds from the world
            // and the zone.
            WorldSimActionList done = sim.actions[WorldSimActionList.GetId(1, 5)];
            Assert.Equal(new[] { 2, 3, 4, 5, 6 }, done.Data.Select(a => a.WorldSimActionTypeId));
            Assert.True(done.IsDirty);
        }

        [Fact]
        public void AKillCountsOnTheZonesCreaturesOrOnTheFactionHoldingTheLocation()
        {
            WorldSimGameState sim = Sim();
            KillWorldSimActionHandler kill = new KillWorldSimActionHandler();
            Zone z = sim.GetZone(1, 2);
            // A wolf kill counts on zone 2's wolf entry.
            Assert.True(kill.HandleAction(sim, Action(WorldSimActionType.Kill, WolfType, 2)));
            Assert.Equal(1, z.GetCreature(1).NumKilled);

            // a Human has no creature type: its kill counts on the faction that holds where it fell
            int humans = sim.GetWorld(1).Factions.Single(x => x.Name == "The Humans").Id;
            // Location 7 is held by the humans and location 8 by another faction id; the same kill
            // is accepted at 7, refused at 8, and only 7's count rises.
            z.Locations.Add(new Location() { Id = 7, CurrentFaction = new LocationFaction() { FactionId = humans } });
            z.Locations.Add(new Location() { Id = 8, CurrentFaction = new LocationFaction() { FactionId = humans + 1 } });
            WorldSimAction human = Action(WorldSimActionType.Kill, Data.Get<RaceType>(RaceType.Human).MonsterTypeId, 2);
            human.FactionId = humans;
            human.LocationId = 7;
            Assert.True(kill.HandleAction(sim, human));
            human.LocationId = 8;
            Assert.False(kill.HandleAction(sim, human));
            Assert.Equal((1, 0), (z.GetLocation(7).CurrentFaction.NumKilled, z.GetLocation(8).CurrentFaction.NumKilled));

            WorldSimAction item = Action(WorldSimActionType.Kill, WolfType, 2);
            item.EntityTypeId = EntityType.Item;
            // An Item entity is refused even with the wolf's key, and the wolf count stays at 1.
            Assert.False(kill.HandleAction(sim, item));
            Assert.Equal(1, z.GetCreature(1).NumKilled);
        }

        [Fact]
        public void PlantsGrowALittleEachStepUpToFull()
        {
            WorldSimGameState sim = Sim();
            Zone z = sim.GetZone(1, 1), full = sim.GetZone(1, 2);
            z.GetPlant(1).ChanceScale = 0.5f;
            full.GetPlant(1).ChanceScale = 0.999f;
            // Zone 1 goes to 0.5 + 0.01 = 0.51, then 0.51 × 0.49 = 0.2499, × 2 × 0.01 = 0.004998,
            // giving 0.514998; zone 2 starts at 0.999 and is held at 1.
            sim.fact.GetInstance<PlantSimService>().Update(sim);
            // 0.5 + 0.01, then + 0.51 * 0.49 * 2 * 0.01
            Assert.Equal(0.514998f, z.GetPlant(1).ChanceScale, 5);
            Assert.Equal(1f, full.GetPlant(1).ChanceScale);
        }

        [Fact]
        public void WolvesComeToAnEmptyZoneThinOutAboveWhatItCarriesAndLoseTheKilled()
        {
            WorldSimGameState sim = Sim();
            // The lambda captures the variable sim, so after sim is reassigned below it reads the
            // new state's zones.
            Func<int, ZoneCreatureType> wolves = zoneId => sim.GetZone(1, zoneId).GetCreature(1);
            wolves(1).CurrentPop = 0;
            wolves(2).CurrentPop = 100000;
            wolves(3).CurrentPop = 1000;
            wolves(3).NumKilled = 20;
            CreatureSimService creatures = sim.fact.GetInstance<CreatureSimService>();
            // In one update the empty zone gets 10 wolves, the overfull zone shrinks, and zone 3's
            // kill count is cleared after use.
            creatures.Update(sim);
            Assert.Equal(10, wolves(1).CurrentPop);
            Assert.True(wolves(2).CurrentPop < 100000);
            Assert.Equal(0, wolves(3).NumKilled);
            int afterKills = wolves(3).CurrentPop;

            // the same zone again without the kills ends higher
            sim = Sim();
            // A fresh state gets the same population but no kills set, so the higher result shows
            // that the 20 kills lowered it.
            wolves(3).CurrentPop = 1000;
            creatures.Update(sim);
            Assert.True(wolves(3).CurrentPop > afterKills);
        }
    }
}
