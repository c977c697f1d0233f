/*
 * Integration tests of the Rpg realtime rooms. InZone signs a player up, creates a character,
 * loads a zone, starts a RealtimeServer with an Rpg room manager on a loopback port, and connects
 * a CommandResultClient that queues every Result the room sends back. Tests send commands as the
 * client would, wait on that queue, and then check the room's own state, such as Room.Monsters,
 * Room.Items and the player's Inventory, directly. The item tests cover dropping, picking up, the
 * bag, selling, equipping and crafting. The combat tests cover casts, projectile hits, kills,
 * loot, death and regeneration. The last tests build a zone GameState without any network to check
 * the damage, experience and regeneration rules one call at a time.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Domain;
using Domain.Rpg;
using Services.ClientServer;
using Services.Rpg;
using Xunit;
using static Tests.ServerFixture;
using RpgRoom = Services.Rpg.ClientServer.RpgGameRoom<Domain.Rpg.RpgUser, Domain.Rpg.RpgCharacter, Domain.Rpg.RpgGame>;

namespace Tests
{
    /// <summary>
    /// Rpg items and combat from the start: the seed's levels, basic attack (spell 10001), Wooden
    /// Sword (item type 10001, weapon slot 12) and creature loot (spawn table 2: the sword and two
    /// Copper Ore). Zones 4 and 5 of world 1 are level 1 (wolves of 20 health), zone 1 level 9.
    /// </summary>
    public class RpgItemsCombatTests : IClassFixture<RpgFixture>
    {
        /// <summary>
        /// Item type ids and equip slot ids as the seed defines them; a sword fits slot 12 but not
        /// 13.
        /// </summary>
        const int Sword = 10001, Ore = 1, WeaponSlot = 12, OffHandSlot = 13;

        readonly RpgFixture f;

        public RpgItemsCombatTests(RpgFixture fixture)
        {
            f = fixture;
        }

        /// <summary>
        /// A new player as the Client makes one (SignUp, CreateChar, LoadWorldAndZone), in the room
        /// of the zone as "join" and "room AddPlayerToZone" put it there, with what the room sends.
        /// </summary>
        sealed class InZone : IDisposable
        {
            public readonly RealtimeServer Server;
            public readonly CommandResultClient Client = new CommandResultClient();
            /// <summary>
            /// Results arrive on the client's callback thread while the test thread reads them,
            /// hence a concurrent queue; it is never cleared, so it holds everything since
            /// connecting.
            /// </summary>
            public readonly ConcurrentQueue<Result> Got = new ConcurrentQueue<Result>();
            public readonly GameState Player;
            public readonly RpgRoom Room;
            /// <summary>
            /// MinValue makes the first Cast wait for nothing.
            /// </summary>
            DateTime lastCast = DateTime.MinValue;

            public InZone(RpgFixture f, string name, int zoneId)
            {
                // The character and zone must exist before connecting, because the connection
                // query carries the character id, world and zone.
                Player = f.SignedUp(name);
                f.Send(Player, Comm("CreateChar", "name", name));
                f.Send(Player, Comm("LoadWorldAndZone", "worldid", "1", "zoneid", zoneId.ToString()));
                // Port 0 lets the system pick a free port, which the client reads back from
                // Server.Port.
                Server = new RealtimeServer(global::Server.Program.CreateRoomManager("Rpg"), new IPEndPoint(IPAddress.Loopback, 0));
                // Starting on the fixture's server state gives the room the same services,
                // repositories and seed data as the command server.
                Assert.True(Server.Start(f.Server));
                // The room id is the player's name, so each test gets a room of its own.
                Client.StartCommandResponse("127.0.0.1", Server.Port, Player.ch.Id, "clientid=" + Player.ch.Id + "&roomid=" + name + "&worldid=1&zoneid=" + zoneId,
                    (cl, results) => { foreach (Result r in results) Got.Enqueue(r); });
                // The room exists once it has sent LoadZonePlayer, so only then can it be fetched.
                Assert.True(WaitFor(() => Got.Any(r => r.Name == "LoadZonePlayer")));
                // The manager is reached through the RoomManager<RpgRoom> cast to look the room up
                // by id.
                Room = (RpgRoom)((RoomManager<RpgRoom>)Server.manager).GetRoom(name);
                // Until AddPlayerToZone is answered the player's monster may not be in
                // Room.Monsters, and Me would throw.
                Send(Comm("AddPlayerToZone"));
                Wait("AddPlayerToZone");
            }

            public string Id { get { return Player.ch.Id; } }
            public IWorldMonster Me { get { return Room.Monsters[Id]; } }
            public Inventory Items { get { return Me.DataObject.GetItems(); } }

            public IWorldMonster Wolf()
            {
                // Takes the first monster whose data is a BaseMonster, which the tests use as a
                // wolf of the zone.
                return Room.Monsters.Values.First(m => m.DataObject is BaseMonster);
            }

            public void Send(params Command[] comms)
            {
                Client.SendCommands(comms.ToList());
            }

            /// <summary>
            /// The first result so named (and matching) that the room has sent.
            /// </summary>
            public Result Wait(string name, Func<Result, bool> match = null)
            {
                // Scans the whole queue from its start, so a result received earlier also
                // satisfies a later wait; tests match on ids or counts where a name repeats.
                Func<Result> find = () => Got.FirstOrDefault(r => r.Name == name && (match == null || match(r)));
                Assert.True(WaitFor(() => find() != null), "no " + name);
                return find();
            }

            public Result Error(string msg)
            {
                return Wait("OnError", r => r.Msg == msg);
            }

            /// <summary>
            /// A stats line "id statid base scale curr ..." of UpdateManyMonsterStats with this
            /// current value of the stat.
            /// </summary>
            public bool StatLine(Result r, string id, int statTypeId, long curr)
            {
                // Each line is a monster id followed by groups of four: stat id, base, scale and
                // current value. For the line "x 7 100 1 95" with id "x", i starts at 1, reads
                // p[1] as the stat and p[4] as its current value, then steps to 5; i + 3 <
                // p.Length keeps a partial group from being read, and a line of another id ends
                // the loop at once.
                return r.Name == "UpdateManyMonsterStats" && r.Msg.Split('\n').Any(l =>
                {
                    string[] p = l.Split(' ');
                    for (int i = 1; p[0] == id && i + 3 < p.Length; i += 4)
                        if (p[i] == statTypeId.ToString() && p[i + 3] == curr.ToString())
                            return true;
                    return false;
                });
            }

            /// <summary>
            /// The player casts the basic attack where the server has it; the room sends the
            /// projectile.
            /// </summary>
            public ProjectileGenData Cast()
            {
                // the basic attack's cooldown is one second
                double wait = (lastCast.AddSeconds(1.1) - DateTime.UtcNow).TotalMilliseconds;
                // Sleeps out the rest of 1.1 seconds since the last cast, a tenth of a second over
                // the cooldown so the server doesn't refuse the cast.
                if (wait > 0)
                    System.Threading.Thread.Sleep((int)wait);
                lastCast = DateTime.UtcNow;
                // Casts from where the room has the player, so the position check on the cast
                // passes.
                StubWorldObject at = (StubWorldObject)Me.WorldObject;
                // Counting earlier projectiles first means only a projectile sent after this cast
                // is taken as its answer.
                int before = Got.Count(r => r.Name == "AddProjectile");
                Send(Comm("PlayerCastSpell", "attackerid", Id, "x", at.X.ToString(), "z", at.Z.ToString(), "rot", at.Rot.ToString(), "spelltypeid", "10001"));
                Assert.True(WaitFor(() => Got.Where(r => r.Name == "AddProjectile").Skip(before).Any(r => ((ProjectileGenData)r.Data).AttackerId == Id)));
                return Got.Where(r => r.Name == "AddProjectile").Skip(before).Select(r => (ProjectileGenData)r.Data).First(p => p.AttackerId == Id);
            }

            public void Hit(ProjectileGenData p, string monsterId)
            {
                // The client reports the hit; the room then applies damage and sends the stat
                // updates.
                Send(Comm("ProjectileHitMonster", "projectileid", p.Id, "monsterid", monsterId));
            }

            /// <summary>
            /// An item put in the player's bag by AddToInventory, as the client sends it.
            /// </summary>
            public Item Give(int itemTypeId, long quantity = 1)
            {
                // A new Guid id keeps every item distinct; level 1 and power 1 fix its sell value.
                Item item = new Item() { Id = Guid.NewGuid().ToString(), ItemTypeId = itemTypeId, Quantity = quantity, Level = 1, Power = 1 };
                Send(new Command() { Name = "AddToInventory", Data = item });
                // Waits for the room's echo of this very item, since other AddToInventory results
                // may already be queued.
                Wait("AddToInventory", r => ((Item)r.Data).Id == item.Id);
                return item;
            }

            public void Dispose()
            {
                // The client stops first so it doesn't read from a server that is going down.
                Client.Shutdown();
                Server.Shutdown();
            }
        }

        // ----- items -----

        [Fact]
        public void AddItemPutsAnItemInTheZoneAndDeleteItemTakesItAway()
        {
            // Zone 5 is level 1, with wolves of 20 health.
            using (InZone z = new InZone(f, "iadd", 5))
            {
                Item ore = new Item() { Id = "ore-on-the-ground", ItemTypeId = Ore, Quantity = 2 };
                // A client drops an item at a position; the room answers and keeps it in
                // Room.Items.
                z.Send(new Command() { Name = "AddItem", Data = new ItemWorldGenData() { OldItem = ore, X = 100, Z = 120 } });
                Assert.Equal(ore.Id, ((ItemWorldGenData)z.Wait("AddItem").Data).OldItem.Id);
                Assert.Equal(ore.Id, z.Room.Items.Single().DataObject.Id);

                z.Send(Comm("DeleteItem", "itemid", ore.Id));
                z.Wait("DeleteItem", r => (r.Data as string) == ore.Id);
                Assert.Empty(z.Room.Items);

                // The item is already gone, so a second delete is answered with an error.
                z.Send(Comm("DeleteItem", "itemid", ore.Id));
                z.Error("no such item");
            }
        }

        [Fact]
        public void APlayerThatHitsAnItemPicksItUpAndTheOthersSeeItGo()
        {
            using (InZone z = new InZone(f, "ihit", 5))
            {
                Item sword = new Item() { Id = "sword-on-the-ground", ItemTypeId = Sword, Quantity = 1 };
                z.Send(new Command() { Name = "AddItem", Data = new ItemWorldGenData() { OldItem = sword, X = 100, Z = 120 } });
                z.Wait("AddItem");

                // A wolf touching the item is refused, and the item stays on the ground.
                z.Send(Comm("MonsterHitItem", "monsterid", z.Wolf().DataObject.Id, "itemid", sword.Id));
                z.Error("Only players can pick up items");

                z.Send(Comm("MonsterHitItem", "monsterid", z.Id, "itemid", sword.Id));
                Result picked = z.Wait("AddToInventory");
                // The pickup result carries the picker's id in its message and the item as its
                // data.
                Assert.Equal((z.Id, sword.Id), (picked.Msg, ((Item)picked.Data).Id));
                z.Wait("DeleteItem", r => (r.Data as string) == sword.Id);
                Assert.Empty(z.Room.Items);
                Assert.NotNull(z.Items.GetItem(null, null, sword.Id));
            }
        }

        [Fact]
        public void AddToInventoryPutsTheItemInTheBagAndRemoveFromInventoryTakesItOut()
        {
            using (InZone z = new InZone(f, "iinv", 5))
            {
                Item ore = z.Give(Ore, 2);
                // The quantity sent is kept as it is in the bag.
                Assert.Equal(2, z.Items.GetItem(null, null, ore.Id).Quantity);

                z.Send(Comm("RemoveFromInventory", "itemid", ore.Id));
                Result removed = z.Wait("RemoveFromInventory");
                Assert.Equal((true, ore.Id), (removed.Ok, ((Item)removed.Data).Id));
                Assert.Null(z.Items.GetItem(null, null, ore.Id));

                z.Send(Comm("RemoveFromInventory", "itemid", ore.Id));
                // Waits for a second result by count, because Wait would find the first one again;
                // a missing item gives a failing result, not an OnError.
                Assert.True(WaitFor(() => z.Got.Count(r => r.Name == "RemoveFromInventory") == 2));
                Assert.False(z.Got.Last(r => r.Name == "RemoveFromInventory").Ok);
            }
        }

        [Fact]
        public void SellFromInventoryPaysTheItemsSellValueInMoney()
        {
            using (InZone z = new InZone(f, "isell", 5))
            {
                Item sword = z.Give(Sword);
                z.Send(Comm("SellFromInventory", "itemid", sword.Id));
                Assert.Equal(sword.Id, ((Item)z.Wait("SellFromInventory").Data).Id);
                // the sword's sell value 10, at level 1 and power 1
                Assert.Equal(CurrencyType.Money + " 10", z.Wait("AddCurrency").Data);
                Assert.Null(z.Items.GetItem(null, null, sword.Id));

                // The sword is no longer in the bag, so the sale fails to drop it and nothing is
                // paid.
                z.Send(Comm("SellFromInventory", "itemid", sword.Id));
                z.Error("Couldn't drop item to sell it");
            }
        }

        [Fact]
        public void UpdateInventoryLowersTheQuantityButNotAboveWhatThereIs()
        {
            using (InZone z = new InZone(f, "iupd", 5))
            {
                Item ore = z.Give(Ore, 5);
                // Lowering the quantity from 5 to 3 is accepted.
                z.Send(Comm("UpdateInventory", "itemid", ore.Id, "quantity", "3"));
                Assert.True(z.Wait("UpdateInventory").Ok);
                Assert.Equal(3, z.Items.GetItem(null, null, ore.Id).Quantity);

                // 9 is above the 3 in the bag, so it is refused and the quantity stays at 3.
                z.Send(Comm("UpdateInventory", "itemid", ore.Id, "quantity", "9"));
                z.Error("Invalid quantity");
                Assert.Equal(3, z.Items.GetItem(null, null, ore.Id).Quantity);
            }
        }

        [Fact]
        public void EquipItemUnequipItemAndUnequipSlotMoveTheItemBetweenBagAndSlot()
        {
            using (InZone z = new InZone(f, "iequ", 5))
            {
                Item sword = z.Give(Sword);
                z.Send(Comm("EquipItem", "itemid", sword.Id, "slotid", WeaponSlot.ToString()));
                Assert.True(z.Wait("EquipItem").Ok);
                Assert.Equal(sword.Id, z.Items.GetEquipBySlot(null, null, WeaponSlot).Id);

                z.Send(Comm("UnequipItem", "itemid", sword.Id));
                Assert.True(z.Wait("UnequipItem").Ok);
                Assert.Null(z.Items.GetEquipBySlot(null, null, WeaponSlot));

                // Equips and then unequips by slot in one batch; the EquipItem here isn't awaited,
                // since Wait would find the earlier one.
                z.Send(Comm("EquipItem", "itemid", sword.Id, "slotid", WeaponSlot.ToString()), Comm("UnequipSlot", "slotid", WeaponSlot.ToString()));
                Result unequipped = z.Wait("UnequipSlot");
                Assert.Equal((true, sword.Id), (unequipped.Ok, ((Item)unequipped.Data).Id));
                Assert.Null(z.Items.GetEquipBySlot(null, null, WeaponSlot));
                // Unequipping by slot puts the item back in the bag.
                Assert.Contains(sword.Id, z.Items._inventory.Select(i => i.Id));
            }
        }

        [Fact]
        public void AnItemDoesNotGoIntoASlotItDoesNotFit()
        {
            using (InZone z = new InZone(f, "ifit", 5))
            {
                Item sword = z.Give(Sword), ore = z.Give(Ore);
                // The sword doesn't fit the off hand and ore doesn't fit the weapon slot, so both
                // equips must fail.
                z.Send(Comm("EquipItem", "itemid", sword.Id, "slotid", OffHandSlot.ToString()), Comm("EquipItem", "itemid", ore.Id, "slotid", WeaponSlot.ToString()));
                Assert.True(WaitFor(() => z.Got.Count(r => r.Name == "EquipItem") == 2));
                Assert.All(z.Got.Where(r => r.Name == "EquipItem"), r => Assert.False(r.Ok));
                Assert.Empty(z.Items._equip);
                // Both items stay in the bag and nothing is equipped.
                Assert.Equal(2, z.Items._inventory.Count);
            }
        }

        [Fact]
        public void CraftRecipeAnswersOkWithOrWithoutTheReagentsAndCraftsNothing()
        {
            using (InZone z = new InZone(f, "icraft", 5))
            {
                // recipe 1 makes a Copper Bar of two Copper Ore
                Item ore = z.Give(Ore, 2);
                // Two ore make a bar, yet the answer is Ok and the bag still holds only the same
                // ore item.
                z.Send(Comm("CraftRecipe", "recipeid", "1"));
                Assert.True(z.Wait("CraftRecipe").Ok);
                Assert.Equal(new[] { ore.Id }, z.Items._inventory.Select(i => i.Id));

                // With the ore removed first in the same batch, crafting still answers Ok and the
                // bag stays empty.
                z.Send(Comm("RemoveFromInventory", "itemid", ore.Id), Comm("CraftRecipe", "recipeid", "1"));
                Assert.True(WaitFor(() => z.Got.Count(r => r.Name == "CraftRecipe") == 2));
                Assert.True(z.Got.Last(r => r.Name == "CraftRecipe").Ok);
                Assert.Empty(z.Items._inventory);
            }
        }

        // ----- combat -----

        [Fact]
        public void TheZoneRoomStartsWithItsMonstersAndAddMonsterAddsOne()
        {
            using (InZone z = new InZone(f, "cmon", 1))
            {
                // Only BaseMonster data counts, so the player's own monster is left out.
                List<IMonster> wolves = z.Room.Monsters.Values.Select(m => m.DataObject).Where(m => m is BaseMonster).ToList();
                Assert.NotEmpty(wolves);
                // zone 1 is level 9: wolves of 9 * 20 health
                Assert.All(wolves, m => Assert.Equal((1, 9, 180L), (m.MonsterTypeId, m.Level, m.GetStat(StatType.Health, SV.Curr))));

                // A level 2 monster of type 1 gets 2 * 20 = 40 health.
                z.Send(new Command() { Name = "AddMonster", Data = new MonsterGenData() { Id = "added", MonsterTypeId = 1, Level = 2, X = 200, Z = 210, Seed = 5 } });
                Assert.Equal("added", ((MonsterGenData)z.Wait("AddMonster").Data).Id);
                IMonster added = z.Room.Monsters["added"].DataObject;
                Assert.Equal((2, 40L), (added.Level, added.GetStat(StatType.Health, SV.Curr)));
            }
        }

        [Fact]
        public void MoveMonsterMovesTheMonsterAndTheRoomSendsTheMove()
        {
            using (InZone z = new InZone(f, "cmove", 5))
            {
                string wolf = z.Wolf().DataObject.Id;
                z.Send(Comm("MoveMonster", "monsterid", wolf));
                // The room sends the moves of many monsters in one result, a line each, starting
                // with the monster's id.
                Result moves = z.Wait("MoveMonsters", r => r.Msg.Split('\n').Any(l => l.StartsWith(wolf + " ")));
                StubWorldObject seen = new StubWorldObject();
                // ConvertFromString parses the line into a world object and returns the id it
                // read.
                Assert.Equal(wolf, seen.ConvertFromString(moves.Msg.Split('\n').First(l => l.StartsWith(wolf + " "))));

                // An unknown id is answered with an error instead of a move.
                z.Send(Comm("MoveMonster", "monsterid", "nobody"));
                z.Error("No monster");
            }
        }

        [Fact]
        public void ACastSpellSendsItsProjectileWhoseHitHurtsTheMonsterWhichAttacksBack()
        {
            using (InZone z = new InZone(f, "ccast", 5))
            {
                IWorldMonster wolf = z.Wolf();
                string wolfId = wolf.DataObject.Id;
                ProjectileGenData p = z.Cast();
                Assert.Equal(SpellType.AutoAttackSpellId, p.Spell.Id);
                // the cast costs 5 of the player's 100 mana
                z.Wait("UpdateManyMonsterStats", r => z.StatLine(r, z.Id, StatType.Mana, 95));

                z.Hit(p, wolfId);
                // a level 1 player does 10 damage, of the level 1 wolf's 20 health
                z.Wait("UpdateManyMonsterStats", r => z.StatLine(r, wolfId, StatType.Health, 10));
                // The hit result comes after the stat update it caused.
                Assert.True(z.Wait("ProjectileHitMonster").Ok);
                // the wolf fights back with its own basic attack
                z.Wait("MonsterAttack");
                // Among the AddProjectile results, the wolf's own has its attacker id.
                Assert.Equal(SpellType.AutoAttackSpellId, ((ProjectileGenData)z.Wait("AddProjectile", r => ((ProjectileGenData)r.Data).AttackerId == wolfId).Data).Spell.Id);
            }
        }

        [Fact]
        public void AKilledMonsterGivesExperienceDropsItsLootAndIsDeleted()
        {
            // Zone 4 is level 1: a wolf of 20 health falls to two hits of 10.
            using (InZone z = new InZone(f, "ckill", 4))
            {
                string wolf = z.Wolf().DataObject.Id;
                z.Hit(z.Cast(), wolf);
                // Waits until the first hit has landed before the second cast, so two hits are
                // applied in order.
                z.Wait("UpdateManyMonsterStats", r => z.StatLine(r, wolf, StatType.Health, 10));
                z.Hit(z.Cast(), wolf);

                Assert.Equal(wolf, z.Wait("DeleteMonster").Data);
                // Killing a level 1 wolf gives 10 experience.
                Assert.Equal((int)CurrencyEnum.Exp + " 10", z.Wait("AddCurrency").Data);
                Assert.True(WaitFor(() => z.Got.Count(r => r.Name == "AddItem") == 2));
                // The loot arrives as two dropped items, first the sword and then the ore.
                Assert.Equal(new[] { Sword, Ore }, z.Got.Where(r => r.Name == "AddItem").Select(r => ((ItemWorldGenData)r.Data).OldItem.ItemTypeId));
                Assert.Equal(2, z.Room.Items.Count);
                // The killed wolf is taken out of the room as well as announced.
                Assert.False(z.Room.Monsters.ContainsKey(wolf));
            }
        }

        [Fact]
        public void AKilledMonstersLootLandsWhereItFell()
        {
            using (InZone z = new InZone(f, "cloot", 4))
            {
                // the wolf farthest off the diagonal, so that X and Z swapped would miss
                IWorldMonster wolf = z.Room.Monsters.Values.Where(m => m.DataObject is BaseMonster)
                    .OrderByDescending(m => Math.Abs(((StubWorldObject)m.WorldObject).X - ((StubWorldObject)m.WorldObject).Z)).First();
                StubWorldObject fell = (StubWorldObject)wolf.WorldObject;
                z.Hit(z.Cast(), wolf.DataObject.Id);
                z.Wait("UpdateManyMonsterStats", r => z.StatLine(r, wolf.DataObject.Id, StatType.Health, 10));
                z.Hit(z.Cast(), wolf.DataObject.Id);

                Assert.True(WaitFor(() => z.Got.Count(r => r.Name == "AddItem") == 2));
                // Each drop must lie within 4 units of where the wolf fell on both axes.
                Assert.All(z.Got.Where(r => r.Name == "AddItem").Select(r => (ItemWorldGenData)r.Data),
                    i => Assert.True(Math.Abs(i.X - fell.X) <= 4 && Math.Abs(i.Z - fell.Z) <= 4, i.X + " " + i.Z + " from " + fell.X + " " + fell.Z));
            }
        }

        [Fact]
        public void ASavedCharacterKeepsItsBagAndItsEquippedItemWhenLoaded()
        {
            // A Guid in the id keeps this character apart from any saved by earlier runs.
            RpgCharacter ch = new RpgCharacter() { Id = Guid.NewGuid().ToString("N") + "x1", Name = "Keeper" };
            ch.MyItems._inventory.Add(new Item() { Id = "ore1", ItemTypeId = Ore, Quantity = 2 });
            ch.MyItems._equip.Add(new EquippedItem() { EquipSlotId = WeaponSlot, Equipment = new Item() { Id = "sword1", ItemTypeId = Sword, Quantity = 1 } });
            ICharacterService chars = f.Server.fact.GetInstance<ICharacterService>();
            // Saved and loaded straight through the character service, with no room involved.
            chars.Save(ch, f.Server.repoFact);

            // The load returns a Character, which the cast turns back into an RpgCharacter to
            // reach its items.
            Inventory loaded = ((RpgCharacter)chars.Load(ch.Id, f.Server.repoFact)).MyItems;
            Assert.Equal(("ore1", 2L), (loaded._inventory.Single().Id, loaded._inventory.Single().Quantity));
            Assert.Equal((WeaponSlot, "sword1"), (loaded._equip.Single().EquipSlotId, loaded._equip.Single().Equipment.Id));
        }

        [Fact]
        public void AMonsterThatKillsThePlayerSendsItBackToTheEntranceWithOneHealth()
        {
            // Zone 1 is level 9, so its wolves hit far harder than a new player can take.
            using (InZone z = new InZone(f, "cdie", 1))
            {
                string wolf = z.Wolf().DataObject.Id;
                // Hitting the wolf makes it attack back, and its bite is taken from the queue by
                // its attacker id.
                z.Hit(z.Cast(), wolf);
                ProjectileGenData bite = (ProjectileGenData)z.Wait("AddProjectile", r => ((ProjectileGenData)r.Data).AttackerId == wolf).Data;
                // the level 9 wolf does 90 damage, more than the level 1 player's 40 health
                z.Hit(bite, z.Id);

                Result killed = z.Wait("PlayerWasKilled");
                // The death result carries the player's id as its message and the killer's name as
                // its data.
                Assert.Equal((z.Id, z.Room.Monsters[wolf].DataObject.Name), (killed.Msg, killed.Data));
                Assert.Equal(z.Id, z.Wait("ForceMoveMonster").Msg);
                // After dying the player is left with one health, not zero.
                Assert.Equal(1, z.Me.DataObject.GetStat(StatType.Health, SV.Curr));
            }
        }

        [Fact]
        public void RegenerateTickGivesThePlayerBackTheManaACastTook()
        {
            using (InZone z = new InZone(f, "cregen", 5))
            {
                z.Cast();
                Result spent = z.Wait("UpdateManyMonsterStats", r => z.StatLine(r, z.Id, StatType.Mana, 95));
                // the player's ticks started when it entered the zone, one every half second
                Assert.True(WaitFor(() => z.Got.SkipWhile(r => r != spent).Any(r => z.StatLine(r, z.Id, StatType.Mana, 100))));

                // Regeneration of an unknown monster is answered with an error.
                z.Send(Comm("RegenerateTick", "monsterid", "nobody"));
                z.Error("No monster");
            }
        }

        [Fact]
        public void DeleteMonsterTakesTheMonsterOutOfTheRoom()
        {
            using (InZone z = new InZone(f, "cdel", 5))
            {
                string wolf = z.Wolf().DataObject.Id;
                z.Send(Comm("DeleteMonster", "monsterid", wolf));
                z.Wait("DeleteMonster", r => (r.Data as string) == wolf);
                Assert.False(z.Room.Monsters.ContainsKey(wolf));

                z.Send(Comm("DeleteMonster", "monsterid", wolf));
                // A second delete of the same id is answered with an error.
                z.Error("no such monster");
            }
        }

        // ----- the rules they rest on -----

        /// <summary>
        /// A zone room's state without the realtime server: the monsters of the test in it.
        /// </summary>
        GameState BareZone()
        {
            GameState s = f.Server;
            // Shares the server's services, repositories, settings and seed data, but has a new
            // empty room, result set and zone data, so monsters made here don't reach any realtime
            // room.
            GameState gs = new GameState() { IsServer = true, fact = s.fact, repoFact = s.repoFact, settings = s.settings, data = s.data, room = new RpgRoom(), rs = new ResultSet(), zd = new ZoneGenData() };
            // World 1 and zone 5 give the zone's level data that monster creation uses.
            gs.world = gs.fact.GetInstance<IWorldService>().GetWorld(gs, 1);
            gs.zone = gs.fact.GetInstance<IZoneService>().GetZone(gs, 1, 5);
            return gs;
        }

        IWorldMonster Monster(GameState gs, string id, int level)
        {
            IMonsterGenService mgs = gs.fact.GetInstance<IMonsterGenService>();
            // Creates the monster in gs's room directly, then looks it up by id.
            mgs.Create(gs, new MonsterGenData() { Id = id, MonsterTypeId = 1, Level = level, X = 100, Z = 100 }, null);
            return mgs.FindMonster(gs, id);
        }

        [Fact]
        public void AHitTakesTheAttackersLevelDamageAndFiveWithoutLevelData()
        {
            GameState gs = BareZone();
            IWorldMonster target = Monster(gs, "target", 3), level1 = Monster(gs, "level1", 1), level11 = Monster(gs, "level11", 11);
            SpellType attack = ((RpgGameData)gs.data).Get<SpellType>(SpellType.AutoAttackSpellId);
            IProjectileService projs = gs.fact.GetInstance<IProjectileService>();
            // The concrete service is needed to call the hit handler directly, without a room or
            // client.
            ServerProjectileService hits = (ServerProjectileService)projs;
            // Projectiles are created straight from the spell, with no cast and no mana cost, so
            // only the hit is tested.
            projs.Create(gs, new FullProjectileGenData() { Pd = new ProjectileGenData() { Id = "p1", AttackerId = "level1", Spell = attack } });
            projs.Create(gs, new FullProjectileGenData() { Pd = new ProjectileGenData() { Id = "p11", AttackerId = "level11", Spell = attack } });

            // a level 3 monster has 60 health; MobDamage of level 1 is 10; there is no level 11
            Assert.Equal(60, target.DataObject.GetStat(StatType.Health, SV.Curr));
            Assert.True(hits.ProjectileHitMonsterComm(gs, Comm("ProjectileHitMonster", "projectileid", "p1", "monsterid", "target")).Ok);
            Assert.Equal(50, target.DataObject.GetStat(StatType.Health, SV.Curr));
            // Level 11 has no damage data, so the hit falls back to 5: 50 - 5 = 45.
            Assert.True(hits.ProjectileHitMonsterComm(gs, Comm("ProjectileHitMonster", "projectileid", "p11", "monsterid", "target")).Ok);
            Assert.Equal(45, target.DataObject.GetStat(StatType.Health, SV.Curr));
            // a projectile hits as many targets as its spell's NumTargets (1), then is gone
            Assert.Null(projs.FindProjectile(gs, "p1"));
        }

        [Fact]
        public void KillExperienceGoesToTheAttackerAndNotToTheStatesCharacter()
        {
            GameState gs = BareZone();
            RpgCharacter hero = new RpgCharacter() { Id = "hero", Level = 1 }, bystander = new RpgCharacter() { Id = "bystander", Level = 1 };
            gs.user = new RpgUser() { Id = "u" };
            gs.ch = bystander;
            // The experience goes to the character passed in, whatever character gs holds.
            gs.fact.GetInstance<MonsterService>().GiveKillExp(gs, hero, Monster(gs, "wolf", 1).DataObject);
            Assert.Equal(10, hero.Currencies.Single(c => c.CurrencyTypeId == (int)CurrencyEnum.Exp).Quantity);
            Assert.Empty(bystander.Currencies);
            // gs.ch is still the same object after the call.
            Assert.Same(bystander, gs.ch);
        }

        [Fact]
        public void RegenerationIsFastOutOfCombatSlowInCombatNeverAboveMaxAndNoneWhenDead()
        {
            GameState gs = BareZone();
            MonsterService ms = gs.fact.GetInstance<MonsterService>();
            IWorldMonster wm = Monster(gs, "wolf", 1);
            IMonster wolf = wm.DataObject;
            StubWorldObject sw = (StubWorldObject)wm.WorldObject;
            // Calls one regeneration step directly, so the test controls when each tick happens.
            Action tick = () => ms.InnerRegenerateTick(gs, wm, sw, wolf);

            // in combat: a ninth of a point a tick, kept as a remainder until it makes a whole one
            sw.LastCombatActionTime = DateTime.UtcNow;
            wolf.SetStat(gs, StatType.Health, SV.Curr, 10);
            // Eight ticks add 8/9 of a point, which stays as a remainder, so health is still 10.
            for (int i = 0; i < 8; i++)
                tick();
            Assert.Equal(10, wolf.GetStat(StatType.Health, SV.Curr));
            // The ninth tick makes 9/9, one whole point: 10 becomes 11.
            tick();
            Assert.Equal(11, wolf.GetStat(StatType.Health, SV.Curr));

            // out of combat long enough: 5 a tick, up to the 20 of level 1
            sw.LastCombatActionTime = DateTime.UtcNow.AddMinutes(-1);
            // A tick out of combat adds 5: 11 + 5 = 16.
            tick();
            Assert.Equal(16, wolf.GetStat(StatType.Health, SV.Curr));
            // 16 + 5 would be 21, but health stops at the maximum of 20.
            tick();
            Assert.Equal(20, wolf.GetStat(StatType.Health, SV.Curr));

            // At zero health the monster counts as dead, so even a tick out of combat gives
            // nothing back.
            wolf.SetStat(gs, StatType.Health, SV.Curr, 0);
            sw.LastCombatActionTime = DateTime.UtcNow.AddMinutes(-1);
            tick();
            Assert.Equal(0, wolf.GetStat(StatType.Health, SV.Curr));
        }
    }
}
