/*
 * Declares animal storage. It covers search by query parameters, loads by owner, id, parent, id
 * list or event eligibility, saves, and single-field updates. Loads return either a simple Animal
 * or an AnimalFull.
 */
using Domain.Pelnevik;
using System;
using System.Collections.Generic;

namespace Domain.Pelnevik
{
	public interface IAnimalDataService : IService
	{
		// actions
		IList<Animal> GlobalSearch(GameState gs, IList<QueryParams> parameters);

		IList<Animal> LoadUserAnimals(GameState gs, long OwnerId);

		Boolean Save(GameState gs, Animal animal);

		/// <summary>
		/// Takes a concrete List of extra QueryParams, while GlobalSearch takes an IList.
		/// </summary>
		Boolean SaveWithExtraRestrictions(GameState gs, Animal animal, List<QueryParams> extraParamsToCheck);

		Animal LoadSimple(GameState gs, long animalId);

		AnimalFull LoadFull(GameState gs, long animalId);

		IList<Animal> LoadChildren(GameState gs, long animalId);

		IList<Animal> LoadeligibleEventAnimals(GameState gs, IList<AnimalFull> list, long eventId);

		IList<Animal> LoadFromList(GameState gs, IList<long> animalIds);

		Boolean SetValue(GameState gs, long animalId, string fieldName, string val);

		/// <summary>
		/// SetValue writes a string to a named field, while AddAmount adds a double to one.
		/// </summary>
		Boolean AddAmount(GameState gs, long animalId, string fieldName, double val);
	}
}
