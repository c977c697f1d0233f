/*
 * Converts event-related domain objects to and from the protocol buffer wire format, with
 * hand-written field-by-field readers and writers that run on the protobuf-net ProtoReader and
 * ProtoWriter. Each Write method checks that the runtime type is exact, then emits a fixed
 * sequence of numbered fields. Each Read method loops over whatever field headers arrive, in any
 * order, and copies recognised values onto the object. Read and Write for the same type must keep
 * the same field numbers and wire types, or data written by one will be misread by the other.
 * EventType nests lists of scaling records, and each record is written as a length-prefixed
 * sub-message through the overload for its element type.
 */
using Domain.Pelnevik;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
public sealed partial class ProtoModelClass : TypeModel
{
    /// <summary>
    /// Fills an Event from the reader, or builds a new one when obj is null, and returns it; a
    /// caller can pass an existing instance to merge incoming fields into it. Field numbers 1 to 16
    /// map to the properties below, so changing a number here breaks reading of data written with
    /// the old numbering.
    /// </summary>
    private static Event Read(Event obj, ProtoReader reader)
    {
        // ReadFieldHeader returns 0 at the end of the current message or sub-message, which ends
        // the loop; a positive return means FieldNumber now holds the next field's number.
        while (reader.ReadFieldHeader() > 0)
        {
            int field = reader.FieldNumber;
            // Fields may arrive in any order and may repeat; each case simply assigns, so if field
            // 2 appears twice the last Name read is the one kept.
            switch (field)
            {
                case 1:
                    long token22 = default(long);
                    // The object is created lazily on the first field and registered with the
                    // reader through NoteObject, so the reader's object tracking sees it before
                    // any of its values are stored.
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.Event()), reader);
                    token22 = reader.ReadInt64();
                    obj.Id = token22;
                    break;
                case 2:
                    String _string102 = default(String);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.Event()), reader);
                    _string102 = reader.ReadString();
                    // A null string leaves Name as it was rather than clearing it, so merging into
                    // an existing object never blanks a name.
                    if (_string102 != null) obj.Name = (String)_string102;
                    break;
                case 3:
                    long token1c = default(long);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.Event()), reader);
                    token1c = reader.ReadInt64();
                    obj.HostId = token1c;
                    break;
                case 4:
                    String _string107 = default(String);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.Event()), reader);
                    _string107 = reader.ReadString();
                    if (_string107 != null) obj.HostName = (String)_string107;
                    break;
                case 5:
                    DateTime DateTime52 = default(DateTime);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.Event()), reader);
                    // BclHelpers.ReadDateTime reads a DateTime that was stored as a nested message
                    // by BclHelpers.WriteDateTime, the same helper the writers below use.
                    DateTime52 = (DateTime)BclHelpers.ReadDateTime(reader);
                    obj.CreateTime = (System.DateTime)DateTime52;
                    break;
                case 6:
                    DateTime DateTime5b = default(DateTime);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.Event()), reader);
                    DateTime5b = (DateTime)BclHelpers.ReadDateTime(reader);
                    obj.FinishTime = (System.DateTime)DateTime5b;
                    break;
                case 7:
                    int int32c = default(int);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.Event()), reader);
                    // The explicit int casts are no-ops; ReadInt32 already returns int and the
                    // value is stored as read.
                    int32c = (int)reader.ReadInt32();
                    obj.EventTypeId = (int)int32c;
                    break;
                case 8:
                    int int320 = default(int);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.Event()), reader);
                    int320 = (int)reader.ReadInt32();
                    obj.BreedTypeId = (int)int320;
                    break;
                case 9:
                    int int324 = default(int);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.Event()), reader);
                    int324 = (int)reader.ReadInt32();
                    obj.MinLevel = (int)int324;
                    break;
                case 10:
                    int int328 = default(int);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.Event()), reader);
                    int328 = (int)reader.ReadInt32();
                    obj.MaxLevel = (int)int328;
                    break;
                case 11:
                    int int32d = default(int);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.Event()), reader);
                    int32d = (int)reader.ReadInt32();
                    obj.ClassTypeId = (int)int32d;
                    break;
                case 12:
                    int int330 = default(int);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.Event()), reader);
                    int330 = (int)reader.ReadInt32();
                    obj.SpeciesTypeId = (int)int330;
                    break;
                case 13:
                    int int334 = default(int);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.Event()), reader);
                    int334 = (int)reader.ReadInt32();
                    obj.Entries = (int)int334;
                    break;
                case 14:
                    int int338 = default(int);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.Event()), reader);
                    int338 = (int)reader.ReadInt32();
                    obj.EntryFee = (int)int338;
                    break;
                case 15:
                    bool bool3c = default(bool);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.Event()), reader);
                    bool3c = (bool)reader.ReadBoolean();
                    obj.Completed = (bool)bool3c;
                    break;
                case 16:
                    long token340 = default(long);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.Event()), reader);
                    token340 = reader.ReadInt64();
                    obj.Purse = token340;
                    break;
                // Unknown field numbers are skipped rather than rejected, so data carrying extra
                // fields still loads, and the extra fields are dropped.
                default:
                    if (obj == null)
                        ProtoReader.NoteObject(obj = new Domain.Pelnevik.Event(), reader);
                    // SkipField uses the wire type from the header to know how many bytes to pass
                    // over; it must be called, or the next ReadFieldHeader would start in the
                    // middle of this field's value.
                    reader.SkipField();
                    break;
            }
        }
        // When the message has no fields at all, the loop never runs and a default Event is still
        // created and registered here, so the caller never receives null.
        if (obj == null)
            ProtoReader.NoteObject(obj = new Domain.Pelnevik.Event(), reader);
        return obj;
    }
    /// <summary>
    /// Writes an EventBet as fields 1 to 11, and these numbers must match the cases in
    /// Read(EventBet). Numeric and boolean fields are always written, even when zero or false,
    /// while each string field is left out when null.
    /// </summary>
    private static void Write(EventBet obj, ProtoWriter writer)
    {
        // Only the exact EventBet type is accepted; a derived instance makes
        // ThrowUnexpectedSubtype throw, because this method would otherwise write only the base
        // fields.
        if (obj.GetType() != typeof(Domain.Pelnevik.EventBet)) TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.EventBet), obj.GetType());
        long token48 = obj.Id;
        // The header packs field number and wire type into one varint: for field 1 with Variant
        // (type 0) the tag is (1 << 3) | 0 = 8.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(token48, writer);
        long token4c = obj.EventId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt64(token4c, writer);
        long token50 = obj.AnimalId;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt64(token50, writer);
        string _string54 = obj.Name;
        // A null Name emits nothing, so after a round trip the reader leaves Name at the value the
        // new object starts with; an empty string is still written as a zero-length field.
        if (_string54 != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(_string54, writer);
        }
        long token5d = obj.OwnerId;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt64(token5d, writer);
        string _string61 = obj.OwnerName;
        if (_string61 != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(_string61, writer);
        }
        // Fields are written in ascending field-number order, but the reader does not depend on
        // that order.
        long token66 = obj.BettorId;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt64(token66, writer);
        string _string6a = obj.BettorName;
        if (_string6a != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(_string6a, writer);
        }
        long token6f = obj.Amount;
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt64(token6f, writer);
        // The boolean is written as a varint, 0 or 1, under field 10.
        bool bool73 = obj.Paid;
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(bool73, writer);
        long token78 = obj.Payout;
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt64(token78, writer);
    }
    /// <summary>
    /// Mirrors Write(EventBet): the case for each field number reads the same wire type that the
    /// writer emits for it. As with Event, a passed-in obj is updated in place, and missing fields
    /// keep whatever value obj already had.
    /// </summary>
    private static EventBet Read(EventBet obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            int field = reader.FieldNumber;
            switch (field)
            {
                case 1:
                    long token7b = default(long);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.EventBet()), reader);
                    token7b = reader.ReadInt64();
                    obj.Id = token7b;
                    break;
                case 2:
                    long token7f = default(long);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.EventBet()), reader);
                    token7f = reader.ReadInt64();
                    obj.EventId = token7f;
                    break;
                case 3:
                    long token83 = default(long);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.EventBet()), reader);
                    token83 = reader.ReadInt64();
                    obj.AnimalId = token83;
                    break;
                case 4:
                    String _string87 = default(String);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.EventBet()), reader);
                    _string87 = reader.ReadString();
                    // Null strings are ignored here too, so an absent or null field 4 does not
                    // overwrite an existing Name.
                    if (_string87 != null) obj.Name = (String)_string87;
                    break;
                case 5:
                    long token8c = default(long);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.EventBet()), reader);
                    token8c = reader.ReadInt64();
                    obj.OwnerId = token8c;
                    break;
                case 6:
                    String _string91 = default(String);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.EventBet()), reader);
                    _string91 = reader.ReadString();
                    if (_string91 != null) obj.OwnerName = (String)_string91;
                    break;
                case 7:
                    long token98 = default(long);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.EventBet()), reader);
                    token98 = reader.ReadInt64();
                    obj.BettorId = token98;
                    break;
                case 8:
                    String _string9c = default(String);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.EventBet()), reader);
                    _string9c = reader.ReadString();
                    if (_string9c != null) obj.BettorName = (String)_string9c;
                    break;
                case 9:
                    long _long9d = default(long);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.EventBet()), reader);
                    _long9d = reader.ReadInt64();
                    // The long cast on Amount does nothing because ReadInt64 already returns a
                    // long.
                    obj.Amount = (long)_long9d;
                    break;
                case 10:
                    bool boola8 = default(bool);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.EventBet()), reader);
                    boola8 = (bool)reader.ReadBoolean();
                    obj.Paid = (bool)boola8;
                    break;
                case 11:
                    long token9e = default(long);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.EventBet()), reader);
                    token9e = reader.ReadInt64();
                    obj.Payout = token9e;
                    break;
                default:
                    if (obj == null)
                        ProtoReader.NoteObject(obj = new Domain.Pelnevik.EventBet(), reader);
                    // Unrecognised fields are skipped by their wire type so that later known
                    // fields are still read correctly.
                    reader.SkipField();
                    break;
            }
        }
        // An empty EventBet message still yields a new, registered instance instead of null.
        if (obj == null)
            ProtoReader.NoteObject(obj = new Domain.Pelnevik.EventBet(), reader);
        return obj;
    }
    /// <summary>
    /// Writes an EventEntry as fields 1 to 11, using the same rules: exact type only, value types
    /// always written, strings only when not null.
    /// </summary>
    private static void Write(EventEntry obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(Domain.Pelnevik.EventEntry)) TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.EventEntry), obj.GetType());
        long tokena4 = obj.Id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(tokena4, writer);
        long tokena8 = obj.AnimalId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt64(tokena8, writer);
        string _stringac = obj.Name;
        if (_stringac != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(_stringac, writer);
        }
        long tokenb1 = obj.OwnerId;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt64(tokenb1, writer);
        string _stringb5 = obj.OwnerName;
        if (_stringb5 != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(_stringb5, writer);
        }
        long tokenba = obj.EventId;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt64(tokenba, writer);
        string _stringbe = obj.EventName;
        if (_stringbe != null)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(_stringbe, writer);
        }
        // ScoreTime is always written, so a default DateTime is sent as well instead of being left
        // out.
        DateTime DateTimebf = (DateTime)obj.ScoreTime;
        // The header uses WireType.String because BclHelpers.WriteDateTime writes the time as a
        // length-delimited nested message; field 8 with type 2 gives tag (8 << 3) | 2 = 66.
        ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
        BclHelpers.WriteDateTime(DateTimebf, writer);
        // Score and Place go out through WriteInt32, Prize through WriteInt64, matching ReadInt32
        // and ReadInt64 in the cases for fields 9, 11 and 10.
        int int32c3 = obj.Score;
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(int32c3, writer);
        long tokenc7 = obj.Prize;
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt64(tokenc7, writer);
        int int32cb = obj.Place;
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(int32cb, writer);
    }
    /// <summary>
    /// Reads an EventEntry with the numbering of Write(EventEntry); a field the stream leaves out
    /// keeps the value already on obj or on the new instance.
    /// </summary>
    private static EventEntry Read(EventEntry obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            int field = reader.FieldNumber;
            switch (field)
            {
                case 1:
                    long tokencf = default(long);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.EventEntry()), reader);
                    tokencf = reader.ReadInt64();
                    obj.Id = tokencf;
                    break;
                case 2:
                    long tokend3 = default(long);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.EventEntry()), reader);
                    tokend3 = reader.ReadInt64();
                    obj.AnimalId = tokend3;
                    break;
                case 3:
                    String _stringd7 = default(String);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.EventEntry()), reader);
                    _stringd7 = reader.ReadString();
                    // Name, OwnerName and EventName are only set when the reader returns a
                    // non-null string.
                    if (_stringd7 != null) obj.Name = (String)_stringd7;
                    break;
                case 4:
                    long tokenda = default(long);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.EventEntry()), reader);
                    tokenda = reader.ReadInt64();
                    obj.OwnerId = tokenda;
                    break;
                case 5:
                    String _stringde = default(String);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.EventEntry()), reader);
                    _stringde = reader.ReadString();
                    if (_stringde != null) obj.OwnerName = (String)_stringde;
                    break;
                case 6:
                    long tokene5 = default(long);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.EventEntry()), reader);
                    tokene5 = reader.ReadInt64();
                    obj.EventId = tokene5;
                    break;
                case 7:
                    String _stringe9 = default(String);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.EventEntry()), reader);
                    _stringe9 = reader.ReadString();
                    if (_stringe9 != null) obj.EventName = (String)_stringe9;
                    break;
                case 8:
                    DateTime DateTimeed = default(DateTime);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.EventEntry()), reader);
                    // The ScoreTime value is read through the same BclHelpers format that
                    // Write(EventEntry) used for field 8.
                    DateTimeed = (DateTime)BclHelpers.ReadDateTime(reader);
                    obj.ScoreTime = (System.DateTime)DateTimeed;
                    break;
                case 9:
                    int int32f1 = default(int);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.EventEntry()), reader);
                    int32f1 = (int)reader.ReadInt32();
                    obj.Score = (int)int32f1;
                    break;
                case 10:
                    long tokenf5 = default(long);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.EventEntry()), reader);
                    tokenf5 = reader.ReadInt64();
                    obj.Prize = tokenf5;
                    break;
                case 11:
                    int int32f9 = default(int);
                    if (obj == null)
                        ProtoReader.NoteObject((obj = new Domain.Pelnevik.EventEntry()), reader);
                    int32f9 = (int)reader.ReadInt32();
                    obj.Place = (int)int32f9;
                    break;
                // Unknown fields are passed over, so data with extra fields can still be read into
                // this type.
                default:
                    if (obj == null)
                        ProtoReader.NoteObject(obj = new Domain.Pelnevik.EventEntry(), reader);
                    reader.SkipField();
                    break;
            }
        }
        // With no fields present, a blank EventEntry is created and registered before it is
        // returned.
        if (obj == null)
            ProtoReader.NoteObject(obj = new Domain.Pelnevik.EventEntry(), reader);
        return obj;
    }
    /// <summary>
    /// Writes an EventType: scalar fields 1 to 6, then four lists of scaling records as repeated
    /// nested messages in fields 7 to 10, then ArtUrl and Version in fields 11 and 12. Each list
    /// element is framed as its own sub-message.
    /// </summary>
    private static void Write(EventType obj, ProtoWriter writer)
    {
        // A subtype of EventType is refused here, as in the other writers, so that fields a
        // subclass adds are never silently dropped.
        if (obj.GetType() != typeof(Domain.Pelnevik.EventType)) TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.EventType), obj.GetType());
        int int32fd = obj.Id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(int32fd, writer);
        string _string101 = obj.Name;
        if (_string101 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(_string101, writer);
        }
        string _string106 = obj.Description;
        if (_string106 != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(_string106, writer);
        }
        string _string10b = obj.IconUrl;
        if (_string10b != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(_string10b, writer);
        }
        int int32110 = obj.SpeciesTypeId;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(int32110, writer);
        int int32114 = obj.EventGroupTypeId;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(int32114, writer);
        // A null list writes nothing; an empty list also writes nothing, so a reader cannot tell
        // null from empty after a round trip.
        if (obj.BreedBonuses != null)
        {
            IList<EventScoreBreedScaling> collection4 = obj.BreedBonuses;
            // The list is walked with its enumerator, and the finally block below disposes it even
            // if writing an element throws.
            IEnumerator<EventScoreBreedScaling> enumerator4 = collection4.GetEnumerator();
            try
            {
                while (enumerator4.MoveNext())
                {
                    EventScoreBreedScaling x4 = enumerator4.Current;
                    {
                        // Repeated fields carry no count: each element gets its own field-7
                        // header, so two bonuses produce two separate field-7 entries in list
                        // order.
                        ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                        // StartSubItem opens a length-prefixed block for the element, and the
                        // returned token must be handed to EndSubItem after the element's fields
                        // are written, or the framing is left open.
                        SubItemToken token115 = ProtoWriter.StartSubItem(x4, writer);
                        // Overload resolution picks the Write method for EventScoreBreedScaling,
                        // which writes the element's own fields inside the sub-message.
                        Write(x4, writer);
                        ProtoWriter.EndSubItem(token115, writer);
                    }
                }
            }
            finally
            {
                // Disposing the enumerator in finally releases it whether the loop finishes or an
                // exception leaves it early.
                if (enumerator4 != null) enumerator4.Dispose();
            }
        }
        // ClassBonuses follows the same pattern as BreedBonuses under field 8, with each element
        // in its own sub-message.
        if (obj.ClassBonuses != null)
        {
            IList<EventScoreClassScaling> collection125 = obj.ClassBonuses;
            IEnumerator<EventScoreClassScaling> enumerator25 = collection125.GetEnumerator();
            try
            {
                while (enumerator25.MoveNext())
                {
                    EventScoreClassScaling x25 = enumerator25.Current;
                    {
                        ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                        SubItemToken token12c = ProtoWriter.StartSubItem(x25, writer);
                        Write(x25, writer);
                        ProtoWriter.EndSubItem(token12c, writer);
                    }
                }
            }
            finally
            {
                if (enumerator25 != null) enumerator25.Dispose();
            }
        }
        // StatBonuses is written under field 9, one header and sub-message per element, skipped
        // entirely when the list is null.
        if (obj.StatBonuses != null)
        {
            IList<EventScoreStatScaling> collection136 = obj.StatBonuses;
            IEnumerator<EventScoreStatScaling> enumerator36 = collection136.GetEnumerator();
            try
            {
                while (enumerator36.MoveNext())
                {
                    EventScoreStatScaling x36 = enumerator36.Current;
                    {
                        ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                        SubItemToken token13d = ProtoWriter.StartSubItem(x36, writer);
                        Write(x36, writer);
                        ProtoWriter.EndSubItem(token13d, writer);
                    }
                }
            }
            finally
            {
                if (enumerator36 != null) enumerator36.Dispose();
            }
        }
        // SuitBonuses uses field 10 with the same per-element framing and null handling.
        if (obj.SuitBonuses != null)
        {
            IList<EventScoreSuitScaling> collection147 = obj.SuitBonuses;
            IEnumerator<EventScoreSuitScaling> enumerator47 = collection147.GetEnumerator();
            try
            {
                while (enumerator47.MoveNext())
                {
                    EventScoreSuitScaling x47 = enumerator47.Current;
                    {
                        ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                        SubItemToken token14e = ProtoWriter.StartSubItem(x47, writer);
                        Write(x47, writer);
                        ProtoWriter.EndSubItem(token14e, writer);
                    }
                }
            }
            finally
            {
                if (enumerator47 != null) enumerator47.Dispose();
            }
        }
        // ArtUrl is written after the lists with field number 11; the reader does not need this
        // order, but the number must stay unique within EventType.
        string _string154 = obj.ArtUrl;
        if (_string154 != null)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            ProtoWriter.WriteString(_string154, writer);
        }
        // Version is always written as a varint in field 12, even when it is zero.
        int int32159 = obj.Version;
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
        ProtoWriter.WriteInt32(int32159, writer);
    }
}
