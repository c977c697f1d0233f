/*
 * Serializable record of one spawned entity: its type code, key, quantity, power, level and an
 * untyped Data payload.
 */
namespace Domain {
	using System;

	[Serializable]
	public class SpawnResult {
		public int EntityTypeId { get; set; }
		public int EntityKey { get; set; }
		public long Quantity { get; set; }
		public float Power { get; set; }
		public int Level { get; set; }
		public object Data { get; set; }
	}

}
