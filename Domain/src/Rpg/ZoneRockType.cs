/*
 * Serializable data linking a rock type id to float scales for amplitude, frequency, chance,
 * minimum and maximum size, and a base color.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
    public class ZoneRockType
    {
        public int RockTypeId { get; set; }
        public float AmplitudeScale { get; set; }
        public float FrequencyScale { get; set; }
        public float ChanceScale { get; set; }
        public float MinSizeScale { get; set; }
        public float MaxSizeScale { get; set; }
        public MyColorF BaseColor { get; set; }
    }
}
