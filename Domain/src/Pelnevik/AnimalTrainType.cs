/*
 * Training type for a species and event group, with an energy cost and per-stat training amounts
 * that GetTrainAmount searches.
 */
using System;
using System.Collections.Generic;

namespace Domain.Pelnevik
{
	public class AnimalTrainType : IIndexedGameItem
	{
		public int DefaultEnergyCost = 3;

		#region IIndexedGameItem implementation

		public int Id { get; set; }

		public int SpeciesTypeId { get; set; }

		public int EventGroupTypeId { get; set; }

		#endregion

		#region IName implementation

		public string Name { get; set; }

		#endregion

		#region IIndexedGameItem implementation

		public string Description { get; set; }

		public string IconUrl { get; set; }

		public int EnergyCost { get; set; }

		public IList<AnimalStatTrainAmount> StatTrainAmounts { get; set; }
		public string ArtUrl { get; set; }
		public int Version { get; set; }

		#endregion

		public AnimalTrainType()
		{
			StatTrainAmounts = new List<AnimalStatTrainAmount>();
			// DefaultEnergyCost is an instance field whose initializer runs before this body, so
			// EnergyCost starts at 3.
			EnergyCost = DefaultEnergyCost;
		}

		public AnimalStatTrainAmount GetTrainAmount(int animalStatTypeId)
		{
			if (StatTrainAmounts == null)
				return null;
			// Returns the first amount for the stat id, or null when the list is null or has no
			// match.
			foreach (AnimalStatTrainAmount amount in StatTrainAmounts) {
				if (amount.AnimalStatTypeId == animalStatTypeId)
					return amount;
			}
			return null;
		}
}
}
