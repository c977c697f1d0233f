/*
 * Declares one update step for an animal given its species and breed, writing text into a
 * StringBuilder.
 */
using System;
using Domain.Rpg;
using System.Text;
using Domain.Pelnevik;

namespace Domain.Pelnevik
{
	public interface IAnimalTurnUpdater : ISetupDictionary
	{
		Boolean Update(GameState gs, SpeciesType species, BreedType breed, Animal animal, StringBuilder updateMessage);
	}
}
