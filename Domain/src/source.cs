/*
 * Defines the shared vocabulary of the Domain namespace: enums whose alias members reuse the
 * values of their base members, callback delegates that carry a GameState, and interfaces for
 * services, stored data, object lookup and repositories. Services come from
 * IObjectFactory.GetInstance<T>, which accepts only IService types, and data stores come from
 * IRepositoryFactory.Find<T> or SpecificFind<T>. Most service methods take the current GameState
 * first. Setup and load methods take the object factory, the repository factory and IGameSettings
 * instead. Each method whose name ends in Comm takes a GameState and a Command and returns a
 * Result.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Domain
{
  #region Enums
  /// <summary>
  /// Values run from None=0 to Score=4. Aliases share these values, so
  /// AchievementTypes.CollectibleItem == AchievementTypes.None is true, and a switch cannot list
  /// both as case labels. Enum.ToString on a shared value may return either name, so compare
  /// values, not names.
  /// </summary>
  public enum AchievementTypes
  {
    None,
    Character,
    User,
    Account,
    Score,
    // Names the protobuf model (ProtoModel) uses for these values.
    CollectibleItem = None,
    Currency = Character,
    Accomplishment = User,
    Assets = Account,
  }

  /// <summary>
  /// Numbering starts at Win=1, so Android is 5. default(ClientPlatformNamesEnum) is 0, which
  /// matches no member, and Enum.IsDefined returns false for it.
  /// </summary>
  public enum ClientPlatformNamesEnum
  {
    Win=1,
    OSX,
    Linux,
    IOS,
    Android,
    // Names the protobuf model (ProtoModel) uses for these values.
    Browser = Win,
    iOS = OSX,
    WindowsPhone = Linux,
  }

  /// <summary>
  /// Base values are None=0, Special=1, FourConnected=2, Hexagonal=3 and EightConnected=4.
  /// </summary>
  public enum BoardGridType
  {
    None,
    Special,
    FourConnected,//ie checkers
    Hexagonal,
    EightConnected,//ie chess
    // Names the protobuf model (ProtoModel) uses for these values.
    Sharp = None,
    Curved = Special,
    Stairstep = FourConnected,
    Offset = Hexagonal,
    OneWayCorridor = EightConnected,
    // Names the services use: four orthogonal neighbours, and all eight.
    Rectangle = FourConnected,
    RectangleSpecial = EightConnected,
  }

  /// <summary>
  /// Dev is 0, so an unset EnvNamesEnum field reads as Dev, which is also Default.
  /// </summary>
  public enum EnvNamesEnum
  {
    Dev,
    Test,
    Live,
    // Names the protobuf model (ProtoModel) uses for these values.
    Default = Dev,
  }

  /// <summary>
  /// Numbering starts at TableData=1, so 0 has no name here; Scalar is 2 and NonQuery is 3.
  /// </summary>
  public enum ExecuteType
  {
    TableData=1,
    Scalar,
    NonQuery,
    // Names the protobuf model (ProtoModel) uses for these values.
    LogExecute = TableData,
    ExecuteDo = Scalar,
    ExecuteNoDo = NonQuery,
  }

  /// <summary>
  /// Combinat=0, Genrpg=1, Pelnevik=2. Undefined shares 0 with Combinat, so an unset field reads as
  /// both.
  /// </summary>
  public enum GamePrefixNamesEnum
  {
    Combinat,
    Genrpg,
    Pelnevik,
    // Names the protobuf model (ProtoModel) uses for these values.
    Undefined = Combinat,
    Owner = Genrpg,
    Guest = Pelnevik,
  }
  /// <summary>
  /// Only four distinct values exist: Failed=0, Moved=1, Attacked=2 and Killed=3. Every other name
  /// is an alias. Nothing, ERROR and Invalid are all 0, so the stored value cannot show which of
  /// them a caller used.
  /// </summary>
  public enum GameMoveResult
  {
    Failed,
    Moved,
    Attacked,
    Killed,
    // Names the protobuf model (ProtoModel) uses for these values.
    Explore = Failed,
    Collided = Moved,
    Battle = Attacked,
    Skip = Killed,
    // Names the services use for a move that was not made.
    Nothing = Failed,
    ERROR = Failed,
    // Names the Combinat game (Services/src/Combinat) uses: a refused move, a plain move, an
    // attack the target survived, and an attack that removed the target.
    Invalid = Failed,
    /// <summary>
    /// Success is 1. SuccessCapturedPiece and Attack are both 2, and SuccessWithCapture and
    /// AttackWin are both 3. A switch on GameMoveResult can therefore hold at most one case label
    /// from each of these groups.
    /// </summary>
    Success = Moved,
    SuccessCapturedPiece = Attacked,
    Attack = Attacked,
    SuccessWithCapture = Killed,
    AttackWin = Killed,
  }

  /// <summary>
  /// Base values are None=0, Ground=1 and Flying=2. Army and Air alias Ground and Flying. MOVE
  /// through Adjacent take their own values, 3 to 7, which do not overlap the first three.
  /// </summary>
  public enum GameMovement
  {
    None,
    Ground,
    Flying,
    // Names the protobuf model (ProtoModel) uses for these values.
    Explore = None,
    Battle = Ground,
    Skip = Flying,
    // Names the Combinat game uses: army pieces move on the ground, flyers through the air; the
    // other piece kinds move, attack, fight in melee or transform, and Adjacent is a strike on a
    // neighbouring cell.
    Army = Ground,
    Air = Flying,
    /// <summary>
    /// The explicit values continue after Flying (2): MOVE is 3 and Adjacent is 7. A member added
    /// after Adjacent without a value would get 8.
    /// </summary>
    MOVE = 3,
    ATTACK = 4,
    Melee = 5,
    Transform = 6,
    Adjacent = 7,
  }

  /// <summary>
  /// Base values are None=0, Sent=1, Received=2, Declined=3 and Accepted=4. Accepted is the only
  /// base value with no alias.
  /// </summary>
  [Serializable]
  public enum GameRequestStates
  {
    None,
    Sent,
    Received,
    Declined,
    Accepted,
    // Names the protobuf model (ProtoModel) uses for these values.
    Joined = Sent,
    AutoRefused = Received,
    Pending = None,
    Redused = Sent,
    All = Received,
    Deleted = Declined,
    // Name the services use for the sender's own copy of a request.
    Open = Sent,
  }

  /// <summary>
  /// Base values are None=0, AI=1, LocalPvp=2, Async=3, Realtime=4 and Tutorial=100. After
  /// Tutorial, only Story, Finished, AI_Game and Offline_Online (101 to 104) have values of their
  /// own.
  /// </summary>
  [Serializable]
  public enum GameRequestType
  {
    None,
    AI,
    LocalPvp,
    Async,
    Realtime,
    Tutorial=100,
    // Names the protobuf model (ProtoModel) uses for these values.
    Invite = None,
    Pending = AI,
    Declined = LocalPvp,
    AutoRefused = Async,
    Expired = Realtime,
    Failed = Tutorial,
    CounterOffer = None,
    Match = AI,
    Rematch = LocalPvp,
    AcceptLoan = Async,
    AcceptInGame = Realtime,
    ReconnectConnecting = Tutorial,
    // Names the services use: other spellings, the local two-player game, the computer
    // opponent, and challenges between players (played like Async games).
    RealTime = Realtime,
    HotSeat = LocalPvp,
    Hotseat = LocalPvp,
    Computer = AI,
    Challenge = Async,
    Matchmaking = Async,
    // Single-player story games, and finished games.
    Story = 101,
    Finished = 102,
    // Names the Combinat game uses: a local game against the computer (also its single-player
    // game), a local game whose every team the one user plays, and two kinds of online game that
    // it sets up with their own game ids.
    Local_AI = AI,
    SINGLE_PLAYER_COMBINAT = AI,
    Test_Local = LocalPvp,
    AI_Game = 103,
    Offline_Online = 104,
  }

  /// <summary>
  /// Base values are None=0, Chess=1, Combinat=2 and Antinova=3. Undefined, Horse, Car and Pig
  /// alias them in that order.
  /// </summary>
  [Serializable]
  public enum GameRequestGame
  {
    None,
    Chess,
    Combinat,
    Antinova,
    // Names the protobuf model (ProtoModel) uses for these values.
    Undefined = None,
    Horse = Chess,
    Car = Combinat,
    Pig = Antinova,
  }
  #endregion

  #region Callbacks
  /// <summary>
  /// This delegate is named EventHandler, so it hides System.EventHandler for code inside the
  /// Domain namespace: a type declared in the enclosing namespace wins over one brought in by a
  /// using directive. Its return type matches its IEventData argument, so one handler's result can
  /// be passed to the next.
  /// </summary>
  public delegate IEventData EventHandler(GameState gs, IEventData e);
  public delegate void GameStateObjectDelegate(GameState gs, object obj);
  /// <summary>
  /// Receives the list of Result for a GameState. ClientStringCallback takes one of these as its
  /// last argument.
  /// </summary>
  public delegate void ClientResultCallback(GameState gs, IList<Result> results);
  /// <summary>
  /// Receives a raw string reply with its uri and any exception, plus a ClientResultCallback. The
  /// code that reads the string thus gets the next callback as an argument and can hand it the
  /// Result list it builds.
  /// </summary>
  public delegate void ClientStringCallback(GameState gs, string result, string uri, Exception e, ClientResultCallback resultCallback);
  #endregion

  #region Interfaces

  #region Services
  /// <summary>
  /// SetupAchievements and GetDataString run with the factory, the repository factory and the
  /// settings rather than a GameState. SetupAchievements reports completion through an
  /// ObjectDelegate that defaults to null. The remaining members work on the current GameState.
  /// </summary>
  public interface IAchievementService : IService
  {
    void SetupAchievements(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings, ObjectDelegate onFinished = null);
    string GetDataString(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings, int achievementId);
    void CheckPostAchievement(GameState gs, string achievementIdOrNameId);
    Result AddAchievementComm(GameState gs, Command comm);
    void UpdateAchievementsOnSetScore(GameState gs, int scoreTypeId);
    long CalcScore(GameState gs);
    void PostScore(GameState gs);

    bool HasAchievement(GameState gs, int achievementId);
  }

  /// <summary>
  /// Both loaders take a partitionKey string. One returns ILogItem records and the other
  /// IPlayerActionLogItem records, the two log shapes declared below.
  /// </summary>
  public interface IAnalyticsService : IService
  {
    IList<ILogItem> LoadLogFiles(GameState gs, string partitionKey);
    IList<IPlayerActionLogItem> LoadPlayerActionFiles(GameState gs, string partitionKey);
  }

  public interface IArtService : IService
  {
    void PreloadArt(GameState gs);
    /// <summary>
    /// LoadInto and Load take the same parent, category, url, handler and data in different orders.
    /// The handler is required in Load but defaults to null in LoadInto, so check the order when
    /// switching between them.
    /// </summary>
    void LoadInto(GameState gs, object parent, string assetCategory, string url, OnDownloadHandler handler = null, object data = null);
    void Load(GameState gs, string assetCategory, string url, OnDownloadHandler handler, object data = null, object parent = null);
    void GetHttpFile(GameState gs, string url, OnDownloadHandler handler, object data = null);
    string GetArtURLPrefix(GameState gs);
    void ClearMemoryCache(GameState gs);
    /// <summary>
    /// The quantity for IncrementalClearMemoryCache defaults to 1, while ClearMemoryCache takes no
    /// count.
    /// </summary>
    void IncrementalClearMemoryCache(GameState gs, int quantity = 1);
    string GetBundleNameForAsset(GameState gs, string assetName, string assetType);
    int GetAssetBundleCount();
    string GetAssetBundlePrefix();
    string StripPathPrefix(string fullPath);
    void CheckCacheState(GameState gs);
  }

  /// <summary>
  /// GetBoardPieceById is overloaded to take either a BasePiece or an int id. AddPiece's fadeIn and
  /// ShowPieces' removeCurrentPieces both default to true, and RemovePieceById's instant defaults
  /// to false.
  /// </summary>
  public interface IBoardPieceService : IService
  {
    IBoardPiece AddPiece(GameState gs, BasePiece piece,  bool fadeIn=true);
    IBoardPiece CreateBoardPiece(GameState gs, BasePiece pc);
    void ShowPieces(GameState gs, bool removeCurrentPieces=true);
    IList<IBoardPiece> GetAllPieces(GameState gs);
    IBoardPiece GetBoardPieceById(GameState gs, BasePiece pc);
    IBoardPiece GetBoardPieceById(GameState gs, int id);
    void RemoveAllPieces(GameState gs);
    void RemovePieceById(GameState gs, int id, bool instant = false);
    void RemoveOrphanIcons(GameState gs, BaseGame game);
    void ShowPotentialDamage(GameState gs, BasePiece pc, float amount);
  }

  /// <summary>
  /// Save, Load and Delete take an IRepositoryFactory directly, while the other members work
  /// through GameState or on Character objects passed in.
  /// </summary>
  public interface ICharacterService : IService
  {
    bool AutomaticallyCreateCharacter();
    void Save(Character ch, IRepositoryFactory repoFact, string Id = "");
    Character Load(string id, IRepositoryFactory repoFact);
    Character LoadMyCharacter(GameState gs, string charId = "");
    void Delete(Character ch, IRepositoryFactory repoFact);
    void UpdateOnLoad(GameState gs);
    Character CreateCharacterObject();
    Result LoadCharDataComm(GameState gs, Command comm);

    Result CreateCharComm(GameState gs, Command comm);
    bool SetupNewCharacter(GameState gs, Command comm);
    void CopyDataFromTo(Character from, Character to);
    void UpdateFromLocalData(GameState gs, Character downloaded);
    Character StripCharacterForUpdate(GameState gs, Character ch);
    CharacterStub CreateCharacterStub();
    void CopyDataFromCharacterToStub(GameState gs, Character ch, CharacterStub stub);
    Character CreateSimpleCharacter(GameState gs, Character ch);
  }

  /// <summary>
  /// Both methods take the same world id, zone id, room id and entrance arguments, and both return
  /// a bool.
  /// </summary>
  public interface IClientConnectorService : IService
  {
    bool ConnectToZone(GameState gs, int worldId, int zoneId, string roomId, string entrance);
    bool LocalConnectToZone(GameState gs, int worldId, int zoneId, string roomId, string entrance);
  }

  /// <summary>
  /// Because it extends ISetupDictionary, each helper also exposes a key through GetKey. Entities
  /// are addressed by an int entityKey, and quantities are longs.
  /// </summary>
  public interface IEntityHelper : ISetupDictionary
  {
    bool GiveReward(GameState gs, int entityKey, long quantity, bool isMonetized = false);
    bool CanGetMore(GameState gs, int entityKey, long quantity);
    string GetDataPropertyName();
    object Find(GameState gs, int id);
  }

  /// <summary>
  /// Values are stored under string keys. The generic Get&lt;T&gt; is limited to reference types by
  /// its class constraint, and GetData returns the whole map as a Dictionary&lt;string, object&gt;.
  /// </summary>
  public interface IEventData
  {
    void Set(string key, object val);
    object Get(string key);
    T Get<T>(string key) where T : class;
    Dictionary<string, object> GetData();
  }

  /// <summary>
  /// It does not extend IService, so it cannot be the type argument of
  /// IObjectFactory.GetInstance&lt;T&gt;, Inject&lt;T&gt; or Remove&lt;T&gt;. It is set up with the
  /// same factory, repository factory and settings as the other setup methods.
  /// </summary>
  public interface IFactorySetupService
  {
    void Setup(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings);
  }
  
  /// <summary>
  /// AddFriend and RemoveFriend each take either a user id string or a Friend. GetFriendByUserId
  /// searches either the current GameState or a given FriendList. SaveFriends and DeleteFriends
  /// take an IRepositoryFactory instead of a GameState.
  /// </summary>
  public interface IFriendService : IService
  {

    bool SaveFriends(FriendList fl, IRepositoryFactory repoFact);
    FriendList GetCurrentFriends(GameState gs);
    Friend CreateFriend();
    bool UpdateFriends(GameState gs);
    Result AddFriendComm(GameState gs, Command comm);
    bool AddFriend(GameState gs, string userId);
    bool AddFriend(GameState gs, Friend f);
    Result RemoveFriendComm(GameState gs, Command comm);
    void RemoveFriend(GameState gs, string userId);
    void RemoveFriend(GameState gs, Friend f);
    Result LoadFriendsComm(GameState gs, Command comm);
    Friend GetFriendByUserId(GameState gs, string userId);
    Friend GetFriendByUserId(FriendList friends, string userId);
    FriendList LoadFriends(GameState gs, string userId);
    void DeleteFriends(FriendList fl, IRepositoryFactory repoFact);
    void UpdateFriendsList(GameState gs, IList<string> networkIds);
  }
    
  /// <summary>
  /// LoadGameData, SaveGameData, RefreshGameData and GetGameData work from the factories and
  /// settings rather than a GameState. GetGameData and SetupAfterLoad both take an inEditor flag
  /// that defaults to false, and SetupAfterLoad takes its arguments in a different order from
  /// GetGameData.
  /// </summary>
  public interface IGameDataService : IService
  {
  string GameDataId { get; set; }
    GameData LoadGameData(IRepositoryFactory repoFact, IGameSettings settings);
    void PreloadContent(GameState gs);

    bool SaveGameData(GameData data, IRepositoryFactory repoFact, IGameSettings settings);
    GameData RefreshGameData(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings);
    GameData GetGameData(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings, bool inEditor = false);
    void SetupAfterLoad(GameData data, IObjectFactory fact, IGameSettings settings, IRepositoryFactory repoFact, bool inEditor = false);

    // COMMANDS
    Result LoadGameDataComm(GameState gs, Command comm);

    IList<string> GetEditorIgnoreFields();
    void UpdateDataBeforeSave(GameData data);
  }

  /// <summary>
  /// The methods named with Comm take a Command, while the plain methods below take a BaseGame with
  /// piece ids and coordinates directly. SetupNewGame's numTeams defaults to 0, and SaveGame's
  /// forceSave defaults to false.
  /// </summary>
  public interface IGameService : IService
  {
    BaseGame SetupTutorialGame(GameState gs, string args);
    void AddTutorialPiece(GameState gs, BaseGame game, string args);

    BaseGame SetupNewGame(GameState gs, GameRequest req, int numTeams = 0);
    BaseGame LoadGame(GameState gs, string gameId);
    void SaveGame(GameState gs, BaseGame game, bool forceSave=false);
    void DeleteGame(GameState gs, BaseGame game);
    void ShowGame(GameState gs, BaseGame game);
    void ClearGameImages(GameState gs);

    Result AddCurrentGameStub(GameState gs, BaseGameStub stub);
    BaseGameStub RemoveCurrentGameStub(GameState gs, string gameId);

    //COMMANDS
    Result LoadGameComm(GameState gs, Command comm);
    Result AddCurrentGameStubComm(GameState gs, Command comm);
    Result UpdateCurrentGamesComm(GameState gs, Command comm);
    Result PassMoveComm(GameState gs, Command comm);
    Result TurnIsAvailableComm(GameState gs, Command comm);
    Result PlayerFinishGameComm(GameState gs, Command comm);
    Result RemoveGameComm(GameState gs, Command comm);
    Result MovePieceComm(GameState gs, Command comm);
    Result DeletePieceComm(GameState gs, Command comm);
    Result PlacePieceComm(GameState gs, Command comm);
    Result TakeTurnComm(GameState gs, Command comm);

    bool RemovePiece(GameState gs, BaseGame game, BasePiece piece, bool instant=false);
    IPieceHelper GetHelper(GameState gs, int pieceType);
    bool IsMyTurn(GameState gs, BaseGame game, bool allowDuringShowMoves = true);
    void TryAITurn(GameState gs, BaseGame game);
    void TryAITurnInner(GameState gs, BaseGame game);
    Result GetCanMovePieceResult(GameState gs, int pieceId, BaseGame game);
    int CalcMovesRemaining(GameState gs, BaseGame game, int teamId);
    void PlayCombatSound(GameState gs, BaseGame game, string sound);
    bool DeletePiece(GameState gs, BaseGame game, int pieceId);
    void PassMove(GameState gs, BaseGame game);
    /// <summary>
    /// PlacePiece returns an int, while MakeMove returns a GameMoveResult. MakeMove's callers can
    /// therefore tell apart only the four distinct outcome values, whatever alias the
    /// implementation returns.
    /// </summary>
    int PlacePiece(GameState gs, int pieceId, int x, int y, BaseGame game);
    GameMoveResult MakeMove(GameState gs, int pieceId, int x, int y, BaseGame game);
    void SetSkinId(GameState gs, BaseGame game, int skinId, int teamId);
    bool AllTeamsHaveSkins(GameState gs, BaseGame game);
    IList<Skin> GetSkinList(GameState gs, BaseGame game, Character ch);
    bool IsValidUserId(GameState gs, BaseGameStub stub, string userId);

    /// <summary>
    /// This takes the game as an id string and its type as a GameRequestType, rather than a
    /// BaseGame.
    /// </summary>
    bool PlayerFinishGame(GameState gs, string gameId, string winner, GameRequestType gameType, string data);
    double GetFinishGameRewardScale(GameState gs, BaseGame game);
    void RemoveGameIfAllPlayersHaveRemovedIt(GameState gs, string gameId, bool removeAnyway = false);

    int GetTotalMovesTaken(GameState gs, BaseGame game);
    /// <summary>
    /// moveType here is an int, not a GameMovement, so GameMovement values must be cast to int to
    /// be passed.
    /// </summary>
    void OnFinishMove(GameState gs, int pieceId, int x, int y, BaseGame game, int moveType, string args = "");
    void TeamOnFinishMove(GameState gs, BaseGame gameIn, BaseTeam teamIn);
    void UpdateOnFinishMove(GameState gs, int x, int y, BaseGame game, int pieceId);

    /// <summary>
    /// power is a float, and moveType is the same int kind of move type that OnFinishMove takes.
    /// </summary>
    BaseMove AddMove(GameState gs, BaseGame game, int teamId, int pieceId, int x, int y, float power, int moveType, string args);

    int GetNumPieceMoves(GameState gs, BaseGame game, BasePiece piece);
    /// <summary>
    /// These four piece lists take only the BaseGame, with no GameState, and the team versions add
    /// an int teamId.
    /// </summary>
    IList<BasePiece> GetActivePieces(BaseGame game);
    IList<BasePiece> GetAllPieces(BaseGame game);
    IList<BasePiece> GetActiveTeamPieces(BaseGame game, int teamId);
    IList<BasePiece> GetAllTeamPieces(BaseGame game, int teamId);

    String GetTeamName(GameState gs, BaseGame game, int teamId);

    /// <summary>
    /// CopyPiece needs the GameState, while CopyTurn, CopyMove, CopyTeam and CopyStub work from the
    /// source object alone.
    /// </summary>
    BasePiece CopyPiece(GameState gs, BasePiece from);
    BaseTurn CopyTurn(BaseTurn from);
    BaseMove CopyMove(BaseMove from);
    BaseTeam CopyTeam(BaseTeam from);
    BaseGameStub CopyStub(BaseGameStub from);

    bool UpdateAfterMove(GameState gs, BaseGame game);
    void NextPhase(GameState gs, BaseGame game);
    void NextTurn(GameState gs, BaseGame game);
    void NotifyTurnStart(GameState gs, BaseGame game, int teamId);
    bool GameIsOver(GameState gs, BaseGame game);

    bool HasLostGame(GameState gs, BaseGame game, BaseTeam team);
    
    void OnLoseGame(GameState gs, BaseGame game, BaseTeam team);
    bool FinishGame(GameState gs, BaseGame game);
  }

  /// <summary>
  /// Only SaveUserData takes a plain GameState. The editor methods take an EditorGameState, and
  /// DeleteEditorUserData also takes an IUserStub.
  /// </summary>
  public interface IGameStateService : IService
  {
    void SaveUserData(GameState gs);
    void ClearEditorUserData(EditorGameState gs);
    void LoadEditorUserData(EditorGameState gs, string userId);
    void SaveEditorUserData(EditorGameState gs);
    void DeleteEditorUserData(EditorGameState gs, IUserStub stub);
  }

  /// <summary>
  /// The drag and replay state lives in settable properties: the allowed locations, the grid and
  /// start positions, the dragged IBoardPiece, and the list of moves being shown with the current
  /// one and the time it was shown.
  /// </summary>
  public interface IGameUIHandler : IService
  {
    IList<Loc> allowedLocations { get; set; }
    MyPoint CurrentGrid { get; set; }
    MyPoint StartGrid { get; set; }
    MyPointF StartPos { get; set; }
    IBoardPiece CurrentDragItem { get; set; }
    int ClickedReplayTimes { get; set; }
    IList<BaseMove> MovesBeingShown { get; set; }
    DateTime LastMoveShowTime { get; set; }
    BaseMove CurrentMoveShowing { get; set; }

    void SendResultsToServer(GameState gs, BaseGame game, Command comm, Result res);
    void OnTouchEmptyCell(GameState gs, int x, int y);
    void ClearDragItem(GameState gs);
    void ClearData(GameState gs, BaseGame game);
    void SetAllowedLocations(GameState gs, IBoardPiece bp, IList<Loc> locs);
    bool PassMove(GameState gs, BaseGame game);
    bool ShowingMoves();
    void OnReplayTurn(GameState gs, BaseGame game);
    void SetupReplayData(GameState gs, BaseGame game);
    void ClearReplayData(GameState gs);
    void ShowReplayData(GameState gs, BaseGame game);
    bool ShowNextMove(GameState gs, BaseGame game);

    /// <summary>
    /// HandleStartDrag and HandleMove take the piece position as a MyPointF. All three handlers
    /// take the screen width and height as floats and return a bool.
    /// </summary>
    bool HandleStartDrag(IBoardPiece bp, MyPointF piecePos, GameState gs, BaseGame game, float screenWidth, float screenHeight);
    bool HandleDragDrop(IBoardPiece bp, GameState gs, BaseGame game, float screenWidth, float screenHeight);

    bool HandleMove(IBoardPiece bp, MyPointF piecePos, GameState gs, BaseGame game, float screenWidth, float screenHeight);
    void DisablePieceInteractionExcept(GameState gs, IBoardPiece bp);
    void EnablePieceInteraction(GameState gs);
  }

  /// <summary>
  /// Guilds and users are keyed by long ids, and a tier is picked by an int within a guild. Each
  /// Save and Delete method returns a bool. GetGuildMember and GetGuildApplication need both the
  /// guild id and the user id.
  /// </summary>
  public interface IGuildDataService : IService
  {
    Guilds.Guild NewGuild();
    Guilds.GuildMember NewMember();
    Guilds.GuildTier NewTier();
    Guilds.GuildApplication NewApp();
    IList<NameValue> GetGuildTypeList();

    // READ functions

    Guilds.Guild LoadGuild(GameState gs, long Id);

    Guilds.FullGuild LoadFullGuild(GameState gs, long Id);

    IList<Guilds.Guild> QueryGuilds(GameState gs, IList<QueryParams> list);

    IList<Guilds.Guild> SearchGuilds(GameState gs, Command comm);

    // WRITE functions
    bool SaveGuild(GameState gs, Guilds.Guild g);

    bool SaveGuildTier(GameState gs, Guilds.GuildTier t);

    bool SaveGuildMember(GameState gs, Guilds.GuildMember mem);

    bool SaveGuildApplication(GameState gs, Guilds.GuildApplication app);

    bool DeleteGuildTier(GameState gs, Guilds.GuildTier t);

    bool DeleteGuildMember(GameState gs, Guilds.GuildMember mem);

    bool DeleteGuildApplication(GameState gs, Guilds.GuildApplication app);

    // Other Functions

    IList<Guilds.GuildMember> GetGuildMembers(GameState gs, long guildId);

    IList<Guilds.GuildTier> GetGuildTiers(GameState gs, long guildId);

    IList<Guilds.GuildApplication> GetGuildApplications(GameState gs, long guildId);

    IList<Guilds.GuildMember> GetUserGuildMemberships(GameState gs, long userId);

    IList<Guilds.GuildApplication> GetUserGuildApplications(GameState gs, long userId);

    Guilds.GuildTier GetGuildTier(GameState gs, long guildId, int tier);

    Guilds.GuildMember GetGuildMember(GameState gs, long guildId, long userId);

    Guilds.GuildApplication GetGuildApplication(GameState gs, long guildId, long userId);

    /// <summary>
    /// Names the field to change as a string, in the same shape as IQueryRepository.AddAmount,
    /// which takes a row id, a field name and a double amount.
    /// </summary>
    bool AddAmount(GameState gs, long guildId, string fieldName, double amount);

    IList<Guilds.Guild> GetUserGuilds(GameState gs, long userId);
  }


  /// <summary>
  /// The setup methods take the loaded GameData. FullTranslate adds params string arguments to the
  /// text that SimpleTranslate takes on its own.
  /// </summary>
  public interface ILocalizationService : IService
  {
    void SetupForEditor(GameData data);
    void SetupForGame(GameData data);

    string SimpleTranslate(GameState gs, string txt);
    string FullTranslate(GameState gs, string txt, params string[] args);
  }

 

  /// <summary>
  /// InternalLog and ExternalLog share one signature: entity type, key, quantity, currency type,
  /// price and action. Every logging method here takes an immediateWrite flag that defaults to
  /// false.
  /// </summary>
  public interface ILogService : IService
  {
    void AddPlayerActionLog(GameState gs, string action, string val, bool actionvalIsPartition = false, bool immediateWrite = false);
    void InternalLog(GameState gs, int etype, int ekey, long quant, int currencyTypeId, long price, string action, bool immediateWrite = false);
    void ExternalLog(GameState gs, int etype, int ekey, long quant, int currencyTypeId, long price, string action, bool immediateWrite = false);
  }

  public interface IMailService : IService
  {
    void SendEmail(GameState gs, string recipient, string subject, string body);
  }

  /// <summary>
  /// CanBuyItem and CreateFacebookProductHTML are each overloaded to take either an int item id or
  /// a string productId. SetupFacebookProducts takes an ObjectDelegate that defaults to null.
  /// </summary>
  public interface IMonetizationService : IService
  {
    // Server Side
    string GetSharedSecret(GameState gs);
    MonetizationItem GetItemByProductId(GameState gs, string productId);

    // Main Monetization Service functions
    Result ConfirmPurchaseComm(GameState gs, Command comm);

    bool CanMakePayments(GameState gs);
    bool CanBuyItem(GameState gs, int mid);

    bool CanBuyItem(GameState gs, string productId);
    string EncodeBase64(string txt);
    string DecodeBase64(string txt);
    string GetPaymentServicePrefix(GameState gs);
    IJsonDictionary ParseJsonData(GameState gs, string data);
    string[] GetPaymentDataFields();
    IDictionary<string, string> GetPaymentData(GameState gs, string receiptData);


    Result BuyMonetizationItemComm(GameState gs, Command comm);
    Result RefundMonetizationItemComm(GameState gs, Command comm);
    Result RestoreMonetizationItemComm(GameState gs, Command comm);
    IList<MonetizationItem> GetProducts(GameState gs);
    void MakePurchase(GameState gs, string productId);
    void AddTransaction(GameState gs, string transactionId, object transaction);
    void FinishTransaction(GameState gs, string transactionId);
    string CreateFacebookProductHTML(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings, int mid);
    string CreateFacebookProductHTML(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings, string productId);
    void SetupFacebookProducts(GameState gs, ObjectDelegate del=null);

    //Facebook Specific
    void ClientVerifyFacebookPayment(GameState gs, string responseText);
    Result VerifyFacebookPaymentComm(GameState gs, Command comm);

    string GetFacebookUrl(IGameSettings settings, MonetizationItem item);
  }

  /// <summary>
  /// badgeId defaults to 1. SendAPNsMessage and SendGCMMessage take a byte array that is already
  /// built, and the GCM method also takes a server key.
  /// </summary>
  public interface INotificationService : IService
  {
    bool SendNotification(GameState gs, string userId, string message, string args = "", int badgeId = 1, string sound = "");
    bool HandleNotification(GameState gs, string msg, string args);
    bool SendAPNsMessage(byte[] msg);
    bool SendGCMMessage(byte[] msg, string serverkey);
  }

  /// <summary>
  /// GetPasswordHash takes a user salt, of the string kind GeneratePasswordSalt returns, together
  /// with the password.
  /// </summary>
  public interface IPasswordService : IService
  {
    string GetPasswordHash(GameState gs, string userSalt, string password);
    string GeneratePasswordSalt();
  }

  /// <summary>
  /// Messages are Command objects under a string id. GetMessage returns one, while GetMessages
  /// takes a count and returns a list. InstantAddMessage differs from AddMessage in also taking a
  /// GameState.
  /// </summary>
  public interface IQueueService : IService
  {
    Command GetMessage(string id);
    void AddMessage(Command comm, string id);
    void InstantAddMessage(GameState gs, Command comm, string id);
    IList<Command> GetMessages(string id, int count);
  }

  /// <summary>
  /// Scores are picked by an int scoreTypeId and held as longs. SetScore takes a whole
  /// CharacterScore instead.
  /// </summary>
  public interface IScoreService : IService
  {
    Result UpdateScoreComm(GameState gs, Command comm);
    Result UpdateScore(GameState gs, int scoreTypeId, long amount);
    bool SetScore(GameState gs, CharacterScore cs);
    long GetScore(GameState gs, int scoreTypeId);
  }

  /// <summary>
  /// Screens are addressed by a string name, and the typed getters read a named field of a named
  /// screen. Every method that takes instant defaults it to false.
  /// </summary>
  public interface IScreenService : IService
  {
    void ShowScreen(GameState gs, string name, bool instant=false, object data = null);
    void ShowScreenData(GameState gs, string name, object data);

    void RemoveScreen(GameState gs, string name, bool instant = false);
    void RemoveAllScreens(GameState gs, bool instant = false, bool leaveTop = false, string reason = "");
    void RemoveTopScreen(GameState gs, bool instant = false, object data = null);
    bool IsChecked(GameState gs, string screenName, string checkBoxName);
    void SetChecked(GameState gs, string screenName, string checkBoxName, bool value);
    void OnRemoveAllScreens(GameState gs);
    object GetScreen(GameState gs, string name);
    IList<string> GetNonScreenUIList(GameState gs);
    IList<string> GetNeverRemoveList(GameState gs);
    bool IsNoUserScreen(GameState gs, string name);
    bool IsAdScreen(GameState gs, string name);
    void ClearScreenStack(GameState gs);
    bool IsOpen(GameState gs, string name);

    void SetText(GameState gs, string screenName, string fieldName, string text, params string[] args);
    string GetText(GameState gs, string screenName, string fieldName);
    bool GetBool(GameState gs, string screenName, string fieldName);
    int GetInt(GameState gs, string screenName, string fieldName);
    long GetLong(GameState gs, string screenName, string fieldName);
    float GetFloat(GameState gs, string screenName, string fieldName);
    double GetDouble(GameState gs, string screenName, string fieldName);
    void SetChildActive(GameState gs, string screenName, string childName, bool active);
    void LocalizeUI(GameState gs);

    IList<object> GetAllScreens(GameState gs);
    IList<object> GetShownScreens(GameState gs);
  }

  /// <summary>
  /// CanBuyItem returns a Result while CanGetMore returns a bool. Both take a storeItemId and an
  /// int quantity.
  /// </summary>
  public interface IShopService : IService
  {
    Result BuyShopItemComm(GameState gs, Command comm);
    Result CanBuyItem(GameState gs, int storeItemId, int quantity);
    bool CanGetMore(GameState gs, int storeItemId, int quantity);
  }

  public interface ITokenTransactionService : IService
  {
    string GetDataString(IObjectFactory fact, IRepositoryFactory repoFact, IGameSettings settings, int TokenTransactionId);
  }
  #endregion

  /// <summary>
  /// Load, LoadBytes and Delete take an id, while Save and SaveBytes take a key with a string or a
  /// byte array value.
  /// </summary>
  public interface IStringRepository
  {
    string Load(string id);
    void Save(string key, string val);
    void Delete(string id);
    byte[] LoadBytes(string id);
    void SaveBytes(string key, byte[] val);
  }

  #region Data and Object
  public interface IBackupFile
  {
    DateTime LastBackupTime { get; set; }
  }

  public interface IDataObject
  {
    object Data { get; set; }
    string _DataString { get; set; }
    string _DataType { get; set; }
  }

  /// <summary>
  /// IId, ILongId and IStringId all declare a property named Id, typed int, long and string. A
  /// class implementing more than one of them needs explicit interface implementation for all but
  /// one.
  /// </summary>
  public interface IId
  {
    int Id { get; set; }
  }

  /// <summary>
  /// Unlike IId and IStringId, this adds BeforeDBSave and AfterDBLoad, with no arguments.
  /// </summary>
  public interface ILongId
  {
    long Id { get; set; }
    void BeforeDBSave();
    void AfterDBLoad();
  }

  public interface IStringId
  {
    string Id { get; set; }
  }

  /// <summary>
  /// Combines IId and IName, so an item has an int Id and a Name, along with text, icon and art
  /// urls, and an int Version.
  /// </summary>
  public interface IIndexedGameItem : IId, IName
  {
    string Description { get; set; }
    string IconUrl { get; set; }
    string ArtUrl { get; set; }
    int Version { get; set; }
  }

  /// <summary>
  /// Shares Id, UserId, Action, UserCreatedOn, LoginTimes, LoginDays, YMD, DaysSinceUserCreated,
  /// GetId and SetRowKey with IPlayerActionLogItem, and adds entity, quantity and currency fields.
  /// The two interfaces have no common base.
  /// </summary>
  public interface ILogItem
  {
    string Id { get; set; }
    string UserId { get; set; }
    string Confirmation { get; set; }
    /// <summary>
    /// EntityTypeId and CurrencyTypeId are strings here, while ILogService's logging methods take
    /// the entity type and currency type as ints.
    /// </summary>
    string EntityTypeId { get; set; }
    int EntityKey { get; set; }
    long Quantity { get; set; }
    DateTime UserCreatedOn { get; set; }
    string CurrencyTypeId { get; set; }
    long CurrencyPrice { get; set; }
    string Action { get; set; }
    int LoginTimes { get; set; }
    int LoginDays { get; set; }
    string YMD { get; set; }
    double DaysSinceUserCreated { get; set; }

    string GetId();
    void SetRowKey(string rk);
  }

  public interface IName
  {
    string Name { get; set; }
  }

  public interface INameId
  {
    string NameId { get; set; }
  }

  /// <summary>
  /// Returns the int piece type. IGameService.GetHelper and IPieceHelperFactory.GetHelper both take
  /// that int to find a helper.
  /// </summary>
  public interface IPieceHelper
  {
    int GetPieceType();
  }

  public interface IPlayerActionLogItem
  {
    string Id { get; set; }
    string UserId { get; set; }
    string Action { get; set; }
    string Value { get; set; }
    DateTime UserCreatedOn { get; set; }
    int LoginTimes { get; set; }
    int LoginDays { get; set; }
    string YMD { get; set; }
    double DaysSinceUserCreated { get; set; }
    string GetId();
    void SetRowKey(string rk);

  }

  #endregion

  #region Factory
  /// <summary>
  /// GetInstance&lt;T&gt;, Inject&lt;T&gt; and Remove&lt;T&gt; are constrained to IService types.
  /// Within this interface, other types are left to GetInstanceByName, which returns object, so its
  /// result must be cast. GetKeys returns a list of Type.
  /// </summary>
  public interface IObjectFactory
  {
    T GetInstance<T>() where T: IService;
    object GetInstanceByName(string txt);
    void Inject<T>(T t) where T : IService;

    IList<Type> GetKeys();

    void Remove<T>() where T : IService;
  }
  #endregion

  #region Repository

  /// <summary>
  /// Find&lt;T&gt; takes only the type. SpecificFind&lt;T&gt; also takes a RepositoryCategory and
  /// RepositoryData, which defaults to null. CreateException is a settable Exception property on
  /// the factory.
  /// </summary>
  public interface IRepositoryFactory
  {
    IRepository<T> Find<T>();
    IRepository<T> SpecificFind<T>(RepositoryCategory type, RepositoryData rd = null);
    Exception CreateException { get; set; }
  }

  /// <summary>
  /// The id for Save and LoadAll defaults to an empty string. StringSave takes a string in place of
  /// a T. The data property holds a RepositoryData, the same type SpecificFind&lt;T&gt; accepts.
  /// </summary>
  public interface IRepository<T> 
  {
    T Load(string id);
    bool Save(T t, string id="");

    bool StringSave(string id, string data);
    bool Delete(T t);

    IList<T> LoadAll(string id="");

    bool SaveAll(IList<T> list);

    RepositoryData data { get; set; }
  }

  /// <summary>
  /// Adds lookup by a key and value through KeyQuery, and index saving through SaveOneIndex and
  /// SaveAllIndexes. Create returns a new T.
  /// </summary>
  public interface INoSQLRepository<T> : IRepository<T>
  {
    IList<T> KeyQuery(string key, string val, string id="");

    bool SaveOneIndex(T t, string key, string val);
    
    bool SaveAllIndexes(T t);
    T Create();
 }

  /// <summary>
  /// Rows here are addressed by a long id, while the inherited Load takes a string id. GetValue,
  /// SetValue and AddAmount each work on one named field of one row.
  /// </summary>
  public interface IQueryRepository<T> : IRepository<T>
  {
    IList<T> LoadQuery(IList<QueryParams> args);

    object GetValue(long id, string fieldname);
    IDictionary<string, object> GetValues(long id, IList<string> fieldNames);
    bool SetValue(long id, string fieldName, object value);
    bool SetValues(long id, IList<QueryParams> fields);
   
    bool SaveWithExtraRestrictions(T t, List<QueryParams> extraRestrictions);
    long CreateNewRowId(T currObj,  long id = 0);
    string GetTableName();
    string FullJoinQuery();
    string FullJoinQueryTableAbbrev();
    T SimpleLoad(string id);
    /// <summary>
    /// SimpleSave's extraRestrictions defaults to null, while SaveWithExtraRestrictions requires
    /// the list.
    /// </summary>
    bool SimpleSave(T t, List<QueryParams> extraRestrictions = null);
    bool UpdateTable(IList<QueryParams> updateArgs, IList<QueryParams> whereArgs);
    IList<QueryParams> OverrideSearchParameters(IList<QueryParams> args);
    IList<T> QueryOnOneField(string fieldName, string fieldValue, bool addFinalParenthesis = false);
    bool AddAmount(long id, string fieldName, double amount);
    bool DeleteByQuery(IList<QueryParams> args);
    bool UpdateByQuery(QueryParams arg);
    bool HasProperty(string key);
  }

  #endregion

  #region SetupAndIds

  /// <summary>
  /// GetKey returns an object, so the key's type is not fixed. IEntityHelper and IResultHandler
  /// both extend this interface.
  /// </summary>
  public interface ISetupDictionary
  {
    object GetKey();
  }

  /// <summary>
  /// Values are held as strings under keys, and FindInt and FindFloat return a key's value as an
  /// int or a float. Asset paths use their own AddAssetPath and GetAssetPath pair.
  /// </summary>
  public interface IGameSettings
  {
    void Add(string key, string val);
    string Find(string key);
    int FindInt(string key);
    float FindFloat(string key);
    void Clear();
    string GetAppSetting(string txt);
    void AddAssetPath(string key, string val);
    string GetAssetPath(string key);
  }

  /// <summary>
  /// GetVal returns a key's value as a string, and ContainsKey lets a caller check the key first.
  /// IMonetizationService.ParseJsonData returns this type.
  /// </summary>
  public interface IJsonDictionary
  {
    string GetVal(string key);
    bool ContainsKey(string key);
  }

  #endregion

  #region Services.Factories
  /// <summary>
  /// Wraps a BasePiece with an int Id, a Name and the flags AllowInteraction, FadeIn and Removing.
  /// OnRemove's instant defaults to false, as in IBoardPieceService.RemovePieceById.
  /// </summary>
  public interface IBoardPiece
  {
    BasePiece piece { get; set; }
    string Name { get; set; }
    bool AllowInteraction { get; set; }
    void MoveToCell(GameState gs, int x, int y);
    bool FadeIn { get; set; }

    void Redraw(GameState gs);

    void OnRemove(GameState gs, bool instant = false);

    bool Removing { get; set; }
    int Id { get; set; }
    void ShowAction(GameState gs, string action);
  }
  /// <summary>
  /// A cell holds its X and Y and an int CellType. SetImage takes an int cell type, and the scale
  /// overrides are floats, one for each axis.
  /// </summary>
  public interface IBoardCell
  {
    string Name { get; set; }
    int X { get; set; }
    int Y { get; set; }
    int CellType { get; set; }
    void SetImage(GameState gs, int ctype);

    void RemoveMeFromScene(GameState gs);

    float GetXScaleOverride(GameState gs);
    float GetYScaleOverride(GameState gs);
  }

  public interface IPieceHelperFactory
  {
    IPieceHelper GetHelper(GameState gs, int pieceType);
  }

  /// <summary>
  /// HandleResult takes a GameState and one Result and returns a bool. Because it extends
  /// ISetupDictionary, each handler also exposes a key.
  /// </summary>
  public interface IResultHandler : ISetupDictionary
  {
    bool HandleResult(GameState gs, Result r);
  }
  #endregion

  #endregion
}
