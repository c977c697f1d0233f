/*
 * Indexed game item for a species, with Horse fixed at id 1, plus display text, art location and
 * version fields; data only.
 */
using System;

namespace Domain.Pelnevik
{
	public class SpeciesType : IIndexedGameItem
	{
	public const int Horse = 1;
		#region IIndexedGameItem implementation

		public int Id { get; set; }

		#endregion

		#region IName implementation

		public string Name { get; set; }

		#endregion

		#region IIndexedGameItem implementation

		public string Description { get; set; }

		public string IconUrl { get; set; }

		#endregion

		#region IIndexedGameItem implementation

		public string ArtUrl { get; set; }
		public int Version { get; set; }

		#endregion

}
}
