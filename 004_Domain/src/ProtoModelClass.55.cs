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
    /// protobuf-net calls this with the model key of the type being read, and `value` is an
    /// existing instance to merge into or null to start fresh. The result is the object the chosen
    /// reader returns. Every key from 0 to 485 has exactly one case, and the key alone decides
    /// which reader runs. A key outside that range, negative or above 485, reaches `default` and
    /// yields null rather than an exception, so callers must treat a null result as possibly
    /// meaning "no reader for this key" and not only as an empty message.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source)
    {
        // Keys are fixed integer literals, so renumbering or reordering cases sends data stored
        // under a key to a different reader. These numbers must match the keys the model hands out
        // for each type. A new type therefore takes the next unused number, here 486, instead of
        // slotting in between existing cases. The compiler rejects a duplicate case label, so two
        // types can never share a key, but a skipped number would simply fall through to null.
        switch (key)
        {
            case 0:
                // The cast fixes which `Read` overload is bound at compile time, so the cast type
                // is what picks the reader, not the runtime type of `value`. For a reference type,
                // a null `value` passes through the cast unchanged. A non-null `value` of an
                // unrelated type throws InvalidCastException here, before anything is read from
                // `source`. Changing a cast rebinds the call to another overload, or fails to
                // compile if none fits.
                return this.Read((PelnevikDataUser) value, source);
            case 1:
                return this.Read((RpgDataUser) value, source);
            case 2:
                return this.Read((GenrpgDataUser) value, source);
            case 3:
                return this.Read((PelnevikDataUserFull) value, source);
            case 4:
                return this.Read((RpgDataUserFull) value, source);
            case 5:
                // `BaseGame` here and the per-game types at keys 6, 49, 50 and 355 each have their
                // own case. A stream written under one key is read only by that key's reader,
                // never by a base or derived type's reader.
                return this.Read((BaseGame) value, source);
            case 6:
                return this.Read((CombinatGame) value, source);
            case 7:
                return this.Read((CombinatMove) value, source);
            case 8:
                return this.Read((CombinatPiece) value, source);
            case 9:
                return this.Read((CombinatTurn) value, source);
            case 10:
                return this.Read((PelnevikCurrencyType) value, source);
            case 11:
                return this.Read((RpgCurencyType) value, source);
            case 12:
                return this.Read((CombinatTeam) value, source);
            case 13:
                return this.Read((PelnevikGameValues) value, source);
            case 14:
                return this.Read((EditorGameState) value, source);
            case 15:
                return this.Read((WorldSimGameState) value, source);
            case 16:
                return this.Read((CombinatCharacter) value, source);
            case 17:
                return this.Read((PelnevikCharacter) value, source);
            case 18:
                return this.Read((RpgCharacter) value, source);
            case 19:
                return this.Read((GenrpgCharacter) value, source);
            case 20:
                return this.Read((PelnevikCharacterStub) value, source);
            case 21:
                return this.Read((RpgCharacterStub) value, source);
            case 22:
                return this.Read((GenrpgCharacterStub) value, source);
            case 23:
                return this.Read((WallSegment) value, source);
            case 24:
                return this.Read((CombinatFriend) value, source);
            case 25:
                return this.Read((PelnevikFriend) value, source);
            case 26:
                return this.Read((RpgFriend) value, source);
            case 27:
                return this.Read((GenrpgFriend) value, source);
            case 28:
                return this.Read((CombinatGameData) value, source);
            case 29:
                return this.Read((PelnevikGameData) value, source);
            case 30:
                return this.Read((RpgGameData) value, source);
            case 31:
                return this.Read((GenrpgGameData) value, source);
            case 32:
                // `MyRandom` at 87 and `MersenneTwister` at 452 are separate keys with separate
                // readers. Changing one of the two cases does not affect the other.
                return this.Read((StringResult) value, source);
            case 33:
                return this.Read((StubWorldObjectResult) value, source);
            case 34:
                return this.Read((MoveToZoneResult) value, source);
            case 35:
                return this.Read((GenrpgGameDataResult) value, source);
            case 36:
                return this.Read((GenrpgCharacterResult) value, source);
            case 37:
                return this.Read((PelnevikGameDataResult) value, source);
            case 38:
                return this.Read((PelnevikMoveToZoneResult) value, source);
            case 39:
                return this.Read((PelnevikCharacterResult) value, source);
            case 40:
                return this.Read((WorldFullDataResult) value, source);
            case 41:
                return this.Read((PelnevikUser) value, source);
            case 42:
                return this.Read((RpgUser) value, source);
            case 43:
                // `MyColorF` and the geometry types at 176–179 follow the same cast-and-read
                // pattern as the rest. Whether a null `value` is accepted depends on the cast
                // succeeding for the declared type.
                return this.Read((GenrpgUser) value, source);
            case 44:
                return this.Read((CombinatAI) value, source);
            case 45:
                return this.Read((PelnevikWorldAndZoneData) value, source);
            case 46:
                return this.Read((SpellEffect) value, source);
            case 47:
                return this.Read((MonsterEffect) value, source);
            case 48:
                return this.Read((ItemEffect) value, source);
            case 49:
                return this.Read((PelnevikGame) value, source);
            case 50:
                return this.Read((GenrpgGame) value, source);
            case 51:
                return this.Read((PelnevikRoomData) value, source);
            case 52:
                return this.Read((GenrpgRoomData) value, source);
            case 53:
                return this.Read((PelnevikMonsterGenData) value, source);
            case 54:
                return this.Read((Faction) value, source);
            case 55:
                return this.Read((PelnevikMoveToZoneData) value, source);
            case 56:
                return this.Read((World) value, source);
            case 57:
                return this.Read((PelnevikFullGuild) value, source);
            case 58:
                return this.Read((PelnevikGuild) value, source);
            case 59:
                return this.Read((PelnevikGuildApplication) value, source);
            case 60:
                return this.Read((PelnevikGuildMember) value, source);
            case 61:
                return this.Read((PelnevikGuildTier) value, source);
            case 62:
                return this.Read((ClientResponse) value, source);
            case 63:
                return this.Read((Account) value, source);
            case 64:
                return this.Read((AccountGame) value, source);
            case 65:
                // This reader takes `value` as a plain object with no cast in front of it. Unlike
                // the typed cases, no type check happens at this point, and whatever instance was
                // passed in reaches the reader as is. The same holds for every case that calls a
                // named `Read…` method instead of the `Read` overload. Examples are keys 89, 93,
                // 102, 122, 124, 126, 127, 129, 131, 136–138, 182, 221, 263, 472, 479, 481 and
                // 483–485.
                return this.ReadAccountResult(value, source);
            case 66:
                return this.Read((Achievement) value, source);
            case 67:
                return this.Read((AchievementType) value, source);
            case 68:
                return this.Read((AnalyticsEvents) value, source);
            case 69:
                return this.Read((AnalyticsNames) value, source);
            case 70:
                return this.Read((AssetBase) value, source);
            case 71:
                return this.Read((BitListItem) value, source);
            case 72:
                return this.Read((BitList) value, source);
            case 73:
                return this.Read((CharacterNotification) value, source);
            case 74:
                return this.Read((NotificationType) value, source);
            case 75:
                return this.Read((CharUtils) value, source);
            case 76:
                return this.Read((Dispatcher) value, source);
            case 77:
                return this.Read((EventHandler) value, source);
            case 78:
                // Casting to an interface only requires that a non-null `value` implements it. Any
                // implementing class is accepted, and the call binds to the overload declared for
                // the interface type. The same rule applies to the other interface casts in this
                // switch, for example keys 142–149, 183–216, 236–253, 278, 312–315, 416–429 and
                // 468–480.
                return this.Read((IEventData) value, source);
            case 79:
                return this.Read((EventData) value, source);
            case 80:
                return this.Read((GameEvents) value, source);
            case 81:
                return this.Read((GlobalRewardType) value, source);
            case 82:
                return this.Read((DataUserFlags) value, source);
            case 83:
                return this.Read((DataUser) value, source);
            case 84:
                return this.Read((DateUtils) value, source);
            case 85:
                return this.Read((DataUserFull) value, source);
            case 86:
                return this.Read((GeomUtils) value, source);
            case 87:
                return this.Read((MyRandom) value, source);
            case 88:
                return this.Read((PlatformAssetPrefixes) value, source);
            case 89:
                return this.ReadPlatformParam(value, source);
            case 90:
                return this.Read((SkipProtoModel) value, source);
            case 91:
                return this.Read((TokenTransactions) value, source);
            case 92:
                return this.Read((QueryParams) value, source);
            case 93:
                return this.ReadEnvSettings(value, source);
            case 94:
                return this.Read((AnimationNames) value, source);
            case 95:
                return this.Read((AnimationWrapModes) value, source);
            case 96:
                return this.Read((AudioList) value, source);
            case 97:
                return this.Read((BaseAction) value, source);
            case 98:
                return this.Read((BaseGameStub) value, source);
            case 99:
                return this.Read((BaseMove) value, source);
            case 100:
                return this.Read((BasePiece) value, source);
            case 101:
                return this.Read((BaseTurn) value, source);
            case 102:
                return this.ReadCardUtils(value, source);
            case 103:
                return this.Read((CharacterCurrency) value, source);
            // Delegate types are cast in the same way as classes. A non-null `value` must be an
            // instance of exactly that delegate type or the cast throws.
            case 104:
                return this.Read((CharacterScore) value, source);
            case 105:
                return this.Read((CharacterShopItem) value, source);
            case 106:
                return this.Read((CharacterSkin) value, source);
            case 107:
                return this.Read((CharacterTutorial) value, source);
            case 108:
                return this.Read((DomainSerializer) value, source);
            case 109:
                return this.Read((MyColorF) value, source);
            case 110:
                return this.Read((CommandList) value, source);
            case 111:
                return this.Read((CompletedAchievement) value, source);
            case 112:
                return this.Read((CompletedAppRequest) value, source);
            case 113:
                return this.Read((CurrencyType) value, source);
            case 114:
                return this.Read((DataFile) value, source);
            case 115:
                return this.Read((BaseTeam) value, source);
            case 116:
                return this.Read((EntityUpdate) value, source);
            case 117:
                return this.Read((GameConstants) value, source);
            case 118:
                return this.Read((ExternalURLs) value, source);
            case 119:
                return this.Read((NetworkNames) value, source);
            case 120:
                return this.Read((LoginConstants) value, source);
            case 121:
                return this.Read((AdConstants) value, source);
            case 122:
                return this.ReadEquipSlotConstants(value, source);
            case 123:
                return this.Read((BoardCellTypes) value, source);
            case 124:
                return this.ReadBoardFullData(value, source);
            case 125:
                return this.Read((GameMoveTypes) value, source);
            case 126:
                return this.ReadDatedVersions(value, source);
            case 127:
                return this.ReadVersionLog(value, source);
            case 128:
                return this.Read((GamePrefixNames) value, source);
            case 129:
                return this.ReadSourcePatchSettings(value, source);
            case 130:
                return this.Read((ClientPlatformNames) value, source);
            case 131:
                return this.ReadPatcherClientUtils(value, source);
            case 132:
                return this.Read((EnvNames) value, source);
            case 133:
                return this.Read((ProtoOffsets) value, source);
            case 134:
                return this.Read((SettingsNames) value, source);
            case 135:
                return this.Read((GameValues) value, source);
            case 136:
                return this.ReadGetAccountSummaryResponse(value, source);
            case 137:
                return this.ReadGetCharacterSummaryResponse(value, source);
            case 138:
                return this.ReadGetZoneSummaryResponse(value, source);
            case 139:
                return this.Read((GameRequestPlayer) value, source);
            case 140:
                return this.Read((GameRequest) value, source);
            case 141:
                return this.Read((GameState) value, source);
            case 142:
                return this.Read((IPieceHelper) value, source);
            case 143:
                return this.Read((IPieceHelperFactory) value, source);
            case 144:
                return this.Read((IBoardCell) value, source);
            case 145:
                return this.Read((IBoardPiece) value, source);
            case 146:
                return this.Read((IGameService) value, source);
            case 147:
                return this.Read((IGameUIHandler) value, source);
            case 148:
                return this.Read((HashUtils) value, source);
            case 149:
                return this.Read((IObjectFactory) value, source);
            case 150:
                return this.Read((Character) value, source);
            case 151:
                return this.Read((CharacterStub) value, source);
            case 152:
                return this.Read((Command) value, source);
            case 153:
                return this.Read((CommandInfo) value, source);
            case 154:
                return this.Read((EntityStorage) value, source);
            case 155:
                return this.Read((GiftList) value, source);
            case 156:
                return this.Read((FriendList) value, source);
            case 157:
                return this.Read((AppRequestList) value, source);
            case 158:
                return this.Read((LevelData) value, source);
            case 159:
                return this.Read((LineSegment) value, source);
            case 160:
                return this.Read((Loc) value, source);
            case 161:
                return this.Read((LocalTrace) value, source);
            case 162:
                return this.Read((MatchedPlayer) value, source);
            case 163:
                return this.Read((MatchmakingList) value, source);
            case 164:
                return this.Read((MathUtils) value, source);
            case 165:
                return this.Read((MessageSeen) value, source);
            case 166:
                return this.Read((MessageType) value, source);
            case 167:
                return this.Read((MonetizationItem) value, source);
            case 168:
                return this.Read((NameList) value, source);
            case 169:
                return this.Read((NameValue) value, source);
            case 170:
                return this.Read((KeyValue) value, source);
            case 171:
                return this.Read((ObjStub) value, source);
            case 172:
                return this.Read((SkipSQLSave) value, source);
            case 173:
                return this.Read((Local) value, source);
            case 174:
                return this.Read((WeightedName) value, source);
            case 175:
                return this.Read((OverlayConstants) value, source);
            case 176:
                return this.Read((MyPoint) value, source);
            case 177:
                return this.Read((MyPointF) value, source);
            case 178:
                return this.Read((MyRect) value, source);
            case 179:
                return this.Read((MySize) value, source);
            case 180:
                return this.Read((RedeemCode) value, source);
            case 181:
                return this.Read((RepositoryData) value, source);
            case 182:
                return this.ReadSpendBudgetData(value, source);
            case 183:
                return this.Read((IRepositoryFactory) value, source);
            case 184:
                return this.Read((IStringRepository) value, source);
            case 185:
                return this.Read((ScoreType) value, source);
            case 186:
                return this.Read((ScreenList) value, source);
            case 187:
                return this.Read((UIConstants) value, source);
            case 188:
                return this.Read((UIWidgetType) value, source);
            case 189:
                return this.Read((IService) value, source);
            case 190:
                // `SV` is used as it is named. Its reader is whichever `Read` overload takes that
                // type.
                return this.Read((ISetupDictionary) value, source);
            case 191:
                return this.Read((IAchievementService) value, source);
            case 192:
                return this.Read((ITokenTransactionService) value, source);
            case 193:
                return this.Read((IAnalyticsService) value, source);
            case 194:
                return this.Read((OnDownloadHandler) value, source);
            case 195:
                return this.Read((IArtService) value, source);
            case 196:
                return this.Read((IBoardPieceService) value, source);
            case 197:
                return this.Read((ICharacterService) value, source);
            case 198:
                return this.Read((IClientConnectorService) value, source);
            case 199:
                return this.Read((IFactorySetupService) value, source);
            case 200:
                return this.Read((IFriendService) value, source);
            case 201:
                return this.Read((IGameDataService) value, source);
            case 202:
                return this.Read((IGameStateService) value, source);
            case 203:
                return this.Read((IGuildDataService) value, source);
            case 204:
                return this.Read((ILocalizationService) value, source);
            case 205:
                return this.Read((ILogService) value, source);
            case 206:
                return this.Read((IMailService) value, source);
            case 207:
                return this.Read((IMonetizationService) value, source);
            case 208:
                return this.Read((INotificationService) value, source);
            case 209:
                return this.Read((IQueueService) value, source);
            case 210:
                return this.Read((IScoreService) value, source);
            case 211:
                return this.Read((IScreenService) value, source);
            case 212:
                return this.Read((IShopService) value, source);
            case 213:
                return this.Read((ITutorialService) value, source);
            case 214:
                return this.Read((IUserDataService) value, source);
            case 215:
                return this.Read((IUserService) value, source);
            case 216:
                return this.Read((IPasswordService) value, source);
            case 217:
                return this.Read((Skin) value, source);
            case 218:
                return this.Read((SpawnItem) value, source);
            case 219:
                return this.Read((SpawnResult) value, source);
            case 220:
                return this.Read((SpawnTable) value, source);
            case 221:
                return this.ReadBudgetData(value, source);
            case 222:
                return this.Read((ShopItem) value, source);
            case 223:
                return this.Read((CharacterList) value, source);
            case 224:
                return this.Read((MapList) value, source);
            case 225:
                return this.Read((EntityType) value, source);
            case 226:
                return this.Read((Friend) value, source);
            case 227:
                return this.Read((Gift) value, source);
            case 228:
                return this.Read((DomainUtils) value, source);
            case 229:
                return this.Read((GameData) value, source);
            case 230:
                return this.Read((VoidDelegate) value, source);
            case 231:
                return this.Read((ObjectDelegate) value, source);
            case 232:
                return this.Read((StringDelegate) value, source);
            case 233:
                return this.Read((GameStateObjectDelegate) value, source);
            case 234:
                return this.Read((ClientResultCallback) value, source);
            case 235:
                return this.Read((ClientStringCallback) value, source);
            case 236:
                return this.Read((IDataObject) value, source);
            case 237:
                return this.Read((IRealtimeGame) value, source);
            case 238:
                return this.Read((IWWW) value, source);
            case 239:
                return this.Read((IWWWFactory) value, source);
            case 240:
                return this.Read((IStringId) value, source);
            case 241:
                return this.Read((IId) value, source);
            case 242:
                return this.Read((IName) value, source);
            case 243:
                return this.Read((ILongId) value, source);
            case 244:
                return this.Read((IBackupFile) value, source);
            case 245:
                return this.Read((IEntityHelper) value, source);
            case 246:
                return this.Read((IGameSettings) value, source);
            case 247:
                return this.Read((IJsonDictionary) value, source);
            case 248:
                return this.Read((IIndexedGameItem) value, source);
            case 249:
                return this.Read((INameId) value, source);
            case 250:
                return this.Read((ILogItem) value, source);
            case 251:
                return this.Read((IPlayerActionLogItem) value, source);
            case 252:
                return this.Read((IUserStub) value, source);
            case 253:
                return this.Read((IResultHandler) value, source);
            case 254:
                return this.Read((Map) value, source);
            case 255:
                return this.Read((MapStub) value, source);
            case 256:
                return this.Read((Result) value, source);
            case 257:
                return this.Read((ResultSet) value, source);
            case 258:
                return this.Read((Tile) value, source);
            case 259:
                return this.Read((TileType) value, source);
            case 260:
                return this.Read((TutorialList) value, source);
            case 261:
                return this.Read((Tutorial) value, source);
            case 262:
                return this.Read((TutorialStep) value, source);
            case 263:
                return this.ReadClientCommand(value, source);
            case 264:
                return this.Read((TutorialStepAction) value, source);
            case 265:
                return this.Read((User) value, source);
            case 266:
                return this.Read((UserMonetizationItem) value, source);
            case 267:
                return this.Read((UserRedeemCode) value, source);
            case 268:
                return this.Read((CombinatBaseData) value, source);
            case 269:
                return this.Read((CombinatActions) value, source);
            case 270:
                return this.Read((CombinatPieceTypes) value, source);
            case 271:
                return this.Read((AnimalColorType) value, source);
            case 272:
                return this.Read((AnimalLayer) value, source);
            case 273:
                return this.Read((AnimalSuitability) value, source);
            case 274:
                return this.Read((AnimalTexture) value, source);
            case 275:
                return this.Read((AnimalLayerType) value, source);
            case 276:
                return this.Read((EventGroupType) value, source);
            case 277:
                return this.Read((EventScoreSuitScaling) value, source);
            case 278:
                return this.Read((IAnimalTurnUpdater) value, source);
            case 279:
                return this.Read((IPelnevikGuildDataService) value, source);
            case 280:
                return this.Read((PelnevikAssets) value, source);
            case 281:
                return this.Read((PelnevikGuildAnimal) value, source);
            case 282:
                return this.Read((AnimalMeshType) value, source);
            case 283:
                return this.Read((BreedEventSuitability) value, source);
            case 284:
                return this.Read((BreedMesh) value, source);
            case 285:
                return this.Read((CaughtAnimal) value, source);
            case 286:
                return this.Read((AnimalStat) value, source);
            case 287:
                return this.Read((SpeciesType) value, source);
            case 288:
                return this.Read((BreedScoring) value, source);
            case 289:
                return this.Read((BreedSkin) value, source);
            case 290:
                return this.Read((BreedStat) value, source);
            case 291:
                return this.Read((BreedType) value, source);
            case 292:
                return this.Read((ClassBlendShapeWeight) value, source);
            case 293:
                return this.Read((EventFull) value, source);
            case 294:
                return this.Read((EventScoreBreedScaling) value, source);
            case 295:
                return this.Read((EventScoreClassScaling) value, source);
            case 296:
                return this.Read((EventScoreStatScaling) value, source);
            case 297:
                return this.Read((AnimalFull) value, source);
            case 298:
                return this.Read((AnimalSkinType) value, source);
            case 299:
                return this.Read((AnimalStatType) value, source);
            case 300:
                return this.Read((AnimalStatTrainAmount) value, source);
            case 301:
                return this.Read((AnimalTrainType) value, source);
            case 302:
                return this.Read((ClassType) value, source);
            case 303:
                return this.Read((PelnevikConstants) value, source);
            case 304:
                return this.Read((Event) value, source);
            case 305:
                return this.Read((EventBet) value, source);
            case 306:
                return this.Read((EventEntry) value, source);
            case 307:
                return this.Read((EventType) value, source);
            case 308:
                return this.Read((AnimalFlags) value, source);
            case 309:
                return this.Read((Animal) value, source);
            case 310:
                return this.Read((PelnevikInterfaces) value, source);
            case 311:
                return this.Read((PelnevikScoreType) value, source);
            case 312:
                return this.Read((IAnimalService) value, source);
            case 313:
                return this.Read((IAnimalUpdateService) value, source);
            case 314:
                return this.Read((IAnimalDataService) value, source);
            case 315:
                return this.Read((IPelnevikEventDataService) value, source);
            case 316:
                return this.Read((FullItemGenData) value, source);
            case 317:
                return this.Read((FullMonsterGenData) value, source);
            case 318:
                return this.Read((FullProjectileGenData) value, source);
            case 319:
                return this.Read((IZoneGenerator) value, source);
            case 320:
                return this.Read((RpgAssets) value, source);
            case 321:
                return this.Read((TerrainPatchData) value, source);
            case 322:
                return this.Read((TextureParam) value, source);
            case 323:
                return this.Read((UserSpellRarity) value, source);
            case 324:
                return this.Read((VertexEdges) value, source);
            case 325:
                return this.Read((WorldFullData) value, source);
            case 326:
                return this.Read((WorldAndZoneData) value, source);
            case 327:
                return this.Read((StaticWorldObjectStub) value, source);
            case 328:
                return this.Read((ZoneGenData) value, source);
            case 329:
                return this.Read((AllowedFactionRace) value, source);
            case 330:
                return this.Read((ArmorType) value, source);
            case 331:
                return this.Read((BridgeType) value, source);
            case 332:
                return this.Read((CompletedQuestList) value, source);
            case 333:
                return this.Read((CompletedQuest) value, source);
            case 334:
                return this.Read((FenceType) value, source);
            case 335:
                return this.Read((RockType) value, source);
            case 336:
                return this.Read((TextureType) value, source);
            case 337:
                return this.Read((ZoneFenceType) value, source);
            case 338:
                return this.Read((ZoneOverride) value, source);
            case 339:
                return this.Read((ZoneRockType) value, source);
            case 340:
                return this.Read((CreatureFood) value, source);
            case 341:
                return this.Read((CreatureType) value, source);
            case 342:
                return this.Read((CreatureZoneAffinity) value, source);
            case 343:
                return this.Read((DerivedStat) value, source);
            case 344:
                return this.Read((AffinitySet) value, source);
            case 345:
                return this.Read((BaseEffect) value, source);
            case 346:
                return this.Read((EffectType) value, source);
            case 347:
                return this.Read((ElementType) value, source);
            case 348:
                return this.Read((AlignmentType) value, source);
            case 349:
                return this.Read((EquipSlot) value, source);
            case 350:
                return this.Read((FactionCategory) value, source);
            case 351:
                return this.Read((FactionInventory) value, source);
            case 352:
                return this.Read((FactionItem) value, source);
            case 353:
                return this.Read((ItemReagent) value, source);
            case 354:
                return this.Read((FullWorld) value, source);
            case 355:
                return this.Read((RpgGame) value, source);
            case 356:
                return this.Read((RpgRoomData) value, source);
            case 357:
                return this.Read((RpgScreenList) value, source);
            case 358:
                return this.Read((IInventoryService) value, source);
            case 359:
                return this.Read((IItemGenService) value, source);
            case 360:
                return this.Read((ILocationGenService) value, source);
            case 361:
                return this.Read((IMonsterGenService) value, source);
            case 362:
                return this.Read((IAddMonsterService) value, source);
            case 363:
                return this.Read((INameGenService) value, source);
            case 364:
                return this.Read((IQuestService) value, source);
            case 365:
                return this.Read((IProjectileService) value, source);
            case 366:
                return this.Read((IReputationService) value, source);
            case 367:
                return this.Read((ISpellGenService) value, source);
            case 368:
                return this.Read((ISpellService) value, source);
            case 369:
                return this.Read((IStatService) value, source);
            case 370:
                return this.Read((IWorldGenService) value, source);
            case 371:
                return this.Read((IWorldService) value, source);
            case 372:
                return this.Read((IWorldSimLogService) value, source);
            case 373:
                return this.Read((IZoneGenService) value, source);
            case 374:
                return this.Read((OnWorldStubPlaced) value, source);
            case 375:
                return this.Read((IZoneService) value, source);
            case 376:
                return this.Read((Inventory) value, source);
            case 377:
                return this.Read((EquippedItem) value, source);
            case 378:
                return this.Read((Item) value, source);
            case 379:
                return this.Read((ItemCategory) value, source);
            case 380:
                return this.Read((ItemGenData) value, source);
            case 381:
                return this.Read((ItemWorldGenData) value, source);
            case 382:
                return this.Read((LocationFaction) value, source);
            case 383:
                return this.Read((MonsterGenData) value, source);
            case 384:
                return this.Read((MonsterSpell) value, source);
            case 385:
                return this.Read((MonsterWanderType) value, source);
            case 386:
                return this.Read((PlantType) value, source);
            case 387:
                return this.Read((ProjectileGenData) value, source);
            case 388:
                return this.Read((Affinity) value, source);
            case 389:
                return this.Read((FactionStub) value, source);
            case 390:
                return this.Read((JobType) value, source);
            case 391:
                return this.Read((LineGenParameters) value, source);
            case 392:
                return this.Read((MoveToZoneData) value, source);
            case 393:
                return this.Read((Quest) value, source);
            case 394:
                return this.Read((RaceType) value, source);
            case 395:
                return this.Read((ReligionType) value, source);
            case 396:
                return this.Read((SpellCategory) value, source);
            case 397:
                return this.Read((SpellDamageData) value, source);
            case 398:
                return this.Read((SpellGenData) value, source);
            case 399:
                return this.Read((SpellGroup) value, source);
            case 400:
                return this.Read((SpellHit) value, source);
            case 401:
                return this.Read((SpellTarget) value, source);
            case 402:
                return this.Read((StatType) value, source);
            case 403:
                return this.Read((SV) value, source);
            case 404:
                return this.Read((Stat) value, source);
            case 405:
                return this.Read((StubWorldObject) value, source);
            case 406:
                return this.Read((WorldSimAction) value, source);
            case 407:
                return this.Read((WorldSimActionList) value, source);
            case 408:
                return this.Read((WorldSimActionType) value, source);
            case 409:
                return this.Read((TreeType) value, source);
            case 410:
                return this.Read((BaseWorldItem) value, source);
            case 411:
                return this.Read((BaseWorldMonster) value, source);
            case 412:
                return this.Read((NewsItem) value, source);
            case 413:
                return this.Read((BaseWorldProjectile) value, source);
            case 414:
                return this.Read((GenTerrain) value, source);
            case 415:
                return this.Read((RpgConstants) value, source);
            case 416:
                return this.Read((IAffinitySet) value, source);
            case 417:
                return this.Read((IFaction) value, source);
            case 418:
                return this.Read((IFactionInventory) value, source);
            case 419:
                return this.Read((IMonsterCategory) value, source);
            case 420:
                return this.Read((ICasterIndexedGameItem) value, source);
            case 421:
                return this.Read((IMonster) value, source);
            case 422:
                return this.Read((INewsContainer) value, source);
            case 423:
                return this.Read((IQuestList) value, source);
            case 424:
                return this.Read((ISpellHit) value, source);
            case 425:
                return this.Read((IProjectile) value, source);
            case 426:
                return this.Read((IWorldProjectile) value, source);
            case 427:
                return this.Read((IWorldMonster) value, source);
            case 428:
                return this.Read((IWorldItem) value, source);
            case 429:
                return this.Read((IRpgGameRoom) value, source);
            case 430:
                return this.Read((Location) value, source);
            case 431:
                return this.Read((LocationType) value, source);
            case 432:
                return this.Read((MonsterType) value, source);
            case 433:
                return this.Read((BaseMonster) value, source);
            case 434:
                return this.Read((BaseProjectile) value, source);
            case 435:
                return this.Read((SpellType) value, source);
            case 436:
                return this.Read((WorldStub) value, source);
            case 437:
                return this.Read((ZoneList) value, source);
            case 438:
                return this.Read((Zone) value, source);
            case 439:
                return this.Read((ZoneBridgeType) value, source);
            case 440:
                return this.Read((ZoneCreatureType) value, source);
            case 441:
                return this.Read((ZoneExit) value, source);
            case 442:
                return this.Read((ZonePlantType) value, source);
            case 443:
                return this.Read((ZoneStub) value, source);
            case 444:
                return this.Read((ZoneTreeType) value, source);
            case 445:
                return this.Read((ZoneType) value, source);
            case 446:
                return this.Read((ZoneTypeOverride) value, source);
            case 447:
                return this.Read((WeaponStat) value, source);
            case 448:
                return this.Read((ItemConstants) value, source);
            case 449:
                return this.Read((Reagent) value, source);
            case 450:
                return this.Read((Recipe) value, source);
            case 451:
                return this.Read((ItemType) value, source);
            case 452:
                return this.Read((MersenneTwister) value, source);
            case 453:
                return this.Read((FullGuild) value, source);
            case 454:
                return this.Read((Guild) value, source);
            case 455:
                return this.Read((GuildAction) value, source);
            case 456:
                return this.Read((GuildApplication) value, source);
            case 457:
                return this.Read((GuildMember) value, source);
            case 458:
                return this.Read((GuildTier) value, source);
            case 459:
                return this.Read((GuildType) value, source);
            case 460:
                return this.Read((GenrpgAssets) value, source);
            case 461:
                return this.Read((GenrpgConstants) value, source);
            case 462:
                return this.Read((GenrpgInterfaces) value, source);
            case 463:
                return this.Read((GenrpgScreenList) value, source);
            case 464:
                return this.Read((GenrpgServiceInterfaces) value, source);
            case 465:
                return this.Read((SocketUtils) value, source);
            case 466:
                return this.Read((ClientServerConstants) value, source);
            case 467:
                return this.Read((ResultResponseHandler) value, source);
            case 468:
                return this.Read((IRoomManager) value, source);
            case 469:
                return this.Read((IServer) value, source);
            case 470:
                return this.Read((ICommandResultRoom) value, source);
            case 471:
                return this.Read((IRoom) value, source);
            case 472:
                return this.ReadRoomUtils(value, source);
            case 473:
                return this.Read((ResponseHandler) value, source);
            case 474:
                return this.Read((IBaseConnection) value, source);
            case 475:
                return this.Read((IBaseClientConnection) value, source);
            case 476:
                return this.Read((IPassthroughClientConnection) value, source);
            case 477:
                return this.Read((IBaseClientConnectionFactory) value, source);
            case 478:
                return this.Read((ICommandResultClient) value, source);
            case 479:
                return this.ReadClientSettings(value, source);
            case 480:
                return this.Read((ILoadSaveObject) value, source);
            case 481:
                return this.ReadSLUtils(value, source);
            case 482:
                return this.Read((PatcherUtils) value, source);
            case 483:
                return this.ReadProtoBufUtils(value, source);
            case 484:
                return this.ReadPatcherItem(value, source);
            case 485:
                return this.ReadPatcherResult(value, source);
            // Reached for any key without a case, including every negative key and anything from
            // 486 up. Returning null here means `source` is left untouched by this method. So a
            // caller that goes on reading after a null result starts from the same position it was
            // at before the call.
            default:
                return null;
        }
    }
}
