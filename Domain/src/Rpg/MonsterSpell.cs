/*
 * Records one of a monster's spells, its cast count and its last cast time. The constructor sets
 * that time an hour back, so the spell does not look freshly cast.
 */
using System;

namespace Domain.Rpg
{
	[Serializable]
	public class MonsterSpell
	{
		public int SpellTypeId { get; set; }
		public int CastTimes { get; set; }
		public DateTime LastCastTime { get; set; }

        public MonsterSpell()
        {
			LastCastTime = DateTime.UtcNow.AddHours(-1);
        }
	}
}
