/*
 * A rock type entry of the game data, kept under an integer Id, with amplitude, frequency, size
 * and chance scale factors, a per-zone count limit, a base color and a version.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
    public class RockType : IIndexedGameItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string IconUrl { get; set; }
        public string ArtUrl { get; set; }

        public float AmplitudeScale { get; set; }
        public float FrequencyScale { get; set; }
        public float MinScale { get; set; }
        public float MaxScale { get; set; }
        public float ChanceScale { get; set; }
        public int MaxPerZone { get; set; }

        public MyColorF BaseColor { get; set; }

        public int Version { get; set; }
    }
}
