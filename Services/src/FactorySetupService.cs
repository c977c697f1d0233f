/*
 * Fills an object factory with one newly constructed service per key, pairing an interface or a
 * concrete class with the implementation this setup uses. Other code then fetches them by key
 * through GetInstance. ClientCommandService, for instance, pulls ResultHandlerService,
 * IScreenService, IWWWFactory and ClientLoginService from here. CommandService.SetupServerCommands
 * walks the factory's keys and registers every public method ending in Comm that takes a GameState
 * and a Command, so it only sees services that are injected here before it runs.
 */
using Domain;

namespace Services
{
    public class FactorySetupService : IFactorySetupService
    {
        /// <summary>
        /// Virtual, so a subclass can bind different implementations to the same keys.
        /// </summary>
        public virtual void Setup(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings)
        {
            // All three arguments must be non-null or nothing is registered. Only repoFact is
            // passed on, to ClientLogService; settings is checked but not otherwise used here.
            if (fact == null || repoFact == null || settings == null)
                return;
            
            fact.Inject<AppRequestService>(new AppRequestService());
            fact.Inject<IAchievementService>(new ServerAchievementService());
            fact.Inject<IAnalyticsService>(new AnalyticsService());
            fact.Inject<IArtService>(new ArtService());
            fact.Inject<IAudioService>(new StubAudioService());
            fact.Inject<BoardCellService>(new BoardCellService());
            fact.Inject<IBoardPieceService>(new BoardPieceService());
            fact.Inject<BoardService>(new BoardService());
            fact.Inject<ICharacterService>(new CharacterService<Character>());
            // Its constructor starts with empty queue and pending lists, so commands can be queued
            // through GetData as soon as it is fetched.
            fact.Inject<ClientCommandService>(new ClientCommandService());
            fact.Inject<ClientLoginService>(new ClientLoginService());
            // Registered alongside the services it later scans. Its own OnErrorComm matches the
            // Comm pattern, so it becomes the OnError command once SetupServerCommands runs.
            fact.Inject<CommandService>(new CommandService());
            fact.Inject<CurrencyService>(new CurrencyService());
            fact.Inject<IUserDataService>(new StubUserDataService());
            fact.Inject<EntityListService>(new EntityListService());
            fact.Inject<EntityService>(new EntityService());
            fact.Inject<IFriendService>(new FriendService());
            fact.Inject<IGameDataService>(new GameDataService<GameData>());
            fact.Inject<IGameService>(new StubGameService());
            fact.Inject<IGameStateService>(new GameStateService());
            fact.Inject<GiftService>(new GiftService());
            fact.Inject<ILevelService>(new LevelService());
            fact.Inject<ILocalizationService>(new LocalizationService());
            fact.Inject<ILogService>(new ClientLogService(repoFact));
            fact.Inject<IMailService>(new StubMailService());
            fact.Inject<LocalRepositoryService>(new LocalRepositoryService());
            fact.Inject<MapService>(new MapService());
            fact.Inject<MatchmakingService>(new MatchmakingService());
            fact.Inject<MessageService>(new ServerMessageService());
            fact.Inject<IMonetizationService>(new BaseMonetizationService());
            fact.Inject<NewGameService>(new NewGameService());
            fact.Inject<INotificationService>(new ClientNotificationService());
            fact.Inject<IPasswordService>(new PasswordService());
            fact.Inject<IQueueService>(new MockQueueService());
            fact.Inject<ReflectionService>(new ReflectionService());
            fact.Inject<ResultHandlerService>(new ResultHandlerService());
            fact.Inject<IScoreService>(new ScoreService());
            fact.Inject<IScreenService>(new StubScreenService());
            fact.Inject<ShapeService>(new ShapeService());
            fact.Inject<IShopService>(new ClientShopService());
            fact.Inject<SpawnService>(new SpawnService());
            fact.Inject<StorageService>(new StorageService());
            fact.Inject<ITutorialService>(new ServerTutorialService());
            fact.Inject<IUserService>(new UserService());
            fact.Inject<IWWWFactory>(new StubWWWFactory());
            fact.Inject<AccountService>(new AccountService());
            fact.Inject<IGameUIHandler>(new BaseGameUIHandler());
            fact.Inject<NoiseService>(new NoiseService());
            fact.Inject<GlobalRewardService>(new GlobalRewardService());
            fact.Inject<NotificationService>(new NotificationService());
        }
    }
}
