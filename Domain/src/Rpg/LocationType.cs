using System;

namespace Domain.Rpg {
	[Serializable]
	public class LocationType : IIndexedGameItem {
		public const int Camp = 1;
		public const int Village = 2;
		public const int Den = 3;
		public const int Outpost = 4;
		public const int Market = 5;
		public const int City = 6;
		public int Id { get; set; }
        public string Name { get; set; }

		public string Description { get; set; }
        public string IconUrl { get; set; }
        public int XSize { get; set; } // in tiles
        public int YSize { get; set; } // in tiles
        /// <summary>
        /// Setup type names how to fill in metadata and monster counts for locations of this type.
        /// </summary>
        public string SetupType { get; set; } // all same, how to fill in metadata and monster counts

        public string ArtUrl { get; set; }

        public int Version { get; set; }
	}

}
