/*
 * Serializable data linking a tree type id to amplitude, frequency and chance scales.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
    public class ZoneTreeType
    {
        public int TreeTypeId { get; set; }
        public float AmplitudeScale { get; set; }
        public float FrequencyScale { get; set; }
        public float ChanceScale { get; set; }
    }
}
