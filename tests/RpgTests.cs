/*
 * Exercises the Rpg game end to end against one server fixture that the class shares: game data,
 * world and zone commands, world generation, and live zone rooms on a realtime server. Command
 * tests sign up a player, send through the fixture, and check both the reply and what the server
 * stored. The generation tests load or build worlds directly through the server's services. Room
 * tests start a Realtime server, join clients over loopback, wait on each client's queue of
 * results for the broadcast they expect, and shut the clients and server down when the using block
 * ends.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Domain;
using Domain.Rpg;
using Services.ClientServer;
using Xunit;
using static Tests.ServerFixture;
using RpgRoom = Services.Rpg.ClientServer.RpgGameRoom<Domain.Rpg.RpgUser, Domain.Rpg.RpgCharacter, Domain.Rpg.RpgGame>;

namespace Tests
{
    /// <summary>
    /// A ServerFixture set up for the game named Rpg; each test class that uses it through
    /// IClassFixture gets one instance for all its tests.
    /// </summary>
    public class RpgFixture : ServerFixture
    {
        public RpgFixture() : base("Rpg") { }
    }

    /// <summary>
    /// Rpg from the start: the server seeds the game data from seed/Rpg.txt and generates its
    /// world 1 (3 by 2 zones, seed 1234); each test signs up its own players.
    /// </summary>
    public class RpgTests : IClassFixture<RpgFixture>
    {
        readonly RpgFixture f;

        public RpgTests(RpgFixture fixture)
        {
            f = fixture;
        }

        GameState Player(string name)
        {
            // CreateChar must leave an RpgCharacter in client.ch, whose Id the tests then use.
            GameState client = f.SignedUp(name);
            f.Send(client, Comm("CreateChar", "name", name));
            Assert.IsType<RpgCharacter>(client.ch);
            return client;
        }

        Result Send(GameState client, Command comm)
        {
            // The reply is the last result named for the command or OnError; Last throws if
            // neither came back.
            return f.Send(client, comm).Last(r => r.Name == comm.Name || r.Name == "OnError");
        }

        [Fact]
        public void LoadGameDataGivesTheItemStatCurrencyAndCreatureTypesBuiltFromTheSeed()
        {
            // NewClient rather than SignedUp: the command is expected to succeed without a
            // signed-in player.
            GameState client = f.NewClient();
            Assert.True(Send(client, Comm("LoadGameData")).Ok);
            RpgGameData data = Assert.IsType<RpgGameData>(client.data);
            Assert.Contains(data.ItemTypes, t => t.Name == "Copper Ore");
            Assert.Contains(data.CreatureTypes, t => t.Name == "Wolf");
            Assert.NotEmpty(data.StatTypes);
            Assert.NotEmpty(data.CurrencyTypes);
        }

        [Fact]
        public void LoadWorldGivesTheWorldGeneratedAtTheStart()
        {
            Result r = Send(Player("rwa"), Comm("LoadWorld", "worldid", "1"));
            World w = Assert.IsType<World>(r.Data);
            Assert.Equal((1, 3, 2, 1234), (w.Id, w.XSize, w.YSize, w.Seed));
            // Six zones, one for each cell of the 3 by 2 grid.
            Assert.Equal(6, w.Zones.Count);
        }

        [Fact]
        public void LoadFullWorldGivesTheWorldWithItsZones()
        {
            Result r = Send(Player("rfu"), Comm("LoadFullWorld", "worldid", "1"));
            // The world may come back in Data or in the extra data, so both are tried.
            WorldFullData d = Assert.IsType<WorldFullData>(r.Data ?? r.GetExtraData());
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, d.Zones.Data.Select(z => z.Id));
            Assert.All(d.Zones.Data, z => Assert.Equal(1, z.WorldId));
        }

        [Fact]
        public void LoadWorldAndZoneGivesTheClientTheZoneAndFailsForAZoneThatDoesNotExist()
        {
            GameState client = Player("rwz");
            Assert.True(Send(client, Comm("LoadWorldAndZone", "worldid", "1", "zoneid", "2")).Ok);
            Assert.Equal((1, 2), (client.world.Id, client.zone.Id));

            Result bad = Send(client, Comm("LoadWorldAndZone", "worldid", "1", "zoneid", "99"));
            Assert.Equal((false, "Couldn't find zone in this world."), (bad.Ok, bad.Msg));
            // A failed load keeps the zone that was loaded before.
            Assert.Equal(2, client.zone.Id);
        }

        [Fact]
        public void UpdateZoneBoundsStoresTheBoundsOnTheWorldAndItsZoneButSkipsEmptyOnes()
        {
            GameState client = Player("rzb");
            // Each line after the first is a zone id followed by XMin, YMin, XMax, YMax. Zone 2
            // gets 10, 20, 300, 400. Zone 3's line has XMax 40 below XMin 50, and the test expects
            // it skipped, so its stub keeps 0.
            Command comm = new Command() { Name = "UpdateZoneBounds", Data = "1\n2 10 20 300 400\n3 50 50 40 60\n" };
            Assert.True(Send(client, comm).Ok);

            // The bounds are read back through the server's services, which shows they were stored
            // on both the world's zone stub and the zone.
            GameState gs = f.Server;
            World w = gs.fact.GetInstance<IWorldService>().LoadWorld(gs, 1);
            Zone z = gs.fact.GetInstance<IZoneService>().LoadZoneList(gs, 1).GetZone(2);
            Assert.Equal((10, 20, 300, 400), (w.GetZoneStub(2).XMin, w.GetZoneStub(2).YMin, w.GetZoneStub(2).XMax, w.GetZoneStub(2).YMax));
            Assert.Equal((10, 20, 300, 400), (z.XMin, z.YMin, z.XMax, z.YMax));
            Assert.Equal((0, 0), (w.GetZoneStub(3).XMin, w.GetZoneStub(3).XMax));
        }

        [Fact]
        public void TheSameSeedGivesTheSameZones()
        {
            // A separate state that shares the server's services and data, used only to call the
            // generator.
            GameState gs = new GameState() { IsServer = true, fact = f.Server.fact, repoFact = f.Server.repoFact, settings = f.Server.settings, data = f.Server.data };
            WorldStub stub = ((RpgGameData)gs.data).WorldStubs.Single();
            // Regenerates with the stored stub's sizes, levels and seed under the new id 9.
            World again = gs.fact.GetInstance<IWorldGenService>().GenerateWorld(gs, new WorldStub() { Id = 9, XSize = stub.XSize, YSize = stub.YSize, MinLevel = stub.MinLevel, MaxLevel = stub.MaxLevel, Seed = stub.Seed });

            // A zone's shape is its id, name, type, level, seed, grid position, and each exit's
            // wall, target zone and position; equal shapes mean generation repeated exactly.
            Func<Zone, string> shape = z => z.Id + " " + z.Name + " " + z.ZoneTypeId + " " + z.Level + " " + z.Seed + " " + z.WorldX + "," + z.WorldY
                + string.Concat(z.ZoneExits.Select(e => " " + e.ExitWall + e.ToZoneId + "@" + e.XPct + "," + e.YPct));
            IZoneService zones = gs.fact.GetInstance<IZoneService>();
            // World 9's zones are read through LoadZoneList, so generating them also stored them.
            Assert.Equal(zones.LoadZoneList(gs, 1).Data.Select(shape), zones.LoadZoneList(gs, 9).Data.Select(shape));
            Assert.Equal(6, again.Zones.Count);
        }

        [Fact]
        public void ZonesLieInsideTheWorldAndTheirExitsLeadToTheNeighbours()
        {
            GameState gs = f.Server;
            World w = gs.fact.GetInstance<IWorldService>().LoadWorld(gs, 1);
            ZoneList zl = gs.fact.GetInstance<IZoneService>().LoadZoneList(gs, 1);
            foreach (Zone z in zl.Data)
            {
                Assert.InRange(z.WorldX, 1, w.XSize);
                Assert.InRange(z.WorldY, 1, w.YSize);
                Assert.InRange(z.Level, w.MinLevel, w.MaxLevel);
                foreach (ZoneExit e in z.ZoneExits)
                {
                    Zone to = zl.GetZone(e.ToZoneId);
                    // An exit leads to a zone one grid step away: the x and y differences add up
                    // to exactly 1, so an exit is never diagonal.
                    Assert.Equal(1, Math.Abs(to.WorldX - z.WorldX) + Math.Abs(to.WorldY - z.WorldY));
                    // Exit positions are fractions between 0 and 1.
                    Assert.InRange(e.XPct, 0f, 1f);
                    Assert.InRange(e.YPct, 0f, 1f);
                }
            }
            // a corner zone of the 3 by 2 world has two neighbours, a middle one three
            Assert.Equal((2, 3), (zl.GetZone(1).ZoneExits.Count, zl.GetZone(2).ZoneExits.Count));
        }

        /// <summary>
        /// The realtime server as the Server program runs it for Rpg, and the clients that join its
        /// rooms as the Client program does ("join" passes the world and zone loaded).
        /// </summary>
        sealed class Realtime : IDisposable
        {
            public readonly RealtimeServer Server;
            readonly List<CommandResultClient> clients = new List<CommandResultClient>();

            public Realtime(GameState server)
            {
                // Uses the same room manager the Server program makes for Rpg; port 0 lets the
                // system pick a free loopback port, which Port reports back.
                Server = new RealtimeServer(global::Server.Program.CreateRoomManager("Rpg"), new IPEndPoint(IPAddress.Loopback, 0));
                Assert.True(Server.Start(server));
            }

            public CommandResultClient Join(GameState client, string roomId, int zoneId, ConcurrentQueue<Result> got)
            {
                CommandResultClient c = new CommandResultClient();
                // The connect string names the character, room, world 1 and zone; each batch of
                // results goes into the caller's concurrent queue, which the test thread reads
                // while more may arrive.
                c.StartCommandResponse("127.0.0.1", Server.Port, client.ch.Id, "clientid=" + client.ch.Id + "&roomid=" + roomId + "&worldid=1&zoneid=" + zoneId,
                    (cl, results) => { foreach (Result r in results) got.Enqueue(r); });
                clients.Add(c);
                // Join returns only after LoadZonePlayer arrives, the first sign that the room has
                // taken the client.
                Assert.True(WaitFor(() => got.Any(r => r.Name == "LoadZonePlayer")));
                return c;
            }

            /// <summary>
            /// Looks the room up by the room id given at join.
            /// </summary>
            public RpgRoom Room(string roomId)
            {
                return (RpgRoom)((RoomManager<RpgRoom>)Server.manager).GetRoom(roomId);
            }

            public void Dispose()
            {
                // Only the clients opened through Join are shut here, and the server is stopped
                // after them.
                foreach (CommandResultClient c in clients)
                    c.Shutdown();
                Server.Shutdown();
            }
        }

        [Fact]
        public void ACharacterEntersAZoneRoomAndASecondClientInTheRoomSeesIt()
        {
            GameState ann = Player("rann"), bob = Player("rbob");
            ConcurrentQueue<Result> annGot = new ConcurrentQueue<Result>(), bobGot = new ConcurrentQueue<Result>();
            using (Realtime rt = new Realtime(f.Server))
            {
                CommandResultClient annRoom = rt.Join(ann, "Enter", 2, annGot);
                Assert.Equal(ann.ch.Id, Assert.IsType<RpgCharacter>(annGot.First(r => r.Name == "LoadZonePlayer").Data).Id);
                rt.Join(bob, "Enter", 2, bobGot);
                // With two clients joined, the room has set up zone 2 without failing.
                Assert.False(rt.Room("Enter").FailedToSetup);

                // ann's AddPlayerToZone should reach bob as MoveToZoneData naming ann's character,
                // world 1 and zone 2.
                annRoom.SendCommands(new List<Command>() { Comm("AddPlayerToZone") });
                Assert.True(WaitFor(() => bobGot.Any(r => r.Name == "AddPlayerToZone")));
                MoveToZoneData seen = Assert.IsType<MoveToZoneData>(bobGot.First(r => r.Name == "AddPlayerToZone").Data);
                Assert.Equal((ann.ch.Id, 1, 2), (seen.ch.Id, seen.WorldId, seen.ZoneId));
                Assert.True(rt.Room("Enter").Monsters.ContainsKey(bob.ch.Id));
            }
        }

        [Fact]
        public void UpdatePlayerPositionIsBroadcastToTheRoom()
        {
            GameState ann = Player("rpa"), bob = Player("rpb");
            ConcurrentQueue<Result> annGot = new ConcurrentQueue<Result>(), bobGot = new ConcurrentQueue<Result>();
            using (Realtime rt = new Realtime(f.Server))
            {
                CommandResultClient annRoom = rt.Join(ann, "Move", 2, annGot);
                rt.Join(bob, "Move", 2, bobGot);

                annRoom.SendCommands(new List<Command>() { Comm("UpdatePlayerPosition", "playerid", ann.ch.Id, "x", "120", "z", "140", "rot", "90", "speed", "1") });
                // Msg carries one line per moved monster, each starting with the id and a space;
                // the wait ends once a line for ann reaches bob.
                Assert.True(WaitFor(() => bobGot.Any(r => r.Name == "MoveMonsters" && r.Msg.Split('\n').Any(l => l.StartsWith(ann.ch.Id + " ")))));
                // The room's own copy of ann's position now holds the x and z that were sent.
                StubWorldObject at = (StubWorldObject)rt.Room("Move").Monsters[ann.ch.Id].WorldObject;
                Assert.Equal((120f, 140f), (at.X, at.Z));
            }
        }

        [Fact]
        public void LeavingTheRoomRemovesThePlayerAndTellsTheOthers()
        {
            GameState ann = Player("rla"), bob = Player("rlb");
            ConcurrentQueue<Result> annGot = new ConcurrentQueue<Result>(), bobGot = new ConcurrentQueue<Result>();
            using (Realtime rt = new Realtime(f.Server))
            {
                CommandResultClient annRoom = rt.Join(ann, "Leave", 2, annGot);
                rt.Join(bob, "Leave", 2, bobGot);

                // Shutting down ann's client is the leave itself; no command is sent.
                annRoom.Shutdown();
                Assert.True(WaitFor(() => bobGot.Any(r => r.Name == "RemovePlayerFromZone" && r.Msg == ann.ch.Id)));
                RpgRoom room = rt.Room("Leave");
                Assert.Null(room.FindPlayer(ann.ch.Id));
                Assert.False(room.Monsters.ContainsKey(ann.ch.Id));
                Assert.NotNull(room.FindPlayer(bob.ch.Id));
                // bob is still in the room, so the manager isn't shutting down.
                Assert.False(((RoomManager<RpgRoom>)rt.Server.manager).ShuttingDown());
            }
        }

        [Fact]
        public void AClientLeavingTheRoomReachesTheOthersRemovePlayerFromZoneHandler()
        {
            GameState ann = Player("rha"), bob = Player("rhb");
            // JoinRoom takes the world and zone from bob's state, so bob loads zone 2 first.
            f.Send(bob, Comm("LoadWorldAndZone", "worldid", "1", "zoneid", "2"));
            ConcurrentQueue<Result> annGot = new ConcurrentQueue<Result>();
            using (Realtime rt = new Realtime(f.Server))
            {
                CommandResultClient annRoom = rt.Join(ann, "Handled", 2, annGot);
                // bob joins the way the Client program does, which sets bob.room to a client-side
                // room whose Monsters follow the broadcasts.
                CommandResultClient bobRoom = global::Client.Program.JoinRoom(bob, "127.0.0.1", rt.Server.Port, global::Client.Program.ParseCommand("join Handled"));
                IRpgGameRoom seen = (IRpgGameRoom)bob.room;
                try
                {
                    annRoom.SendCommands(new List<Command>() { Comm("AddPlayerToZone") });
                    // Waits on bob's client-side room, not the server's, so the check shows that
                    // bob's own handlers ran.
                    Assert.True(WaitFor(() => seen.Monsters.ContainsKey(ann.ch.Id)));

                    annRoom.Shutdown();
                    Assert.True(WaitFor(() => !seen.Monsters.ContainsKey(ann.ch.Id)));
                }
                finally
                {
                    // This client isn't in Realtime's list, so it has to be shut down here.
                    bobRoom.Shutdown();
                }
            }
        }

        [Fact]
        public void ARoomForAZoneThatDoesNotExistFailsToSetUp()
        {
            GameState ann = Player("rnz");
            using (Realtime rt = new Realtime(f.Server))
            {
                // Join still waits for LoadZonePlayer, so a reply comes even for zone 99.
                rt.Join(ann, "Nowhere", 99, new ConcurrentQueue<Result>());
                // The room records the failed setup and holds no monsters.
                Assert.True(rt.Room("Nowhere").FailedToSetup);
                Assert.Empty(rt.Room("Nowhere").Monsters);
            }
        }
    }
}
