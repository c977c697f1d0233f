/*
 * Supplies the RPG game's setup hooks: service and repository wiring is handed to
 * RpgFactorySetupService, and settings gain monster creation flags, a guild start cost and asset
 * folder paths for creatures, terrain, clutter and spell effects.
 */
using Domain;
using Domain.Rpg;

namespace Services.Rpg
{
	public class RpgSetupService : SetupService
	{
		public override void SetupServiceOverrides(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings)
		{
			RpgFactorySetupService fs = new RpgFactorySetupService();
			fs.Setup(fact, repoFact, settings);
		}

		public override void SetupSettingsOverrides(IGameSettings settings)
		{
			if (settings == null)
				return;

			settings.Add("CreateLocationMonsters", "true");
			settings.Add("CreateRandomMonsters", "true");
			settings.Add("GuildStartCost", "50");
			settings.AddAssetPath("creaturetextures", "Creatures/Textures/");
			settings.AddAssetPath("creatureprefabs", "Creatures/Prefabs/");
			settings.AddAssetPath("bushprefabs", "Terrain/Bushes/Prefabs/");
			settings.AddAssetPath("treeprefabs", "Terrain/Trees/Prefabs/");
			settings.AddAssetPath("rockprefabs", "Terrain/Rocks/Prefabs/");
			settings.AddAssetPath("clutterprefabs", "Clutter/Prefabs/");
			settings.AddAssetPath("terraintextureprefabs", "Terrain/Textures/Substance/Prefabs/");
			settings.AddAssetPath("spelleffectprefabs", "Spells/Prefabs/");
		}
	}
}
