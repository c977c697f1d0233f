/*
 * Serializable spell category record with id constants for attack, defense, healing, utility,
 * stealth and control, with 0 meaning none. SpellGroup defaults to Attack.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
	public class SpellCategory : IIndexedGameItem
	{
		public const int None = 0;
		public const int Attack = 1;
		public const int Defense = 2;
		public const int Healing = 3;
		public const int Utility = 4;
		public const int Stealth = 5;
		public const int Control = 6;


		public int Id { get; set; }
        public string Name { get; set; }

		public string Description { get; set; }
		public string IconUrl { get; set; }
        public string ArtUrl { get; set; }
        public int Version { get; set; }
	}
}
