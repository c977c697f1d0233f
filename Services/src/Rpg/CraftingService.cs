/*
 * Derives crafting limits from a skill level, turns reagent items into item stats, and builds
 * crafted armor and weapon recipes. CalculateStatsFromReagents reads item types, level data and
 * categories from RpgGameData and asks IStatService for per-level stat percentages, while recipe
 * creation fills a Recipe's reagents through AddReagent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Domain;
using Domain.Rpg;

namespace Services.Rpg
{
	public class CraftingService : IService
	{
		/// <summary>
		/// Recipe creation multiplies these by the slot's ItemStatScaling and truncates, so at a
		/// scaling of 1.5, 6 becomes 9 and 4 becomes 6.
		/// </summary>
		public const int CoreReagentQuantity = 6;
		public const int OptionalReagentQuantity = 4;
		public const int OptionalReagentQuantityIncreaseInSameCategory = 3;
		public const int OptionalCoreReagentQuantity = 10;

		public float OptionalReagentsAllowed(int lev)
		{
			return 1 + lev / 10.0f;
		}

		public float UpgradedReagentsAllowed(int lev)
		{
			return 1 + lev / 20.0f;
		}

		public int MaxCraftedLevel(int lev)
		{
			return lev + 3;
		}
		/// <summary>
		/// Half the allowance, truncated: level 25 gives (int)(3.5 / 2) = 1, and levels below 10
		/// give 0.
		/// </summary>
		public int OptionalReagentsRequiredForSkillup(int lev)
		{
			return (int)(OptionalReagentsAllowed(lev) / 2.0f);
		}
		public int UpgradedReagentsRequiredForSkillup(int lev)
		{
			return (int)(UpgradedReagentsAllowed(lev) / 2.0f);
		}


		/// <summary>
		/// Only the parameters are checked; a valid command returns Ok and changes nothing.
		/// </summary>
		public Result CraftRecipeComm(GameState gs, Command comm)
		{
			if (Params.Bad(gs, comm))
				return Params.Failure(gs, comm);

			return new Result() { Ok = true };
		}

		public IList<Stat> CalculateStatsFromReagents(GameState gs, IList<ItemReagent> items, int equipSlotId)
		{
			List<Stat> stats = new List<Stat>();
			if (gs == null || items == null)
				return stats;

			RpgGameData data = gs.data as RpgGameData;
			if (data == null)
				return stats;

			IDictionary<int, float> statDict = new Dictionary<int, float>();
			int maxLev = 0;
			float totalPower = 0;

			float itemStatScaling = 1.0f;
			EquipSlot eqs = data.Get<EquipSlot>(equipSlotId);
			if (eqs != null && eqs.ItemStatScaling > 0)
			{
				itemStatScaling = eqs.ItemStatScaling;
			}


			// The first pass builds a level-weighted average of power. Both passes skip the same
			// reagents (missing type, level data or category, no power, or no crafting stats), so
			// the average covers exactly the reagents that add stats.
			foreach (var reagent in items)
			{
				ItemType itype = data.Get<ItemType>(reagent.ItemTypeId);
				if (itype == null)
					continue;
				if (itype.Power <= 0)
				{
					continue;
				}
				var level = data.Get<LevelData>(itype.Level);
				if (level == null)
					continue;
				ItemCategory cat = data.Get<ItemCategory>(itype.ItemCategoryId);
				if (cat == null)
					continue;
				if (cat.CraftingStats == null || cat.CraftingStats.Count < 1)
					continue;

				maxLev += reagent.Quantity * itype.Level;
				totalPower += reagent.Quantity * itype.Level * itype.Power;
			}

			// Stays 1 when no reagent is usable. Example: 2 of a level 5, power 3 item and 1 of a
			// level 10, power 1 item give (30 + 10) / (10 + 10) = 2.
			float mergedPower = 1.0f;
			if (maxLev > 0)
			{
				mergedPower = totalPower / maxLev;
			}
			int qualityStatId = Stat.ElementalStatId(2, 1);

			var ss = gs.fact.GetInstance<IStatService>();
			foreach (var reagent in items)
			{
				ItemType itype = data.Get<ItemType>(reagent.ItemTypeId);
				if (itype == null)
					continue;
				if (itype.Power <= 0)
				{
					continue;
				}
				var level = data.Get<LevelData>(itype.Level);
				if (level == null)
					continue;
				ItemCategory cat = data.Get<ItemCategory>(itype.ItemCategoryId);
				if (cat == null)
					continue;
				if (cat.CraftingStats == null || cat.CraftingStats.Count < 1)
					continue;

				// Each reagent entry adds once per crafting stat whatever its Quantity, since
				// quantity only weighs into mergedPower.
				foreach (var s in cat.CraftingStats)
				{
					float levMult = ss.GetOneStatPercent(gs, s.StatTypeId, level);
					if (levMult <= 0)
						continue;
					// With a percent of 2 and a Base of 50, a power 3 reagent with mergedPower 2
					// adds 2 * 0.5 * (3 + 2) = 5.
					float value = levMult * (s.Base / 100.0f);

					float power = itype.Power;
					power += mergedPower;

					value *= power;

					if (!statDict.ContainsKey(s.StatTypeId))
					{
						statDict[s.StatTypeId] = value;
					}
					else
					{
						statDict[s.StatTypeId] += value;
					}
				}
			}

			foreach (int key in statDict.Keys)
			{
				Stat s = new Stat() { StatTypeId = key };
				// Truncates after scaling and never goes below 1, so 3.6 gives 3 and 0.4 gives 1.
				s.Base = Math.Max(1, (int)(statDict[key] * itemStatScaling));
				stats.Add(s);
			}

			return stats;
		}

		/// <summary>
		/// Reuses the recipe with the same generated NameId and replaces its reagents, so repeat
		/// calls update it rather than add another. Names "Light" and "Boots" give NameId
		/// "CraftedLightBoots" and Name "Crafted LightBoots".
		/// </summary>
		public void CreateCraftedArmorOrWeaponRecipe(RpgGameData data, ItemType itype, EquipSlot eq, ArmorType atype)
		{
			if (data == null || itype == null || eq == null || atype == null)
				return;

			string nameId = "";
			string name = "";
			if (!string.IsNullOrEmpty(atype.Name))
			{
				nameId = "Crafted" + atype.Name + eq.Name;
				name = "Crafted " + atype.Name + eq.Name;
			}
			else
			{
				nameId = "Crafted" + eq.Name;
				name = "Crafted " + eq.Name;
			}

			if (data.Recipes == null)
				data.Recipes = new List<Recipe>();
			Recipe rec = null;

			foreach (var r in data.Recipes)
			{
				if (r.NameId == nameId)
				{
					rec = r;
					break;
				}
			}
			if (rec == null)
			{
				rec = new Recipe();
				rec.Id = ListUtils.GetNextId(data.Recipes);
				data.Recipes.Add(rec);
			}

			rec.Name = name;
			rec.NameId = nameId;
			rec.Reagents = new List<Reagent>();

			// The shield test runs first, so it wins over the armor type; with no match core stays
			// 0 and AddReagent drops it, leaving the recipe with no required reagent.
			int core = 0;
			if (atype.Id == 3 || eq.Id == 13 || eq.Id == 14) // shields
				core = 21;
			else if (atype.Id == 1) // light armor
				core = 80;
			else if (atype.Id == 2) // heavy armor
				core = 100;
			int quantity = (int)(CoreReagentQuantity * eq.ItemStatScaling);
			int quantityOpt = (int)(OptionalCoreReagentQuantity * eq.ItemStatScaling);
			int optQuan = (int)(OptionalReagentQuantity * eq.ItemStatScaling); 

			int[] optCores = new int[] { 80, 100, 21 };
			// At a scaling of 1.5, optQuan is 6, optInc2 is 9 and optInc3 is 12.
			int optInc2 = optQuan + OptionalReagentQuantityIncreaseInSameCategory;
			int optInc3 = optInc2 + OptionalReagentQuantityIncreaseInSameCategory;

			AddReagent(rec, OptionalCoreReagentQuantity, core, quantity, true);
			foreach (int optCore in optCores)
			{
				AddReagent(rec, OptionalCoreReagentQuantity, optCore, quantityOpt, false);
			}

			AddReagent(rec, OptionalCoreReagentQuantity, 29, optQuan, false); // metal

			AddReagent(rec, OptionalCoreReagentQuantity, 29, optInc2, false);
			AddReagent(rec, OptionalCoreReagentQuantity, 40, optQuan, false); // wood
			AddReagent(rec, OptionalCoreReagentQuantity, 40, optInc2, false);
			AddReagent(rec, OptionalCoreReagentQuantity, 300, optQuan, false); // grain
			AddReagent(rec, OptionalCoreReagentQuantity, 300, optInc2, false);
			AddReagent(rec, OptionalCoreReagentQuantity, 101, optQuan, false); // yellow
			AddReagent(rec, OptionalCoreReagentQuantity, 101, optInc2, false);
			AddReagent(rec, OptionalCoreReagentQuantity, 101, optInc3, false);
		}

		/// <summary>
		/// Drops any entry with a key or quantity below 1, so quantities scaled down to zero vanish
		/// from the recipe.
		/// </summary>
		protected void AddReagent(Recipe rec, int etype, int entityKey, int quantity, bool required)
		{
			if (rec == null)
				return;
			if (rec.Reagents == null)
				rec.Reagents = new List<Reagent>();
			if (entityKey < 1 || quantity < 1)
				return;

			Reagent rg = new Reagent();
			rg.EntityTypeId = etype;
			rg.EntityKey = entityKey;
			rg.Quantity = quantity;
			rg.Required = required;

			rec.Reagents.Add(rg);
		}
	}
}
