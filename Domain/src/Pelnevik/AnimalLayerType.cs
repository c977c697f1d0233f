/*
 * Indexed game item describing one layer type of an animal's appearance, tied to a species through
 * SpeciesTypeId; it carries display text, art locations and a version, with no behavior.
 */
using System;

namespace Domain.Pelnevik
{
	public class AnimalLayerType : IIndexedGameItem
	{
		#region IIndexedGameItem implementation

		public int Id { get; set; }

		#endregion

		#region IName implementation

		public string Name { get; set; }

		#endregion

		#region IIndexedGameItem implementation

		public string Description { get; set; }

		#endregion

		#region IIndexedGameItem implementation

		public string IconUrl { get; set; }

		#endregion

		#region IIndexedGameItem implementation

		public int SpeciesTypeId { get; set; }

		public string ArtUrl { get; set; }
		public int Version { get; set; }

		#endregion

}
}
