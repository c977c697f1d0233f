/*
 * Serializable pairing of a score type with a score value.
 */
using System;

namespace Domain
{
	[Serializable]
	public class CharacterScore
	{
        public int ScoreTypeId { get; set; }
        public long Score { get; set; }
    }
}
