using System;

namespace Domain.Rpg
{
	/// <summary>
	/// Used to figure out if we need to regenerate a world object because the seed changed
	/// </summary>
    [Serializable]
	public class ItemWorldGenData
	{
		/// <summary>
		/// Position is X and Z plus Rot on the ground plane, with no height.
		/// </summary>
		public Item OldItem { get; set; }

        public float X { get; set; }
        public float Z { get; set; }
        public float Rot { get; set; }
        public int Seed { get; set; }
	}
}
