/*
 * A zone of one world: terrain and vegetation settings, its cell on the world grid, and its
 * locations, walls, exits, quests, news and creature populations, all as public settable
 * properties. The four lookups each scan one list in order and return the first entry whose id
 * matches the argument, or null when the list is null or holds no match. Nothing is indexed, so
 * every lookup costs one pass over its list.
 */
using System;
using System.Collections.Generic;

namespace Domain.Rpg
{
    [Serializable]
    public class Zone
    {
        /// <summary>
        /// ZoneList.GetZone matches on this Id and returns the first zone that has it.
        /// </summary>
        public int Id { get; set; }
        public int ZoneTypeId { get; set; }
        public int CurrentZoneTypeId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string IconUrl { get; set; }
        public int Seed { get; set; }
        public int HeightMapSize { get; set; }
        public float BaseSplatRandomizationChance { get; set; }

        /// <summary>
        /// Locations may be null; GetLocation then returns null rather than throwing.
        /// </summary>
        public IList<Location> Locations { get; set; }
        public IList<ZoneOverride> Overrides { get; set; }

        public float RoadDipScale { get; set; }
        public float RoadBorderDirtScale { get; set; }
        public float GrassDensity { get; set; }
        public float TreeDensity { get; set; }
        public float BushDensity { get; set; }
        public float RockDensity { get; set; }
        public float HillFrequencyScale { get; set; }
        public float HillAmplitudeScale { get; set; }
        public float BaseHillScale { get; set; }
        public float WallHillScale { get; set; }
        public float WallHillFrequency { get; set; }
        public float WaterHeightOffset { get; set; }
        public int RoadSmoothRadius { get; set; }

        public IList<ZonePlantType> PlantTypes { get; set; }
        public IList<ZoneRockType> RockTypes { get; set; }
        public IList<ZoneTreeType> TreeTypes { get; set; }

        public float TreePerlinFrequencyScale { get; set; }
        public float GrassPerlinFrequencyScale { get; set; }
        public float BushPerlinFrequencyScale { get; set; }

        public int WorldId { get; set; }
        /// <summary>
        /// WorldX and WorldY give the zone's cell in its world; ZoneList.GetZoneAt returns the
        /// first zone whose two values both match.
        /// </summary>
        public int WorldX { get; set; }
        public int WorldY { get; set; }
        public int Level { get; set; }

        public IList<WallSegment> WallSegments { get; set; }
        public IList<ZoneExit> ZoneExits { get; set; }
        public IList<Quest> Quests { get; set; }
        public IList<NewsItem> News { get; set; }
        /// <summary>
        /// Population records that GetCreature searches by CreatureTypeId.
        /// </summary>
        public IList<ZoneCreatureType> CreatureTypes { get; set; }

        public string ArtUrl { get; set; }
        public int Version { get; set; }

        public int XMin { get; set; }
        public int YMin { get; set; }
        public int XMax { get; set; }
        public int YMax { get; set; }

        /// <summary>
        /// Linear search returning the first location with this id, or null.
        /// </summary>
        public Location GetLocation(int locationId)
        {
            // A null list counts as having no locations, so every id yields null.
            if (Locations == null) return null;
            for (int i = 0; i < Locations.Count; i++)
            {
                // First match wins: a later location with the same id is never returned.
                if (Locations[i].Id == locationId)
                {
                    return Locations[i];
                }
            }
            return null;
        }

        /// <summary>
        /// The zone's entry for this plant type, or null when the zone has none.
        /// </summary>
        public ZonePlantType GetPlant(int plantTypeId)
        {
            if (PlantTypes == null) return null;
            for (int i = 0; i < PlantTypes.Count; i++)
            {
                // Compares the entry's PlantTypeId with the argument; later entries with the same
                // plant type are never reached.
                if (PlantTypes[i].PlantTypeId == plantTypeId)
                {
                    return PlantTypes[i];
                }
            }
            return null;
        }

        /// <summary>
        /// The zone's entry for this tree type, or null when the zone has none.
        /// </summary>
        public ZoneTreeType GetTree(int treeTypeId)
        {
            if (TreeTypes == null) return null;
            for (int i = 0; i < TreeTypes.Count; i++)
            {
                // Same scan as GetPlant, keyed on TreeTypeId instead.
                if (TreeTypes[i].TreeTypeId == treeTypeId)
                {
                    return TreeTypes[i];
                }
            }
            return null;
        }

        /// <summary>
        /// The zone's population entry for this creature type, or null when the zone has none.
        /// </summary>
        public ZoneCreatureType GetCreature(int creatureTypeId)
        {
            // A null CreatureTypes list means the zone tracks no creatures, so null comes back for
            // every id.
            if (CreatureTypes == null) return null;
            for (int i = 0; i < CreatureTypes.Count; i++)
            {
                // The entry returned is the one held in CreatureTypes, so changing its CurrentPop
                // or NumKilled changes this zone's data directly.
                if (CreatureTypes[i].CreatureTypeId == creatureTypeId)
                {
                    return CreatureTypes[i];
                }
            }
            return null;
        }
    }
}
