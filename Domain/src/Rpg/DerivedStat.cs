using System;

namespace Domain.Rpg
{
    /// <summary>
    /// Each point of the stat FromStatTypeId gives Points of the stat ToStatTypeId.
    /// </summary>
    [Serializable]
    public class DerivedStat
    {
        public int FromStatTypeId { get; set; }
        public int ToStatTypeId { get; set; }
        public float Points { get; set; }
    }
}
