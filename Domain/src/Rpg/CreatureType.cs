/*
 * Serializable creature definition of type IMonsterCategory. It links a MonsterTypeId to spell
 * groups, zone affinities, food sources and weighted name lists. None of these lists gets a
 * default value, so any of them may be null. GetZoneAffinity guards against a null list and scans
 * ZoneAffinities one entry at a time.
 */
using System;
using System.Collections.Generic;

namespace Domain.Rpg
{
    [Serializable]
    public class CreatureType : IMonsterCategory
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string IconUrl { get; set; }
        public int MonsterTypeId { get; set; }

        public IList<SpellGroup> SpellGroups { get; set; }
        public IList<CreatureZoneAffinity> ZoneAffinities { get; set; }
        public IList<CreatureFood> FoodSources { get; set; }

        public IList<WeightedName> PrefixNames { get; set; }
        public IList<WeightedName> SuffixNames { get; set; }
        public IList<WeightedName> DoubleNameSuffixes { get; set; }
        public string SharedNameList { get; set; }
        public IList<WeightedName> AlternateNames { get; set; }

        public string ArtUrl { get; set; }
        public int Version { get; set; }

        /// <summary>
        /// This creature's affinity entry for the zone type, or null when it has none.
        /// </summary>
        public CreatureZoneAffinity GetZoneAffinity(int zoneTypeId)
        {
            // A missing list is treated as having no affinities, so the method returns null
            // instead of throwing.
            if (ZoneAffinities == null) return null;
            for (int i = 0; i < ZoneAffinities.Count; i++)
            {
                if (ZoneAffinities[i].ZoneTypeId == zoneTypeId)
                {
                    // The first match wins, so if a zone type appears twice, the later entry is
                    // never returned.
                    return ZoneAffinities[i];
                }
            }
            return null;
        }
    }
}
