/*
 * Indexed game item naming a group of event types within a species, with display text, art
 * location and version; data only.
 */
using System;

namespace Domain.Pelnevik
{
	public class EventGroupType : IIndexedGameItem
	{
		#region IIndexedGameItem implementation

		public int Id { get; set; }

		#endregion

		#region IName implementation

		public string Name { get; set; }

		#endregion

		#region IIndexedGameItem implementation

		public string Description { get; set; }

		public string IconUrl { get; set; }

		public int SpeciesTypeId { get; set; }

		public string ArtUrl { get; set; }
		public int Version { get; set; }

		#endregion

}
}
