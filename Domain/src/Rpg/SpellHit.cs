/*
 * Counts hits on one monster and records the latest hit time.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
	public class SpellHit : ISpellHit
	{
		public string MonsterId { get; set; }
		public DateTime LastHitTime { get; set; }
		public int NumHits { get; set; }
	}
}
