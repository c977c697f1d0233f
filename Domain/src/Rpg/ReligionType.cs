/*
 * Serializable religion definition with id constants 1 to 9 for the built-in religions and 0 for
 * none. Like jobs and races, it is a caster item carrying spell groups, which the constructor
 * starts as an empty list. It has no monster type link.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Domain.Rpg
{
    [Serializable]
	public class ReligionType : ICasterIndexedGameItem
	{
		public const int None = 0; //normal guy
		public const int Life = 1;
		public const int Death = 2;
		public const int Moon = 3;
		public const int Star = 4;
		public const int Sun = 5;
		public const int Nature = 6;
		public const int Magic = 7;
		public const int Demon = 8;
		public const int Dragon = 9;

		public int Id { get; set; }
        public string Name { get; set; }
		public string Description { get; set; }
		public string IconUrl { get; set; }
		public IList<SpellGroup> SpellGroups { get; set; }
        public string ArtUrl { get; set; }
        public int Version { get; set; }
		public ReligionType()
		{
			SpellGroups = new List<SpellGroup>();
		}
	}
}
