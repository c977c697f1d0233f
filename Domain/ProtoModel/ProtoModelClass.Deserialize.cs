/*
 * Turns a numeric type key into a call to the matching reader, as the TypeModel override that the
 * protobuf-net library calls when it needs one object read from a ProtoReader. Deserialize
 * receives the key, an object to read into that may be null, and the reader. A switch picks the
 * case for the key, casts the object to the type tied to that key so the call binds to that type's
 * Read overload, and returns whatever that reader returns. Twenty-two keys instead pass the object
 * uncast to a helper whose name is an underscore followed by the key, and a key with no case
 * yields null. The switch itself keeps no state between calls, so each call depends only on its
 * three arguments.
 */
using ProtoBuf.Meta;
using Domain;
using Domain.Random;
using Domain.Combinat;
using Domain.Pelnevik;
using Domain.Rpg;
using Domain.Guilds;
using Domain.Genrpg;
using Domain.ClientServer;
using Domain.Patcher;

public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Does no reading of its own: the chosen reader consumes source and produces the result, so
    /// the stream position after the call and the object returned are whatever that reader leaves.
    /// The only logic here is choosing by key and, in most cases, casting value. No argument is
    /// checked beyond that, and source is passed on as received.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source)
    {
        // There are 486 labels, 0 through 485 with no gaps, and C# forbids duplicate labels, so
        // each key in that range has exactly one case. The label number is the only link between a
        // key and its reader. Renumbering a case, or swapping two types between labels, changes
        // which reader handles each key even though the code still builds.
        switch (key)
        {
            // Worked example: key 0 with value null casts to a null PelnevikDataUser and calls
            // that overload of Read with null and source. Key 0 with a non-null object whose class
            // is neither PelnevikDataUser nor derived from it throws InvalidCastException at the
            // cast. That happens before the reader is called, so nothing is consumed from source.
            case 0:
                // The cast is there to pick an overload at compile time; at run time it only
                // checks value. For a class target, the same reference goes on to the reader. For
                // a struct target, the boxed value is unboxed and the reader gets a copy.
                return Read((PelnevikDataUser) value, source);
            // No case catches anything. An InvalidCastException from a cast, or any exception a
            // reader throws, leaves Deserialize and reaches whoever called it. Every case returns
            // at once, so control never falls through from one case into the next.
            case 1:
                return Read((RpgDataUser) value, source);
            case 2:
                return Read((GenrpgDataUser) value, source);
            case 3:
                return Read((PelnevikDataUserFull) value, source);
            case 4:
                return Read((RpgDataUserFull) value, source);
            // A cast to a class also accepts instances of its subclasses. If some type derives
            // from BaseGame, an object of that type sent under key 5 reaches the BaseGame overload
            // rather than its own. The key, not the run-time type of value, decides which reader
            // runs.
            case 5:
                return Read((BaseGame) value, source);
            case 6:
                return Read((CombinatGame) value, source);
            case 7:
                return Read((CombinatMove) value, source);
            case 8:
                return Read((CombinatPiece) value, source);
            case 9:
                return Read((CombinatTurn) value, source);
            case 10:
                return Read((PelnevikCurrencyType) value, source);
            case 11:
                return Read((RpgCurencyType) value, source);
            case 12:
                return Read((CombinatTeam) value, source);
            case 13:
                return Read((PelnevikGameValues) value, source);
            // Keys 14, 15 and 141 cast to three differently named state types. Unless one derives
            // from another, an object of one type sent under another's key fails the cast. Each
            // object has to arrive with its own key: a GameState object with 141, for example, not
            // with 14.
            case 14:
                return Read((EditorGameState) value, source);
            case 15:
                return Read((WorldSimGameState) value, source);
            case 16:
                return Read((CombinatCharacter) value, source);
            case 17:
                return Read((PelnevikCharacter) value, source);
            case 18:
                return Read((RpgCharacter) value, source);
            case 19:
                return Read((GenrpgCharacter) value, source);
            case 20:
                return Read((PelnevikCharacterStub) value, source);
            case 21:
                return Read((RpgCharacterStub) value, source);
            case 22:
                return Read((GenrpgCharacterStub) value, source);
            case 23:
                return Read((WallSegment) value, source);
            case 24:
                return Read((CombinatFriend) value, source);
            case 25:
                return Read((PelnevikFriend) value, source);
            case 26:
                return Read((RpgFriend) value, source);
            case 27:
                return Read((GenrpgFriend) value, source);
            case 28:
                return Read((CombinatGameData) value, source);
            case 29:
                return Read((PelnevikGameData) value, source);
            case 30:
                return Read((RpgGameData) value, source);
            case 31:
                return Read((GenrpgGameData) value, source);
            // The reader's result is returned as is, with no check that it matches the key's type.
            // If a reader returns a struct, the value is boxed to fit the object return type.
            case 32:
                return Read((StringResult) value, source);
            case 33:
                return Read((StubWorldObjectResult) value, source);
            case 34:
                return Read((MoveToZoneResult) value, source);
            case 35:
                return Read((GenrpgGameDataResult) value, source);
            case 36:
                return Read((GenrpgCharacterResult) value, source);
            case 37:
                return Read((PelnevikGameDataResult) value, source);
            case 38:
                return Read((PelnevikMoveToZoneResult) value, source);
            case 39:
                return Read((PelnevikCharacterResult) value, source);
            case 40:
                return Read((WorldFullDataResult) value, source);
            // Only the label numbers matter, because a switch over constants has no order
            // dependence. Moving whole case blocks around, for example to group related types,
            // changes nothing as long as each label keeps its type.
            case 41:
                return Read((PelnevikUser) value, source);
            case 42:
                return Read((RpgUser) value, source);
            case 43:
                return Read((GenrpgUser) value, source);
            case 44:
                return Read((CombinatAI) value, source);
            case 45:
                return Read((PelnevikWorldAndZoneData) value, source);
            case 46:
                return Read((SpellEffect) value, source);
            case 47:
                return Read((MonsterEffect) value, source);
            case 48:
                return Read((ItemEffect) value, source);
            case 49:
                return Read((PelnevikGame) value, source);
            case 50:
                return Read((GenrpgGame) value, source);
            case 51:
                return Read((PelnevikRoomData) value, source);
            case 52:
                return Read((GenrpgRoomData) value, source);
            case 53:
                return Read((PelnevikMonsterGenData) value, source);
            case 54:
                return Read((Faction) value, source);
            case 55:
                return Read((PelnevikMoveToZoneData) value, source);
            case 56:
                return Read((World) value, source);
            case 57:
                return Read((PelnevikFullGuild) value, source);
            case 58:
                return Read((PelnevikGuild) value, source);
            case 59:
                return Read((PelnevikGuildApplication) value, source);
            case 60:
                return Read((PelnevikGuildMember) value, source);
            case 61:
                return Read((PelnevikGuildTier) value, source);
            // Key 62 casts to object, a cast that checks nothing and cannot fail, so any value
            // gets through, null included. With the static type object, the call binds to the Read
            // overload whose first parameter is object, not to a typed overload, whatever the
            // run-time type of value.
            case 62:
                return Read((object) value, source);
            case 63:
                return Read((Account) value, source);
            case 64:
                return Read((AccountGame) value, source);
            // Keys 0 to 64 all cast first, and key 65 is the first to pass value uncast to a
            // helper. Here no cast guards the call, so any check on the type of value, and what a
            // null value leads to, is up to _65. Its return value goes back to the caller
            // unchanged.
            case 65:
                return _65(value, source);
            case 66:
                return Read((Achievement) value, source);
            case 67:
                return Read((AchievementType) value, source);
            case 68:
                return Read((AnalyticsEvents) value, source);
            case 69:
                return Read((AnalyticsNames) value, source);
            case 70:
                return Read((AssetBase) value, source);
            case 71:
                return Read((BitListItem) value, source);
            case 72:
                return Read((BitList) value, source);
            case 73:
                return Read((CharacterNotification) value, source);
            case 74:
                return Read((NotificationType) value, source);
            case 75:
                return Read((CharUtils) value, source);
            case 76:
                return Read((Dispatcher) value, source);
            case 77:
                return Read((EventHandler) value, source);
            // Keys 78 and 79 cast to IEventData and EventData. If EventData implements IEventData,
            // an EventData object passes both casts. The key alone then decides whether the
            // interface overload or the class overload reads it.
            case 78:
                return Read((IEventData) value, source);
            case 79:
                return Read((EventData) value, source);
            case 80:
                return Read((GameEvents) value, source);
            case 81:
                return Read((GlobalRewardType) value, source);
            case 82:
                return Read((DataUserFlags) value, source);
            case 83:
                return Read((DataUser) value, source);
            case 84:
                return Read((DateUtils) value, source);
            case 85:
                return Read((DataUserFull) value, source);
            case 86:
                return Read((GeomUtils) value, source);
            case 87:
                return Read((MyRandom) value, source);
            case 88:
                return Read((PlatformAssetPrefixes) value, source);
            // Key 89 is the second of 22 keys that go to a helper instead of a typed Read: 65, 89,
            // 93, 102, 122, 124, 126, 127, 129, 131, 136, 137, 138, 182, 221, 263, 472, 479, 481,
            // 483, 484 and 485. In every one, the helper's name is an underscore followed by its
            // key, so each helper can be found from the case that calls it.
            case 89:
                return _89(value, source);
            case 90:
                return Read((SkipProtoModel) value, source);
            case 91:
                return Read((TokenTransactions) value, source);
            case 92:
                return Read((QueryParams) value, source);
            case 93:
                return _93(value, source);
            case 94:
                return Read((AnimationNames) value, source);
            case 95:
                return Read((AnimationWrapModes) value, source);
            case 96:
                return Read((AudioList) value, source);
            case 97:
                return Read((BaseAction) value, source);
            case 98:
                return Read((BaseGameStub) value, source);
            case 99:
                return Read((BaseMove) value, source);
            case 100:
                return Read((BasePiece) value, source);
            case 101:
                return Read((BaseTurn) value, source);
            // Worked contrast: a value of any type under key 102 reaches _102 unchanged. The same
            // value under key 101 throws InvalidCastException unless it is a BaseTurn, a subclass
            // of it, or null. One object can therefore succeed or fail depending only on the key
            // it arrives with.
            case 102:
                return _102(value, source);
            case 103:
                return Read((CharacterCurrency) value, source);
            case 104:
                return Read((CharacterScore) value, source);
            case 105:
                return Read((CharacterShopItem) value, source);
            case 106:
                return Read((CharacterSkin) value, source);
            case 107:
                return Read((CharacterTutorial) value, source);
            case 108:
                return Read((DomainSerializer) value, source);
            case 109:
                return Read((MyColorF) value, source);
            case 110:
                return Read((CommandList) value, source);
            case 111:
                return Read((CompletedAchievement) value, source);
            case 112:
                return Read((CompletedAppRequest) value, source);
            case 113:
                return Read((CurrencyType) value, source);
            case 114:
                return Read((DataFile) value, source);
            case 115:
                return Read((BaseTeam) value, source);
            case 116:
                return Read((EntityUpdate) value, source);
            case 117:
                return Read((GameConstants) value, source);
            case 118:
                return Read((ExternalURLs) value, source);
            case 119:
                return Read((NetworkNames) value, source);
            case 120:
                return Read((LoginConstants) value, source);
            case 121:
                return Read((AdConstants) value, source);
            // Keys 122 to 138 are the densest run of helper keys: nine of the seventeen go to
            // helpers (122, 124, 126, 127, 129, 131, 136, 137 and 138). The other eight (123, 125,
            // 128, 130 and 132 to 135) cast and call Read.
            case 122:
                return _122(value, source);
            case 123:
                return Read((BoardCellTypes) value, source);
            case 124:
                return _124(value, source);
            case 125:
                return Read((GameMoveTypes) value, source);
            case 126:
                return _126(value, source);
            case 127:
                return _127(value, source);
            case 128:
                return Read((GamePrefixNames) value, source);
            case 129:
                return _129(value, source);
            case 130:
                return Read((ClientPlatformNames) value, source);
            case 131:
                return _131(value, source);
            case 132:
                return Read((EnvNames) value, source);
            case 133:
                return Read((ProtoOffsets) value, source);
            case 134:
                return Read((SettingsNames) value, source);
            case 135:
                return Read((GameValues) value, source);
            case 136:
                return _136(value, source);
            case 137:
                return _137(value, source);
            case 138:
                return _138(value, source);
            case 139:
                return Read((GameRequestPlayer) value, source);
            case 140:
                return Read((GameRequest) value, source);
            case 141:
                return Read((GameState) value, source);
            case 142:
                return Read((IPieceHelper) value, source);
            case 143:
                return Read((IPieceHelperFactory) value, source);
            // Worked example with an interface target: key 144 with null gives a null IBoardCell
            // and calls that overload with null. With an object whose class implements IBoardCell,
            // the cast succeeds whatever the concrete class is, and the call is bound by the
            // interface's static type.
            case 144:
                return Read((IBoardCell) value, source);
            case 145:
                return Read((IBoardPiece) value, source);
            case 146:
                return Read((IGameService) value, source);
            case 147:
                return Read((IGameUIHandler) value, source);
            case 148:
                return Read((HashUtils) value, source);
            case 149:
                return Read((IObjectFactory) value, source);
            case 150:
                return Read((Character) value, source);
            case 151:
                return Read((CharacterStub) value, source);
            case 152:
                return Read((Command) value, source);
            case 153:
                return Read((CommandInfo) value, source);
            case 154:
                return Read((EntityStorage) value, source);
            case 155:
                return Read((GiftList) value, source);
            case 156:
                return Read((FriendList) value, source);
            case 157:
                return Read((AppRequestList) value, source);
            case 158:
                return Read((LevelData) value, source);
            case 159:
                return Read((LineSegment) value, source);
            case 160:
                return Read((Loc) value, source);
            case 161:
                return Read((LocalTrace) value, source);
            case 162:
                return Read((MatchedPlayer) value, source);
            case 163:
                return Read((MatchmakingList) value, source);
            case 164:
                return Read((MathUtils) value, source);
            case 165:
                return Read((MessageSeen) value, source);
            case 166:
                return Read((MessageType) value, source);
            case 167:
                return Read((MonetizationItem) value, source);
            case 168:
                return Read((NameList) value, source);
            case 169:
                return Read((NameValue) value, source);
            case 170:
                return Read((KeyValue) value, source);
            case 171:
                return Read((ObjStub) value, source);
            case 172:
                return Read((SkipSQLSave) value, source);
            case 173:
                return Read((Local) value, source);
            case 174:
                return Read((WeightedName) value, source);
            case 175:
                return Read((OverlayConstants) value, source);
            // If MyPoint, MyPointF, MyRect or MySize (keys 176 to 179) is a struct, the cast is an
            // unboxing. Value must then be a boxed instance of exactly that struct, and a null
            // value throws NullReferenceException. The reader also works on a copy rather than on
            // the boxed object the caller passed.
            case 176:
                return Read((MyPoint) value, source);
            case 177:
                return Read((MyPointF) value, source);
            case 178:
                return Read((MyRect) value, source);
            case 179:
                return Read((MySize) value, source);
            case 180:
                return Read((RedeemCode) value, source);
            case 181:
                return Read((RepositoryData) value, source);
            // Key 182 is the only helper key from 139 to 220; every other key in that range casts
            // and calls Read.
            case 182:
                return _182(value, source);
            case 183:
                return Read((IRepositoryFactory) value, source);
            case 184:
                return Read((IStringRepository) value, source);
            case 185:
                return Read((ScoreType) value, source);
            case 186:
                return Read((ScreenList) value, source);
            case 187:
                return Read((UIConstants) value, source);
            case 188:
                return Read((UIWidgetType) value, source);
            case 189:
                return Read((IService) value, source);
            case 190:
                return Read((ISetupDictionary) value, source);
            case 191:
                return Read((IAchievementService) value, source);
            case 192:
                return Read((ITokenTransactionService) value, source);
            case 193:
                return Read((IAnalyticsService) value, source);
            case 194:
                return Read((OnDownloadHandler) value, source);
            case 195:
                return Read((IArtService) value, source);
            case 196:
                return Read((IBoardPieceService) value, source);
            case 197:
                return Read((ICharacterService) value, source);
            case 198:
                return Read((IClientConnectorService) value, source);
            case 199:
                return Read((IFactorySetupService) value, source);
            case 200:
                return Read((IFriendService) value, source);
            case 201:
                return Read((IGameDataService) value, source);
            case 202:
                return Read((IGameStateService) value, source);
            case 203:
                return Read((IGuildDataService) value, source);
            case 204:
                return Read((ILocalizationService) value, source);
            case 205:
                return Read((ILogService) value, source);
            case 206:
                return Read((IMailService) value, source);
            case 207:
                return Read((IMonetizationService) value, source);
            case 208:
                return Read((INotificationService) value, source);
            case 209:
                return Read((IQueueService) value, source);
            case 210:
                return Read((IScoreService) value, source);
            case 211:
                return Read((IScreenService) value, source);
            case 212:
                return Read((IShopService) value, source);
            case 213:
                return Read((ITutorialService) value, source);
            case 214:
                return Read((IUserDataService) value, source);
            case 215:
                return Read((IUserService) value, source);
            case 216:
                return Read((IPasswordService) value, source);
            case 217:
                return Read((Skin) value, source);
            case 218:
                return Read((SpawnItem) value, source);
            case 219:
                return Read((SpawnResult) value, source);
            case 220:
                return Read((SpawnTable) value, source);
            // Key 221 likewise stands alone among typed neighbours. No helper key appears again
            // until 263, and after that none until 472.
            case 221:
                return _221(value, source);
            case 222:
                return Read((ShopItem) value, source);
            case 223:
                return Read((CharacterList) value, source);
            case 224:
                return Read((MapList) value, source);
            case 225:
                return Read((EntityType) value, source);
            case 226:
                return Read((Friend) value, source);
            case 227:
                return Read((Gift) value, source);
            case 228:
                return Read((DomainUtils) value, source);
            case 229:
                return Read((GameData) value, source);
            // If keys 230 to 235 name delegate types, each cast succeeds only for an instance of
            // that exact delegate type or for null. Two delegate types with the same signature are
            // still distinct, so a delegate of one sent under another's key throws
            // InvalidCastException.
            case 230:
                return Read((VoidDelegate) value, source);
            case 231:
                return Read((ObjectDelegate) value, source);
            case 232:
                return Read((StringDelegate) value, source);
            case 233:
                return Read((GameStateObjectDelegate) value, source);
            case 234:
                return Read((ClientResultCallback) value, source);
            case 235:
                return Read((ClientStringCallback) value, source);
            case 236:
                return Read((IDataObject) value, source);
            case 237:
                return Read((IRealtimeGame) value, source);
            case 238:
                return Read((IWWW) value, source);
            case 239:
                return Read((IWWWFactory) value, source);
            case 240:
                return Read((IStringId) value, source);
            case 241:
                return Read((IId) value, source);
            case 242:
                return Read((IName) value, source);
            case 243:
                return Read((ILongId) value, source);
            case 244:
                return Read((IBackupFile) value, source);
            case 245:
                return Read((IEntityHelper) value, source);
            case 246:
                return Read((IGameSettings) value, source);
            case 247:
                return Read((IJsonDictionary) value, source);
            case 248:
                return Read((IIndexedGameItem) value, source);
            case 249:
                return Read((INameId) value, source);
            case 250:
                return Read((ILogItem) value, source);
            case 251:
                return Read((IPlayerActionLogItem) value, source);
            case 252:
                return Read((IUserStub) value, source);
            case 253:
                return Read((IResultHandler) value, source);
            case 254:
                return Read((Map) value, source);
            case 255:
                return Read((MapStub) value, source);
            case 256:
                return Read((Result) value, source);
            case 257:
                return Read((ResultSet) value, source);
            case 258:
                return Read((Tile) value, source);
            case 259:
                return Read((TileType) value, source);
            case 260:
                return Read((TutorialList) value, source);
            case 261:
                return Read((Tutorial) value, source);
            case 262:
                return Read((TutorialStep) value, source);
            // Key 263 is the last helper key before 472, and all 208 keys from 264 to 471 cast and
            // call Read. As with every helper key, a value that would fail a typed cast is not
            // stopped here; it reaches _263 as it is.
            case 263:
                return _263(value, source);
            case 264:
                return Read((TutorialStepAction) value, source);
            case 265:
                return Read((User) value, source);
            case 266:
                return Read((UserMonetizationItem) value, source);
            case 267:
                return Read((UserRedeemCode) value, source);
            case 268:
                return Read((CombinatBaseData) value, source);
            case 269:
                return Read((CombinatActions) value, source);
            case 270:
                return Read((CombinatPieceTypes) value, source);
            case 271:
                return Read((AnimalColorType) value, source);
            case 272:
                return Read((AnimalLayer) value, source);
            case 273:
                return Read((AnimalSuitability) value, source);
            case 274:
                return Read((AnimalTexture) value, source);
            case 275:
                return Read((AnimalLayerType) value, source);
            case 276:
                return Read((EventGroupType) value, source);
            case 277:
                return Read((EventScoreSuitScaling) value, source);
            case 278:
                return Read((IAnimalTurnUpdater) value, source);
            case 279:
                return Read((IPelnevikGuildDataService) value, source);
            case 280:
                return Read((PelnevikAssets) value, source);
            case 281:
                return Read((PelnevikGuildAnimal) value, source);
            case 282:
                return Read((AnimalMeshType) value, source);
            case 283:
                return Read((BreedEventSuitability) value, source);
            case 284:
                return Read((BreedMesh) value, source);
            case 285:
                return Read((CaughtAnimal) value, source);
            case 286:
                return Read((AnimalStat) value, source);
            case 287:
                return Read((SpeciesType) value, source);
            case 288:
                return Read((BreedScoring) value, source);
            case 289:
                return Read((BreedSkin) value, source);
            case 290:
                return Read((BreedStat) value, source);
            case 291:
                return Read((BreedType) value, source);
            case 292:
                return Read((ClassBlendShapeWeight) value, source);
            case 293:
                return Read((EventFull) value, source);
            case 294:
                return Read((EventScoreBreedScaling) value, source);
            case 295:
                return Read((EventScoreClassScaling) value, source);
            case 296:
                return Read((EventScoreStatScaling) value, source);
            case 297:
                return Read((AnimalFull) value, source);
            case 298:
                return Read((AnimalSkinType) value, source);
            case 299:
                return Read((AnimalStatType) value, source);
            case 300:
                return Read((AnimalStatTrainAmount) value, source);
            case 301:
                return Read((AnimalTrainType) value, source);
            case 302:
                return Read((ClassType) value, source);
            case 303:
                return Read((PelnevikConstants) value, source);
            case 304:
                return Read((Event) value, source);
            case 305:
                return Read((EventBet) value, source);
            case 306:
                return Read((EventEntry) value, source);
            case 307:
                return Read((EventType) value, source);
            case 308:
                return Read((AnimalFlags) value, source);
            case 309:
                return Read((Animal) value, source);
            case 310:
                return Read((PelnevikInterfaces) value, source);
            case 311:
                return Read((PelnevikScoreType) value, source);
            case 312:
                return Read((IAnimalService) value, source);
            case 313:
                return Read((IAnimalUpdateService) value, source);
            case 314:
                return Read((IAnimalDataService) value, source);
            case 315:
                return Read((IPelnevikEventDataService) value, source);
            // Keys 316, 317 and 318 cast to the Full-prefixed gen-data types, while 380, 383 and
            // 387 cast to the gen-data types without that prefix. These are separate keys bound to
            // separate overloads, so an object is read by one or the other only according to its
            // key.
            case 316:
                return Read((FullItemGenData) value, source);
            case 317:
                return Read((FullMonsterGenData) value, source);
            case 318:
                return Read((FullProjectileGenData) value, source);
            case 319:
                return Read((IZoneGenerator) value, source);
            case 320:
                return Read((RpgAssets) value, source);
            case 321:
                return Read((TerrainPatchData) value, source);
            case 322:
                return Read((TextureParam) value, source);
            case 323:
                return Read((UserSpellRarity) value, source);
            case 324:
                return Read((VertexEdges) value, source);
            case 325:
                return Read((WorldFullData) value, source);
            case 326:
                return Read((WorldAndZoneData) value, source);
            case 327:
                return Read((StaticWorldObjectStub) value, source);
            case 328:
                return Read((ZoneGenData) value, source);
            case 329:
                return Read((AllowedFactionRace) value, source);
            case 330:
                return Read((ArmorType) value, source);
            case 331:
                return Read((BridgeType) value, source);
            case 332:
                return Read((CompletedQuestList) value, source);
            case 333:
                return Read((CompletedQuest) value, source);
            case 334:
                return Read((FenceType) value, source);
            case 335:
                return Read((RockType) value, source);
            case 336:
                return Read((TextureType) value, source);
            case 337:
                return Read((ZoneFenceType) value, source);
            case 338:
                return Read((ZoneOverride) value, source);
            case 339:
                return Read((ZoneRockType) value, source);
            case 340:
                return Read((CreatureFood) value, source);
            case 341:
                return Read((CreatureType) value, source);
            case 342:
                return Read((CreatureZoneAffinity) value, source);
            case 343:
                return Read((DerivedStat) value, source);
            case 344:
                return Read((AffinitySet) value, source);
            case 345:
                return Read((BaseEffect) value, source);
            case 346:
                return Read((EffectType) value, source);
            case 347:
                return Read((ElementType) value, source);
            case 348:
                return Read((AlignmentType) value, source);
            case 349:
                return Read((EquipSlot) value, source);
            case 350:
                return Read((FactionCategory) value, source);
            case 351:
                return Read((FactionInventory) value, source);
            case 352:
                return Read((FactionItem) value, source);
            case 353:
                return Read((ItemReagent) value, source);
            case 354:
                return Read((FullWorld) value, source);
            case 355:
                return Read((RpgGame) value, source);
            case 356:
                return Read((RpgRoomData) value, source);
            case 357:
                return Read((RpgScreenList) value, source);
            case 358:
                return Read((IInventoryService) value, source);
            case 359:
                return Read((IItemGenService) value, source);
            case 360:
                return Read((ILocationGenService) value, source);
            case 361:
                return Read((IMonsterGenService) value, source);
            case 362:
                return Read((IAddMonsterService) value, source);
            case 363:
                return Read((INameGenService) value, source);
            case 364:
                return Read((IQuestService) value, source);
            case 365:
                return Read((IProjectileService) value, source);
            case 366:
                return Read((IReputationService) value, source);
            case 367:
                return Read((ISpellGenService) value, source);
            case 368:
                return Read((ISpellService) value, source);
            case 369:
                return Read((IStatService) value, source);
            case 370:
                return Read((IWorldGenService) value, source);
            case 371:
                return Read((IWorldService) value, source);
            case 372:
                return Read((IWorldSimLogService) value, source);
            case 373:
                return Read((IZoneGenService) value, source);
            case 374:
                return Read((OnWorldStubPlaced) value, source);
            case 375:
                return Read((IZoneService) value, source);
            case 376:
                return Read((Inventory) value, source);
            case 377:
                return Read((EquippedItem) value, source);
            case 378:
                return Read((Item) value, source);
            case 379:
                return Read((ItemCategory) value, source);
            case 380:
                return Read((ItemGenData) value, source);
            case 381:
                return Read((ItemWorldGenData) value, source);
            case 382:
                return Read((LocationFaction) value, source);
            case 383:
                return Read((MonsterGenData) value, source);
            case 384:
                return Read((MonsterSpell) value, source);
            case 385:
                return Read((MonsterWanderType) value, source);
            case 386:
                return Read((PlantType) value, source);
            case 387:
                return Read((ProjectileGenData) value, source);
            case 388:
                return Read((Affinity) value, source);
            case 389:
                return Read((FactionStub) value, source);
            case 390:
                return Read((JobType) value, source);
            case 391:
                return Read((LineGenParameters) value, source);
            case 392:
                return Read((MoveToZoneData) value, source);
            case 393:
                return Read((Quest) value, source);
            case 394:
                return Read((RaceType) value, source);
            case 395:
                return Read((ReligionType) value, source);
            case 396:
                return Read((SpellCategory) value, source);
            case 397:
                return Read((SpellDamageData) value, source);
            case 398:
                return Read((SpellGenData) value, source);
            case 399:
                return Read((SpellGroup) value, source);
            case 400:
                return Read((SpellHit) value, source);
            case 401:
                return Read((SpellTarget) value, source);
            case 402:
                return Read((StatType) value, source);
            case 403:
                return Read((SV) value, source);
            case 404:
                return Read((Stat) value, source);
            case 405:
                return Read((StubWorldObject) value, source);
            case 406:
                return Read((WorldSimAction) value, source);
            case 407:
                return Read((WorldSimActionList) value, source);
            case 408:
                return Read((WorldSimActionType) value, source);
            case 409:
                return Read((TreeType) value, source);
            case 410:
                return Read((BaseWorldItem) value, source);
            case 411:
                return Read((BaseWorldMonster) value, source);
            case 412:
                return Read((NewsItem) value, source);
            case 413:
                return Read((BaseWorldProjectile) value, source);
            case 414:
                return Read((GenTerrain) value, source);
            case 415:
                return Read((RpgConstants) value, source);
            // All fourteen keys from 416 to 429 cast to types named with a leading I. If these are
            // interfaces, null passes each cast, and an object passes whenever its class
            // implements the target. An object implementing both IMonster and IWorldMonster could
            // therefore be read by the overload for 421 or for 427, depending on the key it comes
            // with.
            case 416:
                return Read((IAffinitySet) value, source);
            case 417:
                return Read((IFaction) value, source);
            case 418:
                return Read((IFactionInventory) value, source);
            case 419:
                return Read((IMonsterCategory) value, source);
            case 420:
                return Read((ICasterIndexedGameItem) value, source);
            case 421:
                return Read((IMonster) value, source);
            case 422:
                return Read((INewsContainer) value, source);
            case 423:
                return Read((IQuestList) value, source);
            case 424:
                return Read((ISpellHit) value, source);
            case 425:
                return Read((IProjectile) value, source);
            case 426:
                return Read((IWorldProjectile) value, source);
            case 427:
                return Read((IWorldMonster) value, source);
            case 428:
                return Read((IWorldItem) value, source);
            case 429:
                return Read((IRpgGameRoom) value, source);
            case 430:
                return Read((Location) value, source);
            case 431:
                return Read((LocationType) value, source);
            case 432:
                return Read((MonsterType) value, source);
            case 433:
                return Read((BaseMonster) value, source);
            case 434:
                return Read((BaseProjectile) value, source);
            case 435:
                return Read((SpellType) value, source);
            case 436:
                return Read((WorldStub) value, source);
            case 437:
                return Read((ZoneList) value, source);
            case 438:
                return Read((Zone) value, source);
            case 439:
                return Read((ZoneBridgeType) value, source);
            case 440:
                return Read((ZoneCreatureType) value, source);
            case 441:
                return Read((ZoneExit) value, source);
            case 442:
                return Read((ZonePlantType) value, source);
            case 443:
                return Read((ZoneStub) value, source);
            case 444:
                return Read((ZoneTreeType) value, source);
            case 445:
                return Read((ZoneType) value, source);
            case 446:
                return Read((ZoneTypeOverride) value, source);
            case 447:
                return Read((WeaponStat) value, source);
            case 448:
                return Read((ItemConstants) value, source);
            case 449:
                return Read((Reagent) value, source);
            case 450:
                return Read((Recipe) value, source);
            case 451:
                return Read((ItemType) value, source);
            case 452:
                return Read((MersenneTwister) value, source);
            case 453:
                return Read((FullGuild) value, source);
            case 454:
                return Read((Guild) value, source);
            case 455:
                return Read((GuildAction) value, source);
            case 456:
                return Read((GuildApplication) value, source);
            case 457:
                return Read((GuildMember) value, source);
            case 458:
                return Read((GuildTier) value, source);
            case 459:
                return Read((GuildType) value, source);
            case 460:
                return Read((GenrpgAssets) value, source);
            case 461:
                return Read((GenrpgConstants) value, source);
            case 462:
                return Read((GenrpgInterfaces) value, source);
            case 463:
                return Read((GenrpgScreenList) value, source);
            case 464:
                return Read((GenrpgServiceInterfaces) value, source);
            case 465:
                return Read((SocketUtils) value, source);
            case 466:
                return Read((ClientServerConstants) value, source);
            case 467:
                return Read((ResultResponseHandler) value, source);
            case 468:
                return Read((IRoomManager) value, source);
            case 469:
                return Read((IServer) value, source);
            case 470:
                return Read((ICommandResultRoom) value, source);
            case 471:
                return Read((IRoom) value, source);
            // Key 472 is the first of six helper keys among the last fourteen, 472 to 485. The
            // keys between the helper keys still cast and call Read as elsewhere.
            case 472:
                return _472(value, source);
            case 473:
                return Read((ResponseHandler) value, source);
            case 474:
                return Read((IBaseConnection) value, source);
            case 475:
                return Read((IBaseClientConnection) value, source);
            case 476:
                return Read((IPassthroughClientConnection) value, source);
            case 477:
                return Read((IBaseClientConnectionFactory) value, source);
            case 478:
                return Read((ICommandResultClient) value, source);
            // From 479 on, helper and typed keys alternate. Keys 480 and 482 cast, while 479, 481,
            // 483, 484 and 485 go to helpers, so the final key, 485, is a helper key.
            case 479:
                return _479(value, source);
            case 480:
                return Read((ILoadSaveObject) value, source);
            case 481:
                return _481(value, source);
            case 482:
                return Read((PatcherUtils) value, source);
            case 483:
                return _483(value, source);
            case 484:
                return _484(value, source);
            case 485:
                return _485(value, source);
            // Any key without a case ends here: every key below 0 or above 485. It yields null
            // without reading from source or throwing, and value is ignored, so the caller's
            // object is not returned either. A reader can also return null, so a null result alone
            // does not show whether the key had a case.
            default:
                return null;
        }
    }
}
