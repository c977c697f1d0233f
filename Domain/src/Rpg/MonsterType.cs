/*
 * Serializable definition of a monster type: display and art fields, a level range, race,
 * creature, wander and spawn table ids, and a list of spell groups.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Domain.Rpg {

    [Serializable]
    public class MonsterType : ICasterIndexedGameItem {
        public int Id { get; set; }
        public string Name { get; set; }

        public string Description { get; set; }
        public string IconUrl { get; set; }
        public string ArtUrl { get; set; }

        public int MinLevel { get; set; }
        public int MaxLevel { get; set; }

		public int RaceTypeId { get; set; }
        public int CreatureTypeId { get; set; }
		public int MonsterWanderTypeId { get; set; }
		public int SpawnTableId { get; set; }

		public IList<SpellGroup> SpellGroups { get; set; }

        public int Version { get; set; }

        public MonsterType() {
			// SpellGroups starts as an empty list, so it can be added to without a null check.
			SpellGroups = new List<SpellGroup>();
		}
    }

}
