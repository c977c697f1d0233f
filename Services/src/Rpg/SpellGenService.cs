/*
 * Builds a monster's spell list from its generation data. GenerateSpells decides on one or two
 * spells. GenerateSpellGroup pools the spell groups of the monster's type, creature type, race,
 * job and faction into one element, category, target and power choice. Generate turns that choice
 * into a SpellType with a derived id, randomized projectile stats, a name from GenSpellname and
 * one effect. A positive seed makes the draws repeatable, while a zero seed falls back to unseeded
 * generators.
 */
using System;
using System.Collections.Generic;
using Domain;
using Domain.Rpg;
using Common;

namespace Services.Rpg
{
	public class SpellGenService : ISpellGenService
	{
		/// <summary>
		/// Spell ids are GeneratedSpellStartId + monsterId * GeneratedSpellMonsterIdMult +
		/// spellNum, which keeps monsters apart while each has fewer than 1000 spells.
		/// </summary>
		public const int GeneratedSpellStartId = 100000;
		public const int GeneratedSpellMonsterIdMult = 1000;

		public SpellGenService() 
		{
		}

		/// <summary>
		/// Does nothing if any argument is null or the monster is not a BaseMonster; otherwise it
		/// replaces both spell lists.
		/// </summary>
		public virtual void GenerateSpells(GameState gs, IMonster monsterIn, MonsterGenData md)
		{
			if (gs == null || monsterIn == null || md == null) return;

			MyRandom worldRand = null;

			// A positive seed gives a repeatable generator; otherwise the seed is drawn from the
			// static sharedRand.
			if (md.Seed > 0)
			{
				worldRand = new MyRandom((md.Seed / 2) + 23324);
			}
			else
			{
				worldRand = new MyRandom(sharedRand.Next());
			}

			int spellCount = 1;

			var monster = monsterIn as Domain.Rpg.BaseMonster;
			if (monster == null) return;

			monster.SpellTypes = new List<SpellType>();

			monster.Spells = new List<MonsterSpell>();

			// One draw in three adds a second spell.
			if (worldRand.Next() % 3 == 0)
			{
				spellCount++;
			}

			for (int i = 0; i < spellCount; i++)
			{
				SpellGroup sg = GenerateSpellGroup(gs, monster, md, i);
				if (sg == null)
				{
					// This shouldn't happen, but in case
					sg = new SpellGroup();
					sg.ElementTypeId = 2;
					sg.SpellCategoryId = 1;
					sg.SpellTargetId = 1;
					sg.Power = 1.0f;
				}

				// Ids that don't parse as a positive integer are replaced by a random draw,
				// because Generate rejects ids below 1.
				int monId = 0;
				int.TryParse(monster.Id, out monId);
				if (monId < 1)
				{
					monId = worldRand.Next();
				}

				// Each spell gets its own seed, 13 apart; with a zero generation seed the first
				// spell passes 0, which makes Generate use sharedRand.
				SpellType st = Generate(gs, sg, monId, i, md.Seed + (i * 13));
				if (st == null)
				{
					continue;
				}

				monster.SpellTypes.Add(st);
				monster.Spells.Add(new MonsterSpell() { SpellTypeId = st.Id });
			}

			// This ensures Spells is never empty on return.
			if (monster.Spells.Count < 1)
			{
				// Attack by default
				monster.Spells.Add(new MonsterSpell() { SpellTypeId = 10001 });
			}
		}

		protected SpellGroup GenerateSpellGroup(GameState gs, IMonster monster, MonsterGenData md, int spellNum)
		{
			if (gs == null || monster == null || md == null)
			{
				return null;
			}

			// The seed comes from the generation seed and the spell index, so each spell slot
			// draws its own repeatable sequence.
			MyRandom rand = new MyRandom((md.Seed / 5) + spellNum);

			IList<SpellGroup> sgList = new List<SpellGroup>();

			var rgd = gs.data as Domain.Rpg.RpgGameData;
			if (rgd == null)
			{
				return null;
			}

			MonsterType mt = rgd.Get<MonsterType>(monster.MonsterTypeId);
			CreatureType ct = null;
			RaceType r = null;

			if (mt != null)
			{
				// Groups from every source found are pooled and duplicates are kept, so a source
				// with more groups weighs more in the draws below; the creature type and race are
				// reached only through the monster type.
				AddSpellGroupList(sgList, mt.SpellGroups);
				ct = rgd.Get<CreatureType>(mt.CreatureTypeId);
				if (ct != null)
				{
					AddSpellGroupList(sgList, ct.SpellGroups);
				}

				r = rgd.Get<RaceType>(mt.RaceTypeId);
				if (r != null)
				{
					AddSpellGroupList(sgList, r.SpellGroups);
				}
			}

			var j = rgd.Get<JobType>(monster.JobTypeId);
			if (j != null)
			{
				AddSpellGroupList(sgList, j.SpellGroups);
			}

			if (gs.world != null)
			{
				var fac = gs.world.GetFaction(monster.FactionId);
				if (fac != null)
				{
					AddSpellGroupList(sgList, fac.SpellGroups);
				}
			}

			int elementTypeId = 2;
			int spellCategoryId = 1;
			int spellTargetId = 1;

			int sgctr = sgList.Count;

			if (sgctr > 0)
			{
				// Element, category and target are drawn independently and may come from different
				// groups; with an empty pool the defaults above stay.
				elementTypeId = sgList[rand.Next() % sgctr].ElementTypeId;
				spellCategoryId = sgList[rand.Next() % sgctr].SpellCategoryId;
				spellTargetId = sgList[rand.Next() % sgctr].SpellTargetId;
			}

			var et = rgd.Get<ElementType>(elementTypeId);
			if (et == null)
			{
				elementTypeId = 2;
			}

			var sc = rgd.Get<SpellCategory>(spellCategoryId);
			if (sc == null)
			{
				spellCategoryId = 1;
			}

			var st = rgd.Get<SpellTarget>(spellTargetId);
			if (st == null)
			{
				spellTargetId = 1;
			}

			// Only the first spell is forced onto an auto-attack target: id 2 if any pooled group
			// uses it, else 8 when a creature type was found, else 1.
			if (spellNum == 0 && !SpellTarget.IsAutoAttackTarget(spellTargetId))
			{
				// First spell type should be an auto-attack type

				bool isMeleeMonster = false;

				foreach (var spellGroup in sgList)
				{
					if (spellGroup.SpellTargetId == 2)
					{
						isMeleeMonster = true;
						break;
					}
				}

				if (isMeleeMonster)
				{
					spellTargetId = 2;
				}
				else if (ct != null)
				{
					spellTargetId = 8;
				}
				else
				{
					spellTargetId = 1;
				}
			}

			float power = monster.Power;

			// A monster power of exactly 1.0 is replaced by the mean pool power, so groups of 0.5
			// and 2.5 give 1.5; the result is then clamped to 0.3–4.0.
			if (power == 1.0f && sgList.Count > 0)
			{
				float power2 = 0.0f;

				foreach (var spellGroup in sgList)
				{
					power2 += spellGroup.Power;
				}

				power = power2 / sgList.Count;
			}

			power = MathUtils.Clamp(0.3f, power, 4.0f);

			SpellGroup j2 = new SpellGroup();

			j2.ElementTypeId = elementTypeId;
			j2.SpellCategoryId = spellCategoryId;
			j2.SpellTargetId = spellTargetId;
			j2.Power = power;

			return j2;
		}

		private void AddSpellGroupList(IList<SpellGroup> mainList, IList<SpellGroup> addList)
		{
			if (mainList == null || addList == null)
			{
				return;
			}

			for (int i = 0; i < addList.Count; i++)
			{
				mainList.Add(addList[i]);
			}
		}

		/// <summary>
		/// Returns null for missing state, group, factory, settings or RpgGameData, a monsterId
		/// below 1, a negative spellNum, or when even the default types are absent.
		/// </summary>
		public virtual SpellType Generate(GameState gs, SpellGroup sg, int monsterId, int spellNum, int seed = 0)
		{
			if (gs == null || sg == null || gs.fact == null || gs.settings == null) return null;

			if (monsterId < 1 || spellNum < 0)
			{
				return null;
			}

			var rgd = gs.data as Domain.Rpg.RpgGameData;
			MyRandom rand = null;
			// A zero seed shares the static sharedRand, so the results then depend on earlier
			// draws by any instance.
			if (seed == 0)
			{
				rand = sharedRand;
			}
			else
			{
				rand = new MyRandom(seed);
			}

			if (rgd == null) return null;

			ElementType et = rgd.Get<ElementType>(sg.ElementTypeId);
			SpellCategory sc = rgd.Get<SpellCategory>(sg.SpellCategoryId);
			SpellTarget st = rgd.Get<SpellTarget>(sg.SpellTargetId);

			if (et == null) et = rgd.Get<ElementType>(2);
			if (sc == null) sc = rgd.Get<SpellCategory>(1);
			if (st == null) st = rgd.Get<SpellTarget>(1);

			if (et == null || sc == null || st == null)
			{
				return null;
			}

			// The resolved ids are written back into the caller's group, so GenSpellname sees
			// valid ids.
			sg.ElementTypeId = et.Id;
			sg.SpellCategoryId = sc.Id;
			sg.SpellTargetId = st.Id;

			// For example, monsterId 7 and spellNum 1 give 100000 + 7000 + 1 = 107001.
			int stId = GeneratedSpellStartId + (monsterId * GeneratedSpellMonsterIdMult) + spellNum;

			SpellType stRet = new SpellType();

			stRet.Id = stId;

			stRet.ElementTypeId = et.Id;
			stRet.SpellCategoryId = sc.Id;

			stRet.ProjectileTime = 0.3f;
			stRet.ProjectileSpeed = 40.0f;

			stRet.ManaPercentCost = 5.0f;

			stRet.CooldownTime = 1.0f;

			// Melee targets and target id 6 halve the base projectile time before the random
			// scaling.
			if (SpellTarget.IsMeleeTarget(st.Id) || (st.Id == 6))
			{
				stRet.ProjectileTime /= 2.0f;
			}

			stRet.ProjectileSpeed *= MathUtils.FloatRange(0.8f, 1.2f, rand);
			stRet.ProjectileTime *= MathUtils.FloatRange(0.8f, 1.2f, rand);

			// How many projectiles does the spell give
			stRet.ProjectileCount = 1;

			// One chance in four adds a second projectile, and one in six of those adds a third,
			// giving 1 to 3 projectiles.
			if ((rand.Next() % 4) == 0)
			{
				stRet.ProjectileCount += 1;
				if ((rand.Next() % 6) == 0)
				{
					stRet.ProjectileCount += 1;
				}
			}		

			// A zero seed becomes 1 here, so the name is still seeded.
			stRet.Name = GenSpellname(gs, sg, seed + 1);
			stRet.Effects = new List<SpellEffect>();
			SpellEffect spEff = null;

			// Should always have this
			spEff = new SpellEffect();
			spEff.EffectTypeId = 2;
			spEff.Id = 0;
			spEff.Value = 1.0f;
			stRet.Effects.Add(spEff);

			return stRet;
		}

		private MyRandom spellGroupRand = new MyRandom();
		private MyRandom nameRand = new MyRandom();

		/// <summary>
		/// Returns "Attack" unless all three types resolve and the category id is 1; a zero seed is
		/// replaced by a draw from nameRand.
		/// </summary>
		public string GenSpellname(GameState gs, SpellGroup sg, int seed = 0)
		{
			string SpellName = "Attack";
			if (gs == null || sg == null) return SpellName;

			MyRandom rand = null;
			if (seed == 0) {
				rand = new MyRandom(nameRand.Next());
			} else {
				rand = new MyRandom(seed);
			}

			var rgd = gs.data as Domain.Rpg.RpgGameData;

			if (rgd == null) return SpellName;

			ElementType et = rgd.Get<ElementType>(sg.ElementTypeId);
			SpellTarget st = rgd.Get<SpellTarget>(sg.SpellTargetId);
			SpellCategory sc = rgd.Get<SpellCategory>(sg.SpellCategoryId);

			if (et == null || st == null || sc == null) return SpellName;

			var nameGen = gs.fact.GetInstance<Domain.Rpg.INameGenService>();

			if (sc.Id == 1)
			{
				string str = null;

				// A coin flip pairs element prefixes with target suffixes, or target prefixes with
				// element suffixes; an empty result falls back to "Attack".
				if (rand.NextDouble() < 0.5)
				{
					str = nameGen.GenOfTheName(gs, et.SpellPrefixes, st.SuffixSpellNames, rand.Next(), 4);
				}
				else
				{
					str = nameGen.GenOfTheName(gs, st.PrefixSpellNames, et.SpellSuffixes, rand.Next(), 4);
				}

				if (string.IsNullOrEmpty(str)) return SpellName;

				return str;
			}
			else return SpellName;
		}

		/// <summary>
		/// Because this field is static, every instance draws from one unseeded sequence.
		/// </summary>
		protected static MyRandom sharedRand = new MyRandom();
	}
}
