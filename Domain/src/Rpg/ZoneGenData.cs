using System;

namespace Domain.Rpg
{
    /// <summary>
    /// Settings for generating and filling the current zone. Nothing of it is serialized.
    /// </summary>
    [Serializable]
    public class ZoneGenData
    {
        /// <summary>
        /// Width of the band along each zone edge, as a fraction of the zone size.
        /// </summary>
        public float ZoneEdgePercent { get; set; }

        /// <summary>
        /// Distance in zone units between the grid points where wandering monsters are placed;
        /// must be positive.
        /// </summary>
        public int WanderingMonsterGapSize { get; set; }

        public Zone zone { get; set; }

        public ZoneGenData()
        {
            ZoneEdgePercent = 0.1f;
            WanderingMonsterGapSize = 50;
        }
    }
}
