/*
 * Rolls random rewards from spawn tables and can also grant them. Roll finds or receives a table
 * and calls RollOnce the requested number of times. RollOnce filters the table's items by level
 * and by EntityService.CanGetMore, gives each AlwaysRoll item its own percent chance, and picks
 * one of the other items by weight. Each chosen item goes to RollOneItem. That method either emits
 * a SpawnResult or, for entity type 4, calls Roll again on the table named by EntityKey, with
 * depth capping the recursion.
 */
using Common;
using Domain;
using System.Collections.Generic;

namespace Services
{
    public class SpawnService : IService
    {
        /// <summary>
        /// Static, so every SpawnService instance draws from the same generator. RollOnce and
        /// RollQuantity create a new one if it has been set to null.
        /// </summary>
        public static MyRandom dice = new MyRandom();

        public IList<SpawnResult> Roll(GameState gs, int spawnTableId, int level = 0, float power = 0, int times = 1, int depth = 0)
        {
            IList<SpawnResult> results = new List<SpawnResult>();
            if (gs == null || gs.data == null) return results;
            var spawnTable = gs.data.Get<SpawnTable>(spawnTableId);
            if (spawnTable == null)
            {
                return results;
            }

            return Roll(gs, spawnTable, level, power, times, depth);
        }

        public IList<SpawnResult> Roll(GameState gs, SpawnTable st, int level = 0, float power = 0, int times = 1, int depth = 0)
        {
            // A times of zero or less still rolls once. Each pass is independent, so several
            // passes may return the same entity more than once.
            if (times < 1) times = 1;
            IList<SpawnResult> results = new List<SpawnResult>();
            for (int i = 0; i < times; i++)
            {
                var rolled = RollOnce(gs, st, level, power, depth);
                if (rolled != null)
                {
                    // Keep the assignment: the running list becomes whatever Concat returns.
                    results = ListUtils.Concat(results, rolled);
                }
            }

            return results;
        }

        IList<SpawnResult> RollOnce(GameState gs, SpawnTable st, int level = 0, float power = 0, int depth = 0)
        {
            IList<SpawnResult> results = new List<SpawnResult>();
            if (gs == null || st == null || st.Items == null) return results;
            if (dice == null) dice = new MyRandom();
            // A nonzero incoming power wins. Only power 0 lets the table pick a value from
            // MinPower upward over its range; for example, Min 2, Max 6 and a draw of 0.5 give 4.
            // That value is then passed to every item rolled in this pass.
            var mypower = power;
            if (mypower == 0 && st.MaxPower > 0 && st.MinPower <= st.MaxPower)
            {
                mypower = (float)(st.MinPower + (dice.NextDouble() * (st.MaxPower - st.MinPower)));
            }
            // Level 0 turns the filter off, and MaxLevel 0 means there is no upper bound. With
            // level 5, MinLevel 3 and MaxLevel 0 the table rolls, while level 2 returns nothing.
            if (level > 0 && (st.MinLevel > 0 || st.MaxLevel > 0) && (level < st.MinLevel || (st.MaxLevel > 0 && level > st.MaxLevel)))
            {
                return results;
            }
            IList<SpawnItem> siAlwaysRoll = new List<SpawnItem>();
            IList<SpawnItem> siRange = new List<SpawnItem>();
            var entserv = gs.fact.GetInstance<EntityService>();
            foreach (var si in st.Items)
            {
                if (entserv.CanGetMore(gs, si.EntityTypeId, si.EntityKey, si.MinQuantity) == false)
                {
                    continue;
                }
                if (level > 0 && (si.MinLevel > 0 || si.MaxLevel > 0) && (level < si.MinLevel || (si.MaxLevel > 0 && level > si.MaxLevel)))
                {
                    continue;
                }
                if (si.AlwaysRoll)
                    siAlwaysRoll.Add(si);
                else
                    siRange.Add(si);
            }

            foreach (var si in siAlwaysRoll)
            {
                // For AlwaysRoll items, Weight is a percent chance rolled separately for each
                // item. Weight 25 passes when the draw is at most 25, and a Weight of 100 or more
                // passes every time.
                if (dice.NextDouble() * 100 > si.Weight)
                {
                    continue;
                }
                var rolled = RollOneItem(gs, si, level, mypower, depth + 1);
                if (rolled != null)
                {
                    results = ListUtils.Concat(results, rolled);
                }
            }

            // The remaining items share one weighted draw that yields at most one item. For
            // weights 10 and 30 the total is 40; a draw of 15 leaves 5 after the first item and
            // -25 after the second, so the second item is given.
            double totalWeight = 0;
            foreach (var si in siRange)
            {
                totalWeight += si.Weight;
            }
            if (totalWeight > 0)
            {
                var random = dice.NextDouble() * totalWeight;
                SpawnItem whichToGive = null;
                foreach (var item in siRange)
                {
                    random -= item.Weight;
                    if (random <= 0)
                    {
                        whichToGive = item;
                        break;
                    }
                }
                if (whichToGive != null)
                {
                    var rolled = RollOneItem(gs, whichToGive, level, mypower, depth + 1);
                    if (rolled != null)
                    {
                        results = ListUtils.Concat(results, rolled);
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Depth grows by one in RollOnce and by one again here, so each nested table costs two.
        /// The top table's items run at depth 1, a fifth table's items at depth 9, and a sixth
        /// table's items at depth 11 get nothing.
        /// </summary>
        IList<SpawnResult> RollOneItem(GameState gs, SpawnItem si, int level = 0, float power = 0, int depth = 0)
        {
            IList<SpawnResult> results = new List<SpawnResult>();
            if (gs == null || si == null) return results;
            if (depth > 10) return results; //prevent recursion from killing app
            if (level > 0 && (si.MinLevel > 0 || si.MaxLevel > 0) && (level < si.MinLevel || (si.MaxLevel > 0 && level > si.MaxLevel)))
            {
                return results;
            }
            var mypower = power;
            if (mypower == 0 && si.MaxPower > 0 && si.MinPower <= si.MaxPower)
            {
                mypower = (float)(si.MinPower + (dice.NextDouble() * (si.MaxPower - si.MinPower)));
            }

            var qty = RollQuantity(si.MinQuantity, si.MaxQuantity);
            // Type 4 treats EntityKey as a spawn table id and rolls that table once per unit of
            // quantity. A quantity of 3 therefore means three separate rolls, not one result with
            // quantity 3.
            if (si.EntityTypeId == 4)
            {
                for (int i = 0; i < qty; i++)
                {
                    var rolled = Roll(gs, si.EntityKey, level, mypower, 1, depth + 1);
                    if (rolled != null)
                    {
                        results = ListUtils.Concat(results, rolled);
                    }
                }
            }
            else
            {
                SpawnResult sr = new SpawnResult();
                sr.EntityKey = si.EntityKey;
                sr.EntityTypeId = si.EntityTypeId;
                sr.Quantity = qty;
                sr.Power = (float)mypower;
                sr.Level = level;
                results.Add(sr);
            }

            return results;
        }

        long RollQuantity(long minval, long maxval)
        {
            // Equal or inverted bounds return minval without a draw. Otherwise the draw from
            // NextLong over the span maxval - minval + 1 is added to minval. The result is raised
            // to at least 1, so min 0 and max 0 yields 1.
            long qty = 1;
            if (minval >= maxval)
            {
                qty = minval;
            }
            else
            {
                if (dice == null)
                {
                    dice = new MyRandom();
                }
                qty = minval + dice.NextLong(maxval - minval + 1);
            }
            if (qty < 1)
            {
                qty = 1;
            }
            return qty;
        }

        /// <summary>
        /// Returns true without rolling when numTimes is below 1, whereas Roll would still roll
        /// once. Returns false when Params.GSBad rejects the state or the table is missing. Each
        /// result is passed to GiveReward with the isMonetized flag.
        /// </summary>
        public bool RollAndGiveRewards(GameState gs, int spawnTableId, int numTimes, bool isMonetized = false, int level = 0, float power = 0)
        {
            if (Params.GSBad(gs)) return false;
            if (numTimes < 1) return true;
            var st = gs.data.Get<SpawnTable>(spawnTableId);
            if (st == null) return false;
            IList<SpawnResult> results = Roll(gs, spawnTableId, level, power, numTimes, 0);
            if (results == null) return false;
            var entServ = gs.fact.GetInstance<EntityService>();
            foreach (var sr in results)
            {
                entServ.GiveReward(gs, sr.EntityTypeId, sr.EntityKey, sr.Quantity, isMonetized);
            }
            return true;
        }
    }
}
