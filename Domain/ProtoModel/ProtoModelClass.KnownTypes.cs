/*
 * Fills the static knownTypes table, which maps each listed CLR type to an int. The runtime runs
 * this fill once, before ProtoModelClass is first used. The table holds 486 entries. A trailing
 * run gives 424 types the numbers 62 through 485, one new number per type in listing order. It is
 * preceded by 62 types that each reuse a number from that run, so several keys lead to one value.
 * Keys are exact Type objects and every key must be unique, because Dictionary.Add throws on a
 * repeated key and that would make the whole class fail to initialize.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// The runtime runs this static constructor once, before the first instance is created or any
    /// static member of ProtoModelClass is touched, so knownTypes is complete before code in the
    /// class can read it. The runtime also keeps several threads from running it at the same time,
    /// so these Add calls never interleave. If any statement here throws, the type stays unusable
    /// for the rest of the application domain, and every later access rethrows a
    /// TypeInitializationException.
    /// </summary>
    static ProtoModelClass()
    {
        // The capacity of 486 equals the number of Add calls that follow: 62 reused-number entries
        // plus 424 consecutive ones. The dictionary is therefore sized once and does not resize
        // while it fills. If entries are added or removed and this figure is not adjusted, it
        // still works, but it costs a resize or leaves unused slots.
        knownTypes = new Dictionary<Type, int>(486);
        // The entries from here down to PelnevikGuildTier reuse numbers that the consecutive run
        // further down hands out, so a lookup for either type yields the same int. For example,
        // PelnevikDataUser, RpgDataUser and GenrpgDataUser all map to 83, the value
        // Domain.DataUser gets in the run. Anything holding only the int cannot tell these four
        // types apart.
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikDataUser), 83);
        knownTypes.Add(typeof(Domain.Rpg.RpgDataUser), 83);
        knownTypes.Add(typeof(Domain.Genrpg.GenrpgDataUser), 83);
        // Only the Pelnevik and Rpg forms share 85 with Domain.DataUserFull, while 83 above also
        // has a Genrpg form. Which types share a number differs from value to value, so it has to
        // be read off each entry rather than assumed from a pattern.
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikDataUserFull), 85);
        knownTypes.Add(typeof(Domain.Rpg.RpgDataUserFull), 85);
        // Domain.BaseGame has no number of its own in the consecutive run. It borrows 98, which
        // the run gives to Domain.BaseGameStub, and CombinatGame shares that value as well, so
        // three keys give 98.
        knownTypes.Add(typeof(Domain.BaseGame), 98);
        knownTypes.Add(typeof(Domain.Combinat.CombinatGame), 98);
        // CombinatMove, CombinatPiece and CombinatTurn take 99, 100 and 101. These match BaseMove,
        // BasePiece and BaseTurn in the run, one borrowed number per pair.
        knownTypes.Add(typeof(Domain.Combinat.CombinatMove), 99);
        knownTypes.Add(typeof(Domain.Combinat.CombinatPiece), 100);
        knownTypes.Add(typeof(Domain.Combinat.CombinatTurn), 101);
        // Both currency types share 113 with Domain.CurrencyType, and the CombinatTeam entry that
        // follows shares 115 with Domain.BaseTeam.
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikCurrencyType), 113);
        knownTypes.Add(typeof(Domain.Rpg.RpgCurencyType), 113);
        knownTypes.Add(typeof(Domain.Combinat.CombinatTeam), 115);
        // PelnevikGameValues shares 135 with Domain.GameValues. The editor and world-sim game
        // states on the next two lines both share 141 with Domain.GameState.
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikGameValues), 135);
        knownTypes.Add(typeof(Domain.EditorGameState), 141);
        knownTypes.Add(typeof(Domain.Rpg.WorldSimGameState), 141);
        // All four character types share 150 with Domain.Character. The three stub types that
        // follow share 151 with Domain.CharacterStub. Combinat has a character entry here but no
        // stub entry, so 151 has one sharer fewer than 150.
        knownTypes.Add(typeof(Domain.Combinat.CombinatCharacter), 150);
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikCharacter), 150);
        knownTypes.Add(typeof(Domain.Rpg.RpgCharacter), 150);
        knownTypes.Add(typeof(Domain.Genrpg.GenrpgCharacter), 150);
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikCharacterStub), 151);
        knownTypes.Add(typeof(Domain.Rpg.RpgCharacterStub), 151);
        knownTypes.Add(typeof(Domain.Genrpg.GenrpgCharacterStub), 151);
        // WallSegment borrows 159, the number the run gives to Domain.LineSegment.
        knownTypes.Add(typeof(Domain.Rpg.WallSegment), 159);
        // Each game namespace adds one friend type sharing 226 with Domain.Friend. The following
        // four game-data types share 229 with Domain.GameData.
        knownTypes.Add(typeof(Domain.Combinat.CombinatFriend), 226);
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikFriend), 226);
        knownTypes.Add(typeof(Domain.Rpg.RpgFriend), 226);
        knownTypes.Add(typeof(Domain.Genrpg.GenrpgFriend), 226);
        knownTypes.Add(typeof(Domain.Combinat.CombinatGameData), 229);
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikGameData), 229);
        knownTypes.Add(typeof(Domain.Rpg.RpgGameData), 229);
        knownTypes.Add(typeof(Domain.Genrpg.GenrpgGameData), 229);
        // 256 is the most widely shared value. The nine result types listed here plus
        // Domain.Result in the run make ten keys that all return 256, so the int alone never says
        // which of them was looked up.
        knownTypes.Add(typeof(Domain.StringResult), 256);
        knownTypes.Add(typeof(Domain.StubWorldObjectResult), 256);
        knownTypes.Add(typeof(Domain.MoveToZoneResult), 256);
        knownTypes.Add(typeof(Domain.GenrpgGameDataResult), 256);
        knownTypes.Add(typeof(Domain.GenrpgCharacterResult), 256);
        knownTypes.Add(typeof(Domain.PelnevikGameDataResult), 256);
        knownTypes.Add(typeof(Domain.PelnevikMoveToZoneResult), 256);
        knownTypes.Add(typeof(Domain.PelnevikCharacterResult), 256);
        knownTypes.Add(typeof(Domain.WorldFullDataResult), 256);
        // The three user types share 265 with Domain.User.
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikUser), 265);
        knownTypes.Add(typeof(Domain.Rpg.RpgUser), 265);
        knownTypes.Add(typeof(Domain.Genrpg.GenrpgUser), 265);
        // CombinatAI shares 268 with Domain.Combinat.CombinatBaseData. That partner comes from the
        // game's own namespace in the run, not from the shared Domain types.
        knownTypes.Add(typeof(Domain.Combinat.CombinatAI), 268);
        // 326 pairs this type with Domain.Rpg.WorldAndZoneData in the run.
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikWorldAndZoneData), 326);
        // The three effect types share 345 with Domain.Rpg.BaseEffect.
        knownTypes.Add(typeof(Domain.Rpg.SpellEffect), 345);
        knownTypes.Add(typeof(Domain.Rpg.MonsterEffect), 345);
        knownTypes.Add(typeof(Domain.Rpg.ItemEffect), 345);
        // 355 is the number of Domain.Rpg.RpgGame, so a Pelnevik game and a Genrpg game share a
        // value with a type from the Rpg namespace. The room data pair below likewise shares 356
        // with Domain.Rpg.RpgRoomData.
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikGame), 355);
        knownTypes.Add(typeof(Domain.Genrpg.GenrpgGame), 355);
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikRoomData), 356);
        knownTypes.Add(typeof(Domain.Genrpg.GenrpgRoomData), 356);
        // 383 matches Domain.Rpg.MonsterGenData. The faction entry that follows matches
        // Domain.Rpg.FactionStub at 389, and the move-to-zone entry matches
        // Domain.Rpg.MoveToZoneData at 392.
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikMonsterGenData), 383);
        knownTypes.Add(typeof(Domain.Rpg.Faction), 389);
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikMoveToZoneData), 392);
        // World borrows 436, the number of Domain.Rpg.WorldStub.
        knownTypes.Add(typeof(Domain.Rpg.World), 436);
        // The five Pelnevik guild types take 453, 454, 456, 457 and 458. These match FullGuild,
        // Guild, GuildApplication, GuildMember and GuildTier in Domain.Guilds. 455 and 459 have no
        // Pelnevik sharer.
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikFullGuild), 453);
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikGuild), 454);
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikGuildApplication), 456);
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikGuildMember), 457);
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikGuildTier), 458);
        // The consecutive run starts here. typeof(object) takes 62, the lowest value in the table,
        // and each following Add takes the next integer, ending at 485 after 424 entries. Because
        // the numbers rise by exactly one per entry, inserting a type mid-run while keeping it
        // gap-free shifts every later number, including any that the entries above reuse. Keys are
        // exact, so this entry matches only a Type that is exactly System.Object.
        knownTypes.Add(typeof(object), 62);
        knownTypes.Add(typeof(Domain.Account), 63);
        knownTypes.Add(typeof(Domain.AccountGame), 64);
        knownTypes.Add(typeof(Domain.AchievementTypes), 65);
        knownTypes.Add(typeof(Domain.Achievement), 66);
        knownTypes.Add(typeof(Domain.AchievementType), 67);
        knownTypes.Add(typeof(Domain.AnalyticsEvents), 68);
        knownTypes.Add(typeof(Domain.AnalyticsNames), 69);
        knownTypes.Add(typeof(Domain.AssetBase), 70);
        knownTypes.Add(typeof(Domain.BitListItem), 71);
        knownTypes.Add(typeof(Domain.BitList), 72);
        knownTypes.Add(typeof(Domain.CharacterNotification), 73);
        knownTypes.Add(typeof(Domain.NotificationType), 74);
        knownTypes.Add(typeof(Domain.CharUtils), 75);
        knownTypes.Add(typeof(Domain.Dispatcher), 76);
        knownTypes.Add(typeof(Domain.EventHandler), 77);
        knownTypes.Add(typeof(Domain.IEventData), 78);
        knownTypes.Add(typeof(Domain.EventData), 79);
        knownTypes.Add(typeof(Domain.GameEvents), 80);
        knownTypes.Add(typeof(Domain.GlobalRewardType), 81);
        knownTypes.Add(typeof(Domain.DataUserFlags), 82);
        knownTypes.Add(typeof(Domain.DataUser), 83);
        knownTypes.Add(typeof(Domain.DateUtils), 84);
        knownTypes.Add(typeof(Domain.DataUserFull), 85);
        knownTypes.Add(typeof(Domain.GeomUtils), 86);
        knownTypes.Add(typeof(Domain.MyRandom), 87);
        knownTypes.Add(typeof(Domain.PlatformAssetPrefixes), 88);
        knownTypes.Add(typeof(Domain.ServerTypes), 89);
        // Any Type that typeof accepts can be a key. This run numbers entries such as
        // SkipProtoModel, SkipSQLSave and the constants and utility names in the same way as the
        // data types, and the dictionary itself treats all of them alike.
        knownTypes.Add(typeof(Domain.SkipProtoModel), 90);
        knownTypes.Add(typeof(Domain.TokenTransactions), 91);
        knownTypes.Add(typeof(Domain.QueryParams), 92);
        knownTypes.Add(typeof(Domain.ExecuteType), 93);
        knownTypes.Add(typeof(Domain.AnimationNames), 94);
        knownTypes.Add(typeof(Domain.AnimationWrapModes), 95);
        knownTypes.Add(typeof(Domain.AudioList), 96);
        knownTypes.Add(typeof(Domain.BaseAction), 97);
        // Domain.BaseGameStub holds 98. Domain.BaseGame and CombinatGame above are mapped to this
        // same value rather than to numbers of their own.
        knownTypes.Add(typeof(Domain.BaseGameStub), 98);
        knownTypes.Add(typeof(Domain.BaseMove), 99);
        knownTypes.Add(typeof(Domain.BasePiece), 100);
        knownTypes.Add(typeof(Domain.BaseTurn), 101);
        knownTypes.Add(typeof(Domain.BoardGridType), 102);
        knownTypes.Add(typeof(Domain.CharacterCurrency), 103);
        knownTypes.Add(typeof(Domain.CharacterScore), 104);
        knownTypes.Add(typeof(Domain.CharacterShopItem), 105);
        knownTypes.Add(typeof(Domain.CharacterSkin), 106);
        knownTypes.Add(typeof(Domain.CharacterTutorial), 107);
        knownTypes.Add(typeof(Domain.DomainSerializer), 108);
        knownTypes.Add(typeof(Domain.MyColorF), 109);
        knownTypes.Add(typeof(Domain.CommandList), 110);
        knownTypes.Add(typeof(Domain.CompletedAchievement), 111);
        knownTypes.Add(typeof(Domain.CompletedAppRequest), 112);
        knownTypes.Add(typeof(Domain.CurrencyType), 113);
        knownTypes.Add(typeof(Domain.DataFile), 114);
        knownTypes.Add(typeof(Domain.BaseTeam), 115);
        knownTypes.Add(typeof(Domain.EntityUpdate), 116);
        knownTypes.Add(typeof(Domain.GameConstants), 117);
        knownTypes.Add(typeof(Domain.ExternalURLs), 118);
        knownTypes.Add(typeof(Domain.NetworkNames), 119);
        knownTypes.Add(typeof(Domain.LoginConstants), 120);
        knownTypes.Add(typeof(Domain.AdConstants), 121);
        knownTypes.Add(typeof(Domain.GameMovement), 122);
        knownTypes.Add(typeof(Domain.BoardCellTypes), 123);
        knownTypes.Add(typeof(Domain.PieceRequired), 124);
        knownTypes.Add(typeof(Domain.GameMoveTypes), 125);
        knownTypes.Add(typeof(Domain.GameMoveResult), 126);
        knownTypes.Add(typeof(Domain.GamePrefixNamesEnum), 127);
        knownTypes.Add(typeof(Domain.GamePrefixNames), 128);
        knownTypes.Add(typeof(Domain.ClientPlatformNamesEnum), 129);
        knownTypes.Add(typeof(Domain.ClientPlatformNames), 130);
        knownTypes.Add(typeof(Domain.EnvNamesEnum), 131);
        knownTypes.Add(typeof(Domain.EnvNames), 132);
        knownTypes.Add(typeof(Domain.ProtoOffsets), 133);
        knownTypes.Add(typeof(Domain.SettingsNames), 134);
        knownTypes.Add(typeof(Domain.GameValues), 135);
        knownTypes.Add(typeof(Domain.GameRequestType), 136);
        knownTypes.Add(typeof(Domain.GameRequestGame), 137);
        knownTypes.Add(typeof(Domain.GameRequestStates), 138);
        knownTypes.Add(typeof(Domain.GameRequestPlayer), 139);
        knownTypes.Add(typeof(Domain.GameRequest), 140);
        knownTypes.Add(typeof(Domain.GameState), 141);
        knownTypes.Add(typeof(Domain.IPieceHelper), 142);
        knownTypes.Add(typeof(Domain.IPieceHelperFactory), 143);
        knownTypes.Add(typeof(Domain.IBoardCell), 144);
        knownTypes.Add(typeof(Domain.IBoardPiece), 145);
        knownTypes.Add(typeof(Domain.IGameService), 146);
        knownTypes.Add(typeof(Domain.IGameUIHandler), 147);
        knownTypes.Add(typeof(Domain.HashUtils), 148);
        knownTypes.Add(typeof(Domain.IObjectFactory), 149);
        // Domain.Character's 150 is reached by five keys in total, four above plus this one.
        // Domain.CharacterStub's 151 on the next line is reached by four.
        knownTypes.Add(typeof(Domain.Character), 150);
        knownTypes.Add(typeof(Domain.CharacterStub), 151);
        knownTypes.Add(typeof(Domain.Command), 152);
        knownTypes.Add(typeof(Domain.CommandInfo), 153);
        knownTypes.Add(typeof(Domain.EntityStorage), 154);
        knownTypes.Add(typeof(Domain.GiftList), 155);
        knownTypes.Add(typeof(Domain.FriendList), 156);
        knownTypes.Add(typeof(Domain.AppRequestList), 157);
        knownTypes.Add(typeof(Domain.LevelData), 158);
        knownTypes.Add(typeof(Domain.LineSegment), 159);
        knownTypes.Add(typeof(Domain.Loc), 160);
        knownTypes.Add(typeof(Domain.LocalTrace), 161);
        knownTypes.Add(typeof(Domain.MatchedPlayer), 162);
        knownTypes.Add(typeof(Domain.MatchmakingList), 163);
        knownTypes.Add(typeof(Domain.MathUtils), 164);
        knownTypes.Add(typeof(Domain.MessageSeen), 165);
        knownTypes.Add(typeof(Domain.MessageType), 166);
        knownTypes.Add(typeof(Domain.MonetizationItem), 167);
        knownTypes.Add(typeof(Domain.NameList), 168);
        knownTypes.Add(typeof(Domain.NameValue), 169);
        knownTypes.Add(typeof(Domain.KeyValue), 170);
        knownTypes.Add(typeof(Domain.ObjStub), 171);
        knownTypes.Add(typeof(Domain.SkipSQLSave), 172);
        knownTypes.Add(typeof(Domain.Local), 173);
        knownTypes.Add(typeof(Domain.WeightedName), 174);
        knownTypes.Add(typeof(Domain.OverlayConstants), 175);
        knownTypes.Add(typeof(Domain.MyPoint), 176);
        knownTypes.Add(typeof(Domain.MyPointF), 177);
        knownTypes.Add(typeof(Domain.MyRect), 178);
        knownTypes.Add(typeof(Domain.MySize), 179);
        knownTypes.Add(typeof(Domain.RedeemCode), 180);
        knownTypes.Add(typeof(Domain.RepositoryData), 181);
        knownTypes.Add(typeof(Domain.RepositoryCategory), 182);
        knownTypes.Add(typeof(Domain.IRepositoryFactory), 183);
        knownTypes.Add(typeof(Domain.IStringRepository), 184);
        knownTypes.Add(typeof(Domain.ScoreType), 185);
        knownTypes.Add(typeof(Domain.ScreenList), 186);
        knownTypes.Add(typeof(Domain.UIConstants), 187);
        knownTypes.Add(typeof(Domain.UIWidgetType), 188);
        knownTypes.Add(typeof(Domain.IService), 189);
        knownTypes.Add(typeof(Domain.ISetupDictionary), 190);
        knownTypes.Add(typeof(Domain.IAchievementService), 191);
        knownTypes.Add(typeof(Domain.ITokenTransactionService), 192);
        knownTypes.Add(typeof(Domain.IAnalyticsService), 193);
        knownTypes.Add(typeof(Domain.OnDownloadHandler), 194);
        knownTypes.Add(typeof(Domain.IArtService), 195);
        knownTypes.Add(typeof(Domain.IBoardPieceService), 196);
        knownTypes.Add(typeof(Domain.ICharacterService), 197);
        knownTypes.Add(typeof(Domain.IClientConnectorService), 198);
        knownTypes.Add(typeof(Domain.IFactorySetupService), 199);
        knownTypes.Add(typeof(Domain.IFriendService), 200);
        knownTypes.Add(typeof(Domain.IGameDataService), 201);
        knownTypes.Add(typeof(Domain.IGameStateService), 202);
        knownTypes.Add(typeof(Domain.IGuildDataService), 203);
        knownTypes.Add(typeof(Domain.ILocalizationService), 204);
        knownTypes.Add(typeof(Domain.ILogService), 205);
        knownTypes.Add(typeof(Domain.IMailService), 206);
        knownTypes.Add(typeof(Domain.IMonetizationService), 207);
        knownTypes.Add(typeof(Domain.INotificationService), 208);
        knownTypes.Add(typeof(Domain.IQueueService), 209);
        knownTypes.Add(typeof(Domain.IScoreService), 210);
        knownTypes.Add(typeof(Domain.IScreenService), 211);
        knownTypes.Add(typeof(Domain.IShopService), 212);
        knownTypes.Add(typeof(Domain.ITutorialService), 213);
        knownTypes.Add(typeof(Domain.IUserDataService), 214);
        knownTypes.Add(typeof(Domain.IUserService), 215);
        knownTypes.Add(typeof(Domain.IPasswordService), 216);
        knownTypes.Add(typeof(Domain.Skin), 217);
        knownTypes.Add(typeof(Domain.SpawnItem), 218);
        knownTypes.Add(typeof(Domain.SpawnResult), 219);
        knownTypes.Add(typeof(Domain.SpawnTable), 220);
        knownTypes.Add(typeof(Domain.ShopCategory), 221);
        knownTypes.Add(typeof(Domain.ShopItem), 222);
        knownTypes.Add(typeof(Domain.CharacterList), 223);
        knownTypes.Add(typeof(Domain.MapList), 224);
        knownTypes.Add(typeof(Domain.EntityType), 225);
        knownTypes.Add(typeof(Domain.Friend), 226);
        knownTypes.Add(typeof(Domain.Gift), 227);
        knownTypes.Add(typeof(Domain.DomainUtils), 228);
        knownTypes.Add(typeof(Domain.GameData), 229);
        knownTypes.Add(typeof(Domain.VoidDelegate), 230);
        knownTypes.Add(typeof(Domain.ObjectDelegate), 231);
        knownTypes.Add(typeof(Domain.StringDelegate), 232);
        knownTypes.Add(typeof(Domain.GameStateObjectDelegate), 233);
        knownTypes.Add(typeof(Domain.ClientResultCallback), 234);
        knownTypes.Add(typeof(Domain.ClientStringCallback), 235);
        knownTypes.Add(typeof(Domain.IDataObject), 236);
        knownTypes.Add(typeof(Domain.IRealtimeGame), 237);
        knownTypes.Add(typeof(Domain.IWWW), 238);
        knownTypes.Add(typeof(Domain.IWWWFactory), 239);
        knownTypes.Add(typeof(Domain.IStringId), 240);
        knownTypes.Add(typeof(Domain.IId), 241);
        knownTypes.Add(typeof(Domain.IName), 242);
        knownTypes.Add(typeof(Domain.ILongId), 243);
        knownTypes.Add(typeof(Domain.IBackupFile), 244);
        knownTypes.Add(typeof(Domain.IEntityHelper), 245);
        knownTypes.Add(typeof(Domain.IGameSettings), 246);
        knownTypes.Add(typeof(Domain.IJsonDictionary), 247);
        knownTypes.Add(typeof(Domain.IIndexedGameItem), 248);
        knownTypes.Add(typeof(Domain.INameId), 249);
        knownTypes.Add(typeof(Domain.ILogItem), 250);
        knownTypes.Add(typeof(Domain.IPlayerActionLogItem), 251);
        knownTypes.Add(typeof(Domain.IUserStub), 252);
        knownTypes.Add(typeof(Domain.IResultHandler), 253);
        knownTypes.Add(typeof(Domain.Map), 254);
        knownTypes.Add(typeof(Domain.MapStub), 255);
        // Lookups succeed only for the exact keys listed. Dictionary compares Type objects by
        // equality and ignores inheritance, so a result class that has no entry of its own does
        // not fall back to 256 through this entry.
        knownTypes.Add(typeof(Domain.Result), 256);
        knownTypes.Add(typeof(Domain.ResultSet), 257);
        knownTypes.Add(typeof(Domain.Tile), 258);
        knownTypes.Add(typeof(Domain.TileType), 259);
        knownTypes.Add(typeof(Domain.TutorialList), 260);
        knownTypes.Add(typeof(Domain.Tutorial), 261);
        knownTypes.Add(typeof(Domain.TutorialStep), 262);
        knownTypes.Add(typeof(Domain.TutorialStepActionTypes), 263);
        knownTypes.Add(typeof(Domain.TutorialStepAction), 264);
        knownTypes.Add(typeof(Domain.User), 265);
        knownTypes.Add(typeof(Domain.UserMonetizationItem), 266);
        knownTypes.Add(typeof(Domain.UserRedeemCode), 267);
        // From here the run continues through the game namespaces in this order: Combinat,
        // Pelnevik, Rpg, Random, Guilds, Genrpg, ClientServer and Patcher. Each type still gets
        // one new number. Combinat covers 268 through 270.
        knownTypes.Add(typeof(Domain.Combinat.CombinatBaseData), 268);
        knownTypes.Add(typeof(Domain.Combinat.CombinatActions), 269);
        knownTypes.Add(typeof(Domain.Combinat.CombinatPieceTypes), 270);
        // The Pelnevik part of the run covers 271 through 315. None of these values is reused by
        // the entries at the top of the method; the Pelnevik types up there borrow numbers from
        // the shared Domain, Rpg and Guilds parts instead.
        knownTypes.Add(typeof(Domain.Pelnevik.AnimalColorType), 271);
        knownTypes.Add(typeof(Domain.Pelnevik.AnimalLayer), 272);
        knownTypes.Add(typeof(Domain.Pelnevik.AnimalSuitability), 273);
        knownTypes.Add(typeof(Domain.Pelnevik.AnimalTexture), 274);
        knownTypes.Add(typeof(Domain.Pelnevik.AnimalLayerType), 275);
        knownTypes.Add(typeof(Domain.Pelnevik.EventGroupType), 276);
        knownTypes.Add(typeof(Domain.Pelnevik.EventScoreSuitScaling), 277);
        knownTypes.Add(typeof(Domain.Pelnevik.IAnimalTurnUpdater), 278);
        knownTypes.Add(typeof(Domain.Pelnevik.IPelnevikGuildDataService), 279);
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikAssets), 280);
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikGuildAnimal), 281);
        knownTypes.Add(typeof(Domain.Pelnevik.AnimalMeshType), 282);
        knownTypes.Add(typeof(Domain.Pelnevik.BreedEventSuitability), 283);
        knownTypes.Add(typeof(Domain.Pelnevik.BreedMesh), 284);
        knownTypes.Add(typeof(Domain.Pelnevik.CaughtAnimal), 285);
        knownTypes.Add(typeof(Domain.Pelnevik.AnimalStat), 286);
        knownTypes.Add(typeof(Domain.Pelnevik.SpeciesType), 287);
        knownTypes.Add(typeof(Domain.Pelnevik.BreedScoring), 288);
        knownTypes.Add(typeof(Domain.Pelnevik.BreedSkin), 289);
        knownTypes.Add(typeof(Domain.Pelnevik.BreedStat), 290);
        knownTypes.Add(typeof(Domain.Pelnevik.BreedType), 291);
        knownTypes.Add(typeof(Domain.Pelnevik.ClassBlendShapeWeight), 292);
        knownTypes.Add(typeof(Domain.Pelnevik.EventFull), 293);
        knownTypes.Add(typeof(Domain.Pelnevik.EventScoreBreedScaling), 294);
        knownTypes.Add(typeof(Domain.Pelnevik.EventScoreClassScaling), 295);
        knownTypes.Add(typeof(Domain.Pelnevik.EventScoreStatScaling), 296);
        knownTypes.Add(typeof(Domain.Pelnevik.AnimalFull), 297);
        knownTypes.Add(typeof(Domain.Pelnevik.AnimalSkinType), 298);
        knownTypes.Add(typeof(Domain.Pelnevik.AnimalStatType), 299);
        knownTypes.Add(typeof(Domain.Pelnevik.AnimalStatTrainAmount), 300);
        knownTypes.Add(typeof(Domain.Pelnevik.AnimalTrainType), 301);
        knownTypes.Add(typeof(Domain.Pelnevik.ClassType), 302);
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikConstants), 303);
        knownTypes.Add(typeof(Domain.Pelnevik.Event), 304);
        knownTypes.Add(typeof(Domain.Pelnevik.EventBet), 305);
        knownTypes.Add(typeof(Domain.Pelnevik.EventEntry), 306);
        knownTypes.Add(typeof(Domain.Pelnevik.EventType), 307);
        knownTypes.Add(typeof(Domain.Pelnevik.AnimalFlags), 308);
        knownTypes.Add(typeof(Domain.Pelnevik.Animal), 309);
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikInterfaces), 310);
        knownTypes.Add(typeof(Domain.Pelnevik.PelnevikScoreType), 311);
        knownTypes.Add(typeof(Domain.Pelnevik.IAnimalService), 312);
        knownTypes.Add(typeof(Domain.Pelnevik.IAnimalUpdateService), 313);
        knownTypes.Add(typeof(Domain.Pelnevik.IAnimalDataService), 314);
        knownTypes.Add(typeof(Domain.Pelnevik.IPelnevikEventDataService), 315);
        // The Rpg part of the run covers 316 through 451, the longest stretch in the table.
        // Several of its values are also reached from Pelnevik and Genrpg types in the first
        // block, namely 326, 355, 356, 383 and 392.
        knownTypes.Add(typeof(Domain.Rpg.FullItemGenData), 316);
        knownTypes.Add(typeof(Domain.Rpg.FullMonsterGenData), 317);
        knownTypes.Add(typeof(Domain.Rpg.FullProjectileGenData), 318);
        knownTypes.Add(typeof(Domain.Rpg.IZoneGenerator), 319);
        knownTypes.Add(typeof(Domain.Rpg.RpgAssets), 320);
        knownTypes.Add(typeof(Domain.Rpg.TerrainPatchData), 321);
        knownTypes.Add(typeof(Domain.Rpg.TextureParam), 322);
        knownTypes.Add(typeof(Domain.Rpg.UserSpellRarity), 323);
        knownTypes.Add(typeof(Domain.Rpg.VertexEdges), 324);
        knownTypes.Add(typeof(Domain.Rpg.WorldFullData), 325);
        knownTypes.Add(typeof(Domain.Rpg.WorldAndZoneData), 326);
        knownTypes.Add(typeof(Domain.Rpg.StaticWorldObjectStub), 327);
        knownTypes.Add(typeof(Domain.Rpg.ZoneGenData), 328);
        knownTypes.Add(typeof(Domain.Rpg.AllowedFactionRace), 329);
        knownTypes.Add(typeof(Domain.Rpg.ArmorType), 330);
        knownTypes.Add(typeof(Domain.Rpg.BridgeType), 331);
        knownTypes.Add(typeof(Domain.Rpg.CompletedQuestList), 332);
        knownTypes.Add(typeof(Domain.Rpg.CompletedQuest), 333);
        knownTypes.Add(typeof(Domain.Rpg.FenceType), 334);
        knownTypes.Add(typeof(Domain.Rpg.RockType), 335);
        knownTypes.Add(typeof(Domain.Rpg.TextureType), 336);
        knownTypes.Add(typeof(Domain.Rpg.ZoneFenceType), 337);
        knownTypes.Add(typeof(Domain.Rpg.ZoneOverride), 338);
        knownTypes.Add(typeof(Domain.Rpg.ZoneRockType), 339);
        knownTypes.Add(typeof(Domain.Rpg.CreatureFood), 340);
        knownTypes.Add(typeof(Domain.Rpg.CreatureType), 341);
        knownTypes.Add(typeof(Domain.Rpg.CreatureZoneAffinity), 342);
        knownTypes.Add(typeof(Domain.Rpg.DerivedStat), 343);
        knownTypes.Add(typeof(Domain.Rpg.AffinitySet), 344);
        knownTypes.Add(typeof(Domain.Rpg.BaseEffect), 345);
        knownTypes.Add(typeof(Domain.Rpg.EffectType), 346);
        knownTypes.Add(typeof(Domain.Rpg.ElementType), 347);
        knownTypes.Add(typeof(Domain.Rpg.AlignmentType), 348);
        knownTypes.Add(typeof(Domain.Rpg.EquipSlot), 349);
        knownTypes.Add(typeof(Domain.Rpg.FactionCategory), 350);
        knownTypes.Add(typeof(Domain.Rpg.FactionInventory), 351);
        knownTypes.Add(typeof(Domain.Rpg.FactionItem), 352);
        knownTypes.Add(typeof(Domain.Rpg.ItemReagent), 353);
        knownTypes.Add(typeof(Domain.Rpg.FullWorld), 354);
        knownTypes.Add(typeof(Domain.Rpg.RpgGame), 355);
        knownTypes.Add(typeof(Domain.Rpg.RpgRoomData), 356);
        knownTypes.Add(typeof(Domain.Rpg.RpgScreenList), 357);
        knownTypes.Add(typeof(Domain.Rpg.IInventoryService), 358);
        knownTypes.Add(typeof(Domain.Rpg.IItemGenService), 359);
        knownTypes.Add(typeof(Domain.Rpg.ILocationGenService), 360);
        knownTypes.Add(typeof(Domain.Rpg.IMonsterGenService), 361);
        knownTypes.Add(typeof(Domain.Rpg.IAddMonsterService), 362);
        knownTypes.Add(typeof(Domain.Rpg.INameGenService), 363);
        knownTypes.Add(typeof(Domain.Rpg.IQuestService), 364);
        knownTypes.Add(typeof(Domain.Rpg.IProjectileService), 365);
        knownTypes.Add(typeof(Domain.Rpg.IReputationService), 366);
        knownTypes.Add(typeof(Domain.Rpg.ISpellGenService), 367);
        knownTypes.Add(typeof(Domain.Rpg.ISpellService), 368);
        knownTypes.Add(typeof(Domain.Rpg.IStatService), 369);
        knownTypes.Add(typeof(Domain.Rpg.IWorldGenService), 370);
        knownTypes.Add(typeof(Domain.Rpg.IWorldService), 371);
        knownTypes.Add(typeof(Domain.Rpg.IWorldSimLogService), 372);
        knownTypes.Add(typeof(Domain.Rpg.IZoneGenService), 373);
        knownTypes.Add(typeof(Domain.Rpg.OnWorldStubPlaced), 374);
        knownTypes.Add(typeof(Domain.Rpg.IZoneService), 375);
        knownTypes.Add(typeof(Domain.Rpg.Inventory), 376);
        knownTypes.Add(typeof(Domain.Rpg.EquippedItem), 377);
        knownTypes.Add(typeof(Domain.Rpg.Item), 378);
        knownTypes.Add(typeof(Domain.Rpg.ItemCategory), 379);
        knownTypes.Add(typeof(Domain.Rpg.ItemGenData), 380);
        knownTypes.Add(typeof(Domain.Rpg.ItemWorldGenData), 381);
        knownTypes.Add(typeof(Domain.Rpg.LocationFaction), 382);
        knownTypes.Add(typeof(Domain.Rpg.MonsterGenData), 383);
        knownTypes.Add(typeof(Domain.Rpg.MonsterSpell), 384);
        knownTypes.Add(typeof(Domain.Rpg.MonsterWanderType), 385);
        knownTypes.Add(typeof(Domain.Rpg.PlantType), 386);
        knownTypes.Add(typeof(Domain.Rpg.ProjectileGenData), 387);
        knownTypes.Add(typeof(Domain.Rpg.Affinity), 388);
        knownTypes.Add(typeof(Domain.Rpg.FactionStub), 389);
        knownTypes.Add(typeof(Domain.Rpg.JobType), 390);
        knownTypes.Add(typeof(Domain.Rpg.LineGenParameters), 391);
        knownTypes.Add(typeof(Domain.Rpg.MoveToZoneData), 392);
        knownTypes.Add(typeof(Domain.Rpg.Quest), 393);
        knownTypes.Add(typeof(Domain.Rpg.RaceType), 394);
        knownTypes.Add(typeof(Domain.Rpg.ReligionType), 395);
        knownTypes.Add(typeof(Domain.Rpg.SpellCategory), 396);
        knownTypes.Add(typeof(Domain.Rpg.SpellDamageData), 397);
        knownTypes.Add(typeof(Domain.Rpg.SpellGenData), 398);
        knownTypes.Add(typeof(Domain.Rpg.SpellGroup), 399);
        knownTypes.Add(typeof(Domain.Rpg.SpellHit), 400);
        knownTypes.Add(typeof(Domain.Rpg.SpellTarget), 401);
        knownTypes.Add(typeof(Domain.Rpg.StatType), 402);
        knownTypes.Add(typeof(Domain.Rpg.SV), 403);
        knownTypes.Add(typeof(Domain.Rpg.Stat), 404);
        knownTypes.Add(typeof(Domain.Rpg.StubWorldObject), 405);
        knownTypes.Add(typeof(Domain.Rpg.WorldSimAction), 406);
        knownTypes.Add(typeof(Domain.Rpg.WorldSimActionList), 407);
        knownTypes.Add(typeof(Domain.Rpg.WorldSimActionType), 408);
        knownTypes.Add(typeof(Domain.Rpg.TreeType), 409);
        knownTypes.Add(typeof(Domain.Rpg.BaseWorldItem), 410);
        knownTypes.Add(typeof(Domain.Rpg.BaseWorldMonster), 411);
        knownTypes.Add(typeof(Domain.Rpg.NewsItem), 412);
        knownTypes.Add(typeof(Domain.Rpg.BaseWorldProjectile), 413);
        knownTypes.Add(typeof(Domain.Rpg.GenTerrain), 414);
        knownTypes.Add(typeof(Domain.Rpg.RpgConstants), 415);
        knownTypes.Add(typeof(Domain.Rpg.IAffinitySet), 416);
        knownTypes.Add(typeof(Domain.Rpg.IFaction), 417);
        knownTypes.Add(typeof(Domain.Rpg.IFactionInventory), 418);
        knownTypes.Add(typeof(Domain.Rpg.IMonsterCategory), 419);
        knownTypes.Add(typeof(Domain.Rpg.ICasterIndexedGameItem), 420);
        knownTypes.Add(typeof(Domain.Rpg.IMonster), 421);
        knownTypes.Add(typeof(Domain.Rpg.INewsContainer), 422);
        knownTypes.Add(typeof(Domain.Rpg.IQuestList), 423);
        knownTypes.Add(typeof(Domain.Rpg.ISpellHit), 424);
        knownTypes.Add(typeof(Domain.Rpg.IProjectile), 425);
        knownTypes.Add(typeof(Domain.Rpg.IWorldProjectile), 426);
        knownTypes.Add(typeof(Domain.Rpg.IWorldMonster), 427);
        knownTypes.Add(typeof(Domain.Rpg.IWorldItem), 428);
        knownTypes.Add(typeof(Domain.Rpg.IRpgGameRoom), 429);
        knownTypes.Add(typeof(Domain.Rpg.Location), 430);
        knownTypes.Add(typeof(Domain.Rpg.LocationType), 431);
        knownTypes.Add(typeof(Domain.Rpg.MonsterType), 432);
        knownTypes.Add(typeof(Domain.Rpg.BaseMonster), 433);
        knownTypes.Add(typeof(Domain.Rpg.BaseProjectile), 434);
        knownTypes.Add(typeof(Domain.Rpg.SpellType), 435);
        knownTypes.Add(typeof(Domain.Rpg.WorldStub), 436);
        knownTypes.Add(typeof(Domain.Rpg.ZoneList), 437);
        knownTypes.Add(typeof(Domain.Rpg.Zone), 438);
        knownTypes.Add(typeof(Domain.Rpg.ZoneBridgeType), 439);
        knownTypes.Add(typeof(Domain.Rpg.ZoneCreatureType), 440);
        knownTypes.Add(typeof(Domain.Rpg.ZoneExit), 441);
        knownTypes.Add(typeof(Domain.Rpg.ZonePlantType), 442);
        knownTypes.Add(typeof(Domain.Rpg.ZoneStub), 443);
        knownTypes.Add(typeof(Domain.Rpg.ZoneTreeType), 444);
        knownTypes.Add(typeof(Domain.Rpg.ZoneType), 445);
        knownTypes.Add(typeof(Domain.Rpg.ZoneTypeOverride), 446);
        knownTypes.Add(typeof(Domain.Rpg.WeaponStat), 447);
        knownTypes.Add(typeof(Domain.Rpg.ItemConstants), 448);
        knownTypes.Add(typeof(Domain.Rpg.Reagent), 449);
        knownTypes.Add(typeof(Domain.Rpg.Recipe), 450);
        knownTypes.Add(typeof(Domain.Rpg.ItemType), 451);
        // MersenneTwister takes 452 and is the only entry from Domain.Random.
        knownTypes.Add(typeof(Domain.Random.MersenneTwister), 452);
        // The guild types take 453 through 459. Five of these seven values are also reached
        // through the Pelnevik guild entries at the top of the method.
        knownTypes.Add(typeof(Domain.Guilds.FullGuild), 453);
        knownTypes.Add(typeof(Domain.Guilds.Guild), 454);
        knownTypes.Add(typeof(Domain.Guilds.GuildAction), 455);
        knownTypes.Add(typeof(Domain.Guilds.GuildApplication), 456);
        knownTypes.Add(typeof(Domain.Guilds.GuildMember), 457);
        knownTypes.Add(typeof(Domain.Guilds.GuildTier), 458);
        knownTypes.Add(typeof(Domain.Guilds.GuildType), 459);
        // Genrpg types in the run take 460 through 464, and none of these values is reused above.
        // The Genrpg types in the first block instead borrow numbers from the shared Domain and
        // Rpg parts.
        knownTypes.Add(typeof(Domain.Genrpg.GenrpgAssets), 460);
        knownTypes.Add(typeof(Domain.Genrpg.GenrpgConstants), 461);
        knownTypes.Add(typeof(Domain.Genrpg.GenrpgInterfaces), 462);
        knownTypes.Add(typeof(Domain.Genrpg.GenrpgScreenList), 463);
        knownTypes.Add(typeof(Domain.Genrpg.GenrpgServiceInterfaces), 464);
        // ClientServer types take 465 through 480.
        knownTypes.Add(typeof(Domain.ClientServer.SocketUtils), 465);
        knownTypes.Add(typeof(Domain.ClientServer.ClientServerConstants), 466);
        knownTypes.Add(typeof(Domain.ClientServer.ResultResponseHandler), 467);
        knownTypes.Add(typeof(Domain.ClientServer.IRoomManager), 468);
        knownTypes.Add(typeof(Domain.ClientServer.IServer), 469);
        knownTypes.Add(typeof(Domain.ClientServer.ICommandResultRoom), 470);
        knownTypes.Add(typeof(Domain.ClientServer.IRoom), 471);
        knownTypes.Add(typeof(Domain.ClientServer.ConnectionType), 472);
        knownTypes.Add(typeof(Domain.ClientServer.ResponseHandler), 473);
        knownTypes.Add(typeof(Domain.ClientServer.IBaseConnection), 474);
        knownTypes.Add(typeof(Domain.ClientServer.IBaseClientConnection), 475);
        knownTypes.Add(typeof(Domain.ClientServer.IPassthroughClientConnection), 476);
        knownTypes.Add(typeof(Domain.ClientServer.IBaseClientConnectionFactory), 477);
        knownTypes.Add(typeof(Domain.ClientServer.ICommandResultClient), 478);
        knownTypes.Add(typeof(Domain.ClientServer.LoadSaveAction), 479);
        knownTypes.Add(typeof(Domain.ClientServer.ILoadSaveObject), 480);
        // The two Patcher types take 481 and 482, which are the last numbers given to top-level
        // Domain types before the nested and generic keys at the end.
        knownTypes.Add(typeof(Domain.Patcher.ClientPlatform), 481);
        knownTypes.Add(typeof(Domain.Patcher.PatcherUtils), 482);
        // Domain.LocalTrace and Domain.TileType already have entries of their own (161 and 259).
        // The types nested inside them are separate keys with their own numbers, 483 and 484.
        // Looking up an outer type never returns the nested type's value, and the reverse holds
        // too.
        knownTypes.Add(typeof(Domain.LocalTrace.ErrorLevel), 483);
        knownTypes.Add(typeof(Domain.TileType.MapLayer), 484);
        // The last key is the closed generic KeyValuePair<string, Domain.Rpg.WorldSimActionList>,
        // numbered 485, the highest value in the table. Each set of type arguments produces a
        // distinct Type, so a KeyValuePair with any other arguments, or the open generic
        // definition, has no entry here.
        knownTypes.Add(typeof(KeyValuePair<string, Domain.Rpg.WorldSimActionList>), 485);
    }
}
