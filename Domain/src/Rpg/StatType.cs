/*
 * Serializable stat type record with id constants. Health and mana are 1 and 2, the attributes are
 * 40 to 43, the percent modifiers are 60 and 61, and haste and crit are 70 and 71. Ids below
 * Stat.FixedStatStart (20) keep a settable current value.
 */
using System;

namespace Domain.Rpg {
	[Serializable]
    public class StatType : IIndexedGameItem
	{
		public const int None = 0;

		public const int Health = 1;
		public const int Mana = 2;

		public const int Might = 40;
		public const int Intellect = 41;
		public const int Willpower = 42;
		public const int Agility = 43;

		public const int AttackPercent = 60;
		public const int DefensePercent = 61;

		public const int Haste = 70;
		public const int Crit = 71;

		public int Id { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public string IconUrl { get; set; }
        public string ArtUrl { get; set; }
        public int Version { get; set; }
	}
}
