/*
 * Extends IGuildDataService with guild animals and their applications, keyed by guild and animal
 * id, and lists guilds by animal or by user.
 */
using System;
using System.Collections.Generic;
using Domain.Guilds;

namespace Domain.Pelnevik
{
	public interface IPelnevikGuildDataService : IGuildDataService
	{
		Boolean SaveGuildAnimal(GameState gs, PelnevikGuildAnimal animal);

		Boolean DeleteGuildAnimal(GameState gs, PelnevikGuildAnimal animal);

		IList<PelnevikGuildAnimal> GetGuildAnimals(GameState gs, long guildId);

		PelnevikGuildAnimal GetGuildAnimal(GameState gs, long guildId, long animalId);

		PelnevikGuildApplication GetGuildAnimalApplication(GameState gs, long guildId, long animalId);

		IList<Guild> GetAnimalGuilds(GameState gs, long animalId);

		IList<Guild> GetUserAnimalGuilds(GameState gs, long userId);

	}
}
