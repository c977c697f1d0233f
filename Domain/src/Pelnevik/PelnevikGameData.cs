/*
 * Game-wide definition lists and tuning numbers for training, energy and breeding; the constructor
 * fills in the defaults, and CreateRoomData supplies the matching room data type.
 */
using System.Collections.Generic;
using Domain.Rpg;

namespace Domain.Pelnevik
{
	public class PelnevikGameData : RpgGameData
	{
		/// <summary>
		/// Typed as List rather than IList like the other collections, so the constructor's List is
		/// exposed with its concrete type.
		/// </summary>
		public List<BreedType> BreedTypes { get; set; }

		public IList<EventType> EventTypes { get; set; }

		public IList<ClassType> ClassTypes { get; set; }

		public IList<AnimalColorType> AnimalColorTypes { get; set; }

		public IList<AnimalTexture> AnimalTextures { get; set; }

		public IList<AnimalLayerType> AnimalLayerTypes { get; set; }

		public IList<AnimalSkinType> AnimalSkinTypes { get; set; }

		public IList<AnimalStatType> AnimalStatTypes { get; set; }

		public IList<AnimalMeshType> AnimalMeshTypes { get; set; }

		public IList<AnimalTrainType> AnimalTrainTypes { get; set; }

		public IList<EventGroupType> EventGroupTypes { get; set; }

		public IList<SpeciesType> SpeciesTypes { get; set; }

		public float RandomBreedingSkinChance { get; set; }

		public int TrainsPerDay { get; set; }

		public int TurnsPerYear { get; set; }

		public int SubscriberExtraTrains { get; set; }

		public float SubscriberTrainBonusPercent { get; set; }

		public float BaseTrainAmount { get; set; }

		public int SubscriberTrainingEnergyCostReduction { get; set; }

		public int SubscriberEventingEnergyCostReduction { get; set; }

		/// <summary>
		/// Stored as short, so it cannot hold values above 32767.
		/// </summary>
		public short MaxAnimalEnergy { get; set; }

		public short EnergyRegenPerTurn { get; set; }

		public float BreedingStatRangePercent { get; set; }

		public float BreedingParentStatPercent { get; set; }

		public float BreedingParentOnlyStatChance { get; set; }

		public float BreedingParentOnlyStatOtherParentContribution { get; set; }

		public float BreedingFoundationStatBonusPercent { get; set; }

		public float BreedingMaleChance { get; set; }

		public List<Animal> CoreAnimalList { get; set; }

		public int MaxFreeAnimals { get; set; }

		public PelnevikGameData()
		{
			// Only these seven lists are created here; AnimalColorTypes, AnimalTextures,
			// AnimalLayerTypes, AnimalMeshTypes, EventGroupTypes and CoreAnimalList stay null
			// until assigned.
			BreedTypes = new List<BreedType>();
			EventTypes = new List<EventType>();
			ClassTypes = new List<ClassType>();
			AnimalSkinTypes = new List<AnimalSkinType>();
			AnimalStatTypes = new List<AnimalStatType>();
			AnimalTrainTypes = new List<AnimalTrainType>();
			SpeciesTypes = new List<SpeciesType>();

			// The chance and percent settings below hold fractions between 0 and 1.
			RandomBreedingSkinChance = 0.1f;
			TrainsPerDay = 5;
			SubscriberExtraTrains = 1;
			SubscriberTrainBonusPercent = 0.05f;
			BaseTrainAmount = 1.0f;
			SubscriberTrainingEnergyCostReduction = 1;
			SubscriberEventingEnergyCostReduction = 1;
			BreedingStatRangePercent = 0.1f;
			BreedingParentStatPercent = 0.1f;
			BreedingParentOnlyStatChance = 0.01f;
			BreedingParentOnlyStatOtherParentContribution = 0.05f;
			BreedingFoundationStatBonusPercent = 0.05f;
			BreedingMaleChance = 0.1f;
			MaxAnimalEnergy = 100;
			EnergyRegenPerTurn = 10;
			TurnsPerYear = 12;
			MaxFreeAnimals = 30;
		}


		/// <summary>
		/// Overrides the base factory method to return a new PelnevikRoomData on each call.
		/// </summary>
		public override RpgRoomData CreateRoomData()
		{
			return new PelnevikRoomData();
		}
	
}
}
