/*
 * Serializable spell target record with id constants for target kinds, plus weighted prefix and
 * suffix name lists for generated spell names. It also offers two static classifiers. The
 * constructor starts both name lists empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Domain.Rpg
{
    [Serializable]
	public class SpellTarget : IIndexedGameItem
	{
		public const int None = 0;
		public const int Melee = 1;
		public const int Ranged = 2;
		public const int Cone = 3;
		public const int Arcing = 4;
		public const int Direction = 5;
		public const int Cleave = 6;
        public const int Area = 7;
		public const int CreatureBite = 8;
		public const int CreatureClaw = 9;
		public const int CreatureSting = 10;

		public int Id { get; set; }
        public string Name { get; set; }
		public string Description { get; set; }
		public string IconUrl { get; set; }
		public IList<WeightedName> PrefixSpellNames { get; set; }
		public IList<WeightedName> SuffixSpellNames { get; set; }
        public string ArtUrl { get; set; }
        public int Version { get; set; }

		public SpellTarget()
		{
			PrefixSpellNames = new List<WeightedName>();
			SuffixSpellNames = new List<WeightedName>();
		}

		/// <summary>
		/// True only for Melee and the three creature attacks (ids 1, 8, 9 and 10). Cleave and Cone
		/// are not counted.
		/// </summary>
		public static bool IsMeleeTarget(int spellTargetId)
		{
			return spellTargetId == Melee ||
				spellTargetId == CreatureBite ||
				spellTargetId == CreatureClaw ||
				spellTargetId == CreatureSting;
		}

		/// <summary>
		/// Adds Ranged to the melee set, so Cone, Arcing, Direction, Cleave and Area are never
		/// auto-attacks.
		/// </summary>
		public static bool IsAutoAttackTarget(int spellTargetId)
		{
			return IsMeleeTarget(spellTargetId) || spellTargetId == Ranged;
		}
	}
}
