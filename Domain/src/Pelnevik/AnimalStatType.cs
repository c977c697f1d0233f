/*
 * Indexed game item for an animal stat, tied to a species; the constants fix ids 1 to 6 for the
 * six named stats, and BreedingOnlyLooksAtParents carries a per-stat breeding switch.
 */
using System;

namespace Domain.Pelnevik
{
	public class AnimalStatType : IIndexedGameItem
	{
	public const int Agility = 1;
		public const int Strength = 2;
		public const int Endurance = 3;
		public const int Movement = 4;
		public const int Intelligence = 5;
		public const int Speed = 6;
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

		public bool BreedingOnlyLooksAtParents { get; set; }
		public string ArtUrl { get; set; }

		public int Version { get; set; }

		#endregion

}
}
