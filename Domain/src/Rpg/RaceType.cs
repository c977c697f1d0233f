/*
 * Serializable race definition with id constants 1 to 8 for the built-in races and 0 for none,
 * plus a linked monster type id. It is both a monster category and a caster item. The constructor
 * gives it an empty list of spell groups.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Domain.Rpg
{
    [Serializable]
	public class RaceType : IMonsterCategory, ICasterIndexedGameItem
	{
		public const int None = 0;
		public const int Human = 1;
		public const int Elf = 2;
		public const int Dwarf = 3;
		public const int Goblin = 4;
		public const int Orc = 5;
		public const int Ogre = 6;
		public const int Kobold = 7;
		public const int Gnome = 8;


		public int Id { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public string IconUrl { get; set; }
		public int MonsterTypeId { get; set; }
		public IList<SpellGroup> SpellGroups { get; set; }
        public string ArtUrl { get; set; }
        public int Version { get; set; }
		public RaceType()
		{
			SpellGroups = new List<SpellGroup>();
		}
	}
}
