/*
 * Class definition within a species, with fixed ids for eight named classes, a default breed,
 * blend shape weights and per-stat breed values that GetStat searches.
 */
using System;
using System.Collections.Generic;

namespace Domain.Pelnevik
{
	public class ClassType : IIndexedGameItem
	{
	public const int Sport = 1;
		public const int Warmblood = 2;
		public const int Feral = 3;
		public const int Stock = 4;
		public const int Draft = 5;
		public const int Show = 6;
		public const int Pony = 7;
		public const int Gaited = 8;
		#region IIndexedGameItem implementation

		public int Id { get; set; }

		#endregion

		#region IName implementation

		public string Name { get; set; }

		#endregion

		#region IIndexedGameItem implementation

		public string Description { get; set; }

		public string IconUrl { get; set; }

		public int BlendShapeIndex { get; set; }

		public int SpeciesTypeId { get; set; }

		public int DefaultBreedId { get; set; }

		public IList<ClassBlendShapeWeight> BlendShapeWeights { get; set; }

		public IList<BreedStat> Stats { get; set; }

		public string ArtUrl { get; set; }
		public int Version { get; set; }

		#endregion

		public ClassType()
		{
			// Starts at -1, outside any zero-based index, until a real index is assigned.
			BlendShapeIndex = -1;
			BlendShapeWeights = new List<ClassBlendShapeWeight>();
			Stats = new List<BreedStat>();
		}

		public BreedStat GetStat(int animalStatTypeId)
		{
			// Linear search that returns the first matching stat, or null, including when Stats
			// has been set to null.
			if (Stats == null)
				return null;
			foreach (BreedStat stat in Stats) {
				if (stat.AnimalStatTypeId == animalStatTypeId)
					return stat;
			}
			return null;
		}
}
}
