/*
 * Runs server-side monster and player-character behaviour inside a room. It handles kill outcomes
 * (experience, loot, world-sim logging, returning a killed player to the zone entrance), movement
 * and turning, health and mana regeneration, and attack timing. Most of this runs as
 * "MoveMonster", "MonsterAttack" and "RegenerateTick" commands, and each handler queues its own
 * next run through gs.room.AddCommand with a delay. The StubWorldObject behind each IWorldMonster
 * carries the state these methods share: target id and position, combat start position, the
 * StartedCombat, StartedAttacking and HaveTargetPos flags, regen remainders and
 * LastCombatActionTime. The static fields are shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Domain.Rpg;
using Domain;
using Services;


using Domain;
using System;
using Services;
using Common;
using Domain.Rpg;
using System.Collections.Generic;

namespace Services.Rpg
{
    /// <summary>
    /// This class contains all the monster behaviour that should be specific to each game.
    /// </summary>
    public class MonsterService : IService
    {
        /// <summary>
        /// Delay before the next MoveMonster when the monster is neither in combat nor heading to a
        /// target position, and at least one player is within twice MaxMoveMessageDistance.
        /// </summary>
        public const int AIDelayMS = 4000;
        /// <summary>
        /// Faster MoveMonster delay, used while in combat or while a target position is set.
        /// </summary>
        public const int AICombatDelayMS = 1000;
        /// <summary>
        /// Slow MoveMonster delay, used when the nearest player is more than twice
        /// MaxMoveMessageDistance away.
        /// </summary>
        public const int AIFarAwayDelayMS = 8000;

        /// <summary>
        /// Interval at which RegenerateTickComm queues itself again. Together with the per-second
        /// rates in RegenStatAndReturnRemainder, it sets how fast stats refill.
        /// </summary>
        public static int RegenDelayMS = 500;
        /// <summary>
        /// Divides the regen rate while the last combat action is under 4.5 seconds old. With a
        /// rate of 1.0 this gives about 0.111 per tick, so one point every nine ticks.
        /// </summary>
        public static float CombatRegenDivisor = 9.0f;

        /// <summary>
        /// Static, so SetVisibilityDistances changes it for every instance at once.
        /// </summary>
        public static int MonsterVisibilityDistance = 150;
        /// <summary>
        /// Computed once from the initial visibility distance (150 * 2 = 300). It only follows
        /// later changes because SetVisibilityDistances recomputes it.
        /// </summary>
        public static int MaxMoveMessageDistance = MonsterVisibilityDistance * 2;
        public static string NoSendMoveUpdateId = "NoSend";

        /// <summary>
        /// Shared random source for loot rolls, drop offsets and random headings.
        /// </summary>
        public static MyRandom dice = new MyRandom();

        /// <summary>
        /// Per-instance random source, used only for the small heading jitter in InnerMoveMonster.
        /// </summary>
        private MyRandom moveDelayRand = new MyRandom();

        /// <summary>
        /// Handles a player character's death. It sends the character to its zone entrance, reports
        /// the move and the kill to the client through gs.rs, and leaves it alive with 1 health.
        /// Non-character victims, and characters without a StubWorldObject, are ignored.
        /// </summary>
        public virtual void OnKillPlayer(GameState gs, IWorldMonster wm, IMonster attacker)
        {
            if ( gs == null || wm == null )
                return;

            RpgCharacter rc = wm.DataObject as RpgCharacter;
            if (rc == null)
                return;

            StubWorldObject sw = wm.WorldObject as StubWorldObject;
            if (sw == null)
                return;

            // An empty name is sent in the PlayerWasKilled result when there is no attacker.
            string attackerName = "";
            if (attacker != null)
                attackerName = attacker.Name;

            //
            // move monster to char start position
            //
            IZoneService szo = gs.fact.GetInstance<IZoneService>();
            // The rotation is looked up before the null check, but nothing is changed unless an
            // entrance location exists.
            MyPointF p = szo.GetEntranceLocation(gs, rc.WorldId, rc.ZoneId, rc.ZoneEntrance);
            float rot = szo.GetEntranceRotation(rc.ZoneEntrance);
            if (p == null)
                return;

            StubWorldObject fwo = new StubWorldObject();
            fwo.Rot = rot;
            fwo.X = p.X;
            fwo.Z = p.Z;

            IMonsterGenService mgs = gs.fact.GetInstance<IMonsterGenService>();
            // The server-side world object is updated first. ForceMoveMonster then tells the
            // client to snap to the same position and rotation.
            mgs.UpdateWorldObject(gs, wm, fwo, true);
            if (gs.rs != null)
            {
                gs.rs.AddResult(new Result { Ok = true, Name = "ForceMoveMonster", Msg = rc.Id, Data = fwo });
                gs.rs.AddResult(new Result { Ok = true, Name = "PlayerWasKilled", Msg = rc.Id, Data = attackerName });
            }

            //
            // set health to 1
            //
            rc.SetStat(gs, (int)StatTypeEnum.Health, (int)StatLevelEnum.Current, 1L);
        }

        /// <summary>
        /// Runs the kill sequence in a fixed order: move the victim, award experience, drop loot,
        /// log the kill. The loot step reads the victim's position, so it sees where the victim is
        /// after the move step.
        /// </summary>
        public virtual void OnKillMonster(GameState gs, IMonster attacker, IMonster victim)
        {
            if ( gs == null || attacker == null || victim == null )
                return;

            // send monster home
            Command comm = new Command { Name = "MoveMonster" };
            comm.SetVar("monsterid", victim.Id);
            MoveMonsterComm(gs, comm);

            GiveKillExp(gs, attacker, victim);
            RollMonsterLoot(gs, attacker, victim);
            AddMonsterKillWorldSimAction(gs, attacker, victim);
        }

        /// <summary>
        /// Gives the attacker experience from the victim level's MobExp. The amount falls by 10%
        /// for each level of difference and reaches zero at 10 or more levels. Only attackers that
        /// are RpgCharacter receive it.
        /// </summary>
        public void GiveKillExp(GameState gs, IMonster attacker, IMonster victim)
        {
            if ( gs == null || gs.fact == null || attacker == null || victim == null)
                return;

            RpgCharacter ch = attacker as RpgCharacter;
            if (ch == null)
                return;

            RpgGameData rgd = gs.data as RpgGameData;
            if (rgd == null)
                return;

            LevelData monLevel = rgd.Get<LevelData>( victim.Level);
            if (monLevel == null)
                return;

            long exp = monLevel.MobExp;
            int maxDeltaRange = 10;
            // The difference is absolute, so a victim 3 levels above or 3 levels below gives the
            // same reduction.
            int levelRange = Math.Min(maxDeltaRange, Math.Abs(victim.Level - attacker.Level));
            // Integer arithmetic. For example, MobExp 100 at a difference of 2 gives 100 * 8 / 10
            // = 80. A difference of 10 or more gives 0.
            exp = (exp * (maxDeltaRange - levelRange) / maxDeltaRange);
            // A victim of higher level always gives at least 1 experience, even past the 10-level
            // cutoff. A lower-level victim can give 0.
            if (victim.Level > attacker.Level && exp < 1 )
            {
                exp = 1;
            }

            CurrencyService cs = gs.fact.GetInstance<CurrencyService>();
            // AddCurrency is called with gs.ch swapped to the attacker, and the previous character
            // is restored afterwards so the caller's state is unchanged.
            Character oldCh = gs.ch;
            gs.ch = ch;
            cs.AddCurrency(gs, (int)CurrencyEnum.Exp, exp, 0, 0, 0, 0, "", false, true, true);
            gs.ch = oldCh;
        }

        /// <summary>
        /// Clears the target on every monster currently targeting monsterId. Each one's last combat
        /// action is backdated 20 seconds, so the regen code counts it as well past the 4.5-second
        /// combat window.
        /// </summary>
        public void StopAttacking(GameState gs, string monsterId)
        {
            if ( gs == null || String.IsNullOrEmpty(monsterId))
                return;

            IMonsterGenService mgs = gs.fact.GetInstance<IMonsterGenService>();

            IDictionary<string, IWorldMonster> monsters = mgs.GetMonsters(gs);
            if (monsters == null)
                return;

            foreach (IWorldMonster wm in monsters.Values)
            {
                StubWorldObject sw = wm.WorldObject as StubWorldObject;
                if (sw != null && sw.TargetId == monsterId)
                {
                    sw.TargetId = "";
                    sw.LastCombatActionTime = DateTime.UtcNow.AddSeconds(-20);
                }
            }
        }

        /// <summary>
        /// Records a Kill world-sim action for the victim's monster type, level, faction and
        /// location, credited to the attacking character. Nothing is logged unless the attacker is
        /// an RpgCharacter, the victim's MonsterType exists and the victim has a world monster.
        /// </summary>
        public void AddMonsterKillWorldSimAction(GameState gs, IMonster attacker, IMonster victim)
        {
            if ( gs == null || gs.fact == null || attacker == null || victim == null)
                return;

            RpgCharacter ch = attacker as RpgCharacter;
            if (ch == null)
                return;

            RpgGameData rgd = gs.data as RpgGameData;
            if (rgd == null)
                return;

            IItemGenService igs = gs.fact.GetInstance<IItemGenService>();

            MonsterType mType = rgd.Get<MonsterType>(victim.MonsterTypeId);
            if (mType == null)
                return;

            IWorldMonster attackingMonster = (IWorldMonster)victim.GetWorldMonster();
            if (attackingMonster == null)
                return;

            WorldSimAction wsa = new WorldSimAction();
            wsa.SetupBasicData(gs, ch);
            wsa.WorldSimActionTypeId = (int)WorldSimActionTypeEnum.Kill;
            wsa.ActionLevel = victim.Level;
            wsa.EntityKey = victim.MonsterTypeId;
            wsa.EntityTypeId = (int)EntityTypeEnum.Monster;
            wsa.Quantity = 1;
            wsa.FactionId = victim.FactionId;
            wsa.LocationId = victim.LocationId;

            IWorldSimLogService wsls = gs.fact.GetInstance<IWorldSimLogService>();
            wsls.AddNewAction(gs, wsa);
        }


        /// <summary>
        /// Rolls the monster type's spawn table and the victim's extra spawn table, then handles
        /// each result. Items are generated and dropped in the world near the victim. Currency goes
        /// directly to the attacker. The attacker need not be a character for items to drop, but
        /// currency needs one.
        /// </summary>
        public void RollMonsterLoot(GameState gs, IMonster attacker, IMonster victim)
        {
            if (gs == null || gs.fact == null || attacker == null || victim == null)
                return;

            RpgCharacter ch = attacker as RpgCharacter;

            RpgGameData rgd = gs.data as RpgGameData;
            if (rgd == null)
                return;

            IItemGenService igs = gs.fact.GetInstance<IItemGenService>();

            MonsterType mType = rgd.Get<MonsterType>(victim.MonsterTypeId);
            if (mType == null)
                return;

            IWorldMonster attackingMonster = (IWorldMonster)victim.GetWorldMonster();
            if (attackingMonster == null)
                return;

            SpawnService ss = gs.fact.GetInstance<SpawnService>();

            // Both rolls use the victim's level and power, and a null result from either roll is
            // simply skipped below.
            IList<SpawnResult> srl1 = ss.Roll(gs, mType.SpawnTableId, victim.Level, victim.Power);
            IList<SpawnResult> srl2 = ss.Roll(gs, victim.ExtraSpawnTableId, victim.Level, victim.Power);

            SpawnTable st = gs.data.Get<SpawnTable>(mType.SpawnTableId);

            IList<SpawnResult> rewardList = new List<SpawnResult>();
            if (srl1 != null)
            {
                foreach (SpawnResult sr in srl1)
                    rewardList.Add(sr);
            }
            if (srl2 != null)
            {
                foreach (SpawnResult sr in srl2)
                    rewardList.Add(sr);
            }

            int rewardIndex = 0;
            foreach (SpawnResult sr in rewardList)
            {
                rewardIndex++;
                if (sr.EntityTypeId == (int)EntityTypeEnum.Item)
                {
                    ItemGenData igd = new ItemGenData();

                    igd.ItemTypeId = sr.EntityKey;
                    igd.Quantity = sr.Quantity;
                    igd.Power = sr.Power;
                    // A victim with positive power overrides the power from the spawn result for
                    // every item it drops.
                    if (victim.Power > 0)
                    {
                        igd.Power = victim.Power;
                    }
                    igd.Level = sr.Level;

                    ItemType itemType = rgd.Get<ItemType>(sr.EntityKey);
                    if (itemType == null)
                    {
                        // Results whose item type is missing from the game data are skipped
                        // without producing anything.
                        continue;
                    }

                    long numItemsGenerate = 1;
                    // Unstackable types (StackSize 1 or less) become one item per unit. A result
                    // with quantity 3 produces three separate items of quantity 1. Stackable types
                    // produce one item with the full quantity.
                    if (itemType.StackSize <= 1)
                    {
                        numItemsGenerate = sr.Quantity;
                        igd.Quantity = 1;
                    }

                    float itemDropRange = 4f;
                    for (long i = 0; i < numItemsGenerate; i++)
                    {
                        Item item = igs.Generate(gs, igd);
                        if (item == null)
                        {
                            continue;
                        }

                        // The position is read again for each item, and items are not dropped when
                        // the victim has no position.
                        MyPointF mp = attackingMonster.GetPos();
                        if (mp == null)
                            continue;

                        // might not need or want this here
                        ItemWorldGenData iwgd = new ItemWorldGenData();
                        iwgd.OldItem = item;
                        iwgd.Rot = 0;
                        iwgd.Seed = MonsterService.dice.Next();
                        // Each item lands at a random offset of up to 4 units on both axes around
                        // the victim.
                        iwgd.X = mp.X + MathUtils.FloatRange(-itemDropRange, itemDropRange, MonsterService.dice);
                        iwgd.Z = mp.Z + MathUtils.FloatRange(-itemDropRange, itemDropRange, MonsterService.dice);
                        igs.ServerAddItem(gs, iwgd);

                    }
                }
                else if (sr.EntityTypeId == (int)EntityTypeEnum.Currency && sr.Quantity > 0 && ch != null)
                {
                    // The attacker is swapped into gs.ch around the currency grant and the
                    // previous character is restored, as in GiveKillExp.
                    Character oldCh = gs.ch;
                    gs.ch = ch;

                    CurrencyService ms = gs.fact.GetInstance<CurrencyService>();
                    bool addMon = ms.AddCurrency(gs, sr.EntityKey, sr.Quantity, 0, 0, 0, 0, "Reward");

                    gs.ch = oldCh;
                }
            }
        }

        /// <summary>
        /// This function is used by all servers to replenish monster health and mana.
        /// It is driven by a command and checks for monster existence.
        /// </summary>
        public Result RegenerateTickComm(GameState gs, Command comm)
        {
            // The chain of ticks continues only while this method succeeds. Every failure return
            // below ends it, because the next tick is queued only after a successful regeneration
            // step.
            if (gs == null || gs.fact == null || comm == null)
                return new Result("Bad input data", false);

            string monsterId = comm.GetVar("monsterid");

            IMonsterGenService mgs = gs.fact.GetInstance<IMonsterGenService>();

            IWorldMonster wm = mgs.FindMonster(gs, monsterId);
            if (wm == null)
                return new Result("No monster", false);

            StubWorldObject sw = wm.WorldObject as StubWorldObject;
            if (sw == null)
                // Monsters are destroyed too fast on the client for this
                return new Result("No world object", false);

            IMonster monster = wm.DataObject;
            if (monster == null)
                return new Result("No monster object", false);

            InnerRegenerateTick(gs, wm, sw, monster);

            // Queues the next tick for the same monster RegenDelayMS later. A dead monster keeps
            // ticking here even though InnerRegenerateTick does nothing for it.
            if (gs.room != null)
            {
                Command newTickComm = new Command();
                newTickComm.Name = "RegenerateTick";
                newTickComm.SetVar("monsterid", monsterId);
                gs.room.AddCommand(gs, "ServerClientId", newTickComm, RegenDelayMS);
            }

            return new Result { Ok = true, Name = "IgnoreResult" };
        }

        /// <summary>
        /// Regenerates health and then mana at the same base rate. Each stat's fractional leftover
        /// is stored back on the world object so that small amounts add up across ticks.
        /// </summary>
        public void InnerRegenerateTick(GameState gs, IWorldMonster wm, StubWorldObject sw, IMonster monster)
        {
            if (gs == null || wm == null || sw == null || monster == null)
                return;

            long ls = monster.GetStat((int)StatTypeEnum.Health, (int)StatLevelEnum.Current);
            if (ls < 1)
            {
                // dead monsters shouldn't regenerate
                return;
            }

            float healthRegenRate = 1.0f;
            sw.HealthRegenRemainder = RegenStatAndReturnRemainder(gs, monster, sw, (int)StatTypeEnum.Health, healthRegenRate, sw.HealthRegenRemainder);

            float manaRegenRate = 1.0f;
            sw.ManaRegenRemainder = RegenStatAndReturnRemainder(gs, monster, sw, (int)StatTypeEnum.Mana, manaRegenRate, sw.ManaRegenRemainder);
        }

        /// <summary>
        /// Turns a base rate into whole points for this tick. The rate is reduced during combat and
        /// scaled by the time since combat otherwise. Any part not applied carries into the next
        /// call through the returned remainder.
        /// </summary>
        protected float RegenStatAndReturnRemainder(GameState gs, IMonster monster, StubWorldObject sw, int statTypeId, float startRegen, float remainder)
        {
            if ( gs == null || monster == null || sw == null)
                return remainder;

            // scale to time passed on this server and regen rate
            float timeSinceCombat = (float)(DateTime.UtcNow - sw.LastCombatActionTime).TotalSeconds;
            // Within 4.5 seconds of the last combat action, the rate is divided by
            // CombatRegenDivisor.
            if (timeSinceCombat < 4.5f)
            {
                startRegen /= MonsterService.CombatRegenDivisor;
            }
            else
            {
                float regenTimePeriod = 5.0f;
                // Outside combat, the time is capped at 5 * 4.5 = 22.5 seconds, so the multiplier
                // grows from 1 up to 5. At 9 seconds a base of 1.0 becomes 2.0. From 22.5 seconds
                // on it is 5.0.
                if (timeSinceCombat > regenTimePeriod*4.5f)
                {
                    timeSinceCombat = regenTimePeriod*4.5f;
                }
                startRegen *= timeSinceCombat / 4.5f;
            }
            startRegen += remainder;
            // Truncates toward zero. For example, 2.7 gives 2 points now and leaves 0.7 for next
            // time.
            long regenCount = (int)startRegen;
            if (regenCount != 0)
            {
                long cStat = monster.GetStat(statTypeId, (int)StatLevelEnum.Current);
                long mStat = monster.GetStat(statTypeId, (int)StatLevelEnum.Max);
                if (cStat < mStat)
                {
                    // The gain is capped at the missing amount. With 5.3 due and 2 missing, 2 are
                    // added and the remainder becomes 3.3. At or above max, nothing is added and
                    // only the fractional part remains.
                    regenCount = Math.Min(regenCount, mStat - cStat);
                    monster.AddStat(gs, statTypeId, (int)StatLevelEnum.Current, regenCount);
                }
            }

            remainder = startRegen - regenCount;

            return remainder;
        }

        /// <summary>
        /// Puts a non-character monster into combat. The first time, it records where combat began
        /// and starts separate MoveMonster (combat move) and MonsterAttack loops 100 ms later. It
        /// then sets the target, marks combat as active now and reports the monster's updated
        /// movement to the client.
        /// </summary>
        public void StartCombat(GameState gs, IWorldMonster wm, string targetId="")
        {
            if ( gs == null || wm == null)
                return;

            StubWorldObject sw = wm.WorldObject as StubWorldObject;
            if (sw == null)
            {
                return;
            }

            IMonster ms = wm.DataObject;
            if (ms == null)
            {
                return;
            }

            RpgCharacter rc = ms as RpgCharacter;
            if (rc != null)
            {
                return;
            }

            // Moves the monster up to the present first, so the combat start position saved below
            // is its current location.
            InnerMoveMonster(gs, wm, sw, wm.DataObject, false);
            // The StartedCombat flag keeps repeated calls from overwriting the combat start
            // position or queuing extra combat move loops. ClearTargetRotation resets it once the
            // monster gets back home.
            if (sw.StartedCombat == false)
            {
                sw.CombatStartX = sw.X;
                sw.CombatStartZ = sw.Z;
                sw.CombatStartRot = sw.Rot;
                sw.StartedCombat = true;
                sw.HaveTargetPos = false;

                Command newMoveMonsterComm = new Command();
                newMoveMonsterComm.Name = "MoveMonster";
                newMoveMonsterComm.SetVar("monsterid", ms.Id);
                newMoveMonsterComm.SetVar("combatmove", "true");
                if (gs.room != null)
                {
                    gs.room.AddCommand(gs, "ServerClientId", newMoveMonsterComm, 100);
                }
            }

            // The StartedAttacking flag keeps a single MonsterAttack loop running.
            // MonsterAttackComm clears it when combat ends, so the next StartCombat starts a new
            // loop. Without a room the flag stays false.
            if (sw.StartedAttacking == false)
            {
                if (gs.room != null)
                {
                    Command newAttackComm = new Command { Name = "MonsterAttack" };
                    newAttackComm.SetVar("monsterid", ms.Id);
                    gs.room.AddCommand(gs, "ServerClientId", newAttackComm, 100);
                    sw.StartedAttacking = true;
                }
            }

            sw.TargetId = targetId;
            sw.LastCombatActionTime = DateTime.UtcNow;
            // With the target just set, this second move turns toward the target and uses the
            // faster chasing step.
            StubWorldObject world_object = InnerMoveMonster(gs, wm, sw, wm.DataObject);
            if (world_object != null)
            {
                if (gs.rs != null)
                {
                    Result r = new Result { Ok = true, Name = "MoveMonster", Msg = wm.DataObject.Id, Data = world_object };
                    gs.rs.AddResult(r);
                }
            }
        }

        /// <summary>
        /// Records targetId on the monster and points its heading at the target's current position.
        /// It returns false when the target or its world object cannot be found, although the id
        /// has already been stored in the second case.
        /// </summary>
        public bool TurnTowardTarget(GameState gs, IWorldMonster wm, string targetId)
        {
            if (!(gs != null && wm != null) || String.IsNullOrEmpty(targetId))
            {
                return false;
            }

            IMonsterGenService mgs = gs.fact.GetInstance<IMonsterGenService>();
            IWorldMonster target = mgs.FindMonster(gs, targetId);
            if (target == null)
            {
                return false;
            }

            StubWorldObject sw = wm.WorldObject as StubWorldObject;
            if (sw != null)
            {
                sw.TargetId = targetId;
            }

            StubWorldObject tsw = target.WorldObject as StubWorldObject;
            if (tsw == null)
            {
                return false;
            }


            return TurnTowardPosition(gs, wm, tsw.X, tsw.Z);
        }

        /// <summary>
        /// Sets Rot to the heading from the monster to the point, in degrees, using the same
        /// convention InnerMoveMonster uses when moving. It returns true whenever the monster has a
        /// StubWorldObject.
        /// </summary>
        public bool TurnTowardPosition(GameState gs, IWorldMonster wm, float targetx, float targetz)
        {
            if (gs == null || wm == null)
                return false;

            StubWorldObject sw = wm.WorldObject as StubWorldObject;
            if (sw == null)
            {
                return false;
            }

            float xpos = sw.X;
            float zpos = sw.Z;

            float diffx = targetx - xpos;
            float diffz = targetz - zpos;

            // Atan2(dx, dz) measures the angle from the +Z axis, and the constant is 180/π. A
            // point 10 units along +X and 0 along Z gives 90 degrees. A point straight along +Z
            // gives 0.
            float finalRot = (float)(57.29577951308232 * (Math.Atan2(diffx, diffz)));
            sw.Rot = finalRot;

            return true;
        }

        /// <summary>
        /// One step of the attack loop. While the monster is in combat and has a target, it casts
        /// the next available spell and queues itself again. Otherwise it clears StartedAttacking
        /// and stops.
        /// </summary>
        public Result MonsterAttackComm(GameState gs, Command comm)
        {
            if (gs == null || gs.fact == null || comm == null)
                return new Result("Bad input data", false);

            RpgGameData rgd = gs.data as RpgGameData;
            if (rgd == null)
                return new Result("Missing game data", false);

            string monsterId = comm.GetVar("monsterid");

            IMonsterGenService mgs = gs.fact.GetInstance<IMonsterGenService>();

            IWorldMonster wm = mgs.FindMonster(gs, monsterId);
            if (wm == null)
                return new Result("No monster", false);

            StubWorldObject sw = wm.WorldObject as StubWorldObject;
            if (sw == null)
                // Monsters are destroyed too fast on the client for this
                return new Result("No world object", false);

            IMonster monster = wm.DataObject;
            if (monster == null)
                return new Result("No monster object", false);

            if (!sw.InCombat() || String.IsNullOrEmpty(sw.TargetId))
            {
                sw.StartedAttacking = false;
                return new Result { Ok = true };
            }

            // find next available spell and cast it on target
            ISpellService ss = gs.fact.GetInstance<ISpellService>();
            ss.CastNextSpell(gs, monster);

            float millisecs = 1000.0f;

            ILevelService lso = gs.fact.GetInstance<ILevelService>();
            if (lso != null)
            {
                // The monster's current Speed stat is turned into a percentage for its level, and
                // that percentage shortens the delay. At 25%, the next attack comes after 1000 *
                // 0.75 = 750 ms.
                double pct = lso.PercentFromValue(gs, wm.DataObject.Level, wm.DataObject.GetStat((int)StatTypeEnum.Speed, (int)StatLevelEnum.Current));
                millisecs *= (float)(1 - pct / 100.0);
            }

            Command newMonAttackComm = new Command { Name = "MonsterAttack" };
            newMonAttackComm.SetVar("monsterid", monsterId);
            if (gs.room != null)
            {
                gs.room.AddCommand(gs, "ServerClientId", newMonAttackComm, (int)millisecs);
            }

            return new Result { Ok = true };
        }

        /// <summary>
        /// One movement step for a monster. It advances the monster with InnerMoveMonster, measures
        /// the distance to the nearest player, and queues the next step with a delay that depends
        /// on combat state and that distance. It returns the new position for the caller to pass
        /// on.
        /// </summary>
        public Result MoveMonsterComm(GameState gs, Command comm)
        {
            // handle movement
            if (gs == null || gs.fact == null || comm == null)
                return new Result("Bad input data", false);

            string monsterId = comm.GetVar("monsterid");
            bool combatMove = comm.GetBool("combatmove");

            IMonsterGenService mgs = gs.fact.GetInstance<IMonsterGenService>();

            IWorldMonster wm = mgs.FindMonster(gs, monsterId);
            if (wm == null)
                return new Result("No monster", false);

            StubWorldObject sw = wm.WorldObject as StubWorldObject;
            if (sw == null)
                // Monsters are destroyed too fast on the client for this
                return new Result("No world object", false);

            IMonster monster = wm.DataObject;
            if (monster == null)
                return new Result("No monster object", false);

            StubWorldObject newWo = InnerMoveMonster(gs, wm, sw, monster);

            // how far away are the players?
            IList<IWorldMonster> players = mgs.GetPlayers(gs, gs.room);
            // Starts above any useful distance, so any player found replaces it. After the loop it
            // holds the distance to the nearest player.
            double playerDistance = MaxMoveMessageDistance * 5;
            if (players != null && newWo != null)
            {
                foreach (IWorldMonster pwm in players)
                {
                    StubWorldObject psw = pwm.WorldObject as StubWorldObject;
                    if (psw != null)
                    {
                        float dx = psw.X - newWo.X;
                        float dz = psw.Z - newWo.Z;
                        double dist = Math.Sqrt(dx * dx + dz * dz);
                        if (dist < playerDistance)
                        {
                            playerDistance = dist;
                        }
                    }
                }
            }
            // With no players in the room, the distance is treated as exactly
            // MaxMoveMessageDistance. That never counts as far away, so the normal delay is used
            // instead of the slow one.
            if (players == null || players.Count < 1)
            {
                playerDistance = MaxMoveMessageDistance;
            }

            // Normal move loops always continue. A combat move loop continues only while the
            // monster is in combat or still heading to a target position, so it ends once the
            // monster has returned home.
            if (gs.room != null && (!combatMove || sw.InCombat() == true || sw.HaveTargetPos == true))
            {
                int AI_DELAY_MS = AIDelayMS;
                // For example, with MaxMoveMessageDistance 300, a monster out of combat whose
                // nearest player is 700 away waits 8000 ms, while one with a player 500 away waits
                // 4000 ms.
                if (sw.InCombat() || sw.HaveTargetPos)
                {
                    AI_DELAY_MS = AICombatDelayMS;
                }
                else if (playerDistance > MaxMoveMessageDistance*2)
                {
                    AI_DELAY_MS = AIFarAwayDelayMS;
                }
                Command newMoveMonsterComm = new Command();
                newMoveMonsterComm.Name = "MoveMonster";
                newMoveMonsterComm.SetVar("monsterid", monsterId);
                newMoveMonsterComm.SetVar("combatmove", combatMove.ToString());
                newMoveMonsterComm.Data = newWo;
                gs.room.AddCommand(gs, "ServerClientId", newMoveMonsterComm, AI_DELAY_MS);
            }

            return new Result { Ok = true, Msg = monsterId, Data = newWo };
        }

        /// <summary>
        /// Stores a client-reported player position, rotation, speed and start point on that
        /// player's world object and echoes it back as a MoveMonster result. An unknown player id
        /// still returns Ok, with no data.
        /// </summary>
        public Result UpdatePlayerPositionComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm))
                return Params.Failure(gs, comm);

            float startX = comm.GetFloat("sx");
            float startZ = comm.GetFloat("sz");
            float newX = comm.GetFloat("x");
            float newZ = comm.GetFloat("z");
            float newRot = comm.GetFloat("rot");
            string playerId = comm.GetVar("playerid");
            float newSpeed = comm.GetFloat("speed");

            // Only logs a position with both coordinates under 60; the update itself is still
            // applied.
            if (newX < 60 && newZ < 60)
            {
                gs.Log("Low xy in player upd");
            }

            StubWorldObject newWo = new StubWorldObject();
            newWo.StartX = startX;
            newWo.StartZ = startZ;
            newWo.X = newX;
            newWo.Z = newZ;
            newWo.Rot = newRot;
            newWo.Speed = newSpeed;

            IMonsterGenService mgs = gs.fact.GetInstance<IMonsterGenService>();

            IWorldMonster wm = mgs.FindMonster(gs, playerId);
            if (wm == null)
                return new Result { Ok = true };

            mgs.UpdateWorldObject(gs, wm, newWo, true);

            return new Result { Ok = true, Name = "MoveMonster", Msg = playerId, Data = newWo };
        }

        /// <summary>
        /// Advances the monster from its last update time to now and writes the new position,
        /// heading and speed into sw. It returns a separate copy for sending to clients. It handles
        /// returning home after combat, chasing a target, standing still for NoMove types, staying
        /// inside the zone and wall bounds, a leash back to the start point, and random wandering.
        /// </summary>
        public virtual StubWorldObject InnerMoveMonster(GameState gs, IWorldMonster wm, StubWorldObject sw, IMonster monster, bool combatMove = false)
        {
            if (gs == null || gs.zd == null || wm == null || sw == null || monster == null)
                return null;

            bool changedRot = false;

            // Ids that contain "C" are not moved at all and return null.
            if (monster.Id != null && monster.Id.IndexOf("C") >= 0)
            {
                // character
                return null;
            }


            // Combat has ended but the monster has not yet been reset. It heads back to its combat
            // start point, drops its target and backdates its last combat action 10 seconds.
            if (sw.InCombat() == false && sw.StartedCombat == true)
            {
                sw.TargetX = sw.CombatStartX;
                sw.TargetZ = sw.CombatStartZ;
                sw.TargetId = "";
                sw.LastCombatActionTime = DateTime.UtcNow.AddSeconds(-10);
                sw.HaveTargetPos = true;
            }

            //modifier to halt the monsters when they reach their target.
            float ratio = 1.0f;

            // TurnTowardTarget returns true when it finds the target, which marks this step as
            // chasing: faster movement and no clamping or wandering below.
            if (!String.IsNullOrEmpty(sw.TargetId))
            {
                changedRot = TurnTowardTarget(gs, wm, sw.TargetId);

                IMonsterGenService mgs = gs.fact.GetInstance<IMonsterGenService>();
                IWorldMonster target = mgs.FindMonster(gs, sw.TargetId);
                if (target != null)
                {
                    StubWorldObject tsw = target.WorldObject as StubWorldObject;
                    if (tsw != null)
                    {
                        float otherX = tsw.X;
                        float otherZ = tsw.Z;
                        float fdx = sw.X - otherX;
                        float fdz = sw.Z - otherZ;

                        float dist = (float)Math.Sqrt(fdx * fdx + fdz * fdz);

                        float endFollowDistance = 3.0f;

                        // Within 3 units of the target, ratio becomes 0 and the movement step
                        // drops to zero, so the monster stops in place but keeps facing the
                        // target.
                        if (dist < endFollowDistance)
                        {
                            ratio = 0;
                        }
                    }
                }
            }

            // TurnTowardPosition returns true whenever sw exists, so a monster with a target
            // position also counts as chasing for the rest of the method.
            if (!changedRot && sw.HaveTargetPos)
            {
                changedRot = TurnTowardPosition(gs, wm, sw.TargetX, sw.TargetZ);
            }

            RpgGameData rgd = gs.data as RpgGameData;
            int wanderType = (int)MonsterWanderTypeEnum.Default;
            if (rgd != null)
            {
                MonsterType mType = rgd.Get<MonsterType>(monster.MonsterTypeId);
                if (mType != null)
                {
                    wanderType = mType.MonsterWanderTypeId;
                    // A monster type using the Default wander type takes the wander type of its
                    // job type when one exists.
                    if (wanderType == (int)MonsterWanderTypeEnum.Default)
                    {
                        // try job type
                        JobType jt = rgd.Get<JobType>(monster.JobTypeId);
                        if (jt != null)
                        {
                            wanderType = jt.MonsterWanderTypeId;
                        }
                    }
                    // A NoMove monster that is not turning toward anything stays where it is. The
                    // timestamp is still updated, so time spent standing still is not counted as
                    // travel later.
                    if (changedRot == false && wanderType == (int)MonsterWanderTypeEnum.NoMove)
                    {
                        StubWorldObject newWorldObject = new StubWorldObject();
                        newWorldObject.X = sw.X;
                        newWorldObject.Z = sw.Z;
                        newWorldObject.Rot = sw.Rot;
                        newWorldObject.Speed = 0;
                        wm.LastUpdateTime = DateTime.UtcNow;
                        return newWorldObject;
                    }
                }
            }

            // The base implementation returns the monster's own MoveSpeed, which makes the ratio
            // below 1. Overrides can return a different speed to scale the step.
            float speed = GetCurrentMoveSpeed(gs, MonsterService.dice, sw, monster);

            float movementModifier = 0.2f * ratio; // in float meters
            if (speed>0 && monster.MoveSpeed > 0)
            {
                    movementModifier *= (speed / monster.MoveSpeed);
            }

            float movementRatioInCombat = 4.0f;
            float movementRatioOutCombat = 1.0f;
            // Chasing steps are four times longer than wandering steps.
            float traveledDistance = movementModifier * (changedRot ? movementRatioInCombat : movementRatioOutCombat);
            // Adds up to ±5 degrees of jitter each step, including while chasing.
            sw.Rot += (MathUtils.FloatRange(-5.0, 5.0, moveDelayRand));
            float newRot = sw.Rot;
            float newX = sw.X;
            float newZ = sw.Z;
            float t = 0.0f;
            float s = 0.0f;

            // Elapsed time since the last update. A first update uses 0.01 seconds, because the
            // last update time may not reflect a real previous move yet.
            double totTimeSeconds = (DateTime.UtcNow - wm.LastUpdateTime).TotalSeconds;

            if (sw.EverUpdated == false)
            {
                totTimeSeconds = 0.01f;
                sw.EverUpdated = true;
            }

            // Distance covered is seconds × step size × speed. For example, 1 second × 0.2 × 5
            // while wandering gives 1 unit; chasing gives 4 units.
            double movement = totTimeSeconds * traveledDistance * speed;

            // The cosine part is applied to Z and the sine part to X below. This matches
            // TurnTowardPosition, where 0 degrees points along +Z and 90 degrees along +X.
            float dx = (float)(Math.Cos(newRot * Math.PI / 180) * movement);
            float dz = (float)(Math.Sin(newRot * Math.PI / 180) * movement);
            bool changedTargetPos = false;
            // there is rounding error here because of movement multiplier because they are always less than ms it takes to move on client
            if (sw.HaveTargetPos)
            {
                float tdx = newX - sw.TargetX;
                float tdz = newZ - sw.TargetZ;
                float targetDist = (float)Math.Sqrt((tdx * tdx) + (tdz * tdz));
                float moveDist = (float)Math.Sqrt((dz*dz)+(dx*dx));
                // When home is reached (within 0.1 units), the target position and combat state
                // are cleared and the heading goes back to the pre-combat rotation. A NoMove
                // monster has its step set to zero.
                if (targetDist < 0.1f)
                {
                    newRot = ClearTargetRotation(sw);
                    if ( wanderType != (int)MonsterWanderTypeEnum.NoMove)
                    {
                        traveledDistance = movementModifier * movementRatioOutCombat;
                    }
                    else
                    {
                        traveledDistance = 0;
                    }
                }
                else
                {
                    // A step that would pass the target is cut to land on it. With 2 units
                    // remaining and a 4-unit step, everything is scaled by 0.5.
                    if (moveDist > 0 && moveDist > targetDist)
                    {
                        float dMult = (targetDist / moveDist);
                        traveledDistance *= dMult;
                        dx *= dMult;
                        dz *= dMult;
                    }
                }
            }
            newX = newX + dz;
            newZ = newZ + dx;

            IZoneGenService izs = gs.fact.GetInstance<IZoneGenService>();

            float zoneSize = izs.GetZoneSize(gs);
            int wallHillWidth = izs.GetWallHillWidth(gs);

            // Only when not chasing, the position is clamped inside the zone. The margin on each
            // side is ZoneEdgePercent plus the wall width as a fraction of the zone size. For
            // example, size 1000, edge 0.05 and width 20 keep X and Z between 70 and 930.
            if (!changedRot)
            {
                float borderEdge = gs.zd.ZoneEdgePercent + 1 * wallHillWidth / izs.GetZoneSize(gs);
                float oldnewX = newX;
                float oldnewZ = newZ;
                newX = MathUtils.Clamp(borderEdge * zoneSize, newX, zoneSize - borderEdge * zoneSize);
                newZ = MathUtils.Clamp(borderEdge * zoneSize, newZ, zoneSize - borderEdge * zoneSize);

                // Hitting the edge sets changedTargetPos, which turns the monster around 180
                // degrees below.
                if (oldnewX != newX || oldnewZ != newZ)
                    changedTargetPos = true;

                sw.TargetX = newX;
                sw.TargetZ = newZ;
            }

            s = newX;
            t = newZ;

            if (!changedRot)
            {
                bool needRotChange = false;
                float wallRadius = 1.0f * wallHillWidth;

                float wallOrHillDistance = GeomUtils.DistanceFromPointToPolyLine(gs.zone.WallSegments, newX, newZ);
                // Being within 1.05 wall widths of a zone wall segment only stops the random
                // change of heading below; it adds no turn of its own.
                if (wallOrHillDistance < wallRadius*1.05f)
                {
                    needRotChange = true;
                }


                // use static movement not sinusoidal for creatures coming back to start pos
                if (wanderType == (int)MonsterWanderTypeEnum.Default ||
                    wanderType == (int)MonsterWanderTypeEnum.Random)
                {
                    float mdx = 0;
                    float movex = (float)(Math.Sqrt( (s - sw.StartX) * (s - sw.StartX) + (t - sw.StartZ) * (t - sw.StartZ))  );
                    // The leash: a Default or Random wanderer more than 25 units from its start
                    // point turns straight back toward that point.
                    if (movex > mdx && movex>25)
                    {
                        needRotChange = true;
                        if (TurnTowardPosition(gs, wm, sw.StartX, sw.StartZ))
                        {
                            newRot = sw.Rot;
                        }
                    }
                }

                // With no wall or leash condition, a monster clamped at the edge reverses.
                // Otherwise it picks a fresh random heading when its heading is exactly 0, or on
                // roughly one step in five.
                if (needRotChange == false)
                {
                    // could bounce within some range of rotation and turn away when it gets close 
                    if (changedTargetPos)
                        newRot += 180;
                    else if (newRot == 0 || (dice.Next() % 5) == 2)
                        newRot = (float)((dice.NextDouble() * 360));
                }
            }

            sw.Rot = newRot;

            // Speed sent to clients is the per-second step size, not the distance actually covered
            // this update.
            sw.Speed = traveledDistance;
            sw.X = s;
            sw.Z = t;

            // Resets the time base so the next call only covers time after this update.
            wm.LastUpdateTime = DateTime.UtcNow;

            StubWorldObject new_wo = new StubWorldObject();
            new_wo.Speed = sw.Speed;
            new_wo.Rot = sw.Rot;
            new_wo.X = sw.X;
            new_wo.Z = sw.Z;

            return new_wo;
        }

        /// <summary>
        /// Picks the speed for this step and records it in sw.CurrSpeed. Null inputs give a small
        /// fixed 0.05.
        /// </summary>
        protected virtual float GetCurrentMoveSpeed(GameState gs, MyRandom dice, StubWorldObject sw, IMonster monster)
        {
            if (monster == null || sw == null)
                return 0.05f;

            sw.CurrSpeed = monster.MoveSpeed;

            return sw.CurrSpeed;
        }

        /// <summary>
        /// Ends the return home. It clears the target position, combat flag and target id, restores
        /// the rotation from when combat started, and backdates the last combat action 100 seconds,
        /// so regen treats the time since combat as capped at 22.5 seconds.
        /// </summary>
        public float ClearTargetRotation(StubWorldObject sw)
        {
            if (sw == null)
                return 0;

            float newRot;
            sw.HaveTargetPos = false;
            sw.StartedCombat = false;
            sw.TargetId = "";
            newRot = sw.Rot = sw.CombatStartRot;
            if (!sw.StartedCombat)
            {
                 sw.LastCombatActionTime = DateTime.UtcNow.AddSeconds(-100);
            }
            return newRot;
        }

        /// <summary>
        /// Shrinks the shared visibility distance to 60 and recomputes the move message distance as
        /// 120. Because both are static, every instance, and the far-away delay check in
        /// MoveMonsterComm, use the new values.
        /// </summary>
        public virtual void SetVisibilityDistances(GameState gs)
        {
            MonsterVisibilityDistance = 60;
            MaxMoveMessageDistance = MonsterVisibilityDistance * 2;
        }
    }
}
