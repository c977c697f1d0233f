/*
 * Indexed game item for an animal mesh type, linked to a species; the constants give fixed ids for
 * the named mesh types.
 */
using System;

namespace Domain.Pelnevik
{
	public class AnimalMeshType : IIndexedGameItem
	{
	/// <summary>
	/// None is zero, below the named ids, which run consecutively from 1 to 7.
	/// </summary>
	public const int None = 0;
		public const int Arab = 1;
		public const int Warmblood = 2;
		public const int Sport = 3;
		public const int Stock = 4;
		public const int Show = 5;
		public const int Donkey = 6;
		public const int Draft = 7;
		#region IIndexedGameItem implementation

		public int Id { get; set; }

		#endregion

		#region IName implementation

		public string Name { get; set; }

		#endregion

		#region IIndexedGameItem implementation

		public int SpeciesTypeId { get; set; }

		public string Description { get; set; }

		public string IconUrl { get; set; }

		#endregion

		#region IIndexedGameItem implementation

		public string ArtUrl { get; set; }
		public int Version { get; set; }

		#endregion

}
}
