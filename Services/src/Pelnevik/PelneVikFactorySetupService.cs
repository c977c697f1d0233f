/*
 * Registers the Pelnevik game's services with the object factory. The Rpg base setup runs first,
 * and then each Pelnevik implementation is injected under the interface or class that other code
 * asks for through GetInstance. One instance of each service is created per call. If the factory,
 * the repository factory or the settings is null, the method returns before anything is
 * registered, including the base setup.
 */
using Domain;

namespace Services.Pelnevik
{
    public class PelnevikFactorySetupService : Rpg.RpgFactorySetupService
    {
        public override void Setup(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings)
        {
            if (fact == null || repoFact == null) return;
            if (settings == null) return;
            base.Setup(fact, repoFact, settings);
            
            fact.Inject<IUserService>(new PelnevikUserService());
            fact.Inject<ICharacterService>(new PelnevikCharacterService());
            fact.Inject<IFriendService>(new PelnevikFriendService());
            fact.Inject<IGameDataService>(new PelnevikGameDataService());
            fact.Inject<IGameStateService>(new PelnevikGameStateService());
            // This registration is what gs.fact.GetInstance<IAnimalDataService>() returns in the
            // animal and training services.
            fact.Inject<Domain.Pelnevik.IAnimalDataService>(new AnimalDataService());
            fact.Inject<Domain.Pelnevik.IPelnevikEventDataService>(new PelnevikEventDataService());
            fact.Inject<AnimalBreedingService>(new AnimalBreedingService());
            fact.Inject<AnimalTrainingService>(new AnimalTrainingService());
            fact.Inject<AnimalNamingService>(new AnimalNamingService());
            fact.Inject<AnimalMovingService>(new AnimalMovingService());
            fact.Inject<AnimalMarketService>(new AnimalMarketService());
            fact.Inject<PelnevikEventService>(new PelnevikEventService());
            
            fact.Inject<IUserDataService>(new PelnevikUserDataService());
            fact.Inject<ClientUserAnimalService>(new ClientUserAnimalService());
            fact.Inject<IGuildDataService>(new PelnevikGuildDataService());
            fact.Inject<Services.Guilds.GuildService>(new PelnevikGuildService());
            fact.Inject<Domain.Pelnevik.IAnimalUpdateService>(new AnimalUpdateService());
            fact.Inject<Domain.Rpg.IAddMonsterService>(new PelnevikAddMonsterService());
            fact.Inject<Domain.Pelnevik.IAnimalService>(new AnimalService());
            fact.Inject<Domain.Rpg.IWorldGenService>(new PelnevikWorldGenService());
            fact.Inject<Domain.Rpg.IWorldService>(new PelnevikWorldService());
            fact.Inject<Services.Rpg.MonsterService>(new PelnevikMonsterService());
        }
    }
}
