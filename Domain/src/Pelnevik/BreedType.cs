/*
 * Breed definition tying a species, class and color to meshes, skins, stats, event suitabilities
 * and blend shape weights; the constructor makes every list empty and both float factors 1, and
 * three lookups search the lists by id.
 */
using System;
using System.Collections.Generic;

namespace Domain.Pelnevik
{
	public class BreedType : IIndexedGameItem
	{
		public int Id { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		public int Rarity { get; set; }

		public int Height { get; set; }

		public int ManeLength { get; set; }

		public string IconUrl { get; set; }

		public int PelnevikClassTypeId { get; set; }

		public int SpeciesTypeId { get; set; }

		public int AnimalColorTypeId { get; set; }

		public IList<BreedMesh> Meshes { get; set; }

		public IList<BreedSkin> SkinTypes { get; set; }

		public IList<BreedStat> Stats { get; set; }

		public IList<BreedEventSuitability> Suitabilities { get; set; }

		public float WildCatchChance { get; set; }

		public float ArtScale { get; set; }

		public IList<ClassBlendShapeWeight> BlendShapeWeights { get; set; }

		public string ArtUrl { get; set; }

		public int Version { get; set; }

		public int ZoneTypeId { get; set; }

		public long PBOwnerId { get; set; }

		public BreedType()
		{
			SkinTypes = new List<BreedSkin>();
			Stats = new List<BreedStat>();
			Suitabilities = new List<BreedEventSuitability>();
			Meshes = new List<BreedMesh>();
			WildCatchChance = 1.0f;
			ArtScale = 1.0f;
			BlendShapeWeights = new List<ClassBlendShapeWeight>();
		}

		/// <summary>
		/// Returns the first stat matching the stat type id, or null when the list is null or has
		/// no match; this method does not fall back to class stats.
		/// </summary>
		public BreedStat GetStat(int animalStatTypeId)
		{
			if (Stats == null)
				return null;
			foreach (BreedStat stat in Stats) {
				if (stat.AnimalStatTypeId == animalStatTypeId)
					return stat;
			}
			return null;
		}

		/// <summary>
		/// Matches on the BreedMesh's own Id, not its AnimalMeshTypeId, so callers must pass the
		/// entry id.
		/// </summary>
		public BreedMesh GetMesh(int BreedMeshId)
		{
			if (Meshes == null)
				return null;
			foreach (BreedMesh mesh in Meshes) {
				if (mesh.Id == BreedMeshId)
					return mesh;
			}
			return null;
		}

		/// <summary>
		/// Returns the first suitability for the event group, or null; when groups repeat, the
		/// earlier entry wins.
		/// </summary>
		public BreedEventSuitability GetSuitability(int EventGroupTypeId)
		{
			if (Suitabilities == null)
				return null;
			foreach (BreedEventSuitability suitability in Suitabilities) {
				if (suitability.EventGroupTypeId == EventGroupTypeId)
					return suitability;
			}
			return null;
		}
}
}
