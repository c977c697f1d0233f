/*
 * Indexed game item for one texture, keyed by id to a skin type, a layer type and a color type,
 * plus rarity, owner and version fields; data only.
 */
using System;

namespace Domain.Pelnevik
{
	public class AnimalTexture : IIndexedGameItem
	{
		#region IIndexedGameItem implementation

		public int Id { get; set; }

		public int AnimalSkinTypeId { get; set; }

		public int AnimalLayerTypeId { get; set; }

		public int AnimalColorTypeId { get; set; }
		#endregion

		public string Name { get; set; }
		public string Description { get; set; }
		public string IconUrl { get; set; }

		#region IIndexedGameItem implementation

		public string ArtUrl { get; set; }
		public long IsBaby { get; set; }
		public float rarity { get; set; }
		public int Version { get; set; }

		public long OwnerId { get; set; }

		#endregion

}
}
