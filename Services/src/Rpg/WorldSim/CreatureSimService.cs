using System;
using System.Collections.Generic;
using Common;
using Domain;
using Domain.Rpg;

namespace Services.Rpg.WorldSim
{
    /// <summary>
    /// Per zone, applies kills, food and terrain to each creature type's population, and draws down
    /// the food those creatures eat.
    /// </summary>
    public class CreatureSimService : BaseWorldSimUpdaterService
    {
        public MyRandom rand = new MyRandom();
        public const float PlantFoodUsedPerCreature = 0.0001f;
        public const float TreeFoodUsedPerCreature = 0.0001f;
        /// <summary>
        /// Food used per creature for each kind of food. A smaller value lets a source support more
        /// creatures; see GetCreaturePopulationSupportedByFood.
        /// </summary>
        public const float CreatureFoodUsedPerCreature = 0.01f;

        /// <summary>
        /// Upper bound on the fraction of each food source consumed in one update.
        /// </summary>
        public const float MaxFoodPercentUsedPerUpdate = 0.05f;

        public const float MaxFoodAvailablePercent = 2.00f;

        public const float FoodPopulationChangePercent = 0.03f;

        public const float ZoneTypeAffinityBaseMult = 10f;
        public const float ZoneTypeAffintiyPowMult = 5f;

        public const float ZoneTypeAffinityPopChangePercent = 0.02f;
        public const int ZoneTypeAffinityLinearPopChange = 10;

        /// <summary>
        ///     Max percentage of a zone's creatures that can be killed in a rough battle
        ///     em-for-em
        /// </summary>
        public const float MaxKillPercent = 0.04f;

		protected override void UpdateZone(WorldSimGameState gs, World world, Zone zone, ZoneList zones)
        {
            if (!WorldSimService.OkWorldSimGameState(gs) || world == null ||
                zone == null || zones == null || zones.Data == null)
            {
                // something is wrong, and this should never happen in the simulation service
                return;
            }

            // get the RpgGameData object
            RpgGameData data = gs.data as RpgGameData;
            if (data == null)
            {
                // something is wrong, and this should never happen in the simulation service
                return;
            }

            if (rand == null) rand = new MyRandom();

            // if there are creatures in the zone, "run their simulation"
            // here... in this simulation, we'll increase the population
            // of the creature, but we must also decrease the food in
            // the area...

            if (zone.CreatureTypes == null)
            {
                return;
            }

            // make a copy of zone creatures into a list because we will randomly select
            // creature types to work with...
            List<ZoneCreatureType> zoneCreatures = new List<ZoneCreatureType>(zone.CreatureTypes);
                
            // Types are drawn in random order without repeats. Food is shared between types, so
            // types drawn earlier see more of it. Working on a copy lets RemoveAt shrink the pool
            // without touching zone.CreatureTypes.
            while (zoneCreatures.Count > 0)
            {
                // every time through this loop is the simulation for
                // a creature in the given zone...

                // randomly select a zone creature to work with
                int ztype = rand.Next() % zoneCreatures.Count;

                ZoneCreatureType zctype = zoneCreatures[ztype];
                zoneCreatures.RemoveAt(ztype);

                // load up the creature type
                CreatureType ctype = data.Get<CreatureType>(zctype.CreatureTypeId);

                // Kills are applied before food, so the food ratio uses the population after
                // kills. The terrain change is applied last, on top of the food change.
                if (ctype == null)
                {
                    // something is wrong, creature type must exist...
                    continue;
                }

                // update to reflect number of creatures killed...
                int numKilled = UpdateKilledCreatures(data, zone, ctype, zctype);

                // first update the creatures based on food...
                // get percentage of food/good living conditions to change the population
                // of the creatures...
                float foodPercentAvail = UpdateFoodAndGetPercentAvailable(data, zone, ctype, zctype);

                // update the creature population based on great conditions
                ModifyPopulationBasedOnFood(data, zone, ctype, zctype, foodPercentAvail);

                // update the creatures based on the terrain (i.e., take into account
                // the affinity types the code has to determine if it's a good community)
                int popTypeChange = ModifyPopulationBasedOnTerrain(data, zone, ctype, zctype);
                
            }
		}

        /// <summary>
        ///     Makes the population increase or decrease for the given creature type depending on
        ///     the zone types
        /// </summary>
        protected int ModifyPopulationBasedOnTerrain(RpgGameData data, Zone zone, CreatureType ctype, ZoneCreatureType zc)
        {
            // Returns the change that was applied to CurrentPop.
            if (data == null || zone == null || ctype == null || zc == null) return 0;

            // get the terrain type we're in...
            ZoneType ztype = data.Get<ZoneType>(zone.ZoneTypeId);
            if (ztype == null) return 0;

            // Creature types with no affinity for this zone type use 0.1.
            CreatureZoneAffinity ctzaff = ctype.GetZoneAffinity(zone.ZoneTypeId);

            // default affinity to 0.1
            float aff = 0.1f;
            if (ctzaff != null)
            {
                aff = ctzaff.Affinity;
            }

            // find the zone affinity from the base mult and pow mult...
            float popCapMax = (float)(ZoneTypeAffinityBaseMult * Math.Exp(aff * ZoneTypeAffintiyPowMult));

            // popCapMax = 10 × e^(5 × affinity): affinity 0.1 gives about 16.5, and 1 gives about
            // 1484.
            int curPop = zc.CurrentPop;

            // default to population of 1
            if (curPop < 1) curPop = 1;

            float popTypeChanged = 0f;

            if (curPop > popCapMax)
            {
                // reduce population by a constant amount
                popTypeChanged = -ZoneTypeAffinityBaseMult;
            }
            else if (curPop < popCapMax)
            {
                // increase population by a constant amount
                popTypeChanged = ZoneTypeAffinityBaseMult;
            }

            // With a cap of 1484 and 100 creatures: +10, then +2 for being under the cap, +2
            // because the cap exceeds 10 × 100, and nothing for 50 × 100; the total is +14. With a
            // cap of 16.5 and 100 creatures: -10 - 2 = -12.
            if (popCapMax > curPop)
            {
                popTypeChanged += curPop * ZoneTypeAffinityPopChangePercent;
                if (popCapMax > ZoneTypeAffinityLinearPopChange * curPop)
                {
                    popTypeChanged += curPop * ZoneTypeAffinityPopChangePercent;
                }

                if (popCapMax > 50 * curPop)
                {
                    popTypeChanged += curPop * ZoneTypeAffinityPopChangePercent;
                }
            }
            else if (popCapMax < curPop)
            {
                popTypeChanged -= curPop * ZoneTypeAffinityPopChangePercent;
            }

            // The fraction is truncated toward zero before adding, so -12.8 becomes -12.
            zc.CurrentPop += (int)popTypeChanged;

            return (int)popTypeChanged;
        }

        /// <summary>
        ///     Make increases to population based on whether food percent is high
        /// </summary>
        protected void ModifyPopulationBasedOnFood(RpgGameData data, Zone zone, CreatureType ctype, ZoneCreatureType zc,
            float foodAvailablePercent)
        {
            // A food ratio of 2 or more raises the population by 3%, and 0 lowers it by 3%. The
            // result is truncated, so 30 at +3% (30.9) stays 30.
            if (data == null || zone == null || ctype == null || zc == null) return;

            // make sure the percent is from 0 to 2.0
            foodAvailablePercent = MathUtils.Clamp(0, foodAvailablePercent, MaxFoodAvailablePercent);

            // determine how much to change the population by...
            // if foodPercent is 1 then there are present food with 1:1 ratio and nothing will happen
            // if foodPercent is below 1 then the population decreases
            // if foodPercent is above 1 then the population increases

            // so if it's between 0 and 1, we change the population to decrease...
            float popChange = (foodAvailablePercent - 1) * FoodPopulationChangePercent;

            // increase population accordingly based on food percentage
            zc.CurrentPop = (int)(zc.CurrentPop * (1 + popChange));
        }

        /// <summary>
        /// Tabulate the number of creatures killed in the zone and
        /// remove them from the population...
        /// </summary>
        protected int UpdateKilledCreatures(RpgGameData data, Zone zone, CreatureType ctype, ZoneCreatureType zc)
        {
            // Kills recorded since the last update are removed, capped at 1 + 4% of the
            // population, so 100 creatures lose at most 5. Kills above the cap are discarded when
            // the count is reset.
            if (data == null || zone == null || ctype == null || zc == null) return 0;

            int numKilled = zc.NumKilled;

            // apply cap of MaxKillPercent
            int maxKilled = (int)(1 + zc.CurrentPop * MaxKillPercent);

            if (numKilled > maxKilled)
            {
                numKilled = maxKilled;
            }

            zc.CurrentPop -= numKilled;
            if (zc.CurrentPop < 0)
                zc.CurrentPop = 0;

            // remove kill count...until next sim round
            zc.NumKilled = 0;

            return numKilled;
        }

        /// <summary>
        /// Determines how many food is leftover for the given zone creature and creature type
        /// and modifies the population because of this...
        /// </summary>
        protected float UpdateFoodAndGetPercentAvailable(RpgGameData data, Zone zone, CreatureType ctype, ZoneCreatureType zc)
        {
            // Returns 0 on missing inputs. Otherwise returns the ratio of creatures supported to
            // creatures present, which is also stored in FoodPercent.
            if (data == null || zone == null || ctype == null || zc == null) return 0;

            // make sure we have food amounts for this
            // determine if there's sufficient foods to update the creatures...
            // number of creatures supported by food
            int creaturesSupported = GetCreaturePopulationSupportedByFood(data, zone, ctype);
            // Both counts are floored at 1, so the division is always defined. With no food at
            // all, 200 creatures get a ratio of 0.005.
            if (creaturesSupported < 1)
            {
                // number supported should be at least one, if the plants/food/whatever exists
                creaturesSupported = 1;
            }

            // number of creatures as they exist for that group
            int currentPop = zc.CurrentPop;
            if (currentPop < 1)
            {
                currentPop = 1;
            }

            float foodPercent = 1f * creaturesSupported / currentPop;
            zc.FoodPercent = foodPercent;

            float foodUsedPercent = 0f;
            // Scarce food (ratio 1 or less) consumes the full 5%; ample food consumes less, e.g. a
            // ratio of 5 uses 1%.
            if (foodPercent <= 1)
            {
                foodUsedPercent = MaxFoodPercentUsedPerUpdate;
            }
            else
            {
                foodUsedPercent = MaxFoodPercentUsedPerUpdate / foodPercent;
            }

            ReduceCreatureFoodByAPercent(data, zone, ctype, foodUsedPercent);

            // return the current percentage of food available outside of the creature type...
            // so that percentage can modify the creature's populations up or down
            return foodPercent;
        }

        /// <summary>
        /// Returns the population of a creature group that can be supported by the food
        /// of the given creature type and zone
        /// </summary>
        public int GetCreaturePopulationSupportedByFood(RpgGameData data, Zone zone, CreatureType ctype)
        {
            // Sums what each food source can feed. Unknown food kinds and sources missing from the
            // zone add nothing.
            if (data == null || zone == null || ctype == null || ctype.FoodSources == null) return 0;

            int foodPercentLowestDenominator = 0;

            foreach (CreatureFood cf in ctype.FoodSources)
            {
                if (cf.FoodEntityTypeId == 15)
                {
                    // plant types cause the creatures to take on a percent
                    // of the zone's plant food source
                    ZonePlantType ztype = zone.GetPlant(cf.FoodEntityKey);
                    if (ztype == null) continue;

                    // Plant and tree sources feed 500 × ChanceScale creatures, so a scale of 1
                    // feeds 500.
                    foodPercentLowestDenominator += (int)(MaxFoodPercentUsedPerUpdate * ztype.ChanceScale / PlantFoodUsedPerCreature);
                }
                else if (cf.FoodEntityTypeId == 16)
                {
                    // tree types cause the creatures to take on a percent
                    // of the zone's tree food source
                    ZoneTreeType ztype = zone.GetTree(cf.FoodEntityKey);
                    if (ztype == null) continue;

                    foodPercentLowestDenominator += (int)(MaxFoodPercentUsedPerUpdate * ztype.ChanceScale / TreeFoodUsedPerCreature);
                }
                else if (cf.FoodEntityTypeId == 14)
                {
                    // creature forms of food are based on the population
                    // of the creatures being eaten
                    ZoneCreatureType ztype = zone.GetCreature(cf.FoodEntityKey);
                    if (ztype == null) continue;

                    // Prey feeds 5 creatures per prey creature, e.g. 40 prey support 200.
                    foodPercentLowestDenominator += (int)(MaxFoodPercentUsedPerUpdate * ztype.CurrentPop / CreatureFoodUsedPerCreature);
                }
            }

            // return with whatever we found...
            return foodPercentLowestDenominator;
        }

        /// <summary>
        /// Decrease a creature's food amount by a percent. This makes sure food sources are shared among
        /// the creatures in the level, so they don't cannibalize or eat the planet to death...
        /// </summary>
        public void ReduceCreatureFoodByAPercent(RpgGameData data, Zone zone, CreatureType ctype, float foodPercentUsed)
        {
            // Every food source of this type shrinks by the same fraction: 0.01 turns a plant
            // scale of 0.8 into 0.792 and 300 prey into 297.
            if (data == null || zone == null || ctype == null || ctype.FoodSources == null || foodPercentUsed <= 0) return;

            // all creatures use food at exact same rate
            foreach(CreatureFood cf in ctype.FoodSources)
            {
                if (cf.FoodEntityTypeId == 15)
                {
                    ZonePlantType ztype = zone.GetPlant(cf.FoodEntityKey);
                    if (ztype != null)
                    {
                        ztype.ChanceScale *= 1 - foodPercentUsed;
                    }
                }
                else if (cf.FoodEntityTypeId == 16)
                {
                    ZoneTreeType ztype = zone.GetTree(cf.FoodEntityKey);
                    if (ztype != null)
                    {
                        ztype.ChanceScale *= 1 - foodPercentUsed;
                    }
                }
                else if (cf.FoodEntityTypeId == 14)
                {
                    ZoneCreatureType ztype = zone.GetCreature(cf.FoodEntityKey);
                    if (ztype != null)
                    {
                        ztype.CurrentPop = (int) (ztype.CurrentPop * (1 - foodPercentUsed));
                    }
                }
            }
        }
	}
}
