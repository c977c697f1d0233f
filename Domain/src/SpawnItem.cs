/*
 * Serializable spawn table entry giving an entity type and key, quantity, level and power bounds,
 * a weight and an AlwaysRoll flag.
 */
namespace Domain {
	using System;

	[Serializable]
	public class SpawnItem {
		public int EntityTypeId { get; set; }
		public int EntityKey { get; set; }
		public long MinQuantity { get; set; }
		public long MaxQuantity { get; set; }
		public int MinLevel { get; set; }
		public int MaxLevel { get; set; }
		public bool AlwaysRoll { get; set; }
		public double Weight { get; set; }
		public double MinPower { get; set; }
		public double MaxPower { get; set; }

		/// <summary>
		/// A new entry yields a quantity of 1 to 1 with weight 100, while level and power bounds
		/// start at 0.
		/// </summary>
		public SpawnItem() {
			MinQuantity = 1;
			MaxQuantity = 1;
			Weight = 100;
		}
	}

}
