/*
 * Serializable tree definition: art, amplitude and frequency scales, and a min and max scale. It
 * also holds wet and dry colours, a variation count, a collider radius and offset, a height offset
 * and a water flag. The constructor sets the scales, variations and radius to 1 and the offsets to
 * 0, but leaves both colours null, unlike PlantType.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
	public class TreeType : IIndexedGameItem
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public string IconUrl { get; set; }
        public string ArtUrl { get; set; }

		public float AmplitudeScale { get; set; }
		public float FrequencyScale { get; set; }
		public float MinScale { get; set; }
		public float MaxScale { get; set; }

		public MyColorF WetColor { get; set; }
		public MyColorF DryColor { get; set; }

		public int NumVariations { get; set; }
		public float ColliderRadius { get; set; }
		public float ColliderOffsetX { get; set; }
		public float ColliderOffsetZ { get; set; }
		public float OffsetHeight { get; set; }
		public bool IsWaterItem { get; set; }
        public int Version { get; set; }

		public TreeType()
		{
			AmplitudeScale = 1;
			FrequencyScale = 1;
			MinScale = 1;
			MaxScale = 1;
			NumVariations = 1;
			ColliderRadius = 1;
			ColliderOffsetX = 0;
			ColliderOffsetZ = 0;
			OffsetHeight = 0;
			IsWaterItem = false;
		}
	}
}
