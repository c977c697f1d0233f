/*
 * Encodes Domain.Pelnevik objects into the protocol buffers wire format and decodes them back.
 * Each type has a static Write overload on this TypeModel, and each type except AnimalTrainType
 * also has a Read overload. Each Write first checks that the object is exactly the declared type,
 * then emits its members in ascending field-number order as a field header followed by the value.
 * Nested messages and list items are wrapped between StartSubItem and EndSubItem so that they are
 * length-prefixed. Each Read loops over field headers until the reader returns zero, merges known
 * fields into the object it was given, skips the rest, and creates that object lazily. AnimalFull
 * and AnimalTrainType reach their child types by calling the matching Write or Read overload.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelClass : TypeModel
{
    /// <summary>
    /// Writes the three members as fields 1 to 3. Zero values are not skipped, so a default
    /// instance still costs 12 bytes: 2 for ClassTypeId 0 (one header byte and one varint byte),
    /// plus 5 for each float (one header byte and four data bytes).
    /// </summary>
    private static void Write(global::Domain.Pelnevik.EventScoreClassScaling obj, ProtoWriter writer)
    {

        {
            // Exact type comparison: an instance of a derived class is handed to
            // ThrowUnexpectedSubtype before any field is emitted, because these field blocks cover
            // only the declared type's members.
            if(obj.GetType() != typeof(global::Domain.Pelnevik.EventScoreClassScaling)) ThrowUnexpectedSubtype(typeof(global::Domain.Pelnevik.EventScoreClassScaling), obj.GetType());
            {
                int fieldValue = obj.ClassTypeId;
                // The header packs field number and wire type as (1 << 3) | 0 = 8, which is one
                // byte. A negative id takes the full ten-byte varint, because protobuf
                // sign-extends int32 values to 64 bits.
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(fieldValue, writer);
            }
            {
                float fieldValue = obj.Scale;
                // Fixed32 stores the float as four little-endian bytes after the header (2 << 3) |
                // 5 = 21. Its size does not depend on the value, so 0, NaN and infinities all cost
                // the same.
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(fieldValue, writer);
            }
            {
                float fieldValue = obj.Bonus;
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(fieldValue, writer);
            }
        }
    }

    /// <summary>
    /// Merges fields into obj, which may be null or an existing instance. Members absent from the
    /// stream keep their current values, and a field that appears twice leaves the last occurrence
    /// in place.
    /// </summary>
    private static global::Domain.Pelnevik.EventScoreClassScaling Read(global::Domain.Pelnevik.EventScoreClassScaling obj, ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, and that ends
        // the loop. Each case must consume exactly its own field's payload so that the next header
        // lines up.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                {
                    // The instance is created on first use and registered with NoteObject so the
                    // reader can track it for reference handling. Because every case, including
                    // default, does this, obj is non-null after any field is read.
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.EventScoreClassScaling(), reader);
                    int fieldValue = reader.ReadInt32();
                    obj.ClassTypeId = fieldValue;
                }
                break;
            case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.EventScoreClassScaling(), reader);
                    float fieldValue = reader.ReadSingle();
                    obj.Scale = fieldValue;
                }
                break;
            case 3:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.EventScoreClassScaling(), reader);
                    float fieldValue = reader.ReadSingle();
                    obj.Bonus = fieldValue;
                }
                break;
            // Field numbers other than 1 to 3 are skipped according to their wire type, so extra
            // fields in the stream do not fail the read.
            default:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.EventScoreClassScaling(), reader);
                    reader.SkipField();
                }
                break;
        }
        // Runs only when the message had no fields at all, for example a zero-length sub-item, so
        // callers always get a non-null instance back.
        if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.EventScoreClassScaling(), reader);
        return obj;
    }

    /// <summary>
    /// Uses the same layout as the class-scaling writer, except that field 1 carries
    /// AnimalStatTypeId. The two messages are identical on the wire, so only the calling context
    /// tells them apart.
    /// </summary>
    private static void Write(global::Domain.Pelnevik.EventScoreStatScaling obj, ProtoWriter writer)
    {

        {
            if(obj.GetType() != typeof(global::Domain.Pelnevik.EventScoreStatScaling)) ThrowUnexpectedSubtype(typeof(global::Domain.Pelnevik.EventScoreStatScaling), obj.GetType());
            {
                int fieldValue = obj.AnimalStatTypeId;
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(fieldValue, writer);
            }
            {
                float fieldValue = obj.Scale;
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(fieldValue, writer);
            }
            {
                float fieldValue = obj.Bonus;
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(fieldValue, writer);
            }
        }
    }

    /// <summary>
    /// Mirrors the class-scaling reader: lazy creation, the last value wins, and unknown fields are
    /// skipped. An empty message returns a new instance whose members hold whatever its constructor
    /// set.
    /// </summary>
    private static global::Domain.Pelnevik.EventScoreStatScaling Read(global::Domain.Pelnevik.EventScoreStatScaling obj, ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.EventScoreStatScaling(), reader);
                    int fieldValue = reader.ReadInt32();
                    obj.AnimalStatTypeId = fieldValue;
                }
                break;
            case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.EventScoreStatScaling(), reader);
                    float fieldValue = reader.ReadSingle();
                    obj.Scale = fieldValue;
                }
                break;
            case 3:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.EventScoreStatScaling(), reader);
                    float fieldValue = reader.ReadSingle();
                    obj.Bonus = fieldValue;
                }
                break;
            default:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.EventScoreStatScaling(), reader);
                    reader.SkipField();
                }
                break;
        }
        if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.EventScoreStatScaling(), reader);
        return obj;
    }

    /// <summary>
    /// Emits Data as a nested message in field 1 and each event as its own field-2 entry. A null
    /// Data is omitted entirely. A null Events list and an empty one both write nothing, so the
    /// reader cannot tell them apart.
    /// </summary>
    private static void Write(global::Domain.Pelnevik.AnimalFull obj, ProtoWriter writer)
    {

        {
            if(obj.GetType() != typeof(global::Domain.Pelnevik.AnimalFull)) ThrowUnexpectedSubtype(typeof(global::Domain.Pelnevik.AnimalFull), obj.GetType());
            {
                global::Domain.Pelnevik.Animal fieldValue = obj.Data;
                // Null is not encoded as a value. When field 1 is missing, the reader's target
                // keeps whatever Data it already had.
                if (fieldValue != null)
                {
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem opens a length-delimited region whose length is settled at
                    // EndSubItem. The token must be handed back to the matching EndSubItem so that
                    // nested regions stay balanced.
                    SubItemToken token = ProtoWriter.StartSubItem(fieldValue, writer);
                    // Recurses into the Animal overload of Write, whose fields land inside the
                    // region opened above.
                    Write(fieldValue, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            {
                global::System.Collections.Generic.IList<global::Domain.Pelnevik.EventEntry> list = obj.Events;
                if(list != null) {
                    var actualList = (global::System.Collections.Generic.IList<global::Domain.Pelnevik.EventEntry>)list;
                    // This is a repeated field, not a packed one: each item gets its own header,
                    // (2 << 3) | 2 = 18, and its own length prefix. Three events therefore produce
                    // three separate field-2 entries in list order.
                    foreach(global::Domain.Pelnevik.EventEntry item in actualList)
                    {
                        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                        SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reads into obj, or into a newly noted instance when obj is null. Data is merged into the
    /// existing nested object and events are appended, so reading into a populated AnimalFull
    /// extends its Events instead of replacing them.
    /// </summary>
    private static global::Domain.Pelnevik.AnimalFull Read(global::Domain.Pelnevik.AnimalFull obj, ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalFull(), reader);
                    global::Domain.Pelnevik.Animal fieldValue;
                    SubItemToken token;
                    // Passing the current Data lets the Animal overload of Read work on the
                    // existing object. Its return value is assigned back below.
                    fieldValue = obj.Data;
                    // The nested message is bounded by its length prefix. The inner
                    // ReadFieldHeader loop therefore stops at 0 at the end of this sub-item, not
                    // at the end of the outer message.
                    token = ProtoReader.StartSubItem(reader);
                    fieldValue = Read(fieldValue, reader);
                    ProtoReader.EndSubItem(token, reader);
                    // The non-null check keeps the previous Data when the nested read returns
                    // null.
                    if (fieldValue != null) obj.Data = fieldValue;
                }
                break;
            case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalFull(), reader);
                    // Appends to the existing list when there is one. A null list is replaced by a
                    // new List, which is stored on obj only after the loop.
                    global::System.Collections.Generic.IList<global::Domain.Pelnevik.EventEntry> list = obj.Events;
                    var oldList = (global::System.Collections.Generic.IList<global::Domain.Pelnevik.EventEntry>)list;
                    if(list == null) {
                        list = new global::System.Collections.Generic.List<global::Domain.Pelnevik.EventEntry>();
                    }
                    // The current field number is saved so the loop can consume consecutive
                    // field-2 entries in one pass. Entries separated by other fields come back
                    // through this case and append to the same list.
                    int field = reader.FieldNumber;
                    // At least one item is always read, because the outer loop already consumed
                    // its header. TryReadFieldHeader advances only when the next header is also
                    // field 2, and otherwise leaves it for the outer loop.
                    do
                    {
                        { SubItemToken token = ProtoReader.StartSubItem(reader); list.Add(Read(default(global::Domain.Pelnevik.EventEntry), reader)); ProtoReader.EndSubItem(token, reader); }
                    } while(reader.TryReadFieldHeader(field));
                    // ReferenceEquals tells whether the list is the one already on obj. For
                    // example, if Events was null on entry, a new list was built here and must be
                    // assigned; if Events already existed, it was filled in place and needs no
                    // assignment.
                    oldList = ReferenceEquals(oldList, list) ? null : list;
                    if(oldList != null) obj.Events = list;
                }
                break;
            default:
                {
                    // Unknown fields are skipped, so an AnimalFull stream with extra members still
                    // decodes Data and Events.
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalFull(), reader);
                    reader.SkipField();
                }
                break;
        }
        if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalFull(), reader);
        return obj;
    }

    /// <summary>
    /// Writes the ids and OwnerId as varints unconditionally, and each of the four strings only
    /// when it is non-null. An empty string is still written, as a header plus a zero length byte.
    /// </summary>
    private static void Write(global::Domain.Pelnevik.AnimalSkinType obj, ProtoWriter writer)
    {

        {
            if(obj.GetType() != typeof(global::Domain.Pelnevik.AnimalSkinType)) ThrowUnexpectedSubtype(typeof(global::Domain.Pelnevik.AnimalSkinType), obj.GetType());
            {
                int fieldValue = obj.Id;
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(fieldValue, writer);
            }
            {
                int fieldValue = obj.SpeciesTypeId;
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(fieldValue, writer);
            }
            {
                string fieldValue = obj.Name;
                if (fieldValue != null)
                {
                    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(fieldValue, writer);
                }
            }
            {
                string fieldValue = obj.Description;
                if (fieldValue != null)
                {
                    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(fieldValue, writer);
                }
            }
            {
                string fieldValue = obj.IconUrl;
                if (fieldValue != null)
                {
                    ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(fieldValue, writer);
                }
            }
            {
                string fieldValue = obj.ArtUrl;
                if (fieldValue != null)
                {
                    ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(fieldValue, writer);
                }
            }
            {
                // OwnerId is 64-bit and goes through WriteInt64, so values beyond the int range
                // survive. For example, 300 encodes as header 0x38 followed by the varint bytes
                // 0xAC 0x02.
                long fieldValue = obj.OwnerId;
                ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt64(fieldValue, writer);
            }
            {
                int fieldValue = obj.Version;
                ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(fieldValue, writer);
            }
        }
    }

    /// <summary>
    /// Fields may arrive in any order. A string member is overwritten only when the reader yields a
    /// non-null value, so when a field is absent the member keeps its prior value, whether that
    /// came from the constructor or from the passed-in object.
    /// </summary>
    private static global::Domain.Pelnevik.AnimalSkinType Read(global::Domain.Pelnevik.AnimalSkinType obj, ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalSkinType(), reader);
                    int fieldValue = reader.ReadInt32();
                    obj.Id = fieldValue;
                }
                break;
            case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalSkinType(), reader);
                    int fieldValue = reader.ReadInt32();
                    obj.SpeciesTypeId = fieldValue;
                }
                break;
            case 3:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalSkinType(), reader);
                    string fieldValue = reader.ReadString();
                    // Assigned only when non-null, so this path never clears an existing Name.
                    if (fieldValue != null) obj.Name = fieldValue;
                }
                break;
            case 4:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalSkinType(), reader);
                    string fieldValue = reader.ReadString();
                    if (fieldValue != null) obj.Description = fieldValue;
                }
                break;
            case 5:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalSkinType(), reader);
                    string fieldValue = reader.ReadString();
                    if (fieldValue != null) obj.IconUrl = fieldValue;
                }
                break;
            case 6:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalSkinType(), reader);
                    string fieldValue = reader.ReadString();
                    if (fieldValue != null) obj.ArtUrl = fieldValue;
                }
                break;
            case 7:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalSkinType(), reader);
                    // Read with ReadInt64 to match the writer; a 32-bit read here would lose the
                    // high bits of large owner ids.
                    long fieldValue = reader.ReadInt64();
                    obj.OwnerId = fieldValue;
                }
                break;
            case 8:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalSkinType(), reader);
                    int fieldValue = reader.ReadInt32();
                    obj.Version = fieldValue;
                }
                break;
            default:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalSkinType(), reader);
                    reader.SkipField();
                }
                break;
        }
        if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalSkinType(), reader);
        return obj;
    }

    /// <summary>
    /// Has the same shape as the skin-type writer, except that field 6 holds the
    /// BreedingOnlyLooksAtParents flag and ArtUrl moves to field 7. Field numbers are the contract
    /// with the reader: changing one makes older encodings decode into the wrong member.
    /// </summary>
    private static void Write(global::Domain.Pelnevik.AnimalStatType obj, ProtoWriter writer)
    {

        {
            if(obj.GetType() != typeof(global::Domain.Pelnevik.AnimalStatType)) ThrowUnexpectedSubtype(typeof(global::Domain.Pelnevik.AnimalStatType), obj.GetType());
            {
                int fieldValue = obj.Id;
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(fieldValue, writer);
            }
            {
                int fieldValue = obj.SpeciesTypeId;
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(fieldValue, writer);
            }
            {
                string fieldValue = obj.Name;
                if (fieldValue != null)
                {
                    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(fieldValue, writer);
                }
            }
            {
                string fieldValue = obj.Description;
                if (fieldValue != null)
                {
                    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(fieldValue, writer);
                }
            }
            {
                string fieldValue = obj.IconUrl;
                if (fieldValue != null)
                {
                    ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(fieldValue, writer);
                }
            }
            {
                bool fieldValue = obj.BreedingOnlyLooksAtParents;
                // A bool is the varint 0 or 1 after the header (6 << 3) | 0 = 48. False is still
                // written, costing two bytes.
                ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteBoolean(fieldValue, writer);
            }
            {
                string fieldValue = obj.ArtUrl;
                if (fieldValue != null)
                {
                    ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(fieldValue, writer);
                }
            }
            {
                int fieldValue = obj.Version;
                ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(fieldValue, writer);
            }
        }
    }

    /// <summary>
    /// Reads fields 1 to 8 using the writer's numbering: field 6 is decoded with ReadBoolean, and
    /// the string fields are guarded against null. Fields outside that range are skipped.
    /// </summary>
    private static global::Domain.Pelnevik.AnimalStatType Read(global::Domain.Pelnevik.AnimalStatType obj, ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalStatType(), reader);
                    int fieldValue = reader.ReadInt32();
                    obj.Id = fieldValue;
                }
                break;
            case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalStatType(), reader);
                    int fieldValue = reader.ReadInt32();
                    obj.SpeciesTypeId = fieldValue;
                }
                break;
            case 3:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalStatType(), reader);
                    string fieldValue = reader.ReadString();
                    if (fieldValue != null) obj.Name = fieldValue;
                }
                break;
            case 4:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalStatType(), reader);
                    string fieldValue = reader.ReadString();
                    if (fieldValue != null) obj.Description = fieldValue;
                }
                break;
            case 5:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalStatType(), reader);
                    string fieldValue = reader.ReadString();
                    if (fieldValue != null) obj.IconUrl = fieldValue;
                }
                break;
            case 6:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalStatType(), reader);
                    bool fieldValue = reader.ReadBoolean();
                    obj.BreedingOnlyLooksAtParents = fieldValue;
                }
                break;
            case 7:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalStatType(), reader);
                    string fieldValue = reader.ReadString();
                    if (fieldValue != null) obj.ArtUrl = fieldValue;
                }
                break;
            case 8:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalStatType(), reader);
                    int fieldValue = reader.ReadInt32();
                    obj.Version = fieldValue;
                }
                break;
            default:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalStatType(), reader);
                    reader.SkipField();
                }
                break;
        }
        if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalStatType(), reader);
        return obj;
    }

    /// <summary>
    /// Wire-identical to the two scaling messages: an int32 id in field 1 and two Fixed32 floats.
    /// The AnimalTrainType writer below emits one of these as a nested item for each
    /// StatTrainAmounts entry.
    /// </summary>
    private static void Write(global::Domain.Pelnevik.AnimalStatTrainAmount obj, ProtoWriter writer)
    {

        {
            if(obj.GetType() != typeof(global::Domain.Pelnevik.AnimalStatTrainAmount)) ThrowUnexpectedSubtype(typeof(global::Domain.Pelnevik.AnimalStatTrainAmount), obj.GetType());
            {
                int fieldValue = obj.AnimalStatTypeId;
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(fieldValue, writer);
            }
            {
                float fieldValue = obj.Scale;
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(fieldValue, writer);
            }
            {
                float fieldValue = obj.Bonus;
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(fieldValue, writer);
            }
        }
    }

    /// <summary>
    /// Decodes one AnimalStatTrainAmount. When the message sits inside a sub-item, the length
    /// prefix makes ReadFieldHeader return 0 at the item's end, so a following sibling is never
    /// consumed by this loop.
    /// </summary>
    private static global::Domain.Pelnevik.AnimalStatTrainAmount Read(global::Domain.Pelnevik.AnimalStatTrainAmount obj, ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber)
        {
            case 1:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalStatTrainAmount(), reader);
                    int fieldValue = reader.ReadInt32();
                    obj.AnimalStatTypeId = fieldValue;
                }
                break;
            case 2:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalStatTrainAmount(), reader);
                    float fieldValue = reader.ReadSingle();
                    obj.Scale = fieldValue;
                }
                break;
            case 3:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalStatTrainAmount(), reader);
                    float fieldValue = reader.ReadSingle();
                    obj.Bonus = fieldValue;
                }
                break;
            default:
                {
                    if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalStatTrainAmount(), reader);
                    reader.SkipField();
                }
                break;
        }
        if (obj == null) ProtoReader.NoteObject(obj = new global::Domain.Pelnevik.AnimalStatTrainAmount(), reader);
        return obj;
    }

    /// <summary>
    /// Writes ten fields in field-number order. EventGroupTypeId and EnergyCost are plain int32
    /// varints, the stat amounts form a repeated nested message in field 8, and ArtUrl and Version
    /// follow the list.
    /// </summary>
    private static void Write(global::Domain.Pelnevik.AnimalTrainType obj, ProtoWriter writer)
    {

        {
            if(obj.GetType() != typeof(global::Domain.Pelnevik.AnimalTrainType)) ThrowUnexpectedSubtype(typeof(global::Domain.Pelnevik.AnimalTrainType), obj.GetType());
            {
                int fieldValue = obj.Id;
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(fieldValue, writer);
            }
            {
                int fieldValue = obj.SpeciesTypeId;
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(fieldValue, writer);
            }
            {
                int fieldValue = obj.EventGroupTypeId;
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(fieldValue, writer);
            }
            {
                string fieldValue = obj.Name;
                if (fieldValue != null)
                {
                    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(fieldValue, writer);
                }
            }
            {
                string fieldValue = obj.Description;
                if (fieldValue != null)
                {
                    ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(fieldValue, writer);
                }
            }
            {
                string fieldValue = obj.IconUrl;
                if (fieldValue != null)
                {
                    ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(fieldValue, writer);
                }
            }
            {
                int fieldValue = obj.EnergyCost;
                ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(fieldValue, writer);
            }
            {
                global::System.Collections.Generic.IList<global::Domain.Pelnevik.AnimalStatTrainAmount> list = obj.StatTrainAmounts;
                if(list != null) {
                    var actualList = (global::System.Collections.Generic.IList<global::Domain.Pelnevik.AnimalStatTrainAmount>)list;
                    // Each entry becomes its own field-8 sub-item with header (8 << 3) | 2 = 66. A
                    // null or empty list writes no field 8 at all.
                    foreach(global::Domain.Pelnevik.AnimalStatTrainAmount item in actualList)
                    {
                        ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                        SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                        // Dispatches to the AnimalStatTrainAmount overload above, which applies
                        // its own exact-type check to each item.
                        Write(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            {
                string fieldValue = obj.ArtUrl;
                if (fieldValue != null)
                {
                    ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                    ProtoWriter.WriteString(fieldValue, writer);
                }
            }
            {
                int fieldValue = obj.Version;
                // Field 10 uses the header (10 << 3) | 0 = 80, which still fits in one byte. Field
                // numbers from 16 upward would need two header bytes.
                ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
                ProtoWriter.WriteInt32(fieldValue, writer);
            }
        }
    }
}
