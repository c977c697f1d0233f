/*
 * Serializes and deserializes a set of Domain types to and from the protobuf wire format, using
 * protobuf-net's ProtoWriter and ProtoReader, with one Write/Read pair per type in the partial
 * ProtoModelClass. Each Write emits field headers and values in ascending field-number order. It
 * skips null strings and a null nested object, but always writes integer, date and double fields.
 * Each Read loops over field headers until the reader reports none left. It creates and registers
 * an instance on the first field, assigns known fields, skips unknown ones, and returns a fresh
 * empty instance when no field arrived. DataUser and DataUserFull carry an Rpg subtype as a nested
 * sub-message under a high field number, which is merged into the base instance on read, while the
 * two enums map members to fixed numbers.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel {
/// <summary>
/// Writes a DataUser as fields 1 to 5. For an RpgDataUser, the subtype's own fields go first,
/// inside a length-delimited sub-message under field 30519, and the shared base fields follow at
/// the outer level. Any other derived type is handed to ThrowUnexpectedSubtype.
/// </summary>
static void Write(global::Domain.DataUser value, ProtoBuf.ProtoWriter __writer){
	if(value is global::Domain.Rpg.RpgDataUser)
	{
		// The subtype part is emitted before the base fields, so a reader of this output meets it
		// first. Read also copes with it arriving after base fields.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(30519, global::ProtoBuf.WireType.String, __writer);
		// StartSubItem and the matching EndSubItem frame the nested message, so its length prefix
		// covers only what the RpgDataUser overload writes. The token returned here must be handed
		// back to EndSubItem.
		global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(null, __writer);
		Write(value as global::Domain.Rpg.RpgDataUser, __writer);
		global::ProtoBuf.ProtoWriter.EndSubItem(token, __writer);
	}
	else if(value.GetType() != typeof(global::Domain.DataUser))
		ThrowUnexpectedSubtype(typeof(global::Domain.DataUser), value.GetType());
	// Id is written even when zero. For example, Id 0 still produces the field-1 header followed
	// by a single zero varint byte, so the reader always sees the field.
	long Id = value.Id;
	global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, __writer);
	global::ProtoBuf.ProtoWriter.WriteInt64(Id, __writer);
	string UserId = value.UserId;
	// A null string emits nothing. An empty string is still written as a zero-length field, so
	// null and empty remain distinguishable on the wire.
	if(UserId != null)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, __writer);
		global::ProtoBuf.ProtoWriter.WriteString(UserId, __writer);
	}
	string Name = value.Name;
	if(Name != null)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, __writer);
		global::ProtoBuf.ProtoWriter.WriteString(Name, __writer);
	}
	string SecondName = value.SecondName;
	if(SecondName != null)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, __writer);
		global::ProtoBuf.ProtoWriter.WriteString(SecondName, __writer);
	}
	// Like Id, Flags is written unconditionally as a varint. A negative value such as -1 takes ten
	// bytes as a sign-extended varint.
	int Flags = value.Flags;
	global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, __writer);
	global::ProtoBuf.ProtoWriter.WriteInt32(Flags, __writer);
}
/// <summary>
/// Reads fields until ReadFieldHeader returns zero, which marks the end of the current message or
/// sub-message. Values fill the instance passed in, or one created on the first field. Fields may
/// arrive in any order, and a repeated field number overwrites the earlier value.
/// </summary>
static global::Domain.DataUser Read(global::Domain.DataUser value, ProtoBuf.ProtoReader __reader){
	int num;
	while((num = __reader.ReadFieldHeader()) > 0)
	{ switch(num)
		{
		case 1: {
			{
				// Every case creates the instance before touching it, so whichever field comes
				// first decides when the object exists. NoteObject registers the new object with
				// the reader before any property is set.
				if(value == null)
				{
					global::Domain.DataUser obj0 = new global::Domain.DataUser();
					global::ProtoBuf.ProtoReader.NoteObject(obj0, __reader);
					value = obj0;
				}
				long Id = __reader.ReadInt64();
				value.Id = Id;
				
				break;
			} }
		case 2: {
			{
				if(value == null)
				{
					global::Domain.DataUser obj1 = new global::Domain.DataUser();
					global::ProtoBuf.ProtoReader.NoteObject(obj1, __reader);
					value = obj1;
				}
				string UserId = __reader.ReadString();
				// A null from ReadString leaves any existing UserId in place rather than clearing
				// it. The same pattern holds for Name and SecondName below.
				if(UserId != null)
				{
					value.UserId = UserId;
				}
				
				break;
			} }
		case 3: {
			{
				if(value == null)
				{
					global::Domain.DataUser obj2 = new global::Domain.DataUser();
					global::ProtoBuf.ProtoReader.NoteObject(obj2, __reader);
					value = obj2;
				}
				string Name = __reader.ReadString();
				if(Name != null)
				{
					value.Name = Name;
				}
				
				break;
			} }
		case 4: {
			{
				if(value == null)
				{
					global::Domain.DataUser obj3 = new global::Domain.DataUser();
					global::ProtoBuf.ProtoReader.NoteObject(obj3, __reader);
					value = obj3;
				}
				string SecondName = __reader.ReadString();
				if(SecondName != null)
				{
					value.SecondName = SecondName;
				}
				
				break;
			} }
		case 5: {
			{
				if(value == null)
				{
					global::Domain.DataUser obj4 = new global::Domain.DataUser();
					global::ProtoBuf.ProtoReader.NoteObject(obj4, __reader);
					value = obj4;
				}
				int Flags = __reader.ReadInt32();
				value.Flags = Flags;
				
				break;
			} }
		// Subtype sub-message. If base fields were already read into a plain DataUser, a new
		// RpgDataUser is created and Merge combines the two. The merged object replaces value, so
		// earlier base fields are kept. If value is already an RpgDataUser it is reused as is, and
		// if value is null the cast passes null on to the RpgDataUser overload.
		case 30519: {
			{if(value != null && (object)(value as global::Domain.Rpg.RpgDataUser) == null)
				{
					global::Domain.Rpg.RpgDataUser sub = new global::Domain.Rpg.RpgDataUser();
					global::ProtoBuf.ProtoReader.NoteObject(sub, __reader);
					value = (global::Domain.DataUser)global::ProtoBuf.ProtoReader.Merge(__reader, value, sub);
				}
				// The nested fields are read between StartSubItem and EndSubItem, so the inner
				// read loop stops at the sub-message's end. The returned object replaces value,
				// and any base fields that follow are set on it.
				global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(__reader);
					value = Read((global::Domain.Rpg.RpgDataUser)value, __reader);
				ProtoBuf.ProtoReader.EndSubItem(token, __reader);
				
				break;
			} }
		// Unknown field numbers still force an instance into existence, and then their payload is
		// skipped. As a result, data carrying extra fields reads without error.
		default:
		{
			if(value == null)
			{
				global::Domain.DataUser obj5 = new global::Domain.DataUser();
				global::ProtoBuf.ProtoReader.NoteObject(obj5, __reader);
				value = obj5;
			}
			__reader.SkipField();
		}
		break; } }
	// A message with no fields yields a new registered DataUser, so this overload never returns
	// null.
	if(value == null)
	{
		global::Domain.DataUser obj6 = new global::Domain.DataUser();
		global::ProtoBuf.ProtoReader.NoteObject(obj6, __reader);
		value = obj6;
	}
	return value;
}
/// <summary>
/// DateUtils has no serialized members. Write only checks the exact runtime type and emits no
/// bytes.
/// </summary>
static void Write(global::Domain.DateUtils value, ProtoBuf.ProtoWriter __writer){
	if(value.GetType() != typeof(global::Domain.DateUtils))
		ThrowUnexpectedSubtype(typeof(global::Domain.DateUtils), value.GetType());
}
/// <summary>
/// With no known fields, every field that arrives is skipped. The result is the given instance or a
/// new one, never null.
/// </summary>
static global::Domain.DateUtils Read(global::Domain.DateUtils value, ProtoBuf.ProtoReader __reader){
	int num;
	while((num = __reader.ReadFieldHeader()) > 0)
	{ switch(num)
		{
		default:
		{
			if(value == null)
			{
				global::Domain.DateUtils obj0 = new global::Domain.DateUtils();
				global::ProtoBuf.ProtoReader.NoteObject(obj0, __reader);
				value = obj0;
			}
			__reader.SkipField();
		}
		break; } }
	if(value == null)
	{
		global::Domain.DateUtils obj1 = new global::Domain.DateUtils();
		global::ProtoBuf.ProtoReader.NoteObject(obj1, __reader);
		value = obj1;
	}
	return value;
}
/// <summary>
/// Writes an optional RpgDataUserFull sub-message under field 30476 first. It then writes the
/// nested DataUser as field 1 through the DataUser overload, which may itself nest an RpgDataUser
/// part. A null Data writes nothing for field 1.
/// </summary>
static void Write(global::Domain.DataUserFull value, ProtoBuf.ProtoWriter __writer){
	if(value is global::Domain.Rpg.RpgDataUserFull)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(30476, global::ProtoBuf.WireType.String, __writer);
		global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(null, __writer);
		Write(value as global::Domain.Rpg.RpgDataUserFull, __writer);
		global::ProtoBuf.ProtoWriter.EndSubItem(token, __writer);
	}
	else if(value.GetType() != typeof(global::Domain.DataUserFull))
		ThrowUnexpectedSubtype(typeof(global::Domain.DataUserFull), value.GetType());
	global::Domain.DataUser Data = value.Data;
	if(Data != null)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, __writer);
		// The DataUser is framed as a length-prefixed nested message. EndSubItem with the same
		// token closes it before any later field is written.
		global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(Data, __writer);
		Write(Data, __writer);
		global::ProtoBuf.ProtoWriter.EndSubItem(token, __writer);
	}
}
/// <summary>
/// Reads a DataUserFull field by field. Field 1 is decoded as a nested DataUser, and field 30476
/// upgrades the instance to RpgDataUserFull. Other fields are skipped, and an empty message still
/// returns a new instance.
/// </summary>
static global::Domain.DataUserFull Read(global::Domain.DataUserFull value, ProtoBuf.ProtoReader __reader){
	int num;
	while((num = __reader.ReadFieldHeader()) > 0)
	{ switch(num)
		{
		case 1: {
			{
				if(value == null)
				{
					global::Domain.DataUserFull obj0 = new global::Domain.DataUserFull();
					global::ProtoBuf.ProtoReader.NoteObject(obj0, __reader);
					value = obj0;
				}
				// The current Data is passed in, so repeated field-1 occurrences merge into the
				// same DataUser rather than replacing it. For example, if a first occurrence sets
				// Name and a second sets Flags, both end up set, because the second call receives
				// the object the first one filled.
				var x1 = value.Data;
				global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(__reader);
					x1 = Read(x1, __reader);
				ProtoBuf.ProtoReader.EndSubItem(token, __reader);
				var x2 = x1;
				// The DataUser overload ends with its own null check, so a DataUser is assigned
				// whenever field 1 is present.
				if(x2 != null)
				{
					value.Data = x2;
				}
				
				break;
			} }
		case 30476: {
			{if(value != null && (object)(value as global::Domain.Rpg.RpgDataUserFull) == null)
				{
					global::Domain.Rpg.RpgDataUserFull sub = new global::Domain.Rpg.RpgDataUserFull();
					global::ProtoBuf.ProtoReader.NoteObject(sub, __reader);
					value = (global::Domain.DataUserFull)global::ProtoBuf.ProtoReader.Merge(__reader, value, sub);
				}
				global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(__reader);
					value = Read((global::Domain.Rpg.RpgDataUserFull)value, __reader);
				ProtoBuf.ProtoReader.EndSubItem(token, __reader);
				
				break;
			} }
		default:
		{
			if(value == null)
			{
				global::Domain.DataUserFull obj1 = new global::Domain.DataUserFull();
				global::ProtoBuf.ProtoReader.NoteObject(obj1, __reader);
				value = obj1;
			}
			__reader.SkipField();
		}
		break; } }
	if(value == null)
	{
		global::Domain.DataUserFull obj2 = new global::Domain.DataUserFull();
		global::ProtoBuf.ProtoReader.NoteObject(obj2, __reader);
		value = obj2;
	}
	return value;
}
/// <summary>
/// GeomUtils has no serialized members. Write only rejects derived types, through
/// ThrowUnexpectedSubtype.
/// </summary>
static void Write(global::Domain.GeomUtils value, ProtoBuf.ProtoWriter __writer){
	if(value.GetType() != typeof(global::Domain.GeomUtils))
		ThrowUnexpectedSubtype(typeof(global::Domain.GeomUtils), value.GetType());
}
/// <summary>
/// Every incoming field is skipped. A non-null instance is always returned, either the given one or
/// a newly registered one.
/// </summary>
static global::Domain.GeomUtils Read(global::Domain.GeomUtils value, ProtoBuf.ProtoReader __reader){
	int num;
	while((num = __reader.ReadFieldHeader()) > 0)
	{ switch(num)
		{
		default:
		{
			if(value == null)
			{
				global::Domain.GeomUtils obj0 = new global::Domain.GeomUtils();
				global::ProtoBuf.ProtoReader.NoteObject(obj0, __reader);
				value = obj0;
			}
			__reader.SkipField();
		}
		break; } }
	if(value == null)
	{
		global::Domain.GeomUtils obj1 = new global::Domain.GeomUtils();
		global::ProtoBuf.ProtoReader.NoteObject(obj1, __reader);
		value = obj1;
	}
	return value;
}
/// <summary>
/// MyRandom has no serialized members, so Write performs only the exact-type check.
/// </summary>
static void Write(global::Domain.MyRandom value, ProtoBuf.ProtoWriter __writer){
	if(value.GetType() != typeof(global::Domain.MyRandom))
		ThrowUnexpectedSubtype(typeof(global::Domain.MyRandom), value.GetType());
}
/// <summary>
/// Every incoming field is skipped. Read returns the given instance, or a newly registered one when
/// none was passed.
/// </summary>
static global::Domain.MyRandom Read(global::Domain.MyRandom value, ProtoBuf.ProtoReader __reader){
	int num;
	while((num = __reader.ReadFieldHeader()) > 0)
	{ switch(num)
		{
		default:
		{
			if(value == null)
			{
				global::Domain.MyRandom obj0 = new global::Domain.MyRandom();
				global::ProtoBuf.ProtoReader.NoteObject(obj0, __reader);
				value = obj0;
			}
			__reader.SkipField();
		}
		break; } }
	if(value == null)
	{
		global::Domain.MyRandom obj1 = new global::Domain.MyRandom();
		global::ProtoBuf.ProtoReader.NoteObject(obj1, __reader);
		value = obj1;
	}
	return value;
}
/// <summary>
/// PlatformAssetPrefixes has no serialized members. Write emits nothing after the type check.
/// </summary>
static void Write(global::Domain.PlatformAssetPrefixes value, ProtoBuf.ProtoWriter __writer){
	if(value.GetType() != typeof(global::Domain.PlatformAssetPrefixes))
		ThrowUnexpectedSubtype(typeof(global::Domain.PlatformAssetPrefixes), value.GetType());
}
/// <summary>
/// Skips every field and returns a non-null PlatformAssetPrefixes.
/// </summary>
static global::Domain.PlatformAssetPrefixes Read(global::Domain.PlatformAssetPrefixes value, ProtoBuf.ProtoReader __reader){
	int num;
	while((num = __reader.ReadFieldHeader()) > 0)
	{ switch(num)
		{
		default:
		{
			if(value == null)
			{
				global::Domain.PlatformAssetPrefixes obj0 = new global::Domain.PlatformAssetPrefixes();
				global::ProtoBuf.ProtoReader.NoteObject(obj0, __reader);
				value = obj0;
			}
			__reader.SkipField();
		}
		break; } }
	if(value == null)
	{
		global::Domain.PlatformAssetPrefixes obj1 = new global::Domain.PlatformAssetPrefixes();
		global::ProtoBuf.ProtoReader.NoteObject(obj1, __reader);
		value = obj1;
	}
	return value;
}
/// <summary>
/// Writes the enum as field 1, followed by a fixed number per member: ModERate 0, React 1, Alert 2,
/// Blog 3. Because the mapping is spelled out, reordering enum members does not change wire values.
/// A member without a case reaches ThrowEnumException.
/// </summary>
static void Write(global::Domain.ServerTypes value, ProtoBuf.ProtoWriter __writer){
	global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, __writer);
	switch(value)
	{
		case global::Domain.ServerTypes.ModERate:
			global::ProtoBuf.ProtoWriter.WriteInt32(0, __writer);
			break;
		case global::Domain.ServerTypes.React:
			global::ProtoBuf.ProtoWriter.WriteInt32(1, __writer);
			break;
		case global::Domain.ServerTypes.Alert:
			global::ProtoBuf.ProtoWriter.WriteInt32(2, __writer);
			break;
		case global::Domain.ServerTypes.Blog:
			global::ProtoBuf.ProtoWriter.WriteInt32(3, __writer);
			break;
		default: global::ProtoBuf.ProtoWriter.ThrowEnumException(__writer, value); break;
	}
}
/// <summary>
/// Reads a bare int32 from the current position without reading a field header, so the caller must
/// already have consumed it. For example, 2 maps to Alert, while 4 or -1 reaches
/// ThrowEnumException.
/// </summary>
static global::Domain.ServerTypes Read(global::Domain.ServerTypes value, ProtoBuf.ProtoReader __reader){
	global::Domain.ServerTypes result = default(global::Domain.ServerTypes);int __enumValue = __reader.ReadInt32();
	switch(__enumValue)
	{
		case 0: result = global::Domain.ServerTypes.ModERate; break;
		case 1: result = global::Domain.ServerTypes.React; break;
		case 2: result = global::Domain.ServerTypes.Alert; break;
		case 3: result = global::Domain.ServerTypes.Blog; break;
		default: __reader.ThrowEnumException(typeof(global::Domain.ServerTypes), __enumValue); break;
	}
	return result;
}
/// <summary>
/// SkipProtoModel writes no fields. Only the exact type passes the check.
/// </summary>
static void Write(global::Domain.SkipProtoModel value, ProtoBuf.ProtoWriter __writer){
	if(value.GetType() != typeof(global::Domain.SkipProtoModel))
		ThrowUnexpectedSubtype(typeof(global::Domain.SkipProtoModel), value.GetType());
}
/// <summary>
/// Skips all fields and returns the given instance, or a newly registered SkipProtoModel.
/// </summary>
static global::Domain.SkipProtoModel Read(global::Domain.SkipProtoModel value, ProtoBuf.ProtoReader __reader){
	int num;
	while((num = __reader.ReadFieldHeader()) > 0)
	{ switch(num)
		{
		default:
		{
			if(value == null)
			{
				global::Domain.SkipProtoModel obj0 = new global::Domain.SkipProtoModel();
				global::ProtoBuf.ProtoReader.NoteObject(obj0, __reader);
				value = obj0;
			}
			__reader.SkipField();
		}
		break; } }
	if(value == null)
	{
		global::Domain.SkipProtoModel obj1 = new global::Domain.SkipProtoModel();
		global::ProtoBuf.ProtoReader.NoteObject(obj1, __reader);
		value = obj1;
	}
	return value;
}
/// <summary>
/// Writes fields 1 to 11 in order. Id, Timestamp, TokenQuantity, Price, Completed and
/// UserDatabaseId are written every time, and the five string fields only when non-null.
/// </summary>
static void Write(global::Domain.TokenTransactions value, ProtoBuf.ProtoWriter __writer){
	if(value.GetType() != typeof(global::Domain.TokenTransactions))
		ThrowUnexpectedSubtype(typeof(global::Domain.TokenTransactions), value.GetType());
	long Id = value.Id;
	global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, __writer);
	global::ProtoBuf.ProtoWriter.WriteInt64(Id, __writer);
	string TransactionId = value.TransactionId;
	if(TransactionId != null)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, __writer);
		global::ProtoBuf.ProtoWriter.WriteString(TransactionId, __writer);
	}
	System.DateTime Timestamp = value.Timestamp;
	// Timestamp is encoded by BclHelpers as a nested value, hence the String wire type.
	// BclHelpers.ReadDateTime in Read decodes the same layout.
	global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, __writer);
	global::ProtoBuf.BclHelpers.WriteDateTime(Timestamp, __writer);
	string Username = value.Username;
	if(Username != null)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, __writer);
		global::ProtoBuf.ProtoWriter.WriteString(Username, __writer);
	}
	int TokenQuantity = value.TokenQuantity;
	global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, __writer);
	global::ProtoBuf.ProtoWriter.WriteInt32(TokenQuantity, __writer);
	double Price = value.Price;
	// Price is written as an 8-byte double with the Fixed64 wire type, so it round-trips bit for
	// bit. A value such as 4.99 always takes 8 bytes plus the header.
	global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed64, __writer);
	global::ProtoBuf.ProtoWriter.WriteDouble(Price, __writer);
	int Completed = value.Completed;
	global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, __writer);
	global::ProtoBuf.ProtoWriter.WriteInt32(Completed, __writer);
	string ProductId = value.ProductId;
	if(ProductId != null)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, __writer);
		global::ProtoBuf.ProtoWriter.WriteString(ProductId, __writer);
	}
	string ValidationToken = value.ValidationToken;
	if(ValidationToken != null)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, __writer);
		global::ProtoBuf.ProtoWriter.WriteString(ValidationToken, __writer);
	}
	long UserDatabaseId = value.UserDatabaseId;
	global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, __writer);
	global::ProtoBuf.ProtoWriter.WriteInt64(UserDatabaseId, __writer);
	string MonetizationService = value.MonetizationService;
	if(MonetizationService != null)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, __writer);
		global::ProtoBuf.ProtoWriter.WriteString(MonetizationService, __writer);
	}
}
/// <summary>
/// Reads TokenTransactions fields in any order. Integers, the double and the date are assigned
/// whenever present, while strings are assigned only when non-null. Unknown fields are skipped, and
/// the result is never null.
/// </summary>
static global::Domain.TokenTransactions Read(global::Domain.TokenTransactions value, ProtoBuf.ProtoReader __reader){
	int num;
	while((num = __reader.ReadFieldHeader()) > 0)
	{ switch(num)
		{
		case 1: {
			{
				if(value == null)
				{
					global::Domain.TokenTransactions obj0 = new global::Domain.TokenTransactions();
					global::ProtoBuf.ProtoReader.NoteObject(obj0, __reader);
					value = obj0;
				}
				long Id = __reader.ReadInt64();
				value.Id = Id;
				
				break;
			} }
		case 2: {
			{
				if(value == null)
				{
					global::Domain.TokenTransactions obj1 = new global::Domain.TokenTransactions();
					global::ProtoBuf.ProtoReader.NoteObject(obj1, __reader);
					value = obj1;
				}
				string TransactionId = __reader.ReadString();
				if(TransactionId != null)
				{
					value.TransactionId = TransactionId;
				}
				
				break;
			} }
		case 3: {
			{
				if(value == null)
				{
					global::Domain.TokenTransactions obj2 = new global::Domain.TokenTransactions();
					global::ProtoBuf.ProtoReader.NoteObject(obj2, __reader);
					value = obj2;
				}
				// This must stay paired with BclHelpers.WriteDateTime in Write, since both sides
				// share the nested layout.
				System.DateTime Timestamp = global::ProtoBuf.BclHelpers.ReadDateTime(__reader);
				value.Timestamp = Timestamp;
				
				break;
			} }
		case 4: {
			{
				if(value == null)
				{
					global::Domain.TokenTransactions obj3 = new global::Domain.TokenTransactions();
					global::ProtoBuf.ProtoReader.NoteObject(obj3, __reader);
					value = obj3;
				}
				string Username = __reader.ReadString();
				if(Username != null)
				{
					value.Username = Username;
				}
				
				break;
			} }
		case 5: {
			{
				if(value == null)
				{
					global::Domain.TokenTransactions obj4 = new global::Domain.TokenTransactions();
					global::ProtoBuf.ProtoReader.NoteObject(obj4, __reader);
					value = obj4;
				}
				int TokenQuantity = __reader.ReadInt32();
				value.TokenQuantity = TokenQuantity;
				
				break;
			} }
		case 6: {
			{
				if(value == null)
				{
					global::Domain.TokenTransactions obj5 = new global::Domain.TokenTransactions();
					global::ProtoBuf.ProtoReader.NoteObject(obj5, __reader);
					value = obj5;
				}
				// ReadDouble expects the Fixed64 payload produced by WriteDouble.
				double Price = __reader.ReadDouble();
				value.Price = Price;
				
				break;
			} }
		case 7: {
			{
				if(value == null)
				{
					global::Domain.TokenTransactions obj6 = new global::Domain.TokenTransactions();
					global::ProtoBuf.ProtoReader.NoteObject(obj6, __reader);
					value = obj6;
				}
				int Completed = __reader.ReadInt32();
				value.Completed = Completed;
				
				break;
			} }
		case 8: {
			{
				if(value == null)
				{
					global::Domain.TokenTransactions obj7 = new global::Domain.TokenTransactions();
					global::ProtoBuf.ProtoReader.NoteObject(obj7, __reader);
					value = obj7;
				}
				string ProductId = __reader.ReadString();
				if(ProductId != null)
				{
					value.ProductId = ProductId;
				}
				
				break;
			} }
		case 9: {
			{
				if(value == null)
				{
					global::Domain.TokenTransactions obj8 = new global::Domain.TokenTransactions();
					global::ProtoBuf.ProtoReader.NoteObject(obj8, __reader);
					value = obj8;
				}
				string ValidationToken = __reader.ReadString();
				if(ValidationToken != null)
				{
					value.ValidationToken = ValidationToken;
				}
				
				break;
			} }
		case 10: {
			{
				if(value == null)
				{
					global::Domain.TokenTransactions obj9 = new global::Domain.TokenTransactions();
					global::ProtoBuf.ProtoReader.NoteObject(obj9, __reader);
					value = obj9;
				}
				// UserDatabaseId is read as a 64-bit varint, matching WriteInt64 in Write.
				long UserDatabaseId = __reader.ReadInt64();
				value.UserDatabaseId = UserDatabaseId;
				
				break;
			} }
		case 11: {
			{
				if(value == null)
				{
					global::Domain.TokenTransactions obj10 = new global::Domain.TokenTransactions();
					global::ProtoBuf.ProtoReader.NoteObject(obj10, __reader);
					value = obj10;
				}
				string MonetizationService = __reader.ReadString();
				if(MonetizationService != null)
				{
					value.MonetizationService = MonetizationService;
				}
				
				break;
			} }
		default:
		{
			if(value == null)
			{
				global::Domain.TokenTransactions obj11 = new global::Domain.TokenTransactions();
				global::ProtoBuf.ProtoReader.NoteObject(obj11, __reader);
				value = obj11;
			}
			__reader.SkipField();
		}
		break; } }
	if(value == null)
	{
		global::Domain.TokenTransactions obj12 = new global::Domain.TokenTransactions();
		global::ProtoBuf.ProtoReader.NoteObject(obj12, __reader);
		value = obj12;
	}
	return value;
}
/// <summary>
/// Writes Key, Val and Comparison as fields 1 to 3, each only when non-null. A QueryParams with all
/// three null produces no bytes, and Read then returns a fresh instance.
/// </summary>
static void Write(global::Domain.QueryParams value, ProtoBuf.ProtoWriter __writer){
	if(value.GetType() != typeof(global::Domain.QueryParams))
		ThrowUnexpectedSubtype(typeof(global::Domain.QueryParams), value.GetType());
	string Key = value.Key;
	if(Key != null)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, __writer);
		global::ProtoBuf.ProtoWriter.WriteString(Key, __writer);
	}
	string Val = value.Val;
	if(Val != null)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, __writer);
		global::ProtoBuf.ProtoWriter.WriteString(Val, __writer);
	}
	string Comparison = value.Comparison;
	if(Comparison != null)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, __writer);
		global::ProtoBuf.ProtoWriter.WriteString(Comparison, __writer);
	}
}
/// <summary>
/// The three strings may arrive in any order. A missing field leaves the property at whatever the
/// instance already held.
/// </summary>
static global::Domain.QueryParams Read(global::Domain.QueryParams value, ProtoBuf.ProtoReader __reader){
	int num;
	while((num = __reader.ReadFieldHeader()) > 0)
	{ switch(num)
		{
		case 1: {
			{
				if(value == null)
				{
					global::Domain.QueryParams obj0 = new global::Domain.QueryParams();
					global::ProtoBuf.ProtoReader.NoteObject(obj0, __reader);
					value = obj0;
				}
				string Key = __reader.ReadString();
				if(Key != null)
				{
					value.Key = Key;
				}
				
				break;
			} }
		case 2: {
			{
				if(value == null)
				{
					global::Domain.QueryParams obj1 = new global::Domain.QueryParams();
					global::ProtoBuf.ProtoReader.NoteObject(obj1, __reader);
					value = obj1;
				}
				string Val = __reader.ReadString();
				if(Val != null)
				{
					value.Val = Val;
				}
				
				break;
			} }
		case 3: {
			{
				if(value == null)
				{
					global::Domain.QueryParams obj2 = new global::Domain.QueryParams();
					global::ProtoBuf.ProtoReader.NoteObject(obj2, __reader);
					value = obj2;
				}
				string Comparison = __reader.ReadString();
				if(Comparison != null)
				{
					value.Comparison = Comparison;
				}
				
				break;
			} }
		default:
		{
			if(value == null)
			{
				global::Domain.QueryParams obj3 = new global::Domain.QueryParams();
				global::ProtoBuf.ProtoReader.NoteObject(obj3, __reader);
				value = obj3;
			}
			__reader.SkipField();
		}
		break; } }
	if(value == null)
	{
		global::Domain.QueryParams obj4 = new global::Domain.QueryParams();
		global::ProtoBuf.ProtoReader.NoteObject(obj4, __reader);
		value = obj4;
	}
	return value;
}
/// <summary>
/// Wire values start at 1: LogExecute 1, ExecuteDo 2, ExecuteNoDo 3. Any value without a case
/// reaches ThrowEnumException.
/// </summary>
static void Write(global::Domain.ExecuteType value, ProtoBuf.ProtoWriter __writer){
	global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, __writer);
	switch(value)
	{
		case global::Domain.ExecuteType.LogExecute:
			global::ProtoBuf.ProtoWriter.WriteInt32(1, __writer);
			break;
		case global::Domain.ExecuteType.ExecuteDo:
			global::ProtoBuf.ProtoWriter.WriteInt32(2, __writer);
			break;
		case global::Domain.ExecuteType.ExecuteNoDo:
			global::ProtoBuf.ProtoWriter.WriteInt32(3, __writer);
			break;
		default: global::ProtoBuf.ProtoWriter.ThrowEnumException(__writer, value); break;
	}
}
/// <summary>
/// There is no case for 0, so a zero on the wire goes through ThrowEnumException. A 3 reads as
/// ExecuteNoDo.
/// </summary>
static global::Domain.ExecuteType Read(global::Domain.ExecuteType value, ProtoBuf.ProtoReader __reader){
	global::Domain.ExecuteType result = default(global::Domain.ExecuteType);int __enumValue = __reader.ReadInt32();
	switch(__enumValue)
	{
		case 1: result = global::Domain.ExecuteType.LogExecute; break;
		case 2: result = global::Domain.ExecuteType.ExecuteDo; break;
		case 3: result = global::Domain.ExecuteType.ExecuteNoDo; break;
		default: __reader.ThrowEnumException(typeof(global::Domain.ExecuteType), __enumValue); break;
	}
	return result;
}
/// <summary>
/// AnimationNames has no serialized members, so Write only checks the exact type.
/// </summary>
static void Write(global::Domain.AnimationNames value, ProtoBuf.ProtoWriter __writer){
	if(value.GetType() != typeof(global::Domain.AnimationNames))
		ThrowUnexpectedSubtype(typeof(global::Domain.AnimationNames), value.GetType());
}
/// <summary>
/// All fields are skipped, and a non-null AnimationNames is always returned.
/// </summary>
static global::Domain.AnimationNames Read(global::Domain.AnimationNames value, ProtoBuf.ProtoReader __reader){
	int num;
	while((num = __reader.ReadFieldHeader()) > 0)
	{ switch(num)
		{
		default:
		{
			if(value == null)
			{
				global::Domain.AnimationNames obj0 = new global::Domain.AnimationNames();
				global::ProtoBuf.ProtoReader.NoteObject(obj0, __reader);
				value = obj0;
			}
			__reader.SkipField();
		}
		break; } }
	if(value == null)
	{
		global::Domain.AnimationNames obj1 = new global::Domain.AnimationNames();
		global::ProtoBuf.ProtoReader.NoteObject(obj1, __reader);
		value = obj1;
	}
	return value;
}
/// <summary>
/// AnimationWrapModes writes no fields after the exact-type check.
/// </summary>
static void Write(global::Domain.AnimationWrapModes value, ProtoBuf.ProtoWriter __writer){
	if(value.GetType() != typeof(global::Domain.AnimationWrapModes))
		ThrowUnexpectedSubtype(typeof(global::Domain.AnimationWrapModes), value.GetType());
}
/// <summary>
/// Skips every field and returns the given or a newly registered instance.
/// </summary>
static global::Domain.AnimationWrapModes Read(global::Domain.AnimationWrapModes value, ProtoBuf.ProtoReader __reader){
	int num;
	while((num = __reader.ReadFieldHeader()) > 0)
	{ switch(num)
		{
		default:
		{
			if(value == null)
			{
				global::Domain.AnimationWrapModes obj0 = new global::Domain.AnimationWrapModes();
				global::ProtoBuf.ProtoReader.NoteObject(obj0, __reader);
				value = obj0;
			}
			__reader.SkipField();
		}
		break; } }
	if(value == null)
	{
		global::Domain.AnimationWrapModes obj1 = new global::Domain.AnimationWrapModes();
		global::ProtoBuf.ProtoReader.NoteObject(obj1, __reader);
		value = obj1;
	}
	return value;
}
/// <summary>
/// AudioList writes no fields. Derived types are handed to ThrowUnexpectedSubtype.
/// </summary>
static void Write(global::Domain.AudioList value, ProtoBuf.ProtoWriter __writer){
	if(value.GetType() != typeof(global::Domain.AudioList))
		ThrowUnexpectedSubtype(typeof(global::Domain.AudioList), value.GetType());
}
/// <summary>
/// Skips every field and never returns null.
/// </summary>
static global::Domain.AudioList Read(global::Domain.AudioList value, ProtoBuf.ProtoReader __reader){
	int num;
	while((num = __reader.ReadFieldHeader()) > 0)
	{ switch(num)
		{
		default:
		{
			if(value == null)
			{
				global::Domain.AudioList obj0 = new global::Domain.AudioList();
				global::ProtoBuf.ProtoReader.NoteObject(obj0, __reader);
				value = obj0;
			}
			__reader.SkipField();
		}
		break; } }
	if(value == null)
	{
		global::Domain.AudioList obj1 = new global::Domain.AudioList();
		global::ProtoBuf.ProtoReader.NoteObject(obj1, __reader);
		value = obj1;
	}
	return value;
}
/// <summary>
/// Only the exact BaseAction type is accepted, since no subtype field is defined for it. ActionId
/// and Quantity are always written as varints, even when zero.
/// </summary>
static void Write(global::Domain.BaseAction value, ProtoBuf.ProtoWriter __writer){
	if(value.GetType() != typeof(global::Domain.BaseAction))
		ThrowUnexpectedSubtype(typeof(global::Domain.BaseAction), value.GetType());
	int ActionId = value.ActionId;
	global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, __writer);
	global::ProtoBuf.ProtoWriter.WriteInt32(ActionId, __writer);
	int Quantity = value.Quantity;
	global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, __writer);
	global::ProtoBuf.ProtoWriter.WriteInt32(Quantity, __writer);
}
/// <summary>
/// Reads ActionId and Quantity in any order. A later duplicate overwrites the earlier value, and
/// unknown fields are skipped.
/// </summary>
static global::Domain.BaseAction Read(global::Domain.BaseAction value, ProtoBuf.ProtoReader __reader){
	int num;
	while((num = __reader.ReadFieldHeader()) > 0)
	{ switch(num)
		{
		case 1: {
			{
				if(value == null)
				{
					global::Domain.BaseAction obj0 = new global::Domain.BaseAction();
					global::ProtoBuf.ProtoReader.NoteObject(obj0, __reader);
					value = obj0;
				}
				int ActionId = __reader.ReadInt32();
				value.ActionId = ActionId;
				
				break;
			} }
		case 2: {
			{
				if(value == null)
				{
					global::Domain.BaseAction obj1 = new global::Domain.BaseAction();
					global::ProtoBuf.ProtoReader.NoteObject(obj1, __reader);
					value = obj1;
				}
				int Quantity = __reader.ReadInt32();
				value.Quantity = Quantity;
				
				break;
			} }
		default:
		{
			if(value == null)
			{
				global::Domain.BaseAction obj2 = new global::Domain.BaseAction();
				global::ProtoBuf.ProtoReader.NoteObject(obj2, __reader);
				value = obj2;
			}
			__reader.SkipField();
		}
		break; } }
	// An empty message yields a new registered BaseAction with default ActionId and Quantity.
	if(value == null)
	{
		global::Domain.BaseAction obj3 = new global::Domain.BaseAction();
		global::ProtoBuf.ProtoReader.NoteObject(obj3, __reader);
		value = obj3;
	}
	return value;
}}
