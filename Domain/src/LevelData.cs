/*
 * Serializable tuning row for one level, carrying experience, reward, mob, player, mana and
 * skill-point numbers next to the usual name, text, art and version fields. RewardList has no
 * default value, so it stays null until something assigns it.
 */
using System;
using System.Collections.Generic;

namespace Domain
{
    /// <summary>
    /// Experience, rewards and combat numbers for one level; the Id is the level.
    /// </summary>
    [Serializable]
    public class LevelData : IIndexedGameItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string IconUrl { get; set; }
        public IList<SpawnResult> RewardList { get; set; }
        public long TotalExp { get; set; }
        public long CurrExp { get; set; }
        public int MobCount { get; set; }
        public long MobExp { get; set; }
        /// <summary>
        /// QuestCount is a float, unlike the int MobCount, so it can hold fractional quest counts.
        /// </summary>
        public float QuestCount { get; set; }
        public long QuestExp { get; set; }
        public long MobHealth { get; set; }
        /// <summary>
        /// MobDieTime is a double, unlike the long mob health and damage values.
        /// </summary>
        public double MobDieTime { get; set; }
        public long MobDamage { get; set; }
        public long PlayerHealth { get; set; }
        public long PlayerDamage { get; set; }
        public int BaseMana { get; set; }
        public int SkillPoints { get; set; }
        public int TotalSkillPoints { get; set; }
        public double StatPercentPoints { get; set; }
        public string ArtUrl { get; set; }
        public int Version { get; set; }
    }
}
