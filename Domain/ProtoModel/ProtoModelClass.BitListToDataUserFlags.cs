/*
 * Serializes and deserializes a group of domain types to and from the protocol-buffers wire format
 * through protobuf-net's ProtoWriter and ProtoReader, with one static Write and one static Read
 * overload per type. Each Write first checks the object's runtime type, then emits a field header
 * and value for each member in ascending field-number order, leaving out only null strings. Each
 * Read loops over field headers until the reader reports the end of the current message and
 * creates the target object on the first field, or at the end if no field arrived. It registers
 * that object with the reader, merges known fields into it and skips unknown ones. BitList reading
 * recurses into the BitListItem overload for each list element, bracketed by sub-item calls on the
 * same reader.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Xml.Serialization;
#pragma warning disable CS1591, CS0612

public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Merges a BitList message into value, or into a new BitList when value is null, and returns
	/// it. Only field 1, the repeated Items list, is understood; any other field number is consumed
	/// and dropped.
	/// </summary>
	private static global::Domain.BitList Read(global::Domain.BitList value, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		// ReadFieldHeader returns 0 once the current message or sub-item is exhausted, so the loop
		// covers exactly one message and leaves the reader positioned after it.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		switch (fieldNumber) {
			case 1:
				// The instance is made only when a field actually arrives and is passed to
				// NoteObject right away, so the reader knows about the object before any nested
				// item is read into it.
				if (value == null) {
					var tmp = new global::Domain.BitList();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				// An existing Items list is appended to rather than replaced, so reading into a
				// BitList that already holds items keeps those items and adds the decoded ones
				// after them.
				var list1 = value.Items;
				var oldValue1 = list1;
				if (list1 == null) {
					list1 = new List<global::Domain.BitListItem>();
				}
				// The current field number is remembered so the loop below can keep reading while
				// the next header repeats the same number.
				int num = source.FieldNumber;
				do {
					List<global::Domain.BitListItem> list2 = list1;
					// Each element is a length-delimited nested message; StartSubItem limits the
					// reader to that element's bytes and returns the token EndSubItem needs to
					// restore the outer limit, so the two calls must stay paired in this order.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// A null target is passed, so the BitListItem overload gets no existing item
					// to merge into for each element.
					global::Domain.BitListItem bitListItem = ProtoModelClass.Read((global::Domain.BitListItem)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					list2.Add(bitListItem);
				} while (source.TryReadFieldHeader(num));
				// If the list read from value was reused, it was filled in place and oldValue1
				// becomes null, so no assignment is made; only a freshly created list is stored
				// back into Items.
				oldValue1 = (oldValue1 == (object)list1 ? null : list1);
				if (oldValue1 != null) {
					value.Items = oldValue1;
				}
				break;
			// Unknown field numbers still cause the object to be created, and SkipField discards
			// the field's payload according to its wire type, so data carrying extra fields can
			// still be read.
			default:
				if (value == null) {
					var tmp = new global::Domain.BitList();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				source.SkipField();
				break;
		}
		// An empty message, with no fields at all, still yields a registered new instance, so a
		// null input never produces a null result here.
		if (value == null) {
			var tmp = new global::Domain.BitList();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			value = tmp;
		}
		return value;
	}
	/// <summary>
	/// Writes all eight CharacterNotification members as fields 1 to 8. Numeric and date members
	/// are written even when they hold default values, for example TimesSeen 0 still costs a header
	/// byte plus one value byte.
	/// </summary>
	private static void Write(global::Domain.CharacterNotification @object, ProtoBuf.ProtoWriter dest) {
		global::Domain.CharacterNotification typedObj = @object;
		// An instance of a derived type is rejected with an exception instead of being written as
		// if it were a CharacterNotification.
		if (typedObj.GetType() != typeof(global::Domain.CharacterNotification)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.CharacterNotification), typedObj.GetType());
		}
		long num = typedObj.Id;
		// The header packs field number and wire type as (field << 3) | wiretype; for field 1 with
		// Variant (0) that is 8, a single byte.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		// Int64 values use plain varint encoding, so a negative Id takes ten bytes on the wire
		// while small positive ones take one or two.
		ProtoBuf.ProtoWriter.WriteInt64(num, dest);
		int num2 = typedObj.NotificationTypeId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		System.DateTime dateTime = typedObj.DateSeen;
		// DateTime members go out as a length-delimited nested value, hence the String wire type;
		// for field 3 the header is (3 << 3) | 2 = 26.
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
		ProtoBuf.BclHelpers.WriteDateTime(dateTime, dest);
		int num3 = typedObj.TimesSeen;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
		long num4 = typedObj.ActionId1;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(num4, dest);
		long num5 = typedObj.ActionId2;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(num5, dest);
		System.DateTime dateTime2 = typedObj.DateCreated;
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
		ProtoBuf.BclHelpers.WriteDateTime(dateTime2, dest);
		string text = typedObj.Amount;
		// A null Amount writes nothing at all, so on reading the property keeps whatever value the
		// target object already had.
		if (text != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
	}
	/// <summary>
	/// Merges a CharacterNotification message field by field into value, or into a new instance
	/// when value is null. Members whose fields are absent in the data keep their current values,
	/// since only fields present in the stream are assigned.
	/// </summary>
	private static global::Domain.CharacterNotification Read(global::Domain.CharacterNotification value, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		switch (fieldNumber) {
			case 1:
				if (value == null) {
					var tmp = new global::Domain.CharacterNotification();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				// The value is read as a varint and stored directly; reading a field twice leaves
				// the last value.
				long num2 = source.ReadInt64();
				value.Id = num2;
				break;
			case 2:
				if (value == null) {
					var tmp = new global::Domain.CharacterNotification();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				int num = source.ReadInt32();
				value.NotificationTypeId = num;
				break;
			case 3:
				if (value == null) {
					var tmp = new global::Domain.CharacterNotification();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				// ReadDateTime consumes the nested value written by WriteDateTime, so both sides
				// must keep using the BclHelpers pair for fields 3 and 7.
				System.DateTime dateTime = ProtoBuf.BclHelpers.ReadDateTime(source);
				value.DateSeen = dateTime;
				break;
			case 4:
				if (value == null) {
					var tmp = new global::Domain.CharacterNotification();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				int num4 = source.ReadInt32();
				value.TimesSeen = num4;
				break;
			case 5:
				if (value == null) {
					var tmp = new global::Domain.CharacterNotification();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				long num6 = source.ReadInt64();
				value.ActionId1 = num6;
				break;
			case 6:
				if (value == null) {
					var tmp = new global::Domain.CharacterNotification();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				long num7 = source.ReadInt64();
				value.ActionId2 = num7;
				break;
			case 7:
				if (value == null) {
					var tmp = new global::Domain.CharacterNotification();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				System.DateTime dateTime2 = ProtoBuf.BclHelpers.ReadDateTime(source);
				value.DateCreated = dateTime2;
				break;
			case 8:
				if (value == null) {
					var tmp = new global::Domain.CharacterNotification();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				string text = source.ReadString();
				// Assignment happens only for a non-null string, matching the writer, which never
				// emits a null Amount.
				if (text != null) {
					value.Amount = text;
				}
				break;
			default:
				if (value == null) {
					var tmp = new global::Domain.CharacterNotification();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				source.SkipField();
				break;
		}
		if (value == null) {
			var tmp = new global::Domain.CharacterNotification();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			value = tmp;
		}
		return value;
	}
	/// <summary>
	/// Writes NotificationType as sixteen fields: four numeric or boolean members first, eleven
	/// optional strings as fields 5 to 15, then Version as field 16.
	/// </summary>
	private static void Write(global::Domain.NotificationType @object, ProtoBuf.ProtoWriter dest) {
		global::Domain.NotificationType typedObj = @object;
		if (typedObj.GetType() != typeof(global::Domain.NotificationType)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.NotificationType), typedObj.GetType());
		}
		int num = typedObj.Id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		bool flag = typedObj.PostToSocialNetwork;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		// A boolean is written as a one-byte varint of 0 or 1.
		ProtoBuf.ProtoWriter.WriteBoolean(flag, dest);
		bool flag2 = typedObj.ShowToUser;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteBoolean(flag2, dest);
		int num2 = typedObj.MaxTimesShown;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		string text = typedObj.NameId;
		// Each string field from 5 to 15 is written only when non-null, so an absent field on the
		// wire can mean either null or never set.
		if (text != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(text, dest);
		}
		string text2 = typedObj.Name;
		if (text2 != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(text2, dest);
		}
		string text3 = typedObj.Description;
		if (text3 != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(text3, dest);
		}
		string text4 = typedObj.IconUrl;
		if (text4 != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(text4, dest);
		}
		string text5 = typedObj.LinkUrl;
		if (text5 != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(text5, dest);
		}
		string text6 = typedObj.LinkCaption;
		if (text6 != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(text6, dest);
		}
		string text7 = typedObj.SourceMovieUrl;
		if (text7 != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(text7, dest);
		}
		string text8 = typedObj.ActionName;
		if (text8 != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(text8, dest);
		}
		string text9 = typedObj.ActionLink;
		if (text9 != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(text9, dest);
		}
		string text10 = typedObj.RefText;
		if (text10 != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(text10, dest);
		}
		string text11 = typedObj.ArtUrl;
		if (text11 != null) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(text11, dest);
		}
		int num3 = typedObj.Version;
		// Field 16 is the first to need a two-byte header: (16 << 3) | 0 = 128, which exceeds the
		// single-byte varint maximum of 127.
		ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
	}
	/// <summary>
	/// Merges a NotificationType message into value, or into a new instance when value is null,
	/// assigning each of the sixteen known fields as it arrives in any order.
	/// </summary>
	private static global::Domain.NotificationType Read(global::Domain.NotificationType value, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		switch (fieldNumber) {
			case 1:
				if (value == null) {
					var tmp = new global::Domain.NotificationType();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				int num = source.ReadInt32();
				value.Id = num;
				break;
			case 2:
				if (value == null) {
					var tmp = new global::Domain.NotificationType();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				bool flag = source.ReadBoolean();
				value.PostToSocialNetwork = flag;
				break;
			case 3:
				if (value == null) {
					var tmp = new global::Domain.NotificationType();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				bool flag2 = source.ReadBoolean();
				value.ShowToUser = flag2;
				break;
			case 4:
				if (value == null) {
					var tmp = new global::Domain.NotificationType();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				int num3 = source.ReadInt32();
				value.MaxTimesShown = num3;
				break;
			case 5:
				if (value == null) {
					var tmp = new global::Domain.NotificationType();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				// Strings are read as UTF-8 length-prefixed data; only non-null results overwrite
				// the existing member.
				string text = source.ReadString();
				if (text != null) {
					value.NameId = text;
				}
				break;
			case 6:
				if (value == null) {
					var tmp = new global::Domain.NotificationType();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				string text2 = source.ReadString();
				if (text2 != null) {
					value.Name = text2;
				}
				break;
			case 7:
				if (value == null) {
					var tmp = new global::Domain.NotificationType();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				string text3 = source.ReadString();
				if (text3 != null) {
					value.Description = text3;
				}
				break;
			case 8:
				if (value == null) {
					var tmp = new global::Domain.NotificationType();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				string text4 = source.ReadString();
				if (text4 != null) {
					value.IconUrl = text4;
				}
				break;
			case 9:
				if (value == null) {
					var tmp = new global::Domain.NotificationType();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				string text5 = source.ReadString();
				if (text5 != null) {
					value.LinkUrl = text5;
				}
				break;
			case 10:
				if (value == null) {
					var tmp = new global::Domain.NotificationType();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				string text6 = source.ReadString();
				if (text6 != null) {
					value.LinkCaption = text6;
				}
				break;
			case 11:
				if (value == null) {
					var tmp = new global::Domain.NotificationType();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				string text7 = source.ReadString();
				if (text7 != null) {
					value.SourceMovieUrl = text7;
				}
				break;
			case 12:
				if (value == null) {
					var tmp = new global::Domain.NotificationType();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				string text8 = source.ReadString();
				if (text8 != null) {
					value.ActionName = text8;
				}
				break;
			case 13:
				if (value == null) {
					var tmp = new global::Domain.NotificationType();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				string text9 = source.ReadString();
				if (text9 != null) {
					value.ActionLink = text9;
				}
				break;
			case 14:
				if (value == null) {
					var tmp = new global::Domain.NotificationType();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				string text10 = source.ReadString();
				if (text10 != null) {
					value.RefText = text10;
				}
				break;
			case 15:
				if (value == null) {
					var tmp = new global::Domain.NotificationType();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				string text11 = source.ReadString();
				if (text11 != null) {
					value.ArtUrl = text11;
				}
				break;
			case 16:
				if (value == null) {
					var tmp = new global::Domain.NotificationType();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				// Version, field 16, is read the same way as the other Int32 members; its two-byte
				// header is handled by ReadFieldHeader.
				int num4 = source.ReadInt32();
				value.Version = num4;
				break;
			default:
				if (value == null) {
					var tmp = new global::Domain.NotificationType();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
				source.SkipField();
				break;
		}
		if (value == null) {
			var tmp = new global::Domain.NotificationType();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			value = tmp;
		}
		return value;
	}
	/// <summary>
	/// CharUtils has no serialized members, so after the runtime-type check nothing is written and
	/// the message is empty.
	/// </summary>
	private static void Write(global::Domain.CharUtils @object, ProtoBuf.ProtoWriter dest) {
		global::Domain.CharUtils typedObj = @object;
		if (typedObj.GetType() != typeof(global::Domain.CharUtils)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.CharUtils), typedObj.GetType());
		}
	}
	/// <summary>
	/// Reads a CharUtils: every field found is created-for and then skipped, so the result is
	/// always a registered instance with only its constructed state.
	/// </summary>
	private static global::Domain.CharUtils Read(global::Domain.CharUtils value, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (value == null) {
					var tmp = new global::Domain.CharUtils();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
			// SkipField is what advances past each field; without it ReadFieldHeader would be
			// called again on the same unread payload.
			source.SkipField();
		}
		if (value == null) {
			var tmp = new global::Domain.CharUtils();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			value = tmp;
		}
		return value;
	}
	/// <summary>
	/// Dispatcher writes no fields; the only effect is rejecting an instance of a derived type.
	/// </summary>
	private static void Write(global::Domain.Dispatcher @object, ProtoBuf.ProtoWriter dest) {
		global::Domain.Dispatcher typedObj = @object;
		if (typedObj.GetType() != typeof(global::Domain.Dispatcher)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Dispatcher), typedObj.GetType());
		}
	}
	/// <summary>
	/// As with CharUtils, every incoming field is skipped and a Dispatcher is created when value is
	/// null.
	/// </summary>
	private static global::Domain.Dispatcher Read(global::Domain.Dispatcher value, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (value == null) {
					var tmp = new global::Domain.Dispatcher();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
			source.SkipField();
		}
		if (value == null) {
			var tmp = new global::Domain.Dispatcher();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			value = tmp;
		}
		return value;
	}
	private static void Write(global::Domain.EventHandler @object, ProtoBuf.ProtoWriter dest) {
	}
	/// <summary>
	/// No EventHandler instance can be created here: when value is null, ThrowCannotCreateInstance
	/// raises an exception, so a caller must supply an existing object for the read to succeed.
	/// </summary>
	private static global::Domain.EventHandler Read(global::Domain.EventHandler value, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (value == null) {
					ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.EventHandler));
					value = null;
				}
			// When a non-null value is given, each field is skipped and that same object is
			// returned unchanged.
			source.SkipField();
		}
		if (value == null) {
			ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.EventHandler));
			value = null;
		}
		return value;
	}
	private static void Write(global::Domain.IEventData @object, ProtoBuf.ProtoWriter dest) {
		global::Domain.IEventData typedObj = @object;
		if (typedObj.GetType() != typeof(global::Domain.IEventData)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.IEventData), typedObj.GetType());
		}
	}
	/// <summary>
	/// IEventData is read like EventHandler: with a null value the method throws, and with a
	/// non-null value all fields are skipped and the given object comes back untouched.
	/// </summary>
	private static global::Domain.IEventData Read(global::Domain.IEventData value, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (value == null) {
					ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.IEventData));
					value = null;
				}
			source.SkipField();
		}
		if (value == null) {
			ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.IEventData));
			value = null;
		}
		return value;
	}
	/// <summary>
	/// EventData writes no fields; the type check is the only work done.
	/// </summary>
	private static void Write(global::Domain.EventData @object, ProtoBuf.ProtoWriter dest) {
		global::Domain.EventData typedObj = @object;
		if (typedObj.GetType() != typeof(global::Domain.EventData)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.EventData), typedObj.GetType());
		}
	}
	/// <summary>
	/// Every field is skipped and a new registered EventData is returned when value is null, so any
	/// data for this type is discarded on read.
	/// </summary>
	private static global::Domain.EventData Read(global::Domain.EventData value, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (value == null) {
					var tmp = new global::Domain.EventData();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
			source.SkipField();
		}
		if (value == null) {
			var tmp = new global::Domain.EventData();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			value = tmp;
		}
		return value;
	}
	/// <summary>
	/// GameEvents writes no fields beyond the runtime-type check.
	/// </summary>
	private static void Write(global::Domain.GameEvents @object, ProtoBuf.ProtoWriter dest) {
		global::Domain.GameEvents typedObj = @object;
		if (typedObj.GetType() != typeof(global::Domain.GameEvents)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.GameEvents), typedObj.GetType());
		}
	}
	/// <summary>
	/// All incoming fields are skipped; a null value yields a new, registered GameEvents.
	/// </summary>
	private static global::Domain.GameEvents Read(global::Domain.GameEvents value, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (value == null) {
					var tmp = new global::Domain.GameEvents();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
			source.SkipField();
		}
		if (value == null) {
			var tmp = new global::Domain.GameEvents();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			value = tmp;
		}
		return value;
	}
/// <summary>
/// Writes GlobalRewardType as twelve fields; the numeric members (1, 6, 8 to 12) are always
/// written, while Name, NameId, Description, IconUrl and ArtUrl are left out when null.
/// </summary>
private static void Write(global::Domain.GlobalRewardType @object, ProtoBuf.ProtoWriter dest) {
	global::Domain.GlobalRewardType typedObj = @object;
	if (typedObj.GetType() != typeof(global::Domain.GlobalRewardType)) {
		ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.GlobalRewardType), typedObj.GetType());
	}
	int num = typedObj.Id;
	ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
	ProtoBuf.ProtoWriter.WriteInt32(num, dest);
	string text = typedObj.Name;
	if (text != null) {
	ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
	ProtoBuf.ProtoWriter.WriteString(text, dest);
	}
	string text2 = typedObj.NameId;
	if (text2 != null) {
	ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
	ProtoBuf.ProtoWriter.WriteString(text2, dest);
	}
	string text3 = typedObj.Description;
	if (text3 != null) {
	ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
	ProtoBuf.ProtoWriter.WriteString(text3, dest);
	}
	string text4 = typedObj.IconUrl;
	if (text4 != null) {
	ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
	ProtoBuf.ProtoWriter.WriteString(text4, dest);
	}
	bool flag = typedObj.IsCumulative;
	ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
	ProtoBuf.ProtoWriter.WriteBoolean(flag, dest);
	string text5 = typedObj.ArtUrl;
	if (text5 != null) {
	ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
	ProtoBuf.ProtoWriter.WriteString(text5, dest);
	}
	int num2 = typedObj.Version;
	ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
	ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
	int num3 = typedObj.TriggerLevel;
	ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
	ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
	int num4 = typedObj.EntityTypeId;
	ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
	ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
	int num5 = typedObj.EntityKey;
	ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
	ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
	// EntityAmount is the one Int64 member of this type, so it must be read back with ReadInt64
	// rather than ReadInt32.
	long num6 = typedObj.EntityAmount;
	ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
	ProtoBuf.ProtoWriter.WriteInt64(num6, dest);
}
/// <summary>
/// Merges a GlobalRewardType message into value, or into a new instance when value is null; fields
/// may arrive in any order and unknown ones are skipped.
/// </summary>
private static global::Domain.GlobalRewardType Read(global::Domain.GlobalRewardType value, ProtoBuf.ProtoReader source) {
	int fieldNumber;
	while ((fieldNumber = source.ReadFieldHeader()) > 0)
	switch (fieldNumber) {
		case 1:
			if (value == null) {
				var tmp = new global::Domain.GlobalRewardType();
				ProtoBuf.ProtoReader.NoteObject(tmp, source);
				value = tmp;
			}
			int num = source.ReadInt32();
			value.Id = num;
			break;
		case 2:
			if (value == null) {
				var tmp = new global::Domain.GlobalRewardType();
				ProtoBuf.ProtoReader.NoteObject(tmp, source);
				value = tmp;
			}
			// Field 2 carries Name and field 3 carries NameId, the reverse of the NotificationType
			// numbering, so each type's field numbers must be kept in step between its own Write
			// and Read.
			string text = source.ReadString();
			if (text != null) {
				value.Name = text;
			}
			break;
		case 3:
			if (value == null) {
				var tmp = new global::Domain.GlobalRewardType();
				ProtoBuf.ProtoReader.NoteObject(tmp, source);
				value = tmp;
			}
			string text2 = source.ReadString();
			if (text2 != null) {
				value.NameId = text2;
			}
			break;
		case 4:
			if (value == null) {
				var tmp = new global::Domain.GlobalRewardType();
				ProtoBuf.ProtoReader.NoteObject(tmp, source);
				value = tmp;
			}
			string text3 = source.ReadString();
			if (text3 != null) {
				value.Description = text3;
			}
			break;
		case 5:
			if (value == null) {
				var tmp = new global::Domain.GlobalRewardType();
				ProtoBuf.ProtoReader.NoteObject(tmp, source);
				value = tmp;
			}
			string text4 = source.ReadString();
			if (text4 != null) {
				value.IconUrl = text4;
			}
			break;
		case 6:
			if (value == null) {
				var tmp = new global::Domain.GlobalRewardType();
				ProtoBuf.ProtoReader.NoteObject(tmp, source);
				value = tmp;
			}
			bool flag = source.ReadBoolean();
			value.IsCumulative = flag;
			break;
		case 7:
			if (value == null) {
				var tmp = new global::Domain.GlobalRewardType();
				ProtoBuf.ProtoReader.NoteObject(tmp, source);
				value = tmp;
			}
			string text5 = source.ReadString();
			if (text5 != null) {
				value.ArtUrl = text5;
			}
			break;
		case 8:
			if (value == null) {
				var tmp = new global::Domain.GlobalRewardType();
				ProtoBuf.ProtoReader.NoteObject(tmp, source);
				value = tmp;
			}
			int num2 = source.ReadInt32();
			value.Version = num2;
			break;
		case 9:
			if (value == null) {
				var tmp = new global::Domain.GlobalRewardType();
				ProtoBuf.ProtoReader.NoteObject(tmp, source);
				value = tmp;
			}
			int num3 = source.ReadInt32();
			value.TriggerLevel = num3;
			break;
		case 10:
			if (value == null) {
				var tmp = new global::Domain.GlobalRewardType();
				ProtoBuf.ProtoReader.NoteObject(tmp, source);
				value = tmp;
			}
			int num4 = source.ReadInt32();
			value.EntityTypeId = num4;
			break;
		case 11:
			if (value == null) {
				var tmp = new global::Domain.GlobalRewardType();
				ProtoBuf.ProtoReader.NoteObject(tmp, source);
				value = tmp;
			}
			int num5 = source.ReadInt32();
			value.EntityKey = num5;
			break;
		case 12:
			if (value == null) {
				var tmp = new global::Domain.GlobalRewardType();
				ProtoBuf.ProtoReader.NoteObject(tmp, source);
				value = tmp;
			}
			long num6 = source.ReadInt64();
			value.EntityAmount = num6;
			break;
		default:
			if (value == null) {
				var tmp = new global::Domain.GlobalRewardType();
				ProtoBuf.ProtoReader.NoteObject(tmp, source);
				value = tmp;
			}
			source.SkipField();
			break;
	}
	if (value == null) {
		var tmp = new global::Domain.GlobalRewardType();
		ProtoBuf.ProtoReader.NoteObject(tmp, source);
		value = tmp;
	}
	return value;
}
	/// <summary>
	/// DataUserFlags writes no fields; only an instance of a derived type causes an exception.
	/// </summary>
	private static void Write(global::Domain.DataUserFlags @object, ProtoBuf.ProtoWriter dest) {
		global::Domain.DataUserFlags typedObj = @object;
		if (typedObj.GetType() != typeof(global::Domain.DataUserFlags)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.DataUserFlags), typedObj.GetType());
		}
	}
	/// <summary>
	/// Reading DataUserFlags skips every field and returns value, or a newly created, registered
	/// DataUserFlags when value is null.
	/// </summary>
	private static global::Domain.DataUserFlags Read(global::Domain.DataUserFlags value, ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (value == null) {
					var tmp = new global::Domain.DataUserFlags();
					ProtoBuf.ProtoReader.NoteObject(tmp, source);
					value = tmp;
				}
			source.SkipField();
		}
		if (value == null) {
			var tmp = new global::Domain.DataUserFlags();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			value = tmp;
		}
		return value;
	}
}
