/*
 * Serializable record of a map location: its type id, the position fields XPct and YPct, a
 * generation seed, size and extra zone text.
 */
using System;

namespace Domain.Rpg {
    [Serializable]
    public class Location {
        public int Id { get; set; }
        public int LocationTypeId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public float XPct { get; set; }
        public float YPct { get; set; }

		public int Seed { get; set; }
		public int XSize { get; set; }
		public int YSize { get; set; }

		public string ExtraZone { get; set; }

		/// <summary>
		/// True only for city, village and market types; camp, den, outpost and any other id return
		/// false.
		/// </summary>
		public bool IsRectangular() {
			return LocationTypeId == LocationType.City ||
				LocationTypeId == LocationType.Village ||
				LocationTypeId == LocationType.Market;
		}

		public LocationFaction CurrentFaction { get; set; } // who owns this location now, should cache calculation...

	}

}
