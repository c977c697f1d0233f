/*
 * Serializable per-zone data for one plant type: amplitude, frequency and chance scales, plus a
 * base color.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
    public class ZonePlantType
    {
        public int PlantTypeId { get; set; }
        public float AmplitudeScale { get; set; }
        public float FrequencyScale { get; set; }
        public float ChanceScale { get; set; }
        public MyColorF BaseColor { get; set; }
    }
}
