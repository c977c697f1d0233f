using System;
using Domain;
using Domain.Rpg;

namespace Services.Rpg
{
    /// <summary>
    /// Works out a monster's stats from its level data and its equipment.
    /// </summary>
    public class StatService : IStatService
    {
        /// <summary>
        /// The item effect type that adds its Value to the stat named by its EntityId.
        /// </summary>
        public const int StatEffectTypeId = 6;

        /// <summary>
        /// Health comes from the level's PlayerHealth (characters) or MobHealth (other monsters),
        /// at least 20, and mana from BaseMana; without level data both are 100. Each stat effect
        /// of the equipped items adds to its stat. With resetMutableStats health and mana start
        /// full, otherwise they keep their current values (at most the new maximum).
        /// </summary>
        public virtual void CalcStats(GameState gs, IMonster monster, bool resetMutableStats = true)
        {
            if (gs == null || monster == null)
                return;

            long oldHealth = monster.GetStat(StatType.Health, SV.Curr);
            long oldMana = monster.GetStat(StatType.Mana, SV.Curr);

            long health = 100;
            long mana = 100;
            RpgGameData data = gs.data as RpgGameData;
            LevelData ld = data == null ? null : data.Get<LevelData>(monster.Level);
            if (ld != null)
            {
                health = (monster is RpgCharacter) ? ld.PlayerHealth : ld.MobHealth;
                mana = ld.BaseMana;
                if (health < 20)
                    health = 20;
            }

            monster.ClearStats();
            monster.BaseMana = (int)mana;
            monster.SetStat(gs, StatType.Health, SV.Base, health);
            monster.SetStat(gs, StatType.Mana, SV.Base, mana);

            Inventory inv = monster.GetItems();
            if (inv != null && inv._equip != null)
            {
                foreach (EquippedItem eq in inv._equip)
                {
                    if (eq == null || eq.Equipment == null || eq.Equipment.Effects == null)
                        continue;
                    foreach (ItemEffect ef in eq.Equipment.Effects)
                    {
                        if (ef != null && ef.EffectTypeId == StatEffectTypeId)
                            monster.AddStat(gs, ef.EntityId, SV.Base, (long)ef.Value);
                    }
                }
            }

            long maxHealth = monster.GetStat(StatType.Health, SV.Max);
            long maxMana = monster.GetStat(StatType.Mana, SV.Max);
            monster.SetStat(gs, StatType.Health, SV.Curr, resetMutableStats ? maxHealth : Math.Min(oldHealth, maxHealth));
            monster.SetStat(gs, StatType.Mana, SV.Curr, resetMutableStats ? maxMana : Math.Min(oldMana, maxMana));
        }

        /// <summary>
        /// How many stat points make one percent at this level (LevelData.StatPercentPoints); 0
        /// without level data.
        /// </summary>
        public virtual float GetOneStatPercent(GameState gs, int statTypeId, LevelData ldata)
        {
            if (ldata == null)
                return 0;
            return (float)ldata.StatPercentPoints;
        }
    }
}
