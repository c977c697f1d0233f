using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Domain;
using Domain.Rpg;
using Services.ClientServer;
using Xunit;
using Xunit.Abstractions;
using static Tests.ServerFixture;
using RpgRoom = Services.Rpg.ClientServer.RpgGameRoom<Domain.Rpg.RpgUser, Domain.Rpg.RpgCharacter, Domain.Rpg.RpgGame>;

namespace Tests
{
    public class RpgItemsCombatTests : IClassFixture<RpgFixture>
    {
        readonly RpgFixture f;
        readonly ITestOutputHelper o;

        public RpgItemsCombatTests(RpgFixture fixture, ITestOutputHelper output)
        {
            f = fixture;
            o = output;
        }

        GameState Player(string name)
        {
            GameState client = f.SignedUp(name);
            f.Send(client, Comm("CreateChar", "name", name));
            return client;
        }

        static void Dump(ITestOutputHelper o, ConcurrentQueue<Result> got)
        {
            Result r;
            while (got.TryDequeue(out r))
            {
                if (r.Name == "MoveMonsters") { o.WriteLine("MoveMonsters " + r.Msg.Split('\n').Length); continue; }
                string d = r.Data == null ? "" : r.Data is string ? (string)r.Data : r.Data.GetType().Name;
                if (r.Data is ProjectileGenData) d += " " + ((ProjectileGenData)r.Data).Id + " att " + ((ProjectileGenData)r.Data).AttackerId;
                if (r.Data is ItemWorldGenData) d += " " + ((ItemWorldGenData)r.Data).OldItem.Id + " " + ((ItemWorldGenData)r.Data).OldItem.ItemTypeId;
                if (r.Data is Item) d += " " + ((Item)r.Data).Id + " " + ((Item)r.Data).ItemTypeId;
                o.WriteLine(r.Name + " " + r.Ok + " [" + r.Msg + "] " + d);
            }
        }

        [Fact]
        public void Explore()
        {
            GameState ann = Player("xann");
            f.Send(ann, Comm("LoadWorldAndZone", "worldid", "1", "zoneid", "4"));
            ConcurrentQueue<Result> got = new ConcurrentQueue<Result>();
            ConcurrentQueue<Result> all = new ConcurrentQueue<Result>();
            RealtimeServer server = new RealtimeServer(global::Server.Program.CreateRoomManager("Rpg"), new IPEndPoint(IPAddress.Loopback, 0));
            Assert.True(server.Start(f.Server));
            CommandResultClient c = new CommandResultClient();
            c.StartCommandResponse("127.0.0.1", server.Port, ann.ch.Id, "clientid=" + ann.ch.Id + "&roomid=Z4&worldid=1&zoneid=4",
                (cl, results) => { foreach (Result r in results) { got.Enqueue(r); all.Enqueue(r); } });
            Assert.True(WaitFor(() => got.Any(r => r.Name == "LoadZonePlayer")));
            RpgRoom room = (RpgRoom)((RoomManager<RpgRoom>)server.manager).GetRoom("Z4");
            o.WriteLine("monsters " + room.Monsters.Count);
            c.SendCommands(new List<Command>() { Comm("AddPlayerToZone") });
            System.Threading.Thread.Sleep(1000);
            IWorldMonster me = room.Monsters[ann.ch.Id];
            StubWorldObject sw = (StubWorldObject)me.WorldObject;
            o.WriteLine("me at " + sw.X + " " + sw.Z + " " + sw.Rot + " hp " + me.DataObject.GetStat(1, 1) + " mana " + me.DataObject.GetStat(2,1) + " lvl " + me.DataObject.Level);
            IWorldMonster mon = room.Monsters.Values.First(m => !(m.DataObject is RpgCharacter));
            o.WriteLine("mon " + mon.DataObject.Id + " lvl " + mon.DataObject.Level + " hp " + mon.DataObject.GetStat(1,1));
            Dump(o, got);
            for (int i = 0; i < 3 && mon.DataObject != null; i++)
            {
                c.SendCommands(new List<Command>() { Comm("PlayerCastSpell", "attackerid", ann.ch.Id, "x", sw.X.ToString(), "z", sw.Z.ToString(), "rot", sw.Rot.ToString(), "spelltypeid", "10001") });
                WaitFor(() => all.Any(r => r.Name == "AddProjectile"));
                System.Threading.Thread.Sleep(300);
                ProjectileGenData pd = all.Where(r => r.Name == "AddProjectile").Select(r => r.Data as ProjectileGenData).LastOrDefault();
                Dump(o, got);
                if (pd == null) break;
                c.SendCommands(new List<Command>() { Comm("ProjectileHitMonster", "projectileid", pd.Id, "monsterid", mon.DataObject.Id) });
                System.Threading.Thread.Sleep(1200);
                Dump(o, got);
                o.WriteLine("mon hp " + (mon.DataObject == null ? "gone" : mon.DataObject.GetStat(1,1).ToString()) + " me mana " + me.DataObject.GetStat(2,1));
            }
            Item drop = all.Where(r => r.Name == "AddItem").Select(r => ((ItemWorldGenData)r.Data).OldItem).FirstOrDefault(i => i.ItemTypeId == 10001);
            if (drop != null)
            {
                c.SendCommands(new List<Command>() { Comm("MonsterHitItem", "monsterid", ann.ch.Id, "itemid", drop.Id) });
                System.Threading.Thread.Sleep(500);
                c.SendCommands(new List<Command>() { Comm("EquipItem", "itemid", drop.Id, "slotid", "13") });
                System.Threading.Thread.Sleep(300);
                c.SendCommands(new List<Command>() { Comm("EquipItem", "itemid", drop.Id, "slotid", "12") });
                System.Threading.Thread.Sleep(300);
                c.SendCommands(new List<Command>() { Comm("UnequipSlot", "slotid", "12") });
                System.Threading.Thread.Sleep(300);
                c.SendCommands(new List<Command>() { Comm("SellFromInventory", "itemid", drop.Id) });
                System.Threading.Thread.Sleep(500);
                Dump(o, got);
            }
            c.Shutdown();
            server.Shutdown();
        }

        [Fact]
        public void Explore2()
        {
            GameState ann = Player("xbob");
            f.Send(ann, Comm("LoadWorldAndZone", "worldid", "1", "zoneid", "1"));
            ConcurrentQueue<Result> got = new ConcurrentQueue<Result>();
            ConcurrentQueue<Result> all = new ConcurrentQueue<Result>();
            RealtimeServer server = new RealtimeServer(global::Server.Program.CreateRoomManager("Rpg"), new IPEndPoint(IPAddress.Loopback, 0));
            Assert.True(server.Start(f.Server));
            CommandResultClient c = new CommandResultClient();
            c.StartCommandResponse("127.0.0.1", server.Port, ann.ch.Id, "clientid=" + ann.ch.Id + "&roomid=Z1&worldid=1&zoneid=1",
                (cl, results) => { foreach (Result r in results) { got.Enqueue(r); all.Enqueue(r); } });
            Assert.True(WaitFor(() => got.Any(r => r.Name == "LoadZonePlayer")));
            RpgRoom room = (RpgRoom)((RoomManager<RpgRoom>)server.manager).GetRoom("Z1");
            c.SendCommands(new List<Command>() { Comm("AddPlayerToZone") });
            System.Threading.Thread.Sleep(1000);
            IWorldMonster me = room.Monsters[ann.ch.Id];
            StubWorldObject sw = (StubWorldObject)me.WorldObject;
            RpgCharacter rc = (RpgCharacter)me.DataObject;
            o.WriteLine("me at " + sw.X + " " + sw.Z + " " + sw.Rot + " hp " + me.DataObject.GetStat(1, 1) + " lvl " + me.DataObject.Level + " w " + rc.WorldId + " z " + rc.ZoneId + " e " + rc.ZoneEntrance);
            IWorldMonster mon = room.Monsters.Values.First(m => !(m.DataObject is RpgCharacter));
            o.WriteLine("mon " + mon.DataObject.Id + " lvl " + mon.DataObject.Level + " hp " + mon.DataObject.GetStat(1,1));
            c.SendCommands(new List<Command>() { Comm("PlayerCastSpell", "attackerid", ann.ch.Id, "x", sw.X.ToString(), "z", sw.Z.ToString(), "rot", sw.Rot.ToString(), "spelltypeid", "10001") });
            WaitFor(() => all.Any(r => r.Name == "AddProjectile"));
            ProjectileGenData pd = all.Where(r => r.Name == "AddProjectile").Select(r => r.Data as ProjectileGenData).LastOrDefault();
            c.SendCommands(new List<Command>() { Comm("ProjectileHitMonster", "projectileid", pd.Id, "monsterid", mon.DataObject.Id) });
            WaitFor(() => all.Any(r => r.Name == "AddProjectile" && ((ProjectileGenData)r.Data).AttackerId == mon.DataObject.Id));
            ProjectileGenData mpd = all.Where(r => r.Name == "AddProjectile").Select(r => r.Data as ProjectileGenData).Last();
            c.SendCommands(new List<Command>() { Comm("ProjectileHitMonster", "projectileid", mpd.Id, "monsterid", ann.ch.Id) });
            System.Threading.Thread.Sleep(1500);
            o.WriteLine("me hp " + me.DataObject.GetStat(1, 1) + " at " + sw.X + " " + sw.Z);
            c.SendCommands(new List<Command>() { Comm("RegenerateTick", "monsterid", ann.ch.Id), Comm("MonsterAttack", "monsterid", "5"), Comm("MoveMonster", "monsterid", "5"), Comm("DeleteMonster", "monsterid", "6"), Comm("CraftRecipe", "recipeid", "1") });
            System.Threading.Thread.Sleep(1500);
            Dump(o, got);
            c.Shutdown();
            server.Shutdown();
        }

        [Fact]
        public void Explore3()
        {
            GameState ann = Player("xcat");
            f.Send(ann, Comm("LoadWorldAndZone", "worldid", "1", "zoneid", "5"));
            ConcurrentQueue<Result> got = new ConcurrentQueue<Result>();
            RealtimeServer server = new RealtimeServer(global::Server.Program.CreateRoomManager("Rpg"), new IPEndPoint(IPAddress.Loopback, 0));
            Assert.True(server.Start(f.Server));
            CommandResultClient c = new CommandResultClient();
            c.StartCommandResponse("127.0.0.1", server.Port, ann.ch.Id, "clientid=" + ann.ch.Id + "&roomid=Z5&worldid=1&zoneid=5",
                (cl, results) => { foreach (Result r in results) { got.Enqueue(r); } });
            Assert.True(WaitFor(() => got.Any(r => r.Name == "LoadZonePlayer")));
            RpgRoom room = (RpgRoom)((RoomManager<RpgRoom>)server.manager).GetRoom("Z5");
            c.SendCommands(new List<Command>() { Comm("AddPlayerToZone") });
            System.Threading.Thread.Sleep(800);
            Item sword = new Item() { Id = "sword1", ItemTypeId = 10001, Quantity = 1, Level = 1, Power = 1 };
            Item ore = new Item() { Id = "ore1", ItemTypeId = 1, Quantity = 5 };
            Command add = new Command() { Name = "AddToInventory", Data = sword };
            Command additem = new Command() { Name = "AddItem", Data = new ItemWorldGenData() { OldItem = ore, X = 100, Z = 100 } };
            Command addmon = new Command() { Name = "AddMonster", Data = new MonsterGenData() { MonsterTypeId = 1, Level = 2, X = 200, Z = 210, Seed = 5 } };
            c.SendCommands(new List<Command>() { add, additem, addmon });
            System.Threading.Thread.Sleep(800);
            o.WriteLine("items " + room.Items.Count + " monsters " + room.Monsters.Count);
            c.SendCommands(new List<Command>() { Comm("UpdateInventory", "itemid", "sword1", "quantity", "0") });
            System.Threading.Thread.Sleep(300);
            c.SendCommands(new List<Command>() { Comm("EquipItem", "itemid", "sword1", "slotid", "12"), Comm("UnequipItem", "itemid", "sword1"), Comm("RemoveFromInventory", "itemid", "sword1"), Comm("DeleteItem", "itemid", "ore1") });
            System.Threading.Thread.Sleep(1000);
            Dump(o, got);
            o.WriteLine("items " + room.Items.Count);
            c.Shutdown();
            server.Shutdown();
        }
    }
}
