/*
 * Reconfigures the object factory for the RPG game. Board and matchmaking services are removed,
 * then RPG implementations are injected for game data, state, users, characters, levels, items,
 * monsters, quests, spells, worlds, zones and world simulation. Later lookups through GetInstance
 * find these instances.
 */
namespace Services.Rpg
{
	using System.Collections.Generic;
	using Domain.Rpg;
	using Domain;
	
	public class RpgFactorySetupService : IFactorySetupService
	{
		public virtual void Setup(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings)
		{
			// Any missing argument leaves the factory untouched.
			if (fact == null || repoFact == null || settings == null)
				return;
			
			fact.Remove<BoardCellService>();
			fact.Remove<IBoardPieceService>();
			fact.Remove<MatchmakingService>();
			
			fact.Inject<IGameDataService>(new RpgGameDataService<RpgGameData>());
			fact.Inject<IGameStateService>(new RpgGameStateService());
			// Rpg's own users and characters: its realtime rooms take an RpgUser and an RpgCharacter.
			fact.Inject<IUserService>(new RpgUserService<RpgUser>());
			fact.Inject<ICharacterService>(new RpgCharacterService<RpgCharacter, RpgCharacterStub>());
			fact.Inject(new CraftingService() );
			// AddMonsterService fetches this with GetInstance<FactionService>, so it must stay
			// reachable under its class.
			fact.Inject(new FactionService());
			fact.Inject<ILevelService>(new RpgLevelService() );
			fact.Inject(new LineGenService() );
			fact.Inject<IItemGenService>(new ServerItemGenService() );
			fact.Inject<IInventoryService>(new InventoryService() );
			fact.Inject<ILocationGenService>(new LocationGenService());
			fact.Inject<IMonsterGenService>(new ServerMonsterGenService() );
			fact.Inject(new MonsterService() );
			fact.Inject<INameGenService>(new NameGenService() );
			fact.Inject<IProjectileService>(new ServerProjectileService() );
			fact.Inject<IQuestService>(new QuestService() );
			fact.Inject<IReputationService>(new ReputationService() );
			fact.Inject<ISpellGenService>(new SpellGenService() );
			fact.Inject<ISpellService>(new SpellService() );
			fact.Inject<IStatService>(new StatService() );
			fact.Inject<IWorldGenService>(new WorldGenService() );
			fact.Inject<IWorldService>(new WorldService() );
			fact.Inject<IWorldSimLogService>(new ClientWorldSimLogService() );
			// AddMonsterService depends on the IZoneGenService and IMonsterGenService registered
			// here, and RpgGameStateService depends on IQuestService.
			fact.Inject<IZoneGenService>(new ZoneGenService() );
			fact.Inject<IZoneService>(new ZoneService() );
			fact.Inject<IUserDataService>(new RpgUserDataService() );
			fact.Inject<IAddMonsterService>(new AddMonsterService() );
			fact.Inject(new WorldSimService() );
			fact.Inject(new WorldSimActionService() );
			fact.Inject(new WorldSim.CreatureSimService() );
			fact.Inject(new WorldSim.PlantSimService() );
		}
	}
}
