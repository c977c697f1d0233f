/*
 * Indexed game item describing an animal color by id, text, art locations and version; it holds
 * data only and has no behavior.
 */
using System;

namespace Domain.Pelnevik
{
	public class AnimalColorType : IIndexedGameItem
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
		public string ArtUrl { get; set; }
		public int Version { get; set; }

		#endregion
}
}
