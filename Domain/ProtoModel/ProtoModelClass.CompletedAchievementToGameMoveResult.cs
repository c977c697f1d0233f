/*
 * Reads and writes a set of domain types in protobuf wire format using protobuf-net's ProtoReader
 * and ProtoWriter, with one static Write and Read overload per type inside the partial TypeModel
 * class. Each class Write first rejects unexpected subtypes, then emits fields by number; null
 * strings are left out, while numbers, booleans and DateTime values are written even when they
 * hold defaults. Each class Read loops over field headers, creates its object on first need and
 * registers it with NoteObject, and skips field numbers it does not know. CurrencyType and
 * BaseTeam carry one subtype each, written as a nested sub-item under fields 31002 and 30588 ahead
 * of the base fields. Enums map named members to fixed integers, and unknown values throw in both
 * directions.
 */
using System;
using ProtoBuf.Meta;
using ProtoBuf;
using ProtoBuf.Serializers;
using Domain.Rpg;
using Domain.Combinat;

public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Builds a CompletedAchievement from the current message. Field 1 goes to Id as Int32 and
	/// field 2 to CompletedTime as a DateTime; any other field number is skipped. When obj is
	/// passed in non-null, fields are merged into it, so values absent from the stream keep their
	/// existing contents.
	/// </summary>
	private static global::Domain.CompletedAchievement Read(global::Domain.CompletedAchievement obj, ProtoBuf.ProtoReader source) {
		int num;
		// ReadFieldHeader returns zero or less at the end of the message or the enclosing
		// sub-item, which ends the loop.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1) { // Id
			// The instance is created only when the first field arrives and is handed to
			// NoteObject before any property is set, so the reader sees the object already being
			// built.
			if ((object)obj == null) {
				obj = new global::Domain.CompletedAchievement();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			int tmp = source.ReadInt32();
			obj.Id = tmp;
			continue;
		} // Id
			if (num == 2) { // CompletedTime
			if ((object)obj == null) {
				obj = new global::Domain.CompletedAchievement();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			// BclHelpers.ReadDateTime reads the length-delimited form that
			// BclHelpers.WriteDateTime produces on the write side.
			System.DateTime tmp = ProtoBuf.BclHelpers.ReadDateTime(source);
			obj.CompletedTime = tmp;
			continue;
		} // CompletedTime
			// An unknown field still forces an instance to exist. SkipField then consumes that
			// field's payload so the next ReadFieldHeader starts on a real header.
			if ((object)obj == null) {
				obj = new global::Domain.CompletedAchievement();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		// If the message holds no fields and obj was null, a default instance is returned instead
		// of null.
		if ((object)obj == null) {
			obj = new global::Domain.CompletedAchievement();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Only an exact CompletedAppRequest is accepted, because this model has no subtype field for
	/// it; a derived instance throws through ThrowUnexpectedSubtype before anything is written.
	/// </summary>
	private static void Write(global::Domain.CompletedAppRequest obj, ProtoBuf.ProtoWriter dest) {
		if ((object)obj.GetType() != typeof(global::Domain.CompletedAppRequest)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.CompletedAppRequest), obj.GetType());
		}
		string tmp_0 = obj.Id;
		// A null Id writes nothing at all. On read, the absent field leaves whatever Id the target
		// already has.
		if (tmp_0 != null) {ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest); // Id
		ProtoBuf.ProtoWriter.WriteString(tmp_0, dest);}
		System.DateTime tmp_1 = obj.Date;
		// Date is a value type and has no null check, so default(DateTime) is still written. The
		// String wire type marks the length-delimited body that WriteDateTime emits.
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest); // Date
		ProtoBuf.BclHelpers.WriteDateTime(tmp_1, dest);
	}

	/// <summary>
	/// Reverse of the Write above: field 1 is read as a string into Id and field 2 as a DateTime
	/// into Date. Other fields are skipped.
	/// </summary>
	private static global::Domain.CompletedAppRequest Read(global::Domain.CompletedAppRequest obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1) { // Id
			if ((object)obj == null) {
				obj = new global::Domain.CompletedAppRequest();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			string tmp = source.ReadString();
			// A null string from the reader leaves the current Id in place rather than overwriting
			// it.
			if (tmp != null)
            {
				obj.Id = tmp;
			}
			continue;
		} // Id
			if (num == 2) { // Date
			if ((object)obj == null) {
				obj = new global::Domain.CompletedAppRequest();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			System.DateTime tmp = ProtoBuf.BclHelpers.ReadDateTime(source);
			obj.Date = tmp;
			continue;
		} // Date
			if ((object)obj == null) {
				obj = new global::Domain.CompletedAppRequest();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if ((object)obj == null) {
			obj = new global::Domain.CompletedAppRequest();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// When obj is an RpgCurencyType, its own fields go first as a nested sub-item under field
	/// 31002, written by the RpgCurencyType overload; any other derived type throws. In both cases
	/// the base fields 1 to 6 follow. For example, an RpgCurencyType with Id 7 writes the 31002
	/// block, then field 1 = 7, then the non-null strings and Version.
	/// </summary>
	private static void Write(global::Domain.CurrencyType obj, ProtoBuf.ProtoWriter dest) {
		global::Domain.Rpg.RpgCurencyType tmp_0 = obj as global::Domain.Rpg.RpgCurencyType;
		if (obj is global::Domain.Rpg.RpgCurencyType) {ProtoBuf.ProtoWriter.WriteFieldHeader(31002, ProtoBuf.WireType.String, dest);
		// StartSubItem returns a token that EndSubItem must get back to close the length-prefixed
		// block. A Write that throws between the two leaves the block unclosed.
		ProtoBuf.SubItemToken tmp = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(tmp_0, dest);
		ProtoBuf.ProtoWriter.EndSubItem(tmp, dest);
} else {
		if ((object)obj.GetType() != typeof(global::Domain.CurrencyType)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.CurrencyType), obj.GetType());
		}
}
		// Id and Version are always written, so a zero value still appears on the wire.
		int tmp_1 = obj.Id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); // Id
		ProtoBuf.ProtoWriter.WriteInt32(tmp_1, dest);
		string tmp_2 = obj.Name;
		if (tmp_2 != null) {ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest); // Name
		ProtoBuf.ProtoWriter.WriteString(tmp_2, dest);}
		string tmp_3 = obj.Description;
		if (tmp_3 != null) {ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest); // Description
		ProtoBuf.ProtoWriter.WriteString(tmp_3, dest);}
		string tmp_4 = obj.IconUrl;
		if (tmp_4 != null) {ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest); // IconUrl
		ProtoBuf.ProtoWriter.WriteString(tmp_4, dest);}
		string tmp_5 = obj.ArtUrl;
		if (tmp_5 != null) {ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest); // ArtUrl
		ProtoBuf.ProtoWriter.WriteString(tmp_5, dest);}
		int tmp_6 = obj.Version;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest); // Version
		ProtoBuf.ProtoWriter.WriteInt32(tmp_6, dest);
	}

	/// <summary>
	/// Reads base fields 1 to 6 into a CurrencyType. Field 31002 switches the result to an
	/// RpgCurencyType, so the returned object may be the subtype even when the caller passed a
	/// plain CurrencyType or null.
	/// </summary>
	private static global::Domain.CurrencyType Read(global::Domain.CurrencyType obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1) { // Id
			if ((object)obj == null) {
				obj = new global::Domain.CurrencyType();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			int tmp = source.ReadInt32();
			obj.Id = tmp;
			continue;
		} // Id
			if (num == 2) { // Name
			if ((object)obj == null) {
				obj = new global::Domain.CurrencyType();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			string tmp = source.ReadString();
			if (tmp != null)
            {
				obj.Name = tmp;
			}
			continue;
		} // Name
			if (num == 3) { // Description
			if ((object)obj == null) {
				obj = new global::Domain.CurrencyType();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			string tmp = source.ReadString();
			if (tmp != null)
            {
				obj.Description = tmp;
			}
			continue;
		} // Description
			if (num == 4) { // IconUrl
			if ((object)obj == null) {
				obj = new global::Domain.CurrencyType();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			string tmp = source.ReadString();
			if (tmp != null)
            {
				obj.IconUrl = tmp;
			}
			continue;
		} // IconUrl
			if (num == 5) { // ArtUrl
			if ((object)obj == null) {
				obj = new global::Domain.CurrencyType();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			string tmp = source.ReadString();
			if (tmp != null)
            {
				obj.ArtUrl = tmp;
			}
			continue;
		} // ArtUrl
			if (num == 6) { // Version
			if ((object)obj == null) {
				obj = new global::Domain.CurrencyType();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			int tmp = source.ReadInt32();
			obj.Version = tmp;
			continue;
		} // Version
			// Field 31002 holds the RpgCurencyType part as a nested sub-item.
			if (num == 31002) { // RpgCurencyType
			// A plain CurrencyType built from fields that arrived earlier, or passed in by the
			// caller, cannot hold subtype data. A new RpgCurencyType is created and registered,
			// Merge carries the values read so far into it, and it replaces obj.
			if ((object)obj != null && !(obj is global::Domain.Rpg.RpgCurencyType))
            {
				global::Domain.Rpg.RpgCurencyType created = new global::Domain.Rpg.RpgCurencyType();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = (global::Domain.CurrencyType)ProtoBuf.ProtoReader.Merge(source, obj, created);
			}
			// If obj is still null, the cast yields null and the RpgCurencyType overload creates
			// the instance. If obj is already an RpgCurencyType, it is reused as is.
			global::Domain.Rpg.RpgCurencyType x = (global::Domain.Rpg.RpgCurencyType)obj;
			// The sub-item token limits the nested Read to the bytes of field 31002, so that Read
			// stops at the block's end rather than at the end of the outer message.
			ProtoBuf.SubItemToken st = ProtoBuf.ProtoReader.StartSubItem(source);
			x = Read(x, source);
			ProtoBuf.ProtoReader.EndSubItem(st, source);
			// obj now points at the subtype instance, so base fields that come after the block are
			// set on it. Because Write puts 31002 first, obj is normally still null when this
			// field is read.
			obj = x;
			continue;
		} // RpgCurencyType
			if ((object)obj == null) {
				obj = new global::Domain.CurrencyType();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if ((object)obj == null) {
			obj = new global::Domain.CurrencyType();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Exact-type check, then Id is always written and the Key, Url and Description strings are
	/// written only when non-null.
	/// </summary>
	private static void Write(global::Domain.DataFile obj, ProtoBuf.ProtoWriter dest) {
		if ((object)obj.GetType() != typeof(global::Domain.DataFile)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.DataFile), obj.GetType());
		}
		int tmp_0 = obj.Id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); // Id
		ProtoBuf.ProtoWriter.WriteInt32(tmp_0, dest);
		string tmp_1 = obj.Key;
		if (tmp_1 != null) {ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest); // Key
		ProtoBuf.ProtoWriter.WriteString(tmp_1, dest);}
		string tmp_2 = obj.Url;
		if (tmp_2 != null) {ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest); // Url
		ProtoBuf.ProtoWriter.WriteString(tmp_2, dest);}
		string tmp_3 = obj.Description;
		if (tmp_3 != null) {ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest); // Description
		ProtoBuf.ProtoWriter.WriteString(tmp_3, dest);}
	}

	/// <summary>
	/// Field numbers 1 to 4 map to Id, Key, Url and Description, matching the Write above. A null
	/// string read leaves the property unchanged.
	/// </summary>
	private static global::Domain.DataFile Read(global::Domain.DataFile obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1) { // Id
			if ((object)obj == null) {
				obj = new global::Domain.DataFile();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			int tmp = source.ReadInt32();
			obj.Id = tmp;
			continue;
		} // Id
			if (num == 2) { // Key
			if ((object)obj == null) {
				obj = new global::Domain.DataFile();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			string tmp = source.ReadString();
			if (tmp != null)
            {
				obj.Key = tmp;
			}
			continue;
		} // Key
			if (num == 3) { // Url
			if ((object)obj == null) {
				obj = new global::Domain.DataFile();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			string tmp = source.ReadString();
			if (tmp != null)
            {
				obj.Url = tmp;
			}
			continue;
		} // Url
			if (num == 4) { // Description
			if ((object)obj == null) {
				obj = new global::Domain.DataFile();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			string tmp = source.ReadString();
			if (tmp != null)
            {
				obj.Description = tmp;
			}
			continue;
		} // Description
			if ((object)obj == null) {
				obj = new global::Domain.DataFile();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if ((object)obj == null) {
			obj = new global::Domain.DataFile();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Same layout as CurrencyType: a CombinatTeam writes its own fields as a sub-item under 30588,
	/// any other derived type throws, and the base fields 1 to 7 follow.
	/// </summary>
	private static void Write(global::Domain.BaseTeam obj, ProtoBuf.ProtoWriter dest) {
		global::Domain.Combinat.CombinatTeam tmp_0 = obj as global::Domain.Combinat.CombinatTeam;
		if (obj is global::Domain.Combinat.CombinatTeam) {ProtoBuf.ProtoWriter.WriteFieldHeader(30588, ProtoBuf.WireType.String, dest);
		ProtoBuf.SubItemToken tmp = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
		Write(tmp_0, dest);
		ProtoBuf.ProtoWriter.EndSubItem(tmp, dest);
} else {
		if ((object)obj.GetType() != typeof(global::Domain.BaseTeam)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.BaseTeam), obj.GetType());
		}
}
		int tmp_1 = obj.Id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); // Id
		ProtoBuf.ProtoWriter.WriteInt32(tmp_1, dest);
		string tmp_2 = obj.UserId;
		if (tmp_2 != null) {ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest); // UserId
		ProtoBuf.ProtoWriter.WriteString(tmp_2, dest);}
		string tmp_3 = obj.Name;
		if (tmp_3 != null) {ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest); // Name
		ProtoBuf.ProtoWriter.WriteString(tmp_3, dest);}
		// AIPlayer, SkinId, AIId and MovesRemaining have no null check and are always emitted as
		// varints, false and zero included.
		bool tmp_4 = obj.AIPlayer;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest); // AIPlayer
		ProtoBuf.ProtoWriter.WriteBoolean(tmp_4, dest);
		int tmp_5 = obj.SkinId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest); // SkinId
		ProtoBuf.ProtoWriter.WriteInt32(tmp_5, dest);
		int tmp_6 = obj.AIId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest); // AIId
		ProtoBuf.ProtoWriter.WriteInt32(tmp_6, dest);
		int tmp_7 = obj.MovesRemaining;
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest); // MovesRemaining
		ProtoBuf.ProtoWriter.WriteInt32(tmp_7, dest);
	}

	/// <summary>
	/// Reads BaseTeam fields 1 to 7. Field 30588 upgrades the result to CombinatTeam in the same
	/// way field 31002 does for CurrencyType.
	/// </summary>
	private static global::Domain.BaseTeam Read(global::Domain.BaseTeam obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1) { // Id
			if ((object)obj == null) {
				obj = new global::Domain.BaseTeam();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			int tmp = source.ReadInt32();
			obj.Id = tmp;
			continue;
		} // Id
			if (num == 2) { // UserId
			if ((object)obj == null) {
				obj = new global::Domain.BaseTeam();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			string tmp = source.ReadString();
			if (tmp != null)
            {
				obj.UserId = tmp;
			}
			continue;
		} // UserId
			if (num == 3) { // Name
			if ((object)obj == null) {
				obj = new global::Domain.BaseTeam();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			string tmp = source.ReadString();
			if (tmp != null)
            {
				obj.Name = tmp;
			}
			continue;
		} // Name
			if (num == 4) { // AIPlayer
			if ((object)obj == null) {
				obj = new global::Domain.BaseTeam();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			bool tmp = source.ReadBoolean();
			obj.AIPlayer = tmp;
			continue;
		} // AIPlayer
			if (num == 5) { // SkinId
			if ((object)obj == null) {
				obj = new global::Domain.BaseTeam();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			int tmp = source.ReadInt32();
			obj.SkinId = tmp;
			continue;
		} // SkinId
			if (num == 6) { // AIId
			if ((object)obj == null) {
				obj = new global::Domain.BaseTeam();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			int tmp = source.ReadInt32();
			obj.AIId = tmp;
			continue;
		} // AIId
			if (num == 7) { // MovesRemaining
			if ((object)obj == null) {
				obj = new global::Domain.BaseTeam();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			int tmp = source.ReadInt32();
			obj.MovesRemaining = tmp;
			continue;
		} // MovesRemaining
			if (num == 30588) { // CombinatTeam
			// A BaseTeam already built from earlier fields is merged into a new CombinatTeam,
			// which then replaces obj, so earlier base values are kept.
			if ((object)obj != null && !(obj is global::Domain.Combinat.CombinatTeam))
            {
				global::Domain.Combinat.CombinatTeam created = new global::Domain.Combinat.CombinatTeam();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = (global::Domain.BaseTeam)ProtoBuf.ProtoReader.Merge(source, obj, created);
			}
			// A null obj passes through the cast as null, and the CombinatTeam overload creates
			// the instance inside the sub-item.
			global::Domain.Combinat.CombinatTeam x = (global::Domain.Combinat.CombinatTeam)obj;
			ProtoBuf.SubItemToken st = ProtoBuf.ProtoReader.StartSubItem(source);
			x = Read(x, source);
			ProtoBuf.ProtoReader.EndSubItem(st, source);
			obj = x;
			continue;
		} // CombinatTeam
			if ((object)obj == null) {
				obj = new global::Domain.BaseTeam();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if ((object)obj == null) {
			obj = new global::Domain.BaseTeam();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Quantity is a long and goes out through WriteInt64. The Read below uses ReadInt64, so values
	/// beyond the Int32 range round-trip.
	/// </summary>
	private static void Write(global::Domain.EntityUpdate obj, ProtoBuf.ProtoWriter dest) {
		if ((object)obj.GetType() != typeof(global::Domain.EntityUpdate)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.EntityUpdate), obj.GetType());
		}
		int tmp_0 = obj.Id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); // Id
		ProtoBuf.ProtoWriter.WriteInt32(tmp_0, dest);
		long tmp_1 = obj.Quantity;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest); // Quantity
		ProtoBuf.ProtoWriter.WriteInt64(tmp_1, dest);
	}

	/// <summary>
	/// Field 1 goes to Id as Int32 and field 2 to Quantity as Int64. Other fields are skipped.
	/// </summary>
	private static global::Domain.EntityUpdate Read(global::Domain.EntityUpdate obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1) { // Id
			if ((object)obj == null) {
				obj = new global::Domain.EntityUpdate();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			int tmp = source.ReadInt32();
			obj.Id = tmp;
			continue;
		} // Id
			if (num == 2) { // Quantity
			if ((object)obj == null) {
				obj = new global::Domain.EntityUpdate();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			long tmp = source.ReadInt64();
			obj.Quantity = tmp;
			continue;
		} // Quantity
			if ((object)obj == null) {
				obj = new global::Domain.EntityUpdate();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if ((object)obj == null) {
			obj = new global::Domain.EntityUpdate();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// GameConstants has no serialized members in this model. Write only enforces the exact type,
	/// so the message body is empty.
	/// </summary>
	private static void Write(global::Domain.GameConstants obj, ProtoBuf.ProtoWriter dest) {
		if ((object)obj.GetType() != typeof(global::Domain.GameConstants)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.GameConstants), obj.GetType());
		}
		}

	/// <summary>
	/// Every incoming field is skipped. The result is obj as passed, or a new GameConstants if obj
	/// was null.
	/// </summary>
	private static global::Domain.GameConstants Read(global::Domain.GameConstants obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if ((object)obj == null) {
				obj = new global::Domain.GameConstants();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if ((object)obj == null) {
			obj = new global::Domain.GameConstants();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Same empty-message pattern as GameConstants: the type check is the only action.
	/// </summary>
	private static void Write(global::Domain.ExternalURLs obj, ProtoBuf.ProtoWriter dest) {
		if ((object)obj.GetType() != typeof(global::Domain.ExternalURLs)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.ExternalURLs), obj.GetType());
		}
		}

	/// <summary>
	/// Every field is discarded, and a fresh ExternalURLs is returned when obj is null.
	/// </summary>
	private static global::Domain.ExternalURLs Read(global::Domain.ExternalURLs obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if ((object)obj == null) {
				obj = new global::Domain.ExternalURLs();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if ((object)obj == null) {
			obj = new global::Domain.ExternalURLs();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Empty-message Write: the type check is the only action.
	/// </summary>
	private static void Write(global::Domain.NetworkNames obj, ProtoBuf.ProtoWriter dest) {
		if ((object)obj.GetType() != typeof(global::Domain.NetworkNames)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.NetworkNames), obj.GetType());
		}
		}

	/// <summary>
	/// Every field is skipped, and the result is obj or a new NetworkNames.
	/// </summary>
	private static global::Domain.NetworkNames Read(global::Domain.NetworkNames obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if ((object)obj == null) {
				obj = new global::Domain.NetworkNames();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if ((object)obj == null) {
			obj = new global::Domain.NetworkNames();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Empty-message Write guarded by the exact-type check.
	/// </summary>
	private static void Write(global::Domain.LoginConstants obj, ProtoBuf.ProtoWriter dest) {
		if ((object)obj.GetType() != typeof(global::Domain.LoginConstants)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.LoginConstants), obj.GetType());
		}
		}

	/// <summary>
	/// Every field is skipped, and the result is obj or a new LoginConstants.
	/// </summary>
	private static global::Domain.LoginConstants Read(global::Domain.LoginConstants obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if ((object)obj == null) {
				obj = new global::Domain.LoginConstants();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if ((object)obj == null) {
			obj = new global::Domain.LoginConstants();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Empty-message Write guarded by the exact-type check.
	/// </summary>
	private static void Write(global::Domain.AdConstants obj, ProtoBuf.ProtoWriter dest) {
		if ((object)obj.GetType() != typeof(global::Domain.AdConstants)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.AdConstants), obj.GetType());
		}
		}

	/// <summary>
	/// Every field is skipped, and the result is obj or a new AdConstants.
	/// </summary>
	private static global::Domain.AdConstants Read(global::Domain.AdConstants obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if ((object)obj == null) {
				obj = new global::Domain.AdConstants();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if ((object)obj == null) {
			obj = new global::Domain.AdConstants();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Writes the enum as field 1 varint by named member: Explore 0, Battle 1, Skip 2. The wire
	/// value follows this table, not the enum's underlying numbers, and any other value throws
	/// through ThrowEnumException.
	/// </summary>
	private static void Write(global::Domain.GameMovement obj, ProtoBuf.ProtoWriter dest) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if (obj == global::Domain.GameMovement.Explore) {
			ProtoBuf.ProtoWriter.WriteInt32(0, dest);
		}
		else if (obj == global::Domain.GameMovement.Battle) {
			ProtoBuf.ProtoWriter.WriteInt32(1, dest);
		}
		else if (obj == global::Domain.GameMovement.Skip) {
			ProtoBuf.ProtoWriter.WriteInt32(2, dest);
		}
		else {
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}

	/// <summary>
	/// Maps the varint back with the same table: 0 gives Explore, 1 Battle, 2 Skip. Any other
	/// number throws, and default is returned only if the throw does not leave the method.
	/// </summary>
	private static global::Domain.GameMovement Read(global::Domain.GameMovement obj, ProtoBuf.ProtoReader source) {
		global::Domain.GameMovement result = default(global::Domain.GameMovement);
		int num = source.ReadInt32();
		if (num == 0) {
			result = global::Domain.GameMovement.Explore;
		}
		else if (num == 1) {
			result = global::Domain.GameMovement.Battle;
		}
		else if (num == 2) {
			result = global::Domain.GameMovement.Skip;
		}
		else {
			source.ThrowEnumException(typeof(global::Domain.GameMovement), num);
		}
		return result;
	}

	/// <summary>
	/// BoardCellTypes is treated as a message with no fields. Write only enforces the exact type.
	/// </summary>
	private static void Write(global::Domain.BoardCellTypes obj, ProtoBuf.ProtoWriter dest) {
		if ((object)obj.GetType() != typeof(global::Domain.BoardCellTypes)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.BoardCellTypes), obj.GetType());
		}
		}

	/// <summary>
	/// Every field is skipped, and the result is obj or a new BoardCellTypes.
	/// </summary>
	private static global::Domain.BoardCellTypes Read(global::Domain.BoardCellTypes obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if ((object)obj == null) {
				obj = new global::Domain.BoardCellTypes();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if ((object)obj == null) {
			obj = new global::Domain.BoardCellTypes();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Field 1 varint: None 0, Triangle 1, Square 2, Circle 3. Values outside these four throw.
	/// </summary>
	private static void Write(global::Domain.PieceRequired obj, ProtoBuf.ProtoWriter dest) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if (obj == global::Domain.PieceRequired.None) {
			ProtoBuf.ProtoWriter.WriteInt32(0, dest);
		}
		else if (obj == global::Domain.PieceRequired.Triangle) {
			ProtoBuf.ProtoWriter.WriteInt32(1, dest);
		}
		else if (obj == global::Domain.PieceRequired.Square) {
			ProtoBuf.ProtoWriter.WriteInt32(2, dest);
		}
		else if (obj == global::Domain.PieceRequired.Circle) {
			ProtoBuf.ProtoWriter.WriteInt32(3, dest);
		}
		else {
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}

	/// <summary>
	/// Reverse table: 3 gives Circle, for example, and 4 or any negative number throws through
	/// ThrowEnumException.
	/// </summary>
	private static global::Domain.PieceRequired Read(global::Domain.PieceRequired obj, ProtoBuf.ProtoReader source) {
		global::Domain.PieceRequired result = default(global::Domain.PieceRequired);
		int num = source.ReadInt32();
		if (num == 0) {
			result = global::Domain.PieceRequired.None;
		}
		else if (num == 1) {
			result = global::Domain.PieceRequired.Triangle;
		}
		else if (num == 2) {
			result = global::Domain.PieceRequired.Square;
		}
		else if (num == 3) {
			result = global::Domain.PieceRequired.Circle;
		}
		else {
			source.ThrowEnumException(typeof(global::Domain.PieceRequired), num);
		}
		return result;
	}

	/// <summary>
	/// GameMoveTypes is another message with no fields. Write only checks the exact type.
	/// </summary>
	private static void Write(global::Domain.GameMoveTypes obj, ProtoBuf.ProtoWriter dest) {
		if ((object)obj.GetType() != typeof(global::Domain.GameMoveTypes)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.GameMoveTypes), obj.GetType());
		}
		}

	/// <summary>
	/// Every field is skipped, and the result is obj or a new GameMoveTypes.
	/// </summary>
	private static global::Domain.GameMoveTypes Read(global::Domain.GameMoveTypes obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if ((object)obj == null) {
				obj = new global::Domain.GameMoveTypes();
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			source.SkipField();
		}
		if ((object)obj == null) {
			obj = new global::Domain.GameMoveTypes();
			ProtoBuf.ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}

	/// <summary>
	/// Field 1 varint: Explore 0, Collided 1, Battle 2, Skip 3. Battle is 2 here but 1 in
	/// GameMovement, so wire values of the two enums are not interchangeable.
	/// </summary>
	private static void Write(global::Domain.GameMoveResult obj, ProtoBuf.ProtoWriter dest) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if (obj == global::Domain.GameMoveResult.Explore) {
			ProtoBuf.ProtoWriter.WriteInt32(0, dest);
		}
		else if (obj == global::Domain.GameMoveResult.Collided) {
			ProtoBuf.ProtoWriter.WriteInt32(1, dest);
		}
		else if (obj == global::Domain.GameMoveResult.Battle) {
			ProtoBuf.ProtoWriter.WriteInt32(2, dest);
		}
		else if (obj == global::Domain.GameMoveResult.Skip) {
			ProtoBuf.ProtoWriter.WriteInt32(3, dest);
		}
		else {
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
		}
	}

	/// <summary>
	/// Maps back by the same table: 1 gives Collided, 2 Battle, 3 Skip. A value such as 5 throws
	/// through ThrowEnumException.
	/// </summary>
	private static global::Domain.GameMoveResult Read(global::Domain.GameMoveResult obj, ProtoBuf.ProtoReader source) {
		global::Domain.GameMoveResult result = default(global::Domain.GameMoveResult);
		int num = source.ReadInt32();
		if (num == 0) {
			result = global::Domain.GameMoveResult.Explore;
		}
		else if (num == 1) {
			result = global::Domain.GameMoveResult.Collided;
		}
		else if (num == 2) {
			result = global::Domain.GameMoveResult.Battle;
		}
		else if (num == 3) {
			result = global::Domain.GameMoveResult.Skip;
		}
		else {
			source.ThrowEnumException(typeof(global::Domain.GameMoveResult), num);
		}
		return result;
	}
}
