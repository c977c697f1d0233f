using System.Collections.Generic;
using Domain;

namespace Services
{
    /// <summary>
    /// Levels come from GameData.Levels, one LevelData per level with Id the level number. A
    /// level's CurrExp is the Exp it takes from the level below, TotalExp the Exp it takes from the
    /// start. StatPercentPoints is how many stat points make one percent at that level.
    /// </summary>
    public class LevelService : ILevelService
    {
        /// <summary>
        /// The base currency that holds experience.
        /// </summary>
        public const int ExpCurrencyId = 3;

        public LevelData GetLevel(GameData data, int level)
        {
            if (data == null || data.Levels == null)
                return null;
            foreach (LevelData lev in data.Levels)
            {
                if (lev != null && lev.Id == level)
                    return lev;
            }
            return null;
        }

        /// <summary>
        /// Raises the character one level at a time while its Exp reaches the next level's
        /// TotalExp, giving each level's rewards.
        /// </summary>
        public virtual void UpdateLevel(GameState gs)
        {
            if (gs == null || gs.ch == null || gs.data == null || gs.fact == null)
                return;
            CurrencyService cs = gs.fact.GetInstance<CurrencyService>();
            if (cs == null)
                return;

            long exp = cs.GetQuantity(gs, ExpCurrencyId);
            LevelData next = GetLevel(gs.data, gs.ch.Level + 1);
            while (next != null && exp >= next.TotalExp)
            {
                gs.ch.Level = next.Id;
                GiveLevelRewards(gs, next);
                next = GetLevel(gs.data, gs.ch.Level + 1);
            }
        }

        /// <summary>
        /// Orders the levels by Id and sums CurrExp into TotalExp and SkillPoints into
        /// TotalSkillPoints.
        /// </summary>
        public virtual void SetupLevels(GameData data)
        {
            if (data == null || data.Levels == null)
                return;
            List<LevelData> levels = new List<LevelData>();
            foreach (LevelData lev in data.Levels)
            {
                if (lev != null)
                    levels.Add(lev);
            }
            levels.Sort((a, b) => a.Id.CompareTo(b.Id));

            long totalExp = 0;
            int totalSkillPoints = 0;
            foreach (LevelData lev in levels)
            {
                totalExp += lev.CurrExp;
                totalSkillPoints += lev.SkillPoints;
                lev.TotalExp = totalExp;
                lev.TotalSkillPoints = totalSkillPoints;
            }
            data.Levels = levels;
        }

        /// <summary>
        /// Gives each reward of the level; false when one of them could not be given.
        /// </summary>
        public virtual bool GiveLevelRewards(GameState gs, LevelData lev)
        {
            if (gs == null || lev == null || gs.fact == null)
                return false;
            if (lev.RewardList == null)
                return true;
            EntityService es = gs.fact.GetInstance<EntityService>();
            if (es == null)
                return false;
            bool ok = true;
            foreach (SpawnResult sr in lev.RewardList)
            {
                if (sr != null && !es.GiveReward(gs, sr.EntityTypeId, sr.EntityKey, sr.Quantity))
                    ok = false;
            }
            return ok;
        }

        public virtual double PercentFromValue(GameState gs, int level, long value)
        {
            LevelData lev = gs == null ? null : GetLevel(gs.data, level);
            if (lev == null || lev.StatPercentPoints <= 0)
                return 0;
            return value / lev.StatPercentPoints;
        }

        public virtual long ValueFromPercent(GameState gs, int level, double percent)
        {
            LevelData lev = gs == null ? null : GetLevel(gs.data, level);
            if (lev == null)
                return 0;
            return (long)(percent * lev.StatPercentPoints);
        }
    }
}
