/*
 * Indexed game item for an animal skin type, linked to a species and carrying an OwnerId alongside
 * display text, art location and version; data only.
 */
using System;

namespace Domain.Pelnevik
{
	public class AnimalSkinType : IIndexedGameItem
	{
		#region IIndexedGameItem implementation

		public int Id { get; set; }

		public int SpeciesTypeId { get; set; }

		#endregion

		#region IName implementation

		public string Name { get; set; }

		#endregion

		#region IIndexedGameItem implementation

		public string Description { get; set; }

		public string IconUrl { get; set; }

		#endregion

		public string ArtUrl { get; set; }

		#region IIndexedGameItem implementation

		public long OwnerId { get; set; }

		public int Version { get; set; }

		#endregion

}
}
