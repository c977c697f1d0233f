/*
 * Serializable plant definition: art, amplitude and frequency scales, a min and max scale, and a
 * base colour. The constructor sets all four scale factors to 1 and creates a default colour, so
 * an unconfigured plant keeps unit scale.
 */
using System;

namespace Domain.Rpg {
    [Serializable]
    public class PlantType : IIndexedGameItem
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

        public MyColorF BaseColor { get; set; }

        public int Version { get; set; }

		public PlantType()
		{
			AmplitudeScale = 1;
			FrequencyScale = 1;
			MinScale = 1;
			MaxScale = 1;
            BaseColor = new MyColorF();
		}
	}
}
