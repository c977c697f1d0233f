/*
 * Serializable record pairing a faction id with a float affinity value.
 */
using System;

namespace Domain.Rpg
{
	[Serializable]
	public class Affinity
	{
		public int FactionId { get; set; }
		public float Value { get; set; }
	}
}
