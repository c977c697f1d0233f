using System;
using System.Collections;
using System.Collections.Generic;
using Domain;
using Common;
using Domain.Rpg;

namespace Services.Rpg
{
    /// <summary>
    ///     This service manages all the spells/projectile spells
    ///     to be created in the world
    /// </summary>
	public class SpellService : ISpellService
	{
        // ai method
        MyRandom castNextRandom = new MyRandom();

        /// <summary>
        ///     Pick between the monsters available spells,
        ///     cast a random one at random if many are available
        /// </summary>
        public bool CastNextSpell(GameState gs, IMonster monsterIn)
        {
            if (gs == null || gs.fact == null || monsterIn == null) return false;

            // get the RpgGameData object
            RpgGameData data = gs.data as RpgGameData;
            if (data == null) return false;

            // 10001 is the basic attack id. It is cast whenever no projectile spell qualifies,
            // including when the monster has no spells at all.
            int spellTypeId = 10001; // default to 10001

            BaseMonster monster = monsterIn as BaseMonster;
            if (monster != null)
            {
                IList<MonsterSpell> availSpells = new List<MonsterSpell>();

                // Both lists must be non-empty. A monster with spells but no spell types of its
                // own only ever casts the basic attack, even if the game data knows those types.
                if (
                    monster.Spells != null &&
                    monster.Spells.Count > 0 &&
                    monster.SpellTypes != null &&
                    monster.SpellTypes.Count > 0
                    )
                {
                    // first get a list of available monster spells
                    foreach (MonsterSpell ms in monster.Spells)
                    {
                        // lookup the spelltype
                        SpellType st = null;

                        // The monster's own spell type wins over a game data entry with the same
                        // id.
                        foreach (SpellType st1 in monster.SpellTypes)
                        {
                            if (st1.Id == ms.SpellTypeId)
                            {
                                st = st1;
                                break;
                            }
                        }

                        if (st == null && data.SpellTypes != null)
                        {
                            foreach (SpellType st1 in data.SpellTypes)
                            {
                                if (st1.Id == ms.SpellTypeId)
                                {
                                    st = st1;
                                    break;
                                }
                            }
                        }

                        // if we can't find the spelltype for the monster spell, then
                        // skip it
                        if (st == null)
                        {
                            continue;
                        }

                        // if we can't cast the spell, skip
                        if (!CanCastSpell(gs, monster, st, ms)) continue;

                        // we're choosing which projectile spell to cast, so only
                        // use those that are category projectiles (or basic attacks)
                        if (st.SpellCategoryId != 1) continue;

                        // this is one of the available spells
                        availSpells.Add(ms);
                    }

                    // now check out all the available spells to select one at random,
                    // if we have multiple available
                    if (availSpells.Count > 0)
                    {
                        // get a random number, mod of avail spells will let us pick
                        // the next one
                        MonsterSpell ms = availSpells[castNextRandom.Next() % availSpells.Count];

                        // Each qualifying spell has an equal chance, e.g. three candidates give
                        // one in three each.
                        spellTypeId = ms.SpellTypeId;
                    }
                }
            }

            // let the standard cast spell method handle the actual
            // cast
            return CastSpell(gs, monster, spellTypeId, null);
        }

        /// <summary>
        ///     Generate a spell cast with the given spell type...
        /// </summary>
        public bool CastSpell(GameState gs, IMonster monster, int spellTypeId, string projectileIds)
        {
            // Returns true when the cast happened. projectileIds is non-empty only when the server
            // replays a client's cast; see the early return below.
            if (gs == null || gs.fact == null || monster == null) return false;

            // cast the spell in a way that makes sense for the monster
            // type. Monsters have spells. Characters do not have spells,
            // so we create baseMonsters for this
            BaseMonster bm = monster as BaseMonster;
            RpgCharacter pc = monster as RpgCharacter;

            IWorldMonster wm = monster.GetWorldMonster();

            // The data object id is the projectile attacker id and is sent in the client command,
            // so a cast cannot go ahead without it.
            if (wm == null || wm.DataObject == null || String.IsNullOrEmpty(wm.DataObject.Id)) return false;

            // attempt to retrieve game data object
            RpgGameData data = gs.data as RpgGameData;
            if (data == null) return false;

            // be defensive: check the monster spells for this spell
            // type and what not
            MonsterSpell ms = null;
            // Only the first monster spell with a matching type id is used, and only its cast time
            // and count are updated below.
            if (monster.Spells != null)
            foreach (MonsterSpell ms1 in monster.Spells)
            {
                if (ms1.SpellTypeId == spellTypeId)
                {
                    ms = ms1;
                    break;
                }
            }

            // if the monster spell is nonexistant
            if (ms == null)
            {
                // only the "Basic Attack" may be cast without a monster spell;
                // in that case create a new monster spell to use in its place,
                // otherwise return false
                if (spellTypeId != 10001)
                {
                    return false;
                }
                else
                {
                    // This instance is not added to monster.Spells, so its cast time and cast
                    // count are not kept between casts.
                    ms = new MonsterSpell();
                    ms.SpellTypeId = 10001;

                    spellTypeId = 10001;
                }
            }

            // see if the monster has a spell with this spell type as
            // one of its spells
            SpellType st = null;
            if (bm != null && bm.SpellTypes != null)
            {
                foreach (SpellType st1 in bm.SpellTypes)
                {
                    if (st1.Id == spellTypeId)
                    {
                        // found 1
                        st = st1;
                        break;
                    }
                }
            }

            // try Common, if not found above
            if (st == null)
            {
                st = data.Get<SpellType>(spellTypeId);
            }

            // there's something wrong with the app, or db,
            // so report error: spell type doesn't exist in data
            // with this id
            if (st == null)
            {
                // if we can't find the "Basic Attack" spell type below, then
                // something is just wrong
                if (spellTypeId == 10001) return false;

                // patch for DB corrected.
                // Reassign the ms id to 10001, since we're using basic attack spell type
                // at this point
                spellTypeId = 10001;

                // create a new monster spell, then, use this in place of
                // the nonexistant monstertype...

                ms = new MonsterSpell();
                // Any monster spell found for the unknown type is dropped here, so its cooldown is
                // neither checked nor updated; the basic attack is cast with a fresh monster
                // spell.
                ms.SpellTypeId = 10001;

                // attempt to find "Basic Attack" spell type
                st = data.Get<SpellType>(spellTypeId);

                // if we can't find the "Basic Attack" spell type, then
                // report error
                if (st == null) return false;
            }

            // can we cast this spell now? If the monster's spell's time has not
            // passed, we can't cast this spell so return false
            if (!CanCastSpell(gs, monster, st, ms)) return false;

            // calculate the cost of the spell
            long spellCost = GetSpellManaCost(gs, monster, st);

            // ok, let's see what the monster's current stats are
            long manaCur = monster.GetStat(2, 1);

            // not enough mana to cast this spell
            if (manaCur < spellCost) return false;

            // if this is the server, then reduce monster's mana
            if (gs.IsServer)
            {
                // Only the server deducts mana. Clients still refuse a cast they cannot pay for.
                monster.AddStat(gs, 2, 1, -spellCost);
            }

            // okay everything checks out, let's cast our monster spell
            ms.LastCastTime = DateTime.UtcNow;
            // From here on the cast is charged: a false return below still leaves the mana spent
            // and the cooldown running.
            ms.CastTimes++;

            // show a projectile in the world...
            MyPointF pos = wm.GetPos();
            float rot = wm.GetRot();

            // If the monster does not have a position, then
            // we can't cast a spell...
            if (pos == null) return false;

            // The caller already holds projectiles for this cast, so none are created and no
            // animation plays. Cost and cooldown above still apply.
            if (!string.IsNullOrEmpty(projectileIds))
            {
                // we already have a projectile
                return true;
            }

            // get the projectile-related spelltype attributes...
            float projectileSpeed = st.GetProjectileSpeed(gs, monster);
            float projectileTime = st.GetProjectileTime(gs, monster);
            float projectileCount = st.GetProjectileCount(gs, monster);

            // At least one projectile is always created, even if the spell type reports zero or
            // less.
            if (projectileCount < 1) projectileCount = 1;
            if (projectileSpeed < 0.1f) projectileSpeed = 0.1f;
            if (projectileTime < 0.01f) projectileTime = 0.01f;

            // find the projectile service
            IProjectileService projServ = gs.fact.GetInstance<IProjectileService>();

            // The projectiles fan out 7 degrees apart, centred on the facing: 3 projectiles give
            // -7, 0 and +7; 2 give -3.5 and +3.5.
            float centerOffset = (projectileCount - 1) / 2;

            string newProjIds = "";
            // create the projetile objects
            for (int i = 0; i < projectileCount; i++)
            {
                float myOffsetCoef = (i - centerOffset);
                float myRotOffset = myOffsetCoef * 7f;

                // generate projectile data object and run through all scenarios
                ProjectileGenData pd = new ProjectileGenData();

                pd.AttackerId = wm.DataObject.Id;
                pd.TargetId = "";

                pd.X = pos.X;
                pd.Z = pos.Z;
                // The whole fan is shifted by -90 degrees from the world rotation.
                pd.Rot = rot - 90 + myRotOffset;

                pd.Spell = st;
                pd.Id = HashUtils.NewGuid();

                // we send this projectile to clients with this flag set
                if (gs.IsServer)
                {
                    pd.SendToClient = true;
                }

                FullProjectileGenData fpd = new FullProjectileGenData();

                fpd.Pd = pd;

                projServ.Create(gs, fpd);

                // Space-separated ids with a trailing space. PlayerCastSpellComm splits this on
                // spaces to find the projectiles again.
                newProjIds += pd.Id + " ";
            }

            // Only player characters on a client report casts. Server casts and monster casts send
            // nothing.
            if (!gs.IsServer && pc != null)
            {
                // we can send a command to the server to update our spell cast
            
                Command comm = new Command();
                comm.Name = "PlayerCastSpell";
                comm.SetVar("attackerid", wm.DataObject.Id);
                comm.SetVar("x", pos.X.ToString());
                comm.SetVar("z", pos.Z.ToString());
                comm.SetVar("rot", rot.ToString());
                comm.SetVar("spelltypeid", st.Id.ToString());
                comm.SetVar("projectileids", newProjIds);

                SendSpellCastCommandToServer(gs, comm);
            }

            // play attack animation
            wm.PlayAnimation(gs, "attack", "Once", 2f, "", false);

			return true;
		}

        // used for vending spell commands from client to server on apps where this matters
        public virtual void SendSpellCastCommandToServer(GameState gs, Command comm) {}

        /// <summary>
        ///     Handles the spell cast command sent by a client, to let the server know
        ///     what spell the player cast in real time...
        /// </summary>
        public Result PlayerCastSpellComm(GameState gs, Command comm)
        {
            // Server side of the PlayerCastSpell command built in CastSpell. The variable names
            // read here must match the ones set there.
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            string attackerId = comm.GetVar("attackerid");
            float x = comm.GetFloat("x");
            float z = comm.GetFloat("z");
            float rot = comm.GetFloat("rot");
            int spellTypeId = comm.GetInt("spelltypeid");
            string projectileIds = comm.GetVar("projectileids");

            // look up world monster...
            IMonsterGenService monGenService = gs.fact.GetInstance<IMonsterGenService>();

            IWorldMonster attacker = monGenService.FindMonster(gs, attackerId);
            if (attacker == null)
            {
                return new Result { Ok = false, Msg = "No monster attacker found" };
            }
            
            MyPointF apos = attacker.GetPos();
            if (apos == null)
            {
                return new Result { Ok = false, Msg = "No current position found" };
            }

            float arot = attacker.GetRot();

            // calculate distance from client to server position...
            float xdiff = apos.X - x;
            float zdiff = apos.Z - z;
            float rotDiff = Math.Abs(arot - rot);

            double dist = Math.Sqrt(xdiff * xdiff + zdiff * zdiff);
            // The client position must be within 20 units of the server's: an offset of (12, 16)
            // gives 20 and passes, while (15, 16) gives about 21.9 and fails.
            if (dist > 20)
            {
                return new Result { Ok = false, Msg = "Too far from server pos" };
            }

            // make sure rotation is not off by more than 20 degrees...
            if (rotDiff > 20)
            {
                return new Result { Ok = false, Msg = "Rotation is too far off" };
            }

            // Only X and Z come from the client; Y is set to 0.
            MyPointF cur = new MyPointF(x, 0, z);

            // update the attacker pos and rot
            attacker.SetPos(cur);
            // The attacker takes the client's reported pose only for the cast, so projectiles
            // start where the client saw them. Both values are restored below.
            attacker.SetRot(rot);

            // let this block deal with the spell cast, but we set the projectiles if one is created above...
            if (!CastSpell(gs, attacker.DataObject, spellTypeId, projectileIds))
            {
                // When the server rejects the cast, the projectiles already created for it are
                // looked up by the reported ids and destroyed.
                if (!string.IsNullOrEmpty(projectileIds))
                {
                    IProjectileService projServ = gs.fact.GetInstance<IProjectileService>();
                    string[] idlist = projectileIds.Split(' ');

                    foreach (string projId in idlist)
                    {
                        IWorldProjectile proj = projServ.FindProjectile(gs, projId);
                                
                        // destroy the projectile.
                        projServ.Destroy(gs, proj);
                    }
                }
            }

            // put attacker back to where it was...
            attacker.SetPos(apos);
            attacker.SetRot(arot);

            // Ok is returned even when the cast failed. The failure shows only through the
            // destroyed projectiles.
            return new Result { Ok = true };
        }

        /// <summary>
        ///     Get the mana cost of the given monster and spelltype...
        /// </summary>
        public int GetSpellManaCost(GameState gs, IMonster monster, SpellType st)
        {
            if (gs == null || monster == null || st == null) return 1;
            // Cost is a percentage of base mana, at least 1: BaseMana 200 at 15% costs 30, and
            // BaseMana 5 at 10% costs 1.
            return Math.Max(1, (int)(monster.BaseMana * st.ManaPercentCost / 100f));
        }

        /// <summary>
        ///     Can this monster cast the spell right now? This tells us whether the monster
        ///     has enough mana, has gone through its cooldown time, what-have-you.
        /// </summary>
        public bool CanCastSpell(GameState gs, IMonster monster, SpellType st, MonsterSpell ms)
        {
            if (gs == null || gs.fact == null || monster == null || st == null) return false;
            if (ms == null) return false;

            // get the RpgGameData object
            RpgGameData data = gs.data as RpgGameData;
            if (data == null) return false;

            // this is the only check we have to check in addition to
            // the monster's and spell's costs: when the monster last
            // cast this spell with respect to the time, have we gone
            // through the spell cooldown?
            DateTime nowUtc = DateTime.UtcNow;
            // With a 3 second cooldown and a last cast 2 seconds ago, now minus 3 seconds is still
            // before the last cast, so the spell is refused.
            if (nowUtc.AddSeconds(-st.CooldownTime) < ms.LastCastTime) return false;

            // how much would the spell cost again, to be clear?
            int spellCost = GetSpellManaCost(gs, monster, st);

            // ok, let's see what the monster's current stats are
            long manaCur = monster.GetStat(2, 1);
            long manaMax = monster.GetStat(2, 2);

            // not enough mana to cast this spell
            if (spellCost > manaCur) return false;

            return true;
        }

        // NOTE: critRandom and CritDamageScale are exposed publically
        // because battle service needs to access them. Maybe we can put them
        // in a common place?
        public static MyRandom critRandom = new MyRandom();
        /// <summary>
        /// Damage is multiplied by this on a critical hit; 2 doubles it.
        /// </summary>
        public float CritDamageScale = 2f;

        /// <summary>
        ///     Get spell damage.
        /// </summary>
        /// <returns>
        ///     Amount spell damage should do to the victim
        /// </returns>
        public int OnSpellHit(GameState gs, SpellType st, IMonster attacker, IMonster victim)
        {
            // Missing inputs yield 1 damage, not 0.
            if (gs == null || gs.fact == null || st == null ||
                attacker == null || victim == null) return 1;

            SpellDamageData sd = new SpellDamageData();

            RpgGameData data = gs.data as RpgGameData;
            if (data == null) return 1;

            LevelData ld = data.Get<LevelData>(attacker.Level);
            if (ld == null) return 1;

            // if this is a character we want to check his damage data to try
            // to normalize damage to the level the player is at...
            RpgCharacter pc = attacker as RpgCharacter;

            // get weapon damage
            IInventoryService invServ = gs.fact.GetInstance<IInventoryService>();
            int charWeaponDam = invServ.GetWeaponDamage(gs, attacker);

            float weaponDamScale = 1f;
            float expectedCharDam = 0;
            float baseDamage = 0;

            // see what this character's damage should be...
            if (pc != null)
            {
                expectedCharDam = ld.PlayerDamage;
                if (expectedCharDam > 0)
                {
                    // Only player characters scale by weapon: weapon damage 30 against an expected
                    // 20 gives 1.5. Monsters keep 1.
                    weaponDamScale = 1f * charWeaponDam / expectedCharDam;
                }
            }
            else
            {
                expectedCharDam = ld.MobDamage;
            }

            // get spell effects of type damage with no elemental association
            if (st.Effects != null)
            {
                foreach (SpellEffect se in st.Effects)
                {
                    // Only effect type 2 counts, and several such effects add up.
                    if (se.EffectTypeId == 2)
                    {
                        // let's add this to our base damage with no element type
                        baseDamage += se.Value;
                    }
                }
            }

            // if we have a base damage, then we want to do it relative to the
            // entity's current damage type...
            if (baseDamage != 0)
            {
                // The summed effect acts as a multiplier of the level's expected damage: 1.2 with
                // an expected 20 gives 24.
                baseDamage = baseDamage * expectedCharDam;
            }

            sd.BaseDamage = baseDamage;
            sd.Attacker = attacker;
            sd.Victim = victim;
            sd.BonusCritPercent = 0;
            sd.BonusDamageScaling = st.BonusDamageScaling;
            sd.DamageScaling = 1;
            sd.ElementId = st.ElementTypeId;
            sd.WeaponDamageScaling = weaponDamScale;

            return CalcDamageFromSpellData(gs, sd);
        }

        public int CalcDamageFromSpellData(GameState gs, SpellDamageData sd)
        {
            // Missing inputs yield 0 damage here, unlike the 1 from OnSpellHit.
            if (gs == null || sd == null || sd.Attacker == null || sd.Victim == null) return 0;

            // if no element is specified, we assume it is unarmed type, a physical attack
            if (sd.ElementId == 0)
            {
                // After this the branches below only see element 2, element 3, or any other
                // element.
                sd.ElementId = 2;
            }

            // get the RpgGameData object
            RpgGameData data = gs.data as RpgGameData;
            if (data == null) return 0;

            ILevelService levServ = gs.fact.GetInstance<ILevelService>();
            ElementType et = data.Get<ElementType>(sd.ElementId);

            double damage = 0;

            long critValue = sd.Attacker.GetStat(71, 1);

            // calculate damage based on attacker power and spelltype
            if (sd.ElementId == 2)
            {
                // unarmed, physical attack
                damage = sd.BaseDamage +
                    sd.Attacker.GetStat(Stat.ElementalStatId(2, 0), 1) *
                    sd.BonusDamageScaling;
            }
            else
            {
                // these are physical?
                damage = sd.BaseDamage +
                    sd.Attacker.GetStat(Stat.ElementalStatId(3, 0), 1) *
                    sd.BonusDamageScaling;

                // elemental damage too
                if (sd.ElementId != 3)
                {
                    damage += sd.Attacker.GetStat(Stat.ElementalStatId(sd.ElementId, 0), 1) *
                        sd.BonusDamageScaling;
                }
            }

            // modifier 1...
            damage *= sd.WeaponDamageScaling;

            // stat damage mod modifier...
            long statDamMod = sd.Attacker.GetStat(60, 1);
            if (statDamMod != 0)
            {
                // Stat 60 is a percentage bonus: 25 multiplies by 1.25, and -20 by 0.8.
                damage = damage * (100.0 + statDamMod) / 100.0;
            }

            damage *= sd.DamageScaling;

            // modifier 2: critical damage scale

            // get the power to percent conversion of the crit scale
            double attackerCritePercent = levServ.PercentFromValue(gs, sd.Attacker.Level, critValue);

            // determine if we've gotten the random 
            if (critRandom.NextDouble() < attackerCritePercent)
            {
                // found a critical hit so we should add the critical scale
                damage *= CritDamageScale;
            }

            // if damage is off now, return 0 damage
            if (damage < 1) return 0;

            // elementalPercent ends up holding the element 2 or 3 defence. defensePercent holds
            // the spell's own element defence and stays 0 for elements 2 and 3.
            double elementalPercent = 0; // percent of the victim's physical defense power...
            double defensePercent = 0; // percent of the victim's elemental defense power...

            // check out the victim's armor and elemental power...
            if (sd.ElementId == 2)
            {
                // unarmed, use physical defense
                elementalPercent = levServ.PercentFromValue(gs, sd.Victim.Level,
                    sd.Victim.GetStat(Stat.ElementalStatId(2, 1), 1));
            }
            else
            {
                // these are physical?
                elementalPercent = levServ.PercentFromValue(gs, sd.Victim.Level,
                    sd.Victim.GetStat(Stat.ElementalStatId(3, 1), 1));

                // elemental damage too
                if (sd.ElementId != 3)
                {
                    defensePercent = levServ.PercentFromValue(gs, sd.Victim.Level,
                        sd.Victim.GetStat(Stat.ElementalStatId(sd.ElementId, 1), 1));
                }
            }

            // cap the above percentages
            elementalPercent = CapPercentage(elementalPercent, 75, 90);
            defensePercent = CapPercentage(defensePercent, 75, 90);

            // reduce damage based on victim's elemental percent and physical percent...
            damage *= (100 - elementalPercent) / 100.0;
            // The two reductions multiply: 40 and 50 leave 0.6 × 0.5 = 0.3 of the damage. With the
            // hard cap of 90, each one leaves at least 10%.
            damage *= (100 - defensePercent) / 100.0;

            // reduce damage based on victim's damage reduce percentage...
            long spellDamReducePercent = sd.Victim.GetStat(61, 1);
            if (spellDamReducePercent != 0)
            {
                // Stat 61 is a percentage reduction: 30 keeps 70% of the damage, and 100 removes
                // all of it.
                damage *= (100.0 - spellDamReducePercent) / 100.0;
            }

            // return the final damage amount!
            return (int)damage;
        }

        /// <summary>
        ///     Simple soft cap and hard cap functionality...
        /// </summary>
        public double CapPercentage(double value, double softCap, double hardCap)
        {
            // below the soft cap, keep the value
            if (value <= softCap) return value;

            // subtract soft cap...
            double newVal = value - softCap;

            // take the square root of the new value...
            newVal = Math.Sqrt(newVal);

            // revert to original scale
            value = softCap + newVal;

            // hard cap everything...
            if (value > hardCap) value = hardCap;

            // With soft cap 75 and hard cap 90, 91 becomes 79 and 100 becomes 80. The hard cap
            // only applies once the excess over the soft cap reaches 225.
            return value;
        }

	}
}
