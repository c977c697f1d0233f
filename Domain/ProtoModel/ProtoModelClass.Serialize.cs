/*
 * Serializes one domain object for protobuf-net by turning an integer type key into a call to the
 * matching Write overload. The caller passes the key together with the value and the ProtoWriter.
 * Serialize switches on the key, casts value to the single type that key names, and hands both to
 * Write, so the key alone decides which writer runs. Keys run from 0 to 485. Each names one type
 * from the Domain namespaces, except the last, which names one closed KeyValuePair. The method
 * keeps no state and writes nothing itself, so every byte that reaches dest comes from the chosen
 * Write call.
 */
using Domain;
using Domain.ClientServer;
using Domain.Combinat;
using Domain.Genrpg;
using Domain.Guilds;
using static Domain.LocalTrace;
using Domain.Patcher;
using Domain.Random;
using Domain.Rpg;
using Domain.Pelnevik;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class ProtoModelClass : TypeModel
{
	/// <summary>
	/// Overrides the protobuf-net TypeModel hook that writes a single object. The key must already
	/// be the number this model uses for the value's type, because the method never inspects
	/// value's runtime type to pick a writer. A key with no case, such as -1 or 486, matches no
	/// label, and the switch has no default. The call then returns without writing anything and
	/// without raising an error, so a wrong key can go unnoticed.
	/// </summary>
	protected override void Serialize(int key, object value, ProtoWriter dest)
	{
#pragma warning disable 612, 618
		switch (key)
		{
			// Each case casts before calling Write so that overload resolution sees the named type
			// instead of object. If the target is a reference type, the cast throws
			// InvalidCastException when value's runtime type is not that type or derived from it,
			// and a null value passes through to Write. If the target is a value type, unboxing
			// needs that exact boxed type, and null throws NullReferenceException.
			case 0: // Domain.Pelnevik.PelnevikDataUser
				Write((Domain.Pelnevik.PelnevikDataUser)value, dest);
				break;
			case 1: // Domain.Rpg.RpgDataUser
				Write((Domain.Rpg.RpgDataUser)value, dest);
				break;
			// Keys 0, 1 and 2 are three per-namespace user data types, while Domain.DataUser has
			// its own key, 83. A value reaches the writer for whichever of these keys arrives with
			// it, so a Pelnevik user sent with key 83 passes the cast only if PelnevikDataUser
			// derives from Domain.DataUser.
			case 2: // Domain.Genrpg.GenrpgDataUser
				Write((Domain.Genrpg.GenrpgDataUser)value, dest);
				break;
			// The Full variants have keys 3 and 4, for Pelnevik and Rpg, with Domain.DataUserFull
			// at 85. This switch has no Genrpg full-user key.
			case 3: // Domain.Pelnevik.PelnevikDataUserFull
				Write((Domain.Pelnevik.PelnevikDataUserFull)value, dest);
				break;
			case 4: // Domain.Rpg.RpgDataUserFull
				Write((Domain.Rpg.RpgDataUserFull)value, dest);
				break;
			// BaseGame has its own key, separate from CombinatGame, PelnevikGame, GenrpgGame and
			// RpgGame. The key alone picks the writer, and C# picks the Write overload from the
			// cast's static type. If a derived object arrives under a base key, it goes through
			// the base writer and only what that writer covers is written.
			case 5: // Domain.BaseGame
				Write((Domain.BaseGame)value, dest);
				break;
			// Keys 6 to 9 and 12 cover the Combinat game and its move, piece, turn and team types.
			// The base forms BaseMove, BasePiece, BaseTurn and BaseTeam sit at 99, 100, 101 and
			// 115. Worked case: a CombinatMove sent with key 7 goes to the CombinatMove writer.
			// Sent with key 99, it passes the cast only if CombinatMove derives from BaseMove, and
			// then only the BaseMove writer runs.
			case 6: // Domain.Combinat.CombinatGame
				Write((Domain.Combinat.CombinatGame)value, dest);
				break;
			case 7: // Domain.Combinat.CombinatMove
				Write((Domain.Combinat.CombinatMove)value, dest);
				break;
			case 8: // Domain.Combinat.CombinatPiece
				Write((Domain.Combinat.CombinatPiece)value, dest);
				break;
			case 9: // Domain.Combinat.CombinatTurn
				Write((Domain.Combinat.CombinatTurn)value, dest);
				break;
			// The currency types have separate keys: 10 for the Pelnevik one, 11 for the Rpg one
			// and 113 for Domain.CurrencyType. Passing a value under a neighbouring currency key
			// does not convert it. The cast either succeeds by type compatibility or throws.
			case 10: // Domain.Pelnevik.PelnevikCurrencyType
				Write((Domain.Pelnevik.PelnevikCurrencyType)value, dest);
				break;
			case 11: // Domain.Rpg.RpgCurencyType
				Write((Domain.Rpg.RpgCurencyType)value, dest);
				break;
			case 12: // Domain.Combinat.CombinatTeam
				Write((Domain.Combinat.CombinatTeam)value, dest);
				break;
			case 13: // Domain.Pelnevik.PelnevikGameValues
				Write((Domain.Pelnevik.PelnevikGameValues)value, dest);
				break;
			// The game-state types are split across keys 14 and 15, with Domain.GameState at 141.
			// Which writer handles a state object depends only on which of these numbers the
			// caller sends.
			case 14: // Domain.EditorGameState
				Write((Domain.EditorGameState)value, dest);
				break;
			case 15: // Domain.Rpg.WorldSimGameState
				Write((Domain.Rpg.WorldSimGameState)value, dest);
				break;
			// Character types per namespace take keys 16 to 19, and their stubs take 20 to 22.
			// Domain.Character and Domain.CharacterStub sit far away at 150 and 151. Combinat has
			// a character key but no stub key in this switch.
			case 16: // Domain.Combinat.CombinatCharacter
				Write((Domain.Combinat.CombinatCharacter)value, dest);
				break;
			case 17: // Domain.Pelnevik.PelnevikCharacter
				Write((Domain.Pelnevik.PelnevikCharacter)value, dest);
				break;
			case 18: // Domain.Rpg.RpgCharacter
				Write((Domain.Rpg.RpgCharacter)value, dest);
				break;
			case 19: // Domain.Genrpg.GenrpgCharacter
				Write((Domain.Genrpg.GenrpgCharacter)value, dest);
				break;
			case 20: // Domain.Pelnevik.PelnevikCharacterStub
				Write((Domain.Pelnevik.PelnevikCharacterStub)value, dest);
				break;
			case 21: // Domain.Rpg.RpgCharacterStub
				Write((Domain.Rpg.RpgCharacterStub)value, dest);
				break;
			case 22: // Domain.Genrpg.GenrpgCharacterStub
				Write((Domain.Genrpg.GenrpgCharacterStub)value, dest);
				break;
			// WallSegment is an Rpg type placed among the character and friend keys, and
			// Domain.LineSegment is at 159. Keys are not grouped strictly by namespace, so find a
			// type's key by its name in the case comments rather than by its neighbours.
			case 23: // Domain.Rpg.WallSegment
				Write((Domain.Rpg.WallSegment)value, dest);
				break;
			// Friend types take keys 24 to 27, one per namespace. Domain.Friend is at 226 and
			// Domain.FriendList is at 156, so a list of friends and a single friend go to
			// different writers.
			case 24: // Domain.Combinat.CombinatFriend
				Write((Domain.Combinat.CombinatFriend)value, dest);
				break;
			case 25: // Domain.Pelnevik.PelnevikFriend
				Write((Domain.Pelnevik.PelnevikFriend)value, dest);
				break;
			case 26: // Domain.Rpg.RpgFriend
				Write((Domain.Rpg.RpgFriend)value, dest);
				break;
			case 27: // Domain.Genrpg.GenrpgFriend
				Write((Domain.Genrpg.GenrpgFriend)value, dest);
				break;
			// Per-namespace game data takes keys 28 to 31, with Domain.GameData at 229. All four
			// namespaces that have user and friend keys also have a game-data key here.
			case 28: // Domain.Combinat.CombinatGameData
				Write((Domain.Combinat.CombinatGameData)value, dest);
				break;
			case 29: // Domain.Pelnevik.PelnevikGameData
				Write((Domain.Pelnevik.PelnevikGameData)value, dest);
				break;
			case 30: // Domain.Rpg.RpgGameData
				Write((Domain.Rpg.RpgGameData)value, dest);
				break;
			case 31: // Domain.Genrpg.GenrpgGameData
				Write((Domain.Genrpg.GenrpgGameData)value, dest);
				break;
			// The result types at 32 to 40 are all in the Domain namespace itself, even those
			// whose names start with Genrpg or Pelnevik. For example, key 35 casts to
			// Domain.GenrpgGameDataResult, not to any type under Domain.Genrpg. Domain.Result and
			// Domain.ResultSet are keys 256 and 257.
			case 32: // Domain.StringResult
				Write((Domain.StringResult)value, dest);
				break;
			case 33: // Domain.StubWorldObjectResult
				Write((Domain.StubWorldObjectResult)value, dest);
				break;
			case 34: // Domain.MoveToZoneResult
				Write((Domain.MoveToZoneResult)value, dest);
				break;
			case 35: // Domain.GenrpgGameDataResult
				Write((Domain.GenrpgGameDataResult)value, dest);
				break;
			case 36: // Domain.GenrpgCharacterResult
				Write((Domain.GenrpgCharacterResult)value, dest);
				break;
			case 37: // Domain.PelnevikGameDataResult
				Write((Domain.PelnevikGameDataResult)value, dest);
				break;
			case 38: // Domain.PelnevikMoveToZoneResult
				Write((Domain.PelnevikMoveToZoneResult)value, dest);
				break;
			case 39: // Domain.PelnevikCharacterResult
				Write((Domain.PelnevikCharacterResult)value, dest);
				break;
			case 40: // Domain.WorldFullDataResult
				Write((Domain.WorldFullDataResult)value, dest);
				break;
			// User types per namespace take keys 41 to 43, and Domain.User is at 265. As with data
			// users, Combinat has no user key in this range.
			case 41: // Domain.Pelnevik.PelnevikUser
				Write((Domain.Pelnevik.PelnevikUser)value, dest);
				break;
			case 42: // Domain.Rpg.RpgUser
				Write((Domain.Rpg.RpgUser)value, dest);
				break;
			case 43: // Domain.Genrpg.GenrpgUser
				Write((Domain.Genrpg.GenrpgUser)value, dest);
				break;
			case 44: // Domain.Combinat.CombinatAI
				Write((Domain.Combinat.CombinatAI)value, dest);
				break;
			// The Pelnevik world-and-zone data at 45 has its own writer, separate from
			// Domain.Rpg.WorldAndZoneData at 326, even though the names differ only by prefix and
			// namespace.
			case 45: // Domain.Pelnevik.PelnevikWorldAndZoneData
				Write((Domain.Pelnevik.PelnevikWorldAndZoneData)value, dest);
				break;
			// Keys 46 to 48 are the Rpg spell, monster and item effects. Domain.Rpg.BaseEffect and
			// EffectType are at 345 and 346, so a value sent under 345 is written by the
			// BaseEffect writer even if its type is one of these three.
			case 46: // Domain.Rpg.SpellEffect
				Write((Domain.Rpg.SpellEffect)value, dest);
				break;
			case 47: // Domain.Rpg.MonsterEffect
				Write((Domain.Rpg.MonsterEffect)value, dest);
				break;
			case 48: // Domain.Rpg.ItemEffect
				Write((Domain.Rpg.ItemEffect)value, dest);
				break;
			// Counting the BaseGame and CombinatGame keys, the game types use 5, 6, 49, 50 and
			// 355, with RpgGame last. The spread means there is no range check that could stand in
			// for looking up the exact key.
			case 49: // Domain.Pelnevik.PelnevikGame
				Write((Domain.Pelnevik.PelnevikGame)value, dest);
				break;
			case 50: // Domain.Genrpg.GenrpgGame
				Write((Domain.Genrpg.GenrpgGame)value, dest);
				break;
			// Room data takes 51 and 52 for Pelnevik and Genrpg, and Domain.Rpg.RpgRoomData takes
			// 356.
			case 51: // Domain.Pelnevik.PelnevikRoomData
				Write((Domain.Pelnevik.PelnevikRoomData)value, dest);
				break;
			case 52: // Domain.Genrpg.GenrpgRoomData
				Write((Domain.Genrpg.GenrpgRoomData)value, dest);
				break;
			// The Pelnevik monster generation data at 53 is separate from
			// Domain.Rpg.MonsterGenData at 383 and FullMonsterGenData at 317.
			case 53: // Domain.Pelnevik.PelnevikMonsterGenData
				Write((Domain.Pelnevik.PelnevikMonsterGenData)value, dest);
				break;
			// Domain.Rpg.Faction sits at 54 among Pelnevik keys. Its related types are FactionStub
			// at 389 and IFaction at 417, and each of those three keys calls a different writer.
			case 54: // Domain.Rpg.Faction
				Write((Domain.Rpg.Faction)value, dest);
				break;
			// Move-to-zone data has key 55 for Pelnevik and 392 for Rpg. The result wrappers for
			// moving zones are 34 and 38.
			case 55: // Domain.Pelnevik.PelnevikMoveToZoneData
				Write((Domain.Pelnevik.PelnevikMoveToZoneData)value, dest);
				break;
			// World is at 56. The other world shapes are WorldFullData at 325, FullWorld at 354
			// and WorldStub at 436, and WorldFullDataResult at 40 is in the Domain namespace.
			case 56: // Domain.Rpg.World
				Write((Domain.Rpg.World)value, dest);
				break;
			// The guild types in Domain.Pelnevik have keys separate from the Domain.Guilds types at
			// 453 to 459. A value is written by the writer for whichever of the two keys the
			// caller resolved, even where the type names match.
			case 57: // Domain.Pelnevik.PelnevikFullGuild
				Write((Domain.Pelnevik.PelnevikFullGuild)value, dest);
				break;
			case 58: // Domain.Pelnevik.PelnevikGuild
				Write((Domain.Pelnevik.PelnevikGuild)value, dest);
				break;
			case 59: // Domain.Pelnevik.PelnevikGuildApplication
				Write((Domain.Pelnevik.PelnevikGuildApplication)value, dest);
				break;
			// The Pelnevik guild range ends at 61. The Pelnevik guild animal type is listed much
			// later, at 281, and nothing here links the two.
			case 60: // Domain.Pelnevik.PelnevikGuildMember
				Write((Domain.Pelnevik.PelnevikGuildMember)value, dest);
				break;
			case 61: // Domain.Pelnevik.PelnevikGuildTier
				Write((Domain.Pelnevik.PelnevikGuildTier)value, dest);
				break;
			case 62: // Domain.AccountAddressReference
				Write(value, dest);
				break;
			// Account and AccountGame take adjacent keys 63 and 64.
			case 63: // Domain.Account
				Write((Domain.Account)value, dest);
				break;
			case 64: // Domain.AccountGame
				Write((Domain.AccountGame)value, dest);
				break;
			// Achievement-related keys are 65 to 67, with CompletedAchievement at 111 and
			// IAchievementService at 191.
			case 65: // Domain.AchievementTypes
				Write((Domain.AchievementTypes)value, dest);
				break;
			case 66: // Domain.Achievement
				Write((Domain.Achievement)value, dest);
				break;
			case 67: // Domain.AchievementType
				Write((Domain.AchievementType)value, dest);
				break;
			case 68: // Domain.AnalyticsEvents
				Write((Domain.AnalyticsEvents)value, dest);
				break;
			case 69: // Domain.AnalyticsNames
				Write((Domain.AnalyticsNames)value, dest);
				break;
			// AssetBase is at 70, while the per-game asset types are PelnevikAssets at 280,
			// RpgAssets at 320 and GenrpgAssets at 460.
			case 70: // Domain.AssetBase
				Write((Domain.AssetBase)value, dest);
				break;
			// BitListItem takes the key just before BitList. The item and the list each reach
			// their own writer, so writing a list here does not route through key 71.
			case 71: // Domain.BitListItem
				Write((Domain.BitListItem)value, dest);
				break;
			case 72: // Domain.BitList
				Write((Domain.BitList)value, dest);
				break;
			case 73: // Domain.CharacterNotification
				Write((Domain.CharacterNotification)value, dest);
				break;
			case 74: // Domain.NotificationType
				Write((Domain.NotificationType)value, dest);
				break;
			case 75: // Domain.CharUtils
				Write((Domain.CharUtils)value, dest);
				break;
			// Keys 76 to 80 hold the dispatch and event types. Key 78 casts to IEventData and key
			// 79 to EventData. An EventData object sent under 78 passes the cast only if its type
			// is compatible with IEventData, and it is then written by the IEventData writer.
			case 76: // Domain.Dispatcher
				Write((Domain.Dispatcher)value, dest);
				break;
			// The full name Domain.EventHandler matters here. With both using Domain and using
			// System in effect, a bare EventHandler would match System.EventHandler as well.
			case 77: // Domain.EventHandler
				Write((Domain.EventHandler)value, dest);
				break;
			case 78: // Domain.IEventData
				Write((Domain.IEventData)value, dest);
				break;
			case 79: // Domain.EventData
				Write((Domain.EventData)value, dest);
				break;
			case 80: // Domain.GameEvents
				Write((Domain.GameEvents)value, dest);
				break;
			case 81: // Domain.GlobalRewardType
				Write((Domain.GlobalRewardType)value, dest);
				break;
			case 82: // Domain.DataUserFlags
				Write((Domain.DataUserFlags)value, dest);
				break;
			// DataUserFlags, DataUser and DataUserFull take 82, 83 and 85, with DateUtils between
			// them at 84.
			case 83: // Domain.DataUser
				Write((Domain.DataUser)value, dest);
				break;
			case 84: // Domain.DateUtils
				Write((Domain.DateUtils)value, dest);
				break;
			case 85: // Domain.DataUserFull
				Write((Domain.DataUserFull)value, dest);
				break;
			case 86: // Domain.GeomUtils
				Write((Domain.GeomUtils)value, dest);
				break;
			// MyRandom at 87 and Domain.Random.MersenneTwister at 452 have separate keys and
			// writers.
			case 87: // Domain.MyRandom
				Write((Domain.MyRandom)value, dest);
				break;
			case 88: // Domain.PlatformAssetPrefixes
				Write((Domain.PlatformAssetPrefixes)value, dest);
				break;
			case 89: // Domain.ServerTypes
				Write((Domain.ServerTypes)value, dest);
				break;
			// SkipProtoModel at 90 and SkipSQLSave at 172 get keys and Write calls like every
			// other entry. Nothing in this method treats either of them differently.
			case 90: // Domain.SkipProtoModel
				Write((Domain.SkipProtoModel)value, dest);
				break;
			// TokenTransactions is at 91, and its service interface is ITokenTransactionService at
			// 192.
			case 91: // Domain.TokenTransactions
				Write((Domain.TokenTransactions)value, dest);
				break;
			case 92: // Domain.QueryParams
				Write((Domain.QueryParams)value, dest);
				break;
			case 93: // Domain.ExecuteType
				Write((Domain.ExecuteType)value, dest);
				break;
			case 94: // Domain.AnimationNames
				Write((Domain.AnimationNames)value, dest);
				break;
			case 95: // Domain.AnimationWrapModes
				Write((Domain.AnimationWrapModes)value, dest);
				break;
			case 96: // Domain.AudioList
				Write((Domain.AudioList)value, dest);
				break;
			// The base game building blocks take 97 to 101, and BaseTeam takes 115. The Combinat
			// versions of several of these are at 7, 8, 9 and 12.
			case 97: // Domain.BaseAction
				Write((Domain.BaseAction)value, dest);
				break;
			case 98: // Domain.BaseGameStub
				Write((Domain.BaseGameStub)value, dest);
				break;
			case 99: // Domain.BaseMove
				Write((Domain.BaseMove)value, dest);
				break;
			case 100: // Domain.BasePiece
				Write((Domain.BasePiece)value, dest);
				break;
			case 101: // Domain.BaseTurn
				Write((Domain.BaseTurn)value, dest);
				break;
			case 102: // Domain.BoardGridType
				Write((Domain.BoardGridType)value, dest);
				break;
			case 103: // Domain.CharacterCurrency
				Write((Domain.CharacterCurrency)value, dest);
				break;
			case 104: // Domain.CharacterScore
				Write((Domain.CharacterScore)value, dest);
				break;
			case 105: // Domain.CharacterShopItem
				Write((Domain.CharacterShopItem)value, dest);
				break;
			case 106: // Domain.CharacterSkin
				Write((Domain.CharacterSkin)value, dest);
				break;
			case 107: // Domain.CharacterTutorial
				Write((Domain.CharacterTutorial)value, dest);
				break;
			// DomainSerializer at 108 and DomainUtils at 228 have keys like the data types do.
			case 108: // Domain.DomainSerializer
				Write((Domain.DomainSerializer)value, dest);
				break;
			// MyColorF is at 109, apart from the other My types at 176 to 179.
			case 109: // Domain.MyColorF
				Write((Domain.MyColorF)value, dest);
				break;
			case 110: // Domain.CommandList
				Write((Domain.CommandList)value, dest);
				break;
			case 111: // Domain.CompletedAchievement
				Write((Domain.CompletedAchievement)value, dest);
				break;
			case 112: // Domain.CompletedAppRequest
				Write((Domain.CompletedAppRequest)value, dest);
				break;
			case 113: // Domain.CurrencyType
				Write((Domain.CurrencyType)value, dest);
				break;
			case 114: // Domain.DataFile
				Write((Domain.DataFile)value, dest);
				break;
			case 115: // Domain.BaseTeam
				Write((Domain.BaseTeam)value, dest);
				break;
			case 116: // Domain.EntityUpdate
				Write((Domain.EntityUpdate)value, dest);
				break;
			// The constants types at 117 to 121 follow the same cast-and-write path. Other
			// constants keys are 175, 187, 303, 415, 448, 461 and 466.
			case 117: // Domain.GameConstants
				Write((Domain.GameConstants)value, dest);
				break;
			case 118: // Domain.ExternalURLs
				Write((Domain.ExternalURLs)value, dest);
				break;
			case 119: // Domain.NetworkNames
				Write((Domain.NetworkNames)value, dest);
				break;
			case 120: // Domain.LoginConstants
				Write((Domain.LoginConstants)value, dest);
				break;
			case 121: // Domain.AdConstants
				Write((Domain.AdConstants)value, dest);
				break;
			case 122: // Domain.GameMovement
				Write((Domain.GameMovement)value, dest);
				break;
			case 123: // Domain.BoardCellTypes
				Write((Domain.BoardCellTypes)value, dest);
				break;
			case 124: // Domain.PieceRequired
				Write((Domain.PieceRequired)value, dest);
				break;
			case 125: // Domain.GameMoveTypes
				Write((Domain.GameMoveTypes)value, dest);
				break;
			case 126: // Domain.GameMoveResult
				Write((Domain.GameMoveResult)value, dest);
				break;
			// Each Enum-suffixed type comes directly before its Names partner: 127 and 128, 129
			// and 130, 131 and 132. The two members of each pair go to different writers.
			case 127: // Domain.GamePrefixNamesEnum
				Write((Domain.GamePrefixNamesEnum)value, dest);
				break;
			case 128: // Domain.GamePrefixNames
				Write((Domain.GamePrefixNames)value, dest);
				break;
			case 129: // Domain.ClientPlatformNamesEnum
				Write((Domain.ClientPlatformNamesEnum)value, dest);
				break;
			case 130: // Domain.ClientPlatformNames
				Write((Domain.ClientPlatformNames)value, dest);
				break;
			case 131: // Domain.EnvNamesEnum
				Write((Domain.EnvNamesEnum)value, dest);
				break;
			case 132: // Domain.EnvNames
				Write((Domain.EnvNames)value, dest);
				break;
			case 133: // Domain.ProtoOffsets
				Write((Domain.ProtoOffsets)value, dest);
				break;
			case 134: // Domain.SettingsNames
				Write((Domain.SettingsNames)value, dest);
				break;
			case 135: // Domain.GameValues
				Write((Domain.GameValues)value, dest);
				break;
			// The game request types take 136 to 140, with GameRequest itself last in the run.
			case 136: // Domain.GameRequestType
				Write((Domain.GameRequestType)value, dest);
				break;
			case 137: // Domain.GameRequestGame
				Write((Domain.GameRequestGame)value, dest);
				break;
			case 138: // Domain.GameRequestStates
				Write((Domain.GameRequestStates)value, dest);
				break;
			case 139: // Domain.GameRequestPlayer
				Write((Domain.GameRequestPlayer)value, dest);
				break;
			case 140: // Domain.GameRequest
				Write((Domain.GameRequest)value, dest);
				break;
			case 141: // Domain.GameState
				Write((Domain.GameState)value, dest);
				break;
			// For an interface key, the cast succeeds for any object whose type implements that
			// interface. The interface writer is chosen, so only what that overload covers is
			// written, whatever the object's concrete type.
			case 142: // Domain.IPieceHelper
				Write((Domain.IPieceHelper)value, dest);
				break;
			case 143: // Domain.IPieceHelperFactory
				Write((Domain.IPieceHelperFactory)value, dest);
				break;
			case 144: // Domain.IBoardCell
				Write((Domain.IBoardCell)value, dest);
				break;
			case 145: // Domain.IBoardPiece
				Write((Domain.IBoardPiece)value, dest);
				break;
			case 146: // Domain.IGameService
				Write((Domain.IGameService)value, dest);
				break;
			case 147: // Domain.IGameUIHandler
				Write((Domain.IGameUIHandler)value, dest);
				break;
			case 148: // Domain.HashUtils
				Write((Domain.HashUtils)value, dest);
				break;
			case 149: // Domain.IObjectFactory
				Write((Domain.IObjectFactory)value, dest);
				break;
			// Domain.Character at 150 and Domain.CharacterStub at 151 are separate from the
			// per-namespace characters at 16 to 19 and stubs at 20 to 22.
			case 150: // Domain.Character
				Write((Domain.Character)value, dest);
				break;
			case 151: // Domain.CharacterStub
				Write((Domain.CharacterStub)value, dest);
				break;
			// Command and CommandInfo are at 152 and 153, and CommandList is back at 110.
			case 152: // Domain.Command
				Write((Domain.Command)value, dest);
				break;
			case 153: // Domain.CommandInfo
				Write((Domain.CommandInfo)value, dest);
				break;
			// Entity-related keys are spread out: EntityUpdate at 116, EntityStorage at 154,
			// EntityType at 225 and IEntityHelper at 245.
			case 154: // Domain.EntityStorage
				Write((Domain.EntityStorage)value, dest);
				break;
			// The list types at 155 to 157 are separate from their element types, Gift at 227 and
			// Friend at 226, and from CompletedAppRequest at 112.
			case 155: // Domain.GiftList
				Write((Domain.GiftList)value, dest);
				break;
			case 156: // Domain.FriendList
				Write((Domain.FriendList)value, dest);
				break;
			case 157: // Domain.AppRequestList
				Write((Domain.AppRequestList)value, dest);
				break;
			case 158: // Domain.LevelData
				Write((Domain.LevelData)value, dest);
				break;
			case 159: // Domain.LineSegment
				Write((Domain.LineSegment)value, dest);
				break;
			case 160: // Domain.Loc
				Write((Domain.Loc)value, dest);
				break;
			// LocalTrace at 161 and its nested ErrorLevel at 483 are distinct keys. Writing under
			// 161 never calls the ErrorLevel writer from this method.
			case 161: // Domain.LocalTrace
				Write((Domain.LocalTrace)value, dest);
				break;
			case 162: // Domain.MatchedPlayer
				Write((Domain.MatchedPlayer)value, dest);
				break;
			case 163: // Domain.MatchmakingList
				Write((Domain.MatchmakingList)value, dest);
				break;
			case 164: // Domain.MathUtils
				Write((Domain.MathUtils)value, dest);
				break;
			case 165: // Domain.MessageSeen
				Write((Domain.MessageSeen)value, dest);
				break;
			case 166: // Domain.MessageType
				Write((Domain.MessageType)value, dest);
				break;
			case 167: // Domain.MonetizationItem
				Write((Domain.MonetizationItem)value, dest);
				break;
			case 168: // Domain.NameList
				Write((Domain.NameList)value, dest);
				break;
			case 169: // Domain.NameValue
				Write((Domain.NameValue)value, dest);
				break;
			// Domain.KeyValue at 170 is unrelated here to the generic KeyValuePair at 485. The two
			// have different keys, casts and writers.
			case 170: // Domain.KeyValue
				Write((Domain.KeyValue)value, dest);
				break;
			case 171: // Domain.ObjStub
				Write((Domain.ObjStub)value, dest);
				break;
			case 172: // Domain.SkipSQLSave
				Write((Domain.SkipSQLSave)value, dest);
				break;
			case 173: // Domain.Local
				Write((Domain.Local)value, dest);
				break;
			case 174: // Domain.WeightedName
				Write((Domain.WeightedName)value, dest);
				break;
			case 175: // Domain.OverlayConstants
				Write((Domain.OverlayConstants)value, dest);
				break;
			// MyPoint, MyPointF, MyRect and MySize take consecutive keys 176 to 179.
			case 176: // Domain.MyPoint
				Write((Domain.MyPoint)value, dest);
				break;
			case 177: // Domain.MyPointF
				Write((Domain.MyPointF)value, dest);
				break;
			case 178: // Domain.MyRect
				Write((Domain.MyRect)value, dest);
				break;
			case 179: // Domain.MySize
				Write((Domain.MySize)value, dest);
				break;
			case 180: // Domain.RedeemCode
				Write((Domain.RedeemCode)value, dest);
				break;
			case 181: // Domain.RepositoryData
				Write((Domain.RepositoryData)value, dest);
				break;
			case 182: // Domain.RepositoryCategory
				Write((Domain.RepositoryCategory)value, dest);
				break;
			// The repository keys run from 181 to 184, the last two being repository interfaces.
			case 183: // Domain.IRepositoryFactory
				Write((Domain.IRepositoryFactory)value, dest);
				break;
			case 184: // Domain.IStringRepository
				Write((Domain.IStringRepository)value, dest);
				break;
			case 185: // Domain.ScoreType
				Write((Domain.ScoreType)value, dest);
				break;
			case 186: // Domain.ScreenList
				Write((Domain.ScreenList)value, dest);
				break;
			case 187: // Domain.UIConstants
				Write((Domain.UIConstants)value, dest);
				break;
			case 188: // Domain.UIWidgetType
				Write((Domain.UIWidgetType)value, dest);
				break;
			case 189: // Domain.IService
				Write((Domain.IService)value, dest);
				break;
			case 190: // Domain.ISetupDictionary
				Write((Domain.ISetupDictionary)value, dest);
				break;
			case 191: // Domain.IAchievementService
				Write((Domain.IAchievementService)value, dest);
				break;
			case 192: // Domain.ITokenTransactionService
				Write((Domain.ITokenTransactionService)value, dest);
				break;
			case 193: // Domain.IAnalyticsService
				Write((Domain.IAnalyticsService)value, dest);
				break;
			case 194: // Domain.OnDownloadHandler
				Write((Domain.OnDownloadHandler)value, dest);
				break;
			case 195: // Domain.IArtService
				Write((Domain.IArtService)value, dest);
				break;
			case 196: // Domain.IBoardPieceService
				Write((Domain.IBoardPieceService)value, dest);
				break;
			case 197: // Domain.ICharacterService
				Write((Domain.ICharacterService)value, dest);
				break;
			case 198: // Domain.IClientConnectorService
				Write((Domain.IClientConnectorService)value, dest);
				break;
			case 199: // Domain.IFactorySetupService
				Write((Domain.IFactorySetupService)value, dest);
				break;
			case 200: // Domain.IFriendService
				Write((Domain.IFriendService)value, dest);
				break;
			case 201: // Domain.IGameDataService
				Write((Domain.IGameDataService)value, dest);
				break;
			case 202: // Domain.IGameStateService
				Write((Domain.IGameStateService)value, dest);
				break;
			case 203: // Domain.IGuildDataService
				Write((Domain.IGuildDataService)value, dest);
				break;
			case 204: // Domain.ILocalizationService
				Write((Domain.ILocalizationService)value, dest);
				break;
			case 205: // Domain.ILogService
				Write((Domain.ILogService)value, dest);
				break;
			case 206: // Domain.IMailService
				Write((Domain.IMailService)value, dest);
				break;
			case 207: // Domain.IMonetizationService
				Write((Domain.IMonetizationService)value, dest);
				break;
			case 208: // Domain.INotificationService
				Write((Domain.INotificationService)value, dest);
				break;
			case 209: // Domain.IQueueService
				Write((Domain.IQueueService)value, dest);
				break;
			case 210: // Domain.IScoreService
				Write((Domain.IScoreService)value, dest);
				break;
			case 211: // Domain.IScreenService
				Write((Domain.IScreenService)value, dest);
				break;
			case 212: // Domain.IShopService
				Write((Domain.IShopService)value, dest);
				break;
			case 213: // Domain.ITutorialService
				Write((Domain.ITutorialService)value, dest);
				break;
			case 214: // Domain.IUserDataService
				Write((Domain.IUserDataService)value, dest);
				break;
			case 215: // Domain.IUserService
				Write((Domain.IUserService)value, dest);
				break;
			case 216: // Domain.IPasswordService
				Write((Domain.IPasswordService)value, dest);
				break;
			case 217: // Domain.Skin
				Write((Domain.Skin)value, dest);
				break;
			case 218: // Domain.SpawnItem
				Write((Domain.SpawnItem)value, dest);
				break;
			case 219: // Domain.SpawnResult
				Write((Domain.SpawnResult)value, dest);
				break;
			case 220: // Domain.SpawnTable
				Write((Domain.SpawnTable)value, dest);
				break;
			case 221: // Domain.ShopCategory
				Write((Domain.ShopCategory)value, dest);
				break;
			case 222: // Domain.ShopItem
				Write((Domain.ShopItem)value, dest);
				break;
			case 223: // Domain.CharacterList
				Write((Domain.CharacterList)value, dest);
				break;
			case 224: // Domain.MapList
				Write((Domain.MapList)value, dest);
				break;
			case 225: // Domain.EntityType
				Write((Domain.EntityType)value, dest);
				break;
			case 226: // Domain.Friend
				Write((Domain.Friend)value, dest);
				break;
			case 227: // Domain.Gift
				Write((Domain.Gift)value, dest);
				break;
			case 228: // Domain.DomainUtils
				Write((Domain.DomainUtils)value, dest);
				break;
			case 229: // Domain.GameData
				Write((Domain.GameData)value, dest);
				break;
			case 230: // Domain.VoidDelegate
				Write((Domain.VoidDelegate)value, dest);
				break;
			case 231: // Domain.ObjectDelegate
				Write((Domain.ObjectDelegate)value, dest);
				break;
			case 232: // Domain.StringDelegate
				Write((Domain.StringDelegate)value, dest);
				break;
			case 233: // Domain.GameStateObjectDelegate
				Write((Domain.GameStateObjectDelegate)value, dest);
				break;
			case 234: // Domain.ClientResultCallback
				Write((Domain.ClientResultCallback)value, dest);
				break;
			case 235: // Domain.ClientStringCallback
				Write((Domain.ClientStringCallback)value, dest);
				break;
			case 236: // Domain.IDataObject
				Write((Domain.IDataObject)value, dest);
				break;
			case 237: // Domain.IRealtimeGame
				Write((Domain.IRealtimeGame)value, dest);
				break;
			case 238: // Domain.IWWW
				Write((Domain.IWWW)value, dest);
				break;
			case 239: // Domain.IWWWFactory
				Write((Domain.IWWWFactory)value, dest);
				break;
			case 240: // Domain.IStringId
				Write((Domain.IStringId)value, dest);
				break;
			case 241: // Domain.IId
				Write((Domain.IId)value, dest);
				break;
			case 242: // Domain.IName
				Write((Domain.IName)value, dest);
				break;
			case 243: // Domain.ILongId
				Write((Domain.ILongId)value, dest);
				break;
			case 244: // Domain.IBackupFile
				Write((Domain.IBackupFile)value, dest);
				break;
			case 245: // Domain.IEntityHelper
				Write((Domain.IEntityHelper)value, dest);
				break;
			case 246: // Domain.IGameSettings
				Write((Domain.IGameSettings)value, dest);
				break;
			case 247: // Domain.IJsonDictionary
				Write((Domain.IJsonDictionary)value, dest);
				break;
			case 248: // Domain.IIndexedGameItem
				Write((Domain.IIndexedGameItem)value, dest);
				break;
			case 249: // Domain.INameId
				Write((Domain.INameId)value, dest);
				break;
			case 250: // Domain.ILogItem
				Write((Domain.ILogItem)value, dest);
				break;
			case 251: // Domain.IPlayerActionLogItem
				Write((Domain.IPlayerActionLogItem)value, dest);
				break;
			case 252: // Domain.IUserStub
				Write((Domain.IUserStub)value, dest);
				break;
			case 253: // Domain.IResultHandler
				Write((Domain.IResultHandler)value, dest);
				break;
			// Map and MapStub take 254 and 255, and MapList takes 224.
			case 254: // Domain.Map
				Write((Domain.Map)value, dest);
				break;
			case 255: // Domain.MapStub
				Write((Domain.MapStub)value, dest);
				break;
			case 256: // Domain.Result
				Write((Domain.Result)value, dest);
				break;
			case 257: // Domain.ResultSet
				Write((Domain.ResultSet)value, dest);
				break;
			// Tile and TileType take 258 and 259, and TileType's nested MapLayer has its own key,
			// 484.
			case 258: // Domain.Tile
				Write((Domain.Tile)value, dest);
				break;
			case 259: // Domain.TileType
				Write((Domain.TileType)value, dest);
				break;
			// Tutorial types fill 260 to 264. CharacterTutorial at 107 and ITutorialService at 213
			// sit elsewhere.
			case 260: // Domain.TutorialList
				Write((Domain.TutorialList)value, dest);
				break;
			case 261: // Domain.Tutorial
				Write((Domain.Tutorial)value, dest);
				break;
			case 262: // Domain.TutorialStep
				Write((Domain.TutorialStep)value, dest);
				break;
			case 263: // Domain.TutorialStepActionTypes
				Write((Domain.TutorialStepActionTypes)value, dest);
				break;
			case 264: // Domain.TutorialStepAction
				Write((Domain.TutorialStepAction)value, dest);
				break;
			// UserMonetizationItem and UserRedeemCode, at 266 and 267, differ from
			// MonetizationItem at 167 and RedeemCode at 180.
			case 265: // Domain.User
				Write((Domain.User)value, dest);
				break;
			case 266: // Domain.UserMonetizationItem
				Write((Domain.UserMonetizationItem)value, dest);
				break;
			case 267: // Domain.UserRedeemCode
				Write((Domain.UserRedeemCode)value, dest);
				break;
			// This second Combinat run, 268 to 270, shows that a namespace's keys are not
			// contiguous. Other Combinat keys are 6 to 9, 12, 16, 24, 28 and 44.
			case 268: // Domain.Combinat.CombinatBaseData
				Write((Domain.Combinat.CombinatBaseData)value, dest);
				break;
			case 269: // Domain.Combinat.CombinatActions
				Write((Domain.Combinat.CombinatActions)value, dest);
				break;
			case 270: // Domain.Combinat.CombinatPieceTypes
				Write((Domain.Combinat.CombinatPieceTypes)value, dest);
				break;
			// The main Pelnevik run covers 271 to 315 and is separate from the earlier Pelnevik
			// keys between 0 and 61.
			case 271: // Domain.Pelnevik.AnimalColorType
				Write((Domain.Pelnevik.AnimalColorType)value, dest);
				break;
			case 272: // Domain.Pelnevik.AnimalLayer
				Write((Domain.Pelnevik.AnimalLayer)value, dest);
				break;
			case 273: // Domain.Pelnevik.AnimalSuitability
				Write((Domain.Pelnevik.AnimalSuitability)value, dest);
				break;
			case 274: // Domain.Pelnevik.AnimalTexture
				Write((Domain.Pelnevik.AnimalTexture)value, dest);
				break;
			case 275: // Domain.Pelnevik.AnimalLayerType
				Write((Domain.Pelnevik.AnimalLayerType)value, dest);
				break;
			case 276: // Domain.Pelnevik.EventGroupType
				Write((Domain.Pelnevik.EventGroupType)value, dest);
				break;
			case 277: // Domain.Pelnevik.EventScoreSuitScaling
				Write((Domain.Pelnevik.EventScoreSuitScaling)value, dest);
				break;
			case 278: // Domain.Pelnevik.IAnimalTurnUpdater
				Write((Domain.Pelnevik.IAnimalTurnUpdater)value, dest);
				break;
			case 279: // Domain.Pelnevik.IPelnevikGuildDataService
				Write((Domain.Pelnevik.IPelnevikGuildDataService)value, dest);
				break;
			case 280: // Domain.Pelnevik.PelnevikAssets
				Write((Domain.Pelnevik.PelnevikAssets)value, dest);
				break;
			case 281: // Domain.Pelnevik.PelnevikGuildAnimal
				Write((Domain.Pelnevik.PelnevikGuildAnimal)value, dest);
				break;
			case 282: // Domain.Pelnevik.AnimalMeshType
				Write((Domain.Pelnevik.AnimalMeshType)value, dest);
				break;
			case 283: // Domain.Pelnevik.BreedEventSuitability
				Write((Domain.Pelnevik.BreedEventSuitability)value, dest);
				break;
			case 284: // Domain.Pelnevik.BreedMesh
				Write((Domain.Pelnevik.BreedMesh)value, dest);
				break;
			case 285: // Domain.Pelnevik.CaughtAnimal
				Write((Domain.Pelnevik.CaughtAnimal)value, dest);
				break;
			case 286: // Domain.Pelnevik.AnimalStat
				Write((Domain.Pelnevik.AnimalStat)value, dest);
				break;
			case 287: // Domain.Pelnevik.SpeciesType
				Write((Domain.Pelnevik.SpeciesType)value, dest);
				break;
			case 288: // Domain.Pelnevik.BreedScoring
				Write((Domain.Pelnevik.BreedScoring)value, dest);
				break;
			case 289: // Domain.Pelnevik.BreedSkin
				Write((Domain.Pelnevik.BreedSkin)value, dest);
				break;
			case 290: // Domain.Pelnevik.BreedStat
				Write((Domain.Pelnevik.BreedStat)value, dest);
				break;
			case 291: // Domain.Pelnevik.BreedType
				Write((Domain.Pelnevik.BreedType)value, dest);
				break;
			case 292: // Domain.Pelnevik.ClassBlendShapeWeight
				Write((Domain.Pelnevik.ClassBlendShapeWeight)value, dest);
				break;
			// EventFull at 293 and Event at 304 are separate keys, and EventBet, EventEntry and
			// EventType follow at 305 to 307.
			case 293: // Domain.Pelnevik.EventFull
				Write((Domain.Pelnevik.EventFull)value, dest);
				break;
			case 294: // Domain.Pelnevik.EventScoreBreedScaling
				Write((Domain.Pelnevik.EventScoreBreedScaling)value, dest);
				break;
			case 295: // Domain.Pelnevik.EventScoreClassScaling
				Write((Domain.Pelnevik.EventScoreClassScaling)value, dest);
				break;
			case 296: // Domain.Pelnevik.EventScoreStatScaling
				Write((Domain.Pelnevik.EventScoreStatScaling)value, dest);
				break;
			// AnimalFull at 297 and Animal at 309 each call their own writer.
			case 297: // Domain.Pelnevik.AnimalFull
				Write((Domain.Pelnevik.AnimalFull)value, dest);
				break;
			case 298: // Domain.Pelnevik.AnimalSkinType
				Write((Domain.Pelnevik.AnimalSkinType)value, dest);
				break;
			case 299: // Domain.Pelnevik.AnimalStatType
				Write((Domain.Pelnevik.AnimalStatType)value, dest);
				break;
			case 300: // Domain.Pelnevik.AnimalStatTrainAmount
				Write((Domain.Pelnevik.AnimalStatTrainAmount)value, dest);
				break;
			case 301: // Domain.Pelnevik.AnimalTrainType
				Write((Domain.Pelnevik.AnimalTrainType)value, dest);
				break;
			case 302: // Domain.Pelnevik.ClassType
				Write((Domain.Pelnevik.ClassType)value, dest);
				break;
			case 303: // Domain.Pelnevik.PelnevikConstants
				Write((Domain.Pelnevik.PelnevikConstants)value, dest);
				break;
			case 304: // Domain.Pelnevik.Event
				Write((Domain.Pelnevik.Event)value, dest);
				break;
			case 305: // Domain.Pelnevik.EventBet
				Write((Domain.Pelnevik.EventBet)value, dest);
				break;
			case 306: // Domain.Pelnevik.EventEntry
				Write((Domain.Pelnevik.EventEntry)value, dest);
				break;
			case 307: // Domain.Pelnevik.EventType
				Write((Domain.Pelnevik.EventType)value, dest);
				break;
			case 308: // Domain.Pelnevik.AnimalFlags
				Write((Domain.Pelnevik.AnimalFlags)value, dest);
				break;
			case 309: // Domain.Pelnevik.Animal
				Write((Domain.Pelnevik.Animal)value, dest);
				break;
			case 310: // Domain.Pelnevik.PelnevikInterfaces
				Write((Domain.Pelnevik.PelnevikInterfaces)value, dest);
				break;
			case 311: // Domain.Pelnevik.PelnevikScoreType
				Write((Domain.Pelnevik.PelnevikScoreType)value, dest);
				break;
			case 312: // Domain.Pelnevik.IAnimalService
				Write((Domain.Pelnevik.IAnimalService)value, dest);
				break;
			case 313: // Domain.Pelnevik.IAnimalUpdateService
				Write((Domain.Pelnevik.IAnimalUpdateService)value, dest);
				break;
			case 314: // Domain.Pelnevik.IAnimalDataService
				Write((Domain.Pelnevik.IAnimalDataService)value, dest);
				break;
			case 315: // Domain.Pelnevik.IPelnevikEventDataService
				Write((Domain.Pelnevik.IPelnevikEventDataService)value, dest);
				break;
			// The Rpg run covers 316 to 451, apart from the earlier Rpg keys such as 1, 4, 11, 15,
			// 18, 21, 23, 26, 30, 42, 46 to 48, 54 and 56.
			case 316: // Domain.Rpg.FullItemGenData
				Write((Domain.Rpg.FullItemGenData)value, dest);
				break;
			case 317: // Domain.Rpg.FullMonsterGenData
				Write((Domain.Rpg.FullMonsterGenData)value, dest);
				break;
			case 318: // Domain.Rpg.FullProjectileGenData
				Write((Domain.Rpg.FullProjectileGenData)value, dest);
				break;
			case 319: // Domain.Rpg.IZoneGenerator
				Write((Domain.Rpg.IZoneGenerator)value, dest);
				break;
			case 320: // Domain.Rpg.RpgAssets
				Write((Domain.Rpg.RpgAssets)value, dest);
				break;
			case 321: // Domain.Rpg.TerrainPatchData
				Write((Domain.Rpg.TerrainPatchData)value, dest);
				break;
			case 322: // Domain.Rpg.TextureParam
				Write((Domain.Rpg.TextureParam)value, dest);
				break;
			case 323: // Domain.Rpg.UserSpellRarity
				Write((Domain.Rpg.UserSpellRarity)value, dest);
				break;
			case 324: // Domain.Rpg.VertexEdges
				Write((Domain.Rpg.VertexEdges)value, dest);
				break;
			case 325: // Domain.Rpg.WorldFullData
				Write((Domain.Rpg.WorldFullData)value, dest);
				break;
			case 326: // Domain.Rpg.WorldAndZoneData
				Write((Domain.Rpg.WorldAndZoneData)value, dest);
				break;
			// The stub world object types are spread across three keys: StaticWorldObjectStub at
			// 327, StubWorldObject at 405 and the Domain-level StubWorldObjectResult at 33.
			case 327: // Domain.Rpg.StaticWorldObjectStub
				Write((Domain.Rpg.StaticWorldObjectStub)value, dest);
				break;
			case 328: // Domain.Rpg.ZoneGenData
				Write((Domain.Rpg.ZoneGenData)value, dest);
				break;
			case 329: // Domain.Rpg.AllowedFactionRace
				Write((Domain.Rpg.AllowedFactionRace)value, dest);
				break;
			case 330: // Domain.Rpg.ArmorType
				Write((Domain.Rpg.ArmorType)value, dest);
				break;
			case 331: // Domain.Rpg.BridgeType
				Write((Domain.Rpg.BridgeType)value, dest);
				break;
			case 332: // Domain.Rpg.CompletedQuestList
				Write((Domain.Rpg.CompletedQuestList)value, dest);
				break;
			case 333: // Domain.Rpg.CompletedQuest
				Write((Domain.Rpg.CompletedQuest)value, dest);
				break;
			case 334: // Domain.Rpg.FenceType
				Write((Domain.Rpg.FenceType)value, dest);
				break;
			case 335: // Domain.Rpg.RockType
				Write((Domain.Rpg.RockType)value, dest);
				break;
			case 336: // Domain.Rpg.TextureType
				Write((Domain.Rpg.TextureType)value, dest);
				break;
			case 337: // Domain.Rpg.ZoneFenceType
				Write((Domain.Rpg.ZoneFenceType)value, dest);
				break;
			case 338: // Domain.Rpg.ZoneOverride
				Write((Domain.Rpg.ZoneOverride)value, dest);
				break;
			case 339: // Domain.Rpg.ZoneRockType
				Write((Domain.Rpg.ZoneRockType)value, dest);
				break;
			case 340: // Domain.Rpg.CreatureFood
				Write((Domain.Rpg.CreatureFood)value, dest);
				break;
			case 341: // Domain.Rpg.CreatureType
				Write((Domain.Rpg.CreatureType)value, dest);
				break;
			case 342: // Domain.Rpg.CreatureZoneAffinity
				Write((Domain.Rpg.CreatureZoneAffinity)value, dest);
				break;
			case 343: // Domain.Rpg.DerivedStat
				Write((Domain.Rpg.DerivedStat)value, dest);
				break;
			case 344: // Domain.Rpg.AffinitySet
				Write((Domain.Rpg.AffinitySet)value, dest);
				break;
			case 345: // Domain.Rpg.BaseEffect
				Write((Domain.Rpg.BaseEffect)value, dest);
				break;
			case 346: // Domain.Rpg.EffectType
				Write((Domain.Rpg.EffectType)value, dest);
				break;
			case 347: // Domain.Rpg.ElementType
				Write((Domain.Rpg.ElementType)value, dest);
				break;
			case 348: // Domain.Rpg.AlignmentType
				Write((Domain.Rpg.AlignmentType)value, dest);
				break;
			case 349: // Domain.Rpg.EquipSlot
				Write((Domain.Rpg.EquipSlot)value, dest);
				break;
			case 350: // Domain.Rpg.FactionCategory
				Write((Domain.Rpg.FactionCategory)value, dest);
				break;
			case 351: // Domain.Rpg.FactionInventory
				Write((Domain.Rpg.FactionInventory)value, dest);
				break;
			case 352: // Domain.Rpg.FactionItem
				Write((Domain.Rpg.FactionItem)value, dest);
				break;
			case 353: // Domain.Rpg.ItemReagent
				Write((Domain.Rpg.ItemReagent)value, dest);
				break;
			case 354: // Domain.Rpg.FullWorld
				Write((Domain.Rpg.FullWorld)value, dest);
				break;
			case 355: // Domain.Rpg.RpgGame
				Write((Domain.Rpg.RpgGame)value, dest);
				break;
			case 356: // Domain.Rpg.RpgRoomData
				Write((Domain.Rpg.RpgRoomData)value, dest);
				break;
			case 357: // Domain.Rpg.RpgScreenList
				Write((Domain.Rpg.RpgScreenList)value, dest);
				break;
			case 358: // Domain.Rpg.IInventoryService
				Write((Domain.Rpg.IInventoryService)value, dest);
				break;
			case 359: // Domain.Rpg.IItemGenService
				Write((Domain.Rpg.IItemGenService)value, dest);
				break;
			case 360: // Domain.Rpg.ILocationGenService
				Write((Domain.Rpg.ILocationGenService)value, dest);
				break;
			case 361: // Domain.Rpg.IMonsterGenService
				Write((Domain.Rpg.IMonsterGenService)value, dest);
				break;
			case 362: // Domain.Rpg.IAddMonsterService
				Write((Domain.Rpg.IAddMonsterService)value, dest);
				break;
			case 363: // Domain.Rpg.INameGenService
				Write((Domain.Rpg.INameGenService)value, dest);
				break;
			case 364: // Domain.Rpg.IQuestService
				Write((Domain.Rpg.IQuestService)value, dest);
				break;
			case 365: // Domain.Rpg.IProjectileService
				Write((Domain.Rpg.IProjectileService)value, dest);
				break;
			case 366: // Domain.Rpg.IReputationService
				Write((Domain.Rpg.IReputationService)value, dest);
				break;
			case 367: // Domain.Rpg.ISpellGenService
				Write((Domain.Rpg.ISpellGenService)value, dest);
				break;
			case 368: // Domain.Rpg.ISpellService
				Write((Domain.Rpg.ISpellService)value, dest);
				break;
			case 369: // Domain.Rpg.IStatService
				Write((Domain.Rpg.IStatService)value, dest);
				break;
			case 370: // Domain.Rpg.IWorldGenService
				Write((Domain.Rpg.IWorldGenService)value, dest);
				break;
			case 371: // Domain.Rpg.IWorldService
				Write((Domain.Rpg.IWorldService)value, dest);
				break;
			case 372: // Domain.Rpg.IWorldSimLogService
				Write((Domain.Rpg.IWorldSimLogService)value, dest);
				break;
			case 373: // Domain.Rpg.IZoneGenService
				Write((Domain.Rpg.IZoneGenService)value, dest);
				break;
			case 374: // Domain.Rpg.OnWorldStubPlaced
				Write((Domain.Rpg.OnWorldStubPlaced)value, dest);
				break;
			case 375: // Domain.Rpg.IZoneService
				Write((Domain.Rpg.IZoneService)value, dest);
				break;
			case 376: // Domain.Rpg.Inventory
				Write((Domain.Rpg.Inventory)value, dest);
				break;
			case 377: // Domain.Rpg.EquippedItem
				Write((Domain.Rpg.EquippedItem)value, dest);
				break;
			case 378: // Domain.Rpg.Item
				Write((Domain.Rpg.Item)value, dest);
				break;
			case 379: // Domain.Rpg.ItemCategory
				Write((Domain.Rpg.ItemCategory)value, dest);
				break;
			case 380: // Domain.Rpg.ItemGenData
				Write((Domain.Rpg.ItemGenData)value, dest);
				break;
			case 381: // Domain.Rpg.ItemWorldGenData
				Write((Domain.Rpg.ItemWorldGenData)value, dest);
				break;
			case 382: // Domain.Rpg.LocationFaction
				Write((Domain.Rpg.LocationFaction)value, dest);
				break;
			case 383: // Domain.Rpg.MonsterGenData
				Write((Domain.Rpg.MonsterGenData)value, dest);
				break;
			case 384: // Domain.Rpg.MonsterSpell
				Write((Domain.Rpg.MonsterSpell)value, dest);
				break;
			case 385: // Domain.Rpg.MonsterWanderType
				Write((Domain.Rpg.MonsterWanderType)value, dest);
				break;
			case 386: // Domain.Rpg.PlantType
				Write((Domain.Rpg.PlantType)value, dest);
				break;
			case 387: // Domain.Rpg.ProjectileGenData
				Write((Domain.Rpg.ProjectileGenData)value, dest);
				break;
			case 388: // Domain.Rpg.Affinity
				Write((Domain.Rpg.Affinity)value, dest);
				break;
			case 389: // Domain.Rpg.FactionStub
				Write((Domain.Rpg.FactionStub)value, dest);
				break;
			case 390: // Domain.Rpg.JobType
				Write((Domain.Rpg.JobType)value, dest);
				break;
			case 391: // Domain.Rpg.LineGenParameters
				Write((Domain.Rpg.LineGenParameters)value, dest);
				break;
			case 392: // Domain.Rpg.MoveToZoneData
				Write((Domain.Rpg.MoveToZoneData)value, dest);
				break;
			case 393: // Domain.Rpg.Quest
				Write((Domain.Rpg.Quest)value, dest);
				break;
			case 394: // Domain.Rpg.RaceType
				Write((Domain.Rpg.RaceType)value, dest);
				break;
			case 395: // Domain.Rpg.ReligionType
				Write((Domain.Rpg.ReligionType)value, dest);
				break;
			case 396: // Domain.Rpg.SpellCategory
				Write((Domain.Rpg.SpellCategory)value, dest);
				break;
			case 397: // Domain.Rpg.SpellDamageData
				Write((Domain.Rpg.SpellDamageData)value, dest);
				break;
			case 398: // Domain.Rpg.SpellGenData
				Write((Domain.Rpg.SpellGenData)value, dest);
				break;
			case 399: // Domain.Rpg.SpellGroup
				Write((Domain.Rpg.SpellGroup)value, dest);
				break;
			case 400: // Domain.Rpg.SpellHit
				Write((Domain.Rpg.SpellHit)value, dest);
				break;
			case 401: // Domain.Rpg.SpellTarget
				Write((Domain.Rpg.SpellTarget)value, dest);
				break;
			case 402: // Domain.Rpg.StatType
				Write((Domain.Rpg.StatType)value, dest);
				break;
			case 403: // Domain.Rpg.SV
				Write((Domain.Rpg.SV)value, dest);
				break;
			case 404: // Domain.Rpg.Stat
				Write((Domain.Rpg.Stat)value, dest);
				break;
			case 405: // Domain.Rpg.StubWorldObject
				Write((Domain.Rpg.StubWorldObject)value, dest);
				break;
			case 406: // Domain.Rpg.WorldSimAction
				Write((Domain.Rpg.WorldSimAction)value, dest);
				break;
			case 407: // Domain.Rpg.WorldSimActionList
				Write((Domain.Rpg.WorldSimActionList)value, dest);
				break;
			case 408: // Domain.Rpg.WorldSimActionType
				Write((Domain.Rpg.WorldSimActionType)value, dest);
				break;
			case 409: // Domain.Rpg.TreeType
				Write((Domain.Rpg.TreeType)value, dest);
				break;
			case 410: // Domain.Rpg.BaseWorldItem
				Write((Domain.Rpg.BaseWorldItem)value, dest);
				break;
			case 411: // Domain.Rpg.BaseWorldMonster
				Write((Domain.Rpg.BaseWorldMonster)value, dest);
				break;
			case 412: // Domain.Rpg.NewsItem
				Write((Domain.Rpg.NewsItem)value, dest);
				break;
			case 413: // Domain.Rpg.BaseWorldProjectile
				Write((Domain.Rpg.BaseWorldProjectile)value, dest);
				break;
			case 414: // Domain.Rpg.GenTerrain
				Write((Domain.Rpg.GenTerrain)value, dest);
				break;
			case 415: // Domain.Rpg.RpgConstants
				Write((Domain.Rpg.RpgConstants)value, dest);
				break;
			case 416: // Domain.Rpg.IAffinitySet
				Write((Domain.Rpg.IAffinitySet)value, dest);
				break;
			case 417: // Domain.Rpg.IFaction
				Write((Domain.Rpg.IFaction)value, dest);
				break;
			case 418: // Domain.Rpg.IFactionInventory
				Write((Domain.Rpg.IFactionInventory)value, dest);
				break;
			case 419: // Domain.Rpg.IMonsterCategory
				Write((Domain.Rpg.IMonsterCategory)value, dest);
				break;
			case 420: // Domain.Rpg.ICasterIndexedGameItem
				Write((Domain.Rpg.ICasterIndexedGameItem)value, dest);
				break;
			case 421: // Domain.Rpg.IMonster
				Write((Domain.Rpg.IMonster)value, dest);
				break;
			case 422: // Domain.Rpg.INewsContainer
				Write((Domain.Rpg.INewsContainer)value, dest);
				break;
			case 423: // Domain.Rpg.IQuestList
				Write((Domain.Rpg.IQuestList)value, dest);
				break;
			case 424: // Domain.Rpg.ISpellHit
				Write((Domain.Rpg.ISpellHit)value, dest);
				break;
			case 425: // Domain.Rpg.IProjectile
				Write((Domain.Rpg.IProjectile)value, dest);
				break;
			case 426: // Domain.Rpg.IWorldProjectile
				Write((Domain.Rpg.IWorldProjectile)value, dest);
				break;
			case 427: // Domain.Rpg.IWorldMonster
				Write((Domain.Rpg.IWorldMonster)value, dest);
				break;
			case 428: // Domain.Rpg.IWorldItem
				Write((Domain.Rpg.IWorldItem)value, dest);
				break;
			case 429: // Domain.Rpg.IRpgGameRoom
				Write((Domain.Rpg.IRpgGameRoom)value, dest);
				break;
			case 430: // Domain.Rpg.Location
				Write((Domain.Rpg.Location)value, dest);
				break;
			case 431: // Domain.Rpg.LocationType
				Write((Domain.Rpg.LocationType)value, dest);
				break;
			case 432: // Domain.Rpg.MonsterType
				Write((Domain.Rpg.MonsterType)value, dest);
				break;
			// The monster types take BaseWorldMonster at 411, IMonster at 421, IWorldMonster at
			// 427 and BaseMonster at 433. The projectile and item types follow the same pattern
			// around 410 to 434.
			case 433: // Domain.Rpg.BaseMonster
				Write((Domain.Rpg.BaseMonster)value, dest);
				break;
			case 434: // Domain.Rpg.BaseProjectile
				Write((Domain.Rpg.BaseProjectile)value, dest);
				break;
			case 435: // Domain.Rpg.SpellType
				Write((Domain.Rpg.SpellType)value, dest);
				break;
			case 436: // Domain.Rpg.WorldStub
				Write((Domain.Rpg.WorldStub)value, dest);
				break;
			case 437: // Domain.Rpg.ZoneList
				Write((Domain.Rpg.ZoneList)value, dest);
				break;
			case 438: // Domain.Rpg.Zone
				Write((Domain.Rpg.Zone)value, dest);
				break;
			case 439: // Domain.Rpg.ZoneBridgeType
				Write((Domain.Rpg.ZoneBridgeType)value, dest);
				break;
			case 440: // Domain.Rpg.ZoneCreatureType
				Write((Domain.Rpg.ZoneCreatureType)value, dest);
				break;
			case 441: // Domain.Rpg.ZoneExit
				Write((Domain.Rpg.ZoneExit)value, dest);
				break;
			case 442: // Domain.Rpg.ZonePlantType
				Write((Domain.Rpg.ZonePlantType)value, dest);
				break;
			case 443: // Domain.Rpg.ZoneStub
				Write((Domain.Rpg.ZoneStub)value, dest);
				break;
			case 444: // Domain.Rpg.ZoneTreeType
				Write((Domain.Rpg.ZoneTreeType)value, dest);
				break;
			case 445: // Domain.Rpg.ZoneType
				Write((Domain.Rpg.ZoneType)value, dest);
				break;
			case 446: // Domain.Rpg.ZoneTypeOverride
				Write((Domain.Rpg.ZoneTypeOverride)value, dest);
				break;
			case 447: // Domain.Rpg.WeaponStat
				Write((Domain.Rpg.WeaponStat)value, dest);
				break;
			case 448: // Domain.Rpg.ItemConstants
				Write((Domain.Rpg.ItemConstants)value, dest);
				break;
			case 449: // Domain.Rpg.Reagent
				Write((Domain.Rpg.Reagent)value, dest);
				break;
			case 450: // Domain.Rpg.Recipe
				Write((Domain.Rpg.Recipe)value, dest);
				break;
			case 451: // Domain.Rpg.ItemType
				Write((Domain.Rpg.ItemType)value, dest);
				break;
			// Domain.Random is a namespace here. Naming MersenneTwister in full keeps this cast
			// clear of System.Random, which using System also brings into scope.
			case 452: // Domain.Random.MersenneTwister
				Write((Domain.Random.MersenneTwister)value, dest);
				break;
			// GuildAction at 455 and GuildType at 459 have no matching key in the Pelnevik guild
			// range.
			case 453: // Domain.Guilds.FullGuild
				Write((Domain.Guilds.FullGuild)value, dest);
				break;
			case 454: // Domain.Guilds.Guild
				Write((Domain.Guilds.Guild)value, dest);
				break;
			case 455: // Domain.Guilds.GuildAction
				Write((Domain.Guilds.GuildAction)value, dest);
				break;
			case 456: // Domain.Guilds.GuildApplication
				Write((Domain.Guilds.GuildApplication)value, dest);
				break;
			case 457: // Domain.Guilds.GuildMember
				Write((Domain.Guilds.GuildMember)value, dest);
				break;
			case 458: // Domain.Guilds.GuildTier
				Write((Domain.Guilds.GuildTier)value, dest);
				break;
			case 459: // Domain.Guilds.GuildType
				Write((Domain.Guilds.GuildType)value, dest);
				break;
			// Genrpg's shared types take 460 to 464, apart from its per-namespace keys between 2
			// and 52.
			case 460: // Domain.Genrpg.GenrpgAssets
				Write((Domain.Genrpg.GenrpgAssets)value, dest);
				break;
			case 461: // Domain.Genrpg.GenrpgConstants
				Write((Domain.Genrpg.GenrpgConstants)value, dest);
				break;
			case 462: // Domain.Genrpg.GenrpgInterfaces
				Write((Domain.Genrpg.GenrpgInterfaces)value, dest);
				break;
			case 463: // Domain.Genrpg.GenrpgScreenList
				Write((Domain.Genrpg.GenrpgScreenList)value, dest);
				break;
			case 464: // Domain.Genrpg.GenrpgServiceInterfaces
				Write((Domain.Genrpg.GenrpgServiceInterfaces)value, dest);
				break;
			// The client-server types take 465 to 480, and most of them have interface-style
			// names.
			case 465: // Domain.ClientServer.SocketUtils
				Write((Domain.ClientServer.SocketUtils)value, dest);
				break;
			case 466: // Domain.ClientServer.ClientServerConstants
				Write((Domain.ClientServer.ClientServerConstants)value, dest);
				break;
			case 467: // Domain.ClientServer.ResultResponseHandler
				Write((Domain.ClientServer.ResultResponseHandler)value, dest);
				break;
			case 468: // Domain.ClientServer.IRoomManager
				Write((Domain.ClientServer.IRoomManager)value, dest);
				break;
			case 469: // Domain.ClientServer.IServer
				Write((Domain.ClientServer.IServer)value, dest);
				break;
			case 470: // Domain.ClientServer.ICommandResultRoom
				Write((Domain.ClientServer.ICommandResultRoom)value, dest);
				break;
			case 471: // Domain.ClientServer.IRoom
				Write((Domain.ClientServer.IRoom)value, dest);
				break;
			case 472: // Domain.ClientServer.ConnectionType
				Write((Domain.ClientServer.ConnectionType)value, dest);
				break;
			case 473: // Domain.ClientServer.ResponseHandler
				Write((Domain.ClientServer.ResponseHandler)value, dest);
				break;
			case 474: // Domain.ClientServer.IBaseConnection
				Write((Domain.ClientServer.IBaseConnection)value, dest);
				break;
			case 475: // Domain.ClientServer.IBaseClientConnection
				Write((Domain.ClientServer.IBaseClientConnection)value, dest);
				break;
			case 476: // Domain.ClientServer.IPassthroughClientConnection
				Write((Domain.ClientServer.IPassthroughClientConnection)value, dest);
				break;
			case 477: // Domain.ClientServer.IBaseClientConnectionFactory
				Write((Domain.ClientServer.IBaseClientConnectionFactory)value, dest);
				break;
			case 478: // Domain.ClientServer.ICommandResultClient
				Write((Domain.ClientServer.ICommandResultClient)value, dest);
				break;
			case 479: // Domain.ClientServer.LoadSaveAction
				Write((Domain.ClientServer.LoadSaveAction)value, dest);
				break;
			case 480: // Domain.ClientServer.ILoadSaveObject
				Write((Domain.ClientServer.ILoadSaveObject)value, dest);
				break;
			// Patcher types take 481 and 482.
			case 481: // Domain.Patcher.ClientPlatform
				Write((Domain.Patcher.ClientPlatform)value, dest);
				break;
			case 482: // Domain.Patcher.PatcherUtils
				Write((Domain.Patcher.PatcherUtils)value, dest);
				break;
			// ErrorLevel is nested in LocalTrace. The using static Domain.LocalTrace directive
			// would bring it into scope, but the full name here does not depend on that.
			case 483: // Domain.LocalTrace.ErrorLevel
				Write((Domain.LocalTrace.ErrorLevel)value, dest);
				break;
			case 484: // Domain.TileType.MapLayer
				Write((Domain.TileType.MapLayer)value, dest);
				break;
			// This is the only generic entry, and only this closed form, with string keys and
			// WorldSimActionList values, has a key. The cast is an unboxing, so value must be a
			// boxed pair of exactly these type arguments. A pair with other type arguments throws
			// InvalidCastException, a null value throws NullReferenceException, and Write receives
			// a copy of the pair.
			case 485: // System.Collections.Generic.KeyValuePair<string, Domain.Rpg.WorldSimActionList>
				Write((System.Collections.Generic.KeyValuePair<string, Domain.Rpg.WorldSimActionList>)value, dest);
				break;
		}
#pragma warning restore 612, 618
	}
}
