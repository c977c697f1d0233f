/*
 * Converts the Domain types to and from the protobuf wire format with protobuf-net, through a pair
 * of static Write and Read overloads on a TypeModel subclass for each type, chosen by the declared
 * type of the argument. Each Write first requires the runtime type to be exactly the declared one,
 * then emits members under fixed field numbers: strings are left out when null, while booleans,
 * integers, enums and DateTime values are always written. Each Read loops over field headers until
 * the reader reports the end of the message, creates its instance lazily, registers it with the
 * reader through NoteObject, and skips field numbers it does not handle. Nested and repeated
 * members such as Account.Games and BitList.Items wrap each element in StartSubItem/EndSubItem
 * around a call to the element type's own overload, and the token from each Start call must reach
 * the matching End call.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Domain;

public sealed partial class ProtoModelClass : TypeModel
{
    static readonly Dictionary<Type, int> knownTypes;
    /// <summary>
    /// Writes no fields at all: it only checks that the runtime type is exactly object, so any
    /// other class or boxed value routed through this overload ends in ThrowUnexpectedSubtype. The
    /// value must not be null, because GetType is called on it.
    /// </summary>
    static void Write(object value, ProtoWriter dest)
    {
        // The casts to object make this a reference comparison of Type instances, so only an exact
        // type match passes and every subclass is rejected.
        if ((object)value.GetType() != (object)typeof (object))
        {
            ThrowUnexpectedSubtype(typeof(object), value.GetType());
        }
    }
    /// <summary>
    /// Reads the current message and keeps none of its content. A non-null value passed in is
    /// returned unchanged. Otherwise a plain object is created on the first field, or after the
    /// loop for an empty message, so the result is never null.
    /// </summary>
    static object Read(object value, ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns the next field number, and a value of zero or less marks the end
        // of the current message or sub-item, which ends the loop.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new object();
                // The new instance is registered with the reader at once, before any more of the
                // stream is consumed, and every Read overload follows this create-then-note order.
                ProtoReader.NoteObject(value, source);
            }
            // SkipField uses the wire type from the header just read to consume that field's
            // payload. Without this call, the next ReadFieldHeader would start in the middle of
            // the payload.
            source.SkipField();
        }
        // Reached with null only when the message held no fields, so an empty message still
        // produces a new instance.
        if (value == null)
        {
            value = new object();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes an Account as fields 1 to 15 in order. Null strings are omitted entirely, which means
    /// a reader leaves those properties as the Account constructor set them. Banned, AllowEmail,
    /// LastBackupTime and CreatedOn are written even when they hold default values.
    /// </summary>
    static void Write(Account value, ProtoWriter dest)
    {
        // Because the Type check is by reference, a subclass of Account is rejected instead of
        // being written with only its base members.
        if ((object)value.GetType() != (object)typeof (Account))
        {
             ThrowUnexpectedSubtype(typeof(Account), value.GetType());
        }
        String Id = value.Id;
        // Only null is skipped. An empty string still produces a field-1 header followed by a zero
        // length.
        if(!(Id == null))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(Id, dest);
        }
        Boolean Banned = value.Banned;
        // Booleans are written as varints with no default check, so false still costs one header
        // byte and one value byte.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(Banned, dest);
        Boolean AllowEmail = value.AllowEmail;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(AllowEmail, dest);
        DateTime LastBackupTime = value.LastBackupTime;
        // The DateTime header uses WireType.String because BclHelpers.WriteDateTime emits the
        // timestamp as a length-delimited nested value. ReadDateTime under field 4 in
        // Read(Account) expects that same form.
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        ProtoBuf.BclHelpers.WriteDateTime(LastBackupTime, dest);
        String Name = value.Name;
        if(!(Name == null))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            ProtoWriter.WriteString(Name, dest);
        }
        String FullName = value.FullName;
        if(!(FullName == null))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            ProtoWriter.WriteString(FullName, dest);
        }
        String SecondName = value.SecondName;
        if(!(SecondName == null))
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            ProtoWriter.WriteString(SecondName, dest);
        }
        String Email = value.Email;
        if(!(Email == null))
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
            ProtoWriter.WriteString(Email, dest);
        }
        String Password = value.Password;
        if(!(Password == null))
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
            ProtoWriter.WriteString(Password, dest);
        }
        String PasswordSalt = value.PasswordSalt;
        if(!(PasswordSalt == null))
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
            ProtoWriter.WriteString(PasswordSalt, dest);
        }
        String NetworkId = value.NetworkId;
        if(!(NetworkId == null))
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
            ProtoWriter.WriteString(NetworkId, dest);
        }
        String NetworkName = value.NetworkName;
        if(!(NetworkName == null))
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
            ProtoWriter.WriteString(NetworkName, dest);
        }
        String Sex = value.Sex;
        if(!(Sex == null))
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
            ProtoWriter.WriteString(Sex, dest);
        }
        DateTime CreatedOn = value.CreatedOn;
        ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
        ProtoBuf.BclHelpers.WriteDateTime(CreatedOn, dest);
        // Games is written as a repeated, non-packed field, with a separate field-15 header and
        // sub-item for each element. A null list and an empty list both produce no bytes, so a
        // reader cannot tell them apart and leaves Games as the constructor set it.
        IList<AccountGame> _value = value.Games;
        if(!(_value == null))
        {
            IList<AccountGame> items = _value;
            // Using the enumerator lets any IList implementation be written, and the using block
            // disposes it even if a nested Write throws.
            using(IEnumerator<AccountGame> iter = items.GetEnumerator())
            {
                while(iter.MoveNext())
                {
                    AccountGame item = iter.Current;
                    ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
                    // StartSubItem opens the length-delimited nested message for this element, and
                    // the token it returns must be passed to EndSubItem once the element has been
                    // written. Write(item, dest) binds to the AccountGame overload through the
                    // static type of item.
                    SubItemToken token0 = ProtoWriter.StartSubItem(item, dest);
                    // A null element in Games reaches GetType inside Write(AccountGame) and
                    // throws.
                    Write(item, dest);
                    ProtoWriter.EndSubItem(token0, dest);
                }
            }
        }
    }
    /// <summary>
    /// Builds or fills an Account from the current message. If value is supplied, the fields that
    /// are present are written onto that instance. If value is null, a new Account is created on
    /// the first field of any number, or after the loop for an empty message. A scalar field that
    /// appears twice keeps its last value, and string fields are assigned only when ReadString
    /// returns non-null.
    /// </summary>
    static Account Read(Account value, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // Every case, whether the number is known or not, first makes sure an instance exists,
            // so a message that holds only unknown fields still returns a new, noted Account.
            switch (fieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        value = new Account();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        String propertyName = source.ReadString();
                        // A null from ReadString leaves the existing Id in place instead of
                        // clearing it, and every string field below uses the same guard.
                        if(!(propertyName == null))
                        {
                            value.Id = propertyName;
                        }
                    }
                    break;
                case 2:
                    if (value == null)
                    {
                        value = new Account();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        Boolean _value = source.ReadBoolean();
                        value.Banned = _value;
                    }
                    break;
                case 3:
                    if (value == null)
                    {
                        value = new Account();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        Boolean _value = source.ReadBoolean();
                        value.AllowEmail = _value;
                    }
                    break;
                case 4:
                    if (value == null)
                    {
                        value = new Account();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        // ReadDateTime consumes the nested value written by
                        // BclHelpers.WriteDateTime. A message without field 4 leaves
                        // LastBackupTime as the constructor set it.
                        DateTime _value = ProtoBuf.BclHelpers.ReadDateTime(source);
                        value.LastBackupTime = _value;
                    }
                    break;
                case 5:
                    if (value == null)
                    {
                        value = new Account();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        String propertyName = source.ReadString();
                        if(!(propertyName == null))
                        {
                            value.Name = propertyName;
                        }
                    }
                    break;
                case 6:
                    if (value == null)
                    {
                        value = new Account();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        String propertyName = source.ReadString();
                        if(!(propertyName == null))
                        {
                            value.FullName = propertyName;
                        }
                    }
                    break;
                case 7:
                    if (value == null)
                    {
                        value = new Account();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        String propertyName = source.ReadString();
                        if(!(propertyName == null))
                        {
                            value.SecondName = propertyName;
                        }
                    }
                    break;
                case 8:
                    if (value == null)
                    {
                        value = new Account();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        String propertyName = source.ReadString();
                        if(!(propertyName == null))
                        {
                            value.Email = propertyName;
                        }
                    }
                    break;
                case 9:
                    if (value == null)
                    {
                        value = new Account();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        String propertyName = source.ReadString();
                        if(!(propertyName == null))
                        {
                            value.Password = propertyName;
                        }
                    }
                    break;
                case 10:
                    if (value == null)
                    {
                        value = new Account();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        String propertyName = source.ReadString();
                        if(!(propertyName == null))
                        {
                            value.PasswordSalt = propertyName;
                        }
                    }
                    break;
                case 11:
                    if (value == null)
                    {
                        value = new Account();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        String propertyName = source.ReadString();
                        if(!(propertyName == null))
                        {
                            value.NetworkId = propertyName;
                        }
                    }
                    break;
                case 12:
                    if (value == null)
                    {
                        value = new Account();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        String propertyName = source.ReadString();
                        if(!(propertyName == null))
                        {
                            value.NetworkName = propertyName;
                        }
                    }
                    break;
                case 13:
                    if (value == null)
                    {
                        value = new Account();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        String propertyName = source.ReadString();
                        if(!(propertyName == null))
                        {
                            value.Sex = propertyName;
                        }
                    }
                    break;
                case 14:
                    if (value == null)
                    {
                        value = new Account();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        DateTime _value = ProtoBuf.BclHelpers.ReadDateTime(source);
                        value.CreatedOn = _value;
                    }
                    break;
                case 15:
                    if (value == null)
                    {
                        value = new Account();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        // Elements are collected into the existing Games list if there is one, and
                        // otherwise into a new List. The do-while reads an element under the
                        // header already consumed, then continues while TryReadFieldHeader finds
                        // the same tag next, so three back-to-back field-15 entries produce three
                        // Add calls in one pass. A later field-15 run that follows other fields
                        // re-enters this case and appends to the list stored the first time.
                        IList<AccountGame> propertyName = value.Games;
                        IList<AccountGame> tmpList = propertyName == null ? new List<AccountGame>() : propertyName;
                        int tag = source.FieldNumber;
                        do
                        {
                            SubItemToken token0 = ProtoReader.StartSubItem(source);
                            // Passing null makes Read(AccountGame) create a fresh AccountGame for
                            // each entry instead of filling one shared instance.
                            AccountGame item = Read((AccountGame)null, source);
                            // EndSubItem closes the element opened by StartSubItem.
                            // Read(AccountGame) stops at the sub-item boundary, so this call must
                            // follow it before the next header is tried.
                            ProtoReader.EndSubItem(token0, source);
                            tmpList.Add(item);
                        }
                        while(source.TryReadFieldHeader(tag));
                        // When the items went into the list already on the Account, propertyName
                        // becomes null and no assignment happens, because the additions are
                        // already visible through Games. Only a newly created list is stored.
                        propertyName = (object)propertyName == (object)tmpList ? (IList<AccountGame>)null : tmpList;
                        if(!(propertyName == null))
                        {
                            value.Games = propertyName;
                        }
                    }
                    break;
                // Unknown field numbers are skipped by wire type, so extra fields in the stream do
                // not stop the read.
                default:
                    if (value == null)
                    {
                        value = new Account();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if (value == null)
        {
            value = new Account();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes GamePrefix at field 1 only when it is non-null, and always writes CreatedOn at field
    /// 2 as a length-delimited DateTime. When called from Write(Account), this runs inside the
    /// sub-item that the caller opened.
    /// </summary>
    static void Write(AccountGame value, ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof (AccountGame))
        {
             ThrowUnexpectedSubtype(typeof(AccountGame), value.GetType());
        }
        String GamePrefix = value.GamePrefix;
        if(!(GamePrefix == null))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(GamePrefix, dest);
        }
        DateTime CreatedOn = value.CreatedOn;
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoBuf.BclHelpers.WriteDateTime(CreatedOn, dest);
    }
    /// <summary>
    /// Follows the same lazy-create pattern as Read(Account) for the two AccountGame fields. Inside
    /// a sub-item, ReadFieldHeader returns zero at its end, which leaves the closing EndSubItem to
    /// the caller.
    /// </summary>
    static AccountGame Read(AccountGame value, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        value = new AccountGame();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        String propertyName = source.ReadString();
                        if(!(propertyName == null))
                        {
                            value.GamePrefix = propertyName;
                        }
                    }
                    break;
                case 2:
                    if (value == null)
                    {
                        value = new AccountGame();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        DateTime _value = ProtoBuf.BclHelpers.ReadDateTime(source);
                        value.CreatedOn = _value;
                    }
                    break;
                default:
                    if (value == null)
                    {
                        value = new AccountGame();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if (value == null)
        {
            value = new AccountGame();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes the enum as field 1 through an explicit member-to-number table, CollectibleItem 0
    /// through Score 4, instead of a cast, so the numbers on the wire do not depend on the enum's
    /// underlying values. Any value outside the five members, such as a cast integer, goes to
    /// ThrowEnumException after the field-1 header has been written.
    /// </summary>
    static void Write(AchievementTypes value, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (value)
        {
            case AchievementTypes.CollectibleItem:
                ProtoWriter.WriteInt32((Int32)0, dest);
                break;
            case AchievementTypes.Currency:
                ProtoWriter.WriteInt32((Int32)1, dest);
                break;
            case AchievementTypes.Accomplishment:
                ProtoWriter.WriteInt32((Int32)2, dest);
                break;
            case AchievementTypes.Assets:
                ProtoWriter.WriteInt32((Int32)3, dest);
                break;
            case AchievementTypes.Score:
                ProtoWriter.WriteInt32((Int32)4, dest);
                break;
            default:
                ProtoWriter.ThrowEnumException(dest, value);
                break;
        }
    }
    /// <summary>
    /// Reads one int32 from the field the reader is positioned on and maps 0 to 4 back to the five
    /// members; for example, 3 gives Assets. The value parameter plays no part in the result. Any
    /// other number goes to ThrowEnumException, and the final default return is reached only if
    /// that call returns.
    /// </summary>
    static AchievementTypes Read(AchievementTypes value, ProtoReader source)
    {
        Int32 num = source.ReadInt32();
        switch (num)
        {
            case (Int32)0:
                return AchievementTypes.CollectibleItem;
            case (Int32)1:
                return AchievementTypes.Currency;
            case (Int32)2:
                return AchievementTypes.Accomplishment;
            case (Int32)3:
                return AchievementTypes.Assets;
            case (Int32)4:
                return AchievementTypes.Score;
            default:
                source.ThrowEnumException(typeof(AchievementTypes), num);
                break;
        }
        return default(AchievementTypes);
    }
    /// <summary>
    /// After the exact-type check, no Achievement member is written, so a sub-item that holds one
    /// is empty.
    /// </summary>
    static void Write(Achievement value, ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof (Achievement))
        {
             ThrowUnexpectedSubtype(typeof(Achievement), value.GetType());
        }
    }
    /// <summary>
    /// Skips every field in the message, whatever its number, and returns either the supplied
    /// instance or a new Achievement.
    /// </summary>
    static Achievement Read(Achievement value, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new Achievement();
                ProtoReader.NoteObject(value, source);
            }
            source.SkipField();
        }
        if (value == null)
        {
            value = new Achievement();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes the fourteen AchievementType members in field order. The five integers, IsActive and
    /// DataType are always written, so an Id of 0 still costs a header byte and a value byte. The
    /// seven strings are omitted when null.
    /// </summary>
    static void Write(AchievementType value, ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof (AchievementType))
        {
            ThrowUnexpectedSubtype(typeof(AchievementType), value.GetType());
        }
        Int32 Id = value.Id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // WriteInt32 uses the int32 varint encoding, under which a negative value such as a
        // DisplayOrder of -1 takes ten bytes.
        ProtoWriter.WriteInt32(Id, dest);
        Boolean IsActive = value.IsActive;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(IsActive, dest);
        Int32 DisplayOrder = value.DisplayOrder;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(DisplayOrder, dest);
        AchievementTypes DataType = value.DataType;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        // DataType is mapped inline at field 4 with the same fixed 0-to-4 table as
        // Write(AchievementTypes), and an undefined member goes to ThrowEnumException.
        switch (DataType)
        {
            case AchievementTypes.CollectibleItem:
                ProtoWriter.WriteInt32((Int32)0, dest);
                break;
            case AchievementTypes.Currency:
                ProtoWriter.WriteInt32((Int32)1, dest);
                break;
            case AchievementTypes.Accomplishment:
                ProtoWriter.WriteInt32((Int32)2, dest);
                break;
            case AchievementTypes.Assets:
                ProtoWriter.WriteInt32((Int32)3, dest);
                break;
            case AchievementTypes.Score:
                ProtoWriter.WriteInt32((Int32)4, dest);
                break;
            default:
                ProtoWriter.ThrowEnumException(dest, DataType);
                break;
        }
        String NameId = value.NameId;
        if(!(NameId == null))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            ProtoWriter.WriteString(NameId, dest);
        }
        String Name = value.Name;
        if(!(Name == null))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            ProtoWriter.WriteString(Name, dest);
        }
        String Description = value.Description;
        if(!(Description == null))
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            ProtoWriter.WriteString(Description, dest);
        }
        String Url = value.Url;
        if(!(Url == null))
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
            ProtoWriter.WriteString(Url, dest);
        }
        String IconUrl = value.IconUrl;
        if(!(IconUrl == null))
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
            ProtoWriter.WriteString(IconUrl, dest);
        }
        Int32 Points = value.Points;
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
        ProtoWriter.WriteInt32(Points, dest);
        String TrackingScoreNameId = value.TrackingScoreNameId;
        if(!(TrackingScoreNameId == null))
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
            ProtoWriter.WriteString(TrackingScoreNameId, dest);
        }
        Int32 TrackingScoreQuantity = value.TrackingScoreQuantity;
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
        ProtoWriter.WriteInt32(TrackingScoreQuantity, dest);
        String ArtUrl = value.ArtUrl;
        if(!(ArtUrl == null))
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
            ProtoWriter.WriteString(ArtUrl, dest);
        }
        Int32 Version = value.Version;
        ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
        ProtoWriter.WriteInt32(Version, dest);
    }
    /// <summary>
    /// Fills an AchievementType field by field with the same lazy-create, last-value-wins and
    /// null-string rules as Read(Account). The enum at field 4 is decoded inline, and any number
    /// outside 0 to 4 is passed to ThrowEnumException instead of being stored as an unnamed value.
    /// </summary>
    static AchievementType Read(AchievementType value, ProtoReader source)
    {
        Int32 fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        value = new AchievementType();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        Int32 _value = source.ReadInt32();
                        value.Id = _value;
                    }
                    break;
                case 2:
                    if (value == null)
                    {
                        value = new AchievementType();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        Boolean _value = source.ReadBoolean();
                        value.IsActive = _value;
                    }
                    break;
                case 3:
                    if (value == null)
                    {
                        value = new AchievementType();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        Int32 _value = source.ReadInt32();
                        value.DisplayOrder = _value;
                    }
                    break;
                case 4:
                    if (value == null)
                    {
                        value = new AchievementType();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        // _value starts at default so that it is definitely assigned. A matched
                        // case replaces it with the named member; for example, 1 gives Currency.
                        AchievementTypes _value = default(AchievementTypes);
                        int enumValue = source.ReadInt32();
                        switch (enumValue)
                        {
                            case (Int32)0:
                                _value = AchievementTypes.CollectibleItem;
                                break;
                            case (Int32)1:
                                _value = AchievementTypes.Currency;
                                break;
                            case (Int32)2:
                                _value = AchievementTypes.Accomplishment;
                                break;
                            case (Int32)3:
                                _value = AchievementTypes.Assets;
                                break;
                            case (Int32)4:
                                _value = AchievementTypes.Score;
                                break;
                            default:
                                source.ThrowEnumException(typeof(AchievementTypes), enumValue);
                                break;
                        }
                        value.DataType = _value;
                    }
                    break;
                case 5:
                    if (value == null)
                    {
                        value = new AchievementType();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        String propertyName = source.ReadString();
                        if(!(propertyName == null))
                        {
                            value.NameId = propertyName;
                        }
                    }
                    break;
                case 6:
                    if (value == null)
                    {
                        value = new AchievementType();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        String propertyName = source.ReadString();
                        if(!(propertyName == null))
                        {
                            value.Name = propertyName;
                        }
                    }
                    break;
                case 7:
                    if (value == null)
                    {
                        value = new AchievementType();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        String propertyName = source.ReadString();
                        if(!(propertyName == null))
                        {
                            value.Description = propertyName;
                        }
                    }
                    break;
                case 8:
                    if (value == null)
                    {
                        value = new AchievementType();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        String propertyName = source.ReadString();
                        if(!(propertyName == null))
                        {
                            value.Url = propertyName;
                        }
                    }
                    break;
                case 9:
                    if (value == null)
                    {
                        value = new AchievementType();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        String propertyName = source.ReadString();
                        if(!(propertyName == null))
                        {
                            value.IconUrl = propertyName;
                        }
                    }
                    break;
                case 10:
                    if (value == null)
                    {
                        value = new AchievementType();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        Int32 _value = source.ReadInt32();
                        value.Points = _value;
                    }
                    break;
                case 11:
                    if (value == null)
                    {
                        value = new AchievementType();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        String propertyName = source.ReadString();
                        if(!(propertyName == null))
                        {
                            value.TrackingScoreNameId = propertyName;
                        }
                    }
                    break;
                case 12:
                    if (value == null)
                    {
                        value = new AchievementType();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        Int32 _value = source.ReadInt32();
                        value.TrackingScoreQuantity = _value;
                    }
                    break;
                case 13:
                    if (value == null)
                    {
                        value = new AchievementType();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        String propertyName = source.ReadString();
                        if(!(propertyName == null))
                        {
                            value.ArtUrl = propertyName;
                        }
                    }
                    break;
                case 14:
                    if (value == null)
                    {
                        value = new AchievementType();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        Int32 _value = source.ReadInt32();
                        value.Version = _value;
                    }
                    break;
                default:
                    if (value == null)
                    {
                        value = new AchievementType();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if (value == null)
        {
            value = new AchievementType();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// No AnalyticsEvents member is written: the method only enforces the exact runtime type, which
    /// must be non-null for GetType.
    /// </summary>
    static void Write(AnalyticsEvents value, ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof (AnalyticsEvents))
        {
             ThrowUnexpectedSubtype(typeof(AnalyticsEvents), value.GetType());
        }
    }
    /// <summary>
    /// Discards all fields of the message and returns the supplied AnalyticsEvents, or a newly
    /// noted one when none was passed.
    /// </summary>
    static AnalyticsEvents Read(AnalyticsEvents value, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new AnalyticsEvents();
                ProtoReader.NoteObject(value, source);
            }
            source.SkipField();
        }
        if (value == null)
        {
            value = new AnalyticsEvents();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes nothing beyond the exact-type check, so an AnalyticsNames value occupies no bytes in
    /// its enclosing message.
    /// </summary>
    static void Write(AnalyticsNames value, ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof (AnalyticsNames))
        {
             ThrowUnexpectedSubtype(typeof(AnalyticsNames), value.GetType());
        }
    }
    /// <summary>
    /// Skips every field and returns the supplied AnalyticsNames, or a new one created on the first
    /// field or after an empty message.
    /// </summary>
    static AnalyticsNames Read(AnalyticsNames value, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new AnalyticsNames();
                ProtoReader.NoteObject(value, source);
            }
            source.SkipField();
        }
        if (value == null)
        {
            value = new AnalyticsNames();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// The exact-type check rejects any class derived from AssetBase, and no AssetBase member is
    /// written.
    /// </summary>
    static void Write(AssetBase value, ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof (AssetBase))
        {
             ThrowUnexpectedSubtype(typeof(AssetBase), value.GetType());
        }
    }
    /// <summary>
    /// Returns the supplied AssetBase or a new one, after consuming and discarding every field in
    /// the message.
    /// </summary>
    static AssetBase Read(AssetBase value, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new AssetBase();
                ProtoReader.NoteObject(value, source);
            }
            source.SkipField();
        }
        if (value == null)
        {
            value = new AssetBase();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes StartIndex and Bits as two int32 varints at fields 1 and 2, both always present, even
    /// when zero.
    /// </summary>
    static void Write(BitListItem value, ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof (BitListItem))
        {
             ThrowUnexpectedSubtype(typeof(BitListItem), value.GetType());
        }
        Int32 StartIndex = value.StartIndex;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(StartIndex, dest);
        Int32 Bits = value.Bits;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(Bits, dest);
    }
    /// <summary>
    /// Reads StartIndex from field 1 and Bits from field 2, with the last occurrence winning. An
    /// item whose message lacks either field keeps the constructor's value for it.
    /// </summary>
    static BitListItem Read(BitListItem value, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        value = new BitListItem();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        Int32 _value = source.ReadInt32();
                        value.StartIndex = _value;
                    }
                    break;
                case 2:
                    if (value == null)
                    {
                        value = new BitListItem();
                        ProtoReader.NoteObject(value, source);
                    }
                    {
                        Int32 _value = source.ReadInt32();
                        value.Bits = _value;
                    }
                    break;
                default:
                    if (value == null)
                    {
                        value = new BitListItem();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        if (value == null)
        {
            value = new BitListItem();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes Items as repeated field 1, placing each element in its own sub-item written by
    /// Write(BitListItem). A null Items list writes nothing, and a null element throws at GetType
    /// inside Write(BitListItem).
    /// </summary>
    static void Write(BitList value, ProtoWriter dest)
    {
        if ((object)value.GetType() != (object)typeof (BitList))
        {
             ThrowUnexpectedSubtype(typeof(BitList), value.GetType());
        }
        List<BitListItem> _value = value.Items;
        if(!(_value == null))
        {
            List<BitListItem> items = _value;
            // Indexing the List directly walks the elements in list order. Each one gets its own
            // header, so the elements are never packed together.
            for(int i = 0; i < items.Count; i++)
            {
                BitListItem item = items[i];
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token0 = ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoWriter.EndSubItem(token0, dest);
            }
        }
    }
}
