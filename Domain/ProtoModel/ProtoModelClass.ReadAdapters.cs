/*
 * Adapts boxed values to strongly typed reads from a protobuf-net ProtoReader. Each static method
 * here takes an untyped existing value and the reader, and converts the value to one concrete
 * type. It substitutes that type's default when the value is null, then calls the matching Read
 * overload and returns the result boxed as object. These methods share no state, so they can be
 * called in any order; the reader's position is the only thing that changes between calls.
 */
using Domain;
using Domain.ClientServer;
using static Domain.LocalTrace;
using Domain.Patcher;
using Domain.Rpg;
using static Domain.TileType;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public sealed partial class ProtoModelClass : TypeModel
{
	/// <summary>
	/// A caller holding only an object reference can read an AchievementTypes value through this
	/// signature; the result is returned as object.
	/// </summary>
	internal static object _65(object value, ProtoReader reader)
	{
		// The null check must come before the cast: if the target type is a value type, casting a
		// null object to it throws a NullReferenceException.
		if (value != null)
		{
			return Read((AchievementTypes)value, reader);
		}
		// With no existing value, default(AchievementTypes) is the seed. For an enum that is the
		// zero member, and for a reference type it is null.
		return Read(default(AchievementTypes), reader);
	}

	internal static object _89(object value, ProtoReader reader)
	{
		if (value != null)
		{
			return Read((ServerTypes)value, reader);
		}
		return Read(default(ServerTypes), reader);
	}

	internal static object _93(object value, ProtoReader reader)
	{
		if (value != null)
		{
			return Read((ExecuteType)value, reader);
		}
		return Read(default(ExecuteType), reader);
	}

	internal static object _102(object value, ProtoReader reader)
	{
		if (value != null)
		{
			return Read((BoardGridType)value, reader);
		}
		return Read(default(BoardGridType), reader);
	}

	/// <summary>
	/// Same shape as the adapters above, with GameMovement as the target type; only the cast and
	/// default type differ.
	/// </summary>
	internal static object _122(object value, ProtoReader reader)
	{
		if (value != null)
		{
			return Read((GameMovement)value, reader);
		}
		return Read(default(GameMovement), reader);
	}

	internal static object _124(object value, ProtoReader reader)
	{
		if (value != null)
		{
			return Read((PieceRequired)value, reader);
		}
		return Read(default(PieceRequired), reader);
	}

	internal static object _126(object value, ProtoReader reader)
	{
		if (value != null)
		{
			return Read((GameMoveResult)value, reader);
		}
		return Read(default(GameMoveResult), reader);
	}

	internal static object _127(object value, ProtoReader reader)
	{
		if (value != null)
		{
			return Read((GamePrefixNamesEnum)value, reader);
		}
		return Read(default(GamePrefixNamesEnum), reader);
	}

	internal static object _129(object value, ProtoReader reader)
	{
		if (value != null)
		{
			return Read((ClientPlatformNamesEnum)value, reader);
		}
		return Read(default(ClientPlatformNamesEnum), reader);
	}

	internal static object _131(object value, ProtoReader reader)
	{
		if (value != null)
		{
			return Read((EnvNamesEnum)value, reader);
		}
		return Read(default(EnvNamesEnum), reader);
	}

	internal static object _136(object value, ProtoReader reader)
	{
		if (value != null)
		{
			return Read((GameRequestType)value, reader);
		}
		return Read(default(GameRequestType), reader);
	}

	internal static object _137(object value, ProtoReader reader)
	{
		if (value != null)
		{
			return Read((GameRequestGame)value, reader);
		}
		return Read(default(GameRequestGame), reader);
	}

	internal static object _138(object value, ProtoReader reader)
	{
		if (value != null)
		{
			return Read((GameRequestStates)value, reader);
		}
		return Read(default(GameRequestStates), reader);
	}

	internal static object _182(object value, ProtoReader reader)
	{
		if (value != null)
		{
			return Read((RepositoryCategory)value, reader);
		}
		return Read(default(RepositoryCategory), reader);
	}

	internal static object _221(object value, ProtoReader reader)
	{
		if (value != null)
		{
			return Read((ShopCategory)value, reader);
		}
		return Read(default(ShopCategory), reader);
	}

	internal static object _263(object value, ProtoReader reader)
	{
		if (value != null)
		{
			return Read((TutorialStepActionTypes)value, reader);
		}
		return Read(default(TutorialStepActionTypes), reader);
	}

	/// <summary>
	/// Adding a new type means copying this pattern: test for null, cast and read, otherwise read
	/// from default.
	/// </summary>
	internal static object _472(object value, ProtoReader reader)
	{
		if (value != null)
		{
			return Read((ConnectionType)value, reader);
		}
		return Read(default(ConnectionType), reader);
	}

	internal static object _479(object value, ProtoReader reader)
	{
		if (value != null)
		{
			return Read((LoadSaveAction)value, reader);
		}
		return Read(default(LoadSaveAction), reader);
	}

	internal static object _481(object value, ProtoReader reader)
	{
		if (value != null)
		{
			return Read((ClientPlatform)value, reader);
		}
		return Read(default(ClientPlatform), reader);
	}

	internal static object _483(object value, ProtoReader reader)
	{
		if (value != null)
		{
			return Read((ErrorLevel)value, reader);
		}
		return Read(default(ErrorLevel), reader);
	}

	internal static object _484(object value, ProtoReader reader)
	{
		if (value != null)
		{
			return Read((MapLayer)value, reader);
		}
		return Read(default(MapLayer), reader);
	}

	/// <summary>
	/// The target here is a generic struct rather than a single named type, but the null handling
	/// is the same.
	/// </summary>
	internal static object _485(object value, ProtoReader reader)
	{
		if (value != null)
		{
			// Unboxing needs the exact closed type, KeyValuePair<string, WorldSimActionList>; a
			// pair boxed with any other type arguments throws InvalidCastException.
			return Read((KeyValuePair<string, WorldSimActionList>)value, reader);
		}
		// The default pair has a null Key and a null Value, and that is what the Read overload
		// receives when no value exists.
		return Read(default(KeyValuePair<string, WorldSimActionList>), reader);
	}
}
