/*
 * Serializable description of one kind of zone that holds only data. It stores six texture type
 * ids and float tuning values for splats, densities, hills, roads, fog, bloom, light and water. It
 * also holds colors and lists of per-zone bridge, fence, plant, rock and tree settings, weighted
 * names and overrides. It has no constructor or checks, so every list stays null until a caller
 * fills it.
 */
using System;
using System.Collections.Generic;

namespace Domain.Rpg
{
    [Serializable]
    public class ZoneType : IIndexedGameItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string IconUrl { get; set; }

        /// <summary>
        /// The six texture fields store texture type ids as plain ints, and nothing here checks
        /// that a type with that id exists.
        /// </summary>
        public int BaseTextureTypeId { get; set; }
        public int DirtTextureTypeId { get; set; }
        public int RockTextureTypeId { get; set; }
        public int RoadTextureTypeId { get; set; }
        public int SandTextureTypeId { get; set; }
        public int BlueTextureTypeId { get; set; }

        public float BaseSplatRandomizationChance { get; set; }
        public float GrassDensity { get; set; }
        public float TreeDensity { get; set; }
        public float BushDensity { get; set; }
        public float RockDensity { get; set; }
        public float HillFrequencyScale { get; set; }
        public float HillAmplitudeScale { get; set; }
        public float BaseHillScale { get; set; }
        public float WallHillScale { get; set; }
        public float WallHillFrequency { get; set; }
        public float MountainFrequency { get; set; }
        public float RoadAffectedByDetailsPercent { get; set; }
        public float BushPerlinFrequencyScale { get; set; }
        public float TreePerlinFrequencyScale { get; set; }
        public float GrassPerlinFrequencyScale { get; set; }
        public float LowerAreaFrequencyScale { get; set; }
        public float RoadDipScale { get; set; }
        public float RoadBorderDirtScale { get; set; }
        public float TerrainDetailSpikinessMult { get; set; }

        /// <summary>
        /// Each WeightedName entry carries its own Weight and Ignore flag, so every entry in these
        /// lists has its own pick weight.
        /// </summary>
        public IList<WeightedName> ZoneNames { get; set; }
        public IList<WeightedName> ZoneAdjectives { get; set; }
        public IList<ZoneBridgeType> BridgeTypes { get; set; }
        public IList<ZoneFenceType> FenceTypes { get; set; }
        public IList<ZonePlantType> PlantTypes { get; set; }
        public IList<ZoneRockType> RockTypes { get; set; }
        public IList<ZoneTreeType> TreeTypes { get; set; }
        /// <summary>
        /// Each Overrides entry pairs a zone type id with an int Reason. Do not confuse it with
        /// ZoneOverride, which pairs an id with a float Scale.
        /// </summary>
        public IList<ZoneTypeOverride> Overrides { get; set; }

        public float FenceChance { get; set; }
        public float TiltScale { get; set; }
        public MyColorF BasePlantColor { get; set; }
        public MyColorF FogColor { get; set; }
        public float FogDistanceScale { get; set; }
        public float FogDensityScale { get; set; }
        public MyColorF SkyboxColor { get; set; }
        public MyColorF SunlightColor { get; set; }
        public MyColorF AmbientLightColor { get; set; }
        public MyColorF BackgroundColor { get; set; }
        public float BloomThreshold { get; set; }
        public float BloomIntensity { get; set; }
        public float BloomBlurSize { get; set; }
        /// <summary>
        /// BloomIterations is an int count among float bloom settings, and zero or negative values
        /// are not rejected here.
        /// </summary>
        public int BloomIterations { get; set; }
        public float WaterHeightOffset { get; set; }
        public float SunlightIntensity { get; set; }

        public IList<WeightedName> CreatureNamePrefixes { get; set; }
        public IList<WeightedName> CreatureDoubleNamePrefixes { get; set; }

        public float GlobalFogStartDistance { get; set; }
        public float GlobalFogDensity { get; set; }
        public MyColorF GlobalFogColor { get; set; }
        public bool IsCivilized { get; set; }
        public string ArtUrl { get; set; }
        /// <summary>
        /// Version is a plain int with no logic attached, and nothing in this class changes it.
        /// </summary>
        public int Version { get; set; }
        public MyColorF GroundColor { get; set; }
        public float SkyHDRScale { get; set; }
        public float PoolAmount { get; set; }
    }
}
