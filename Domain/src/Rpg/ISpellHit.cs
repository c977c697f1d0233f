/*
 * Declares a hit record with a monster id, last hit time and hit count.
 */
using System;
namespace Domain.Rpg
{
	public interface ISpellHit
	{
		string MonsterId { get; set; }
		DateTime LastHitTime { get; set; }
		int NumHits { get; set; }
	}
}
