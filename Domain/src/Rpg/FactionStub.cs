/*
 * Serializable faction definition holding identity and display fields, a base item id and a
 * category id. It also lists the races allowed to join and the spell groups it grants, along with
 * its affinities and a spawn table id. The constructor fills both lists empty, but Affinities
 * starts null.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Domain.Rpg
{
    [Serializable]
	public class FactionStub : ICasterIndexedGameItem
	{
		public int Id { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
		public string Description { get; set; }
		public string IconUrl { get; set; }
        public int BaseItemId { get; set; }
        public int FactionCategoryId { get; set; }

		public IList<AllowedFactionRace> AllowedRaces { get; set; }
		public IList<SpellGroup> SpellGroups { get; set; }
		public AffinitySet Affinities { get; set; }

		public int ItemSpawnTableId { get; set; }

        public string ArtUrl { get; set; }
        public int Version { get; set; }

        public FactionStub()
        {
            AllowedRaces = new List<AllowedFactionRace>();
            SpellGroups = new List<SpellGroup>();
        }
	}
}
