/*
 * Serializable input for generating an item: type, level, power, quantity, position and a seed,
 * plus an oldItem slot. The defaults are level 1, power 0 and quantity 1.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
	public class ItemGenData
	{
		public Item oldItem { get; set; }

		public string Id { get; set; }

		public int ItemTypeId { get; set; }
        public int Level { get; set; }
        public float Power { get; set; }
        public long Quantity { get; set; }
        public float X { get; set; }
        public float Y { get; set; }

        public int Seed { get; set; }

        public ItemGenData()
		{
			Level = 1;
			Power = 0.0f;
			Quantity = 1;
		}
	}
}
