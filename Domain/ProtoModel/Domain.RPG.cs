/*
 * Encodes and decodes a set of RPG domain objects in protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter, as private static methods of a TypeModel subclass. Each Write
 * method first rejects any runtime type other than the exact declared type, then emits every
 * member under a fixed field number and wire type. The matching Read method loops over field
 * headers until the reader reports no more fields, creates the target object the first time any
 * field arrives, assigns each value and skips unknown fields. Nested colors and texture parameters
 * are framed with StartSubItem/EndSubItem around calls to the Read or Write overload for that
 * type, chosen by the argument's static type. A Write and its Read must keep identical field
 * numbers and wire types, or values land in the wrong members or get skipped.
 */
using System;
using Domain;
using ProtoBuf.Meta;

public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Builds or fills a RockType from the current message or sub-item. When the caller passes an
    /// existing instance, incoming fields overwrite its members and fields absent from the data
    /// keep their old values. When it passes null, a new object is created on the first field and
    /// returned. No Write for RockType sits beside it here, so the field numbers 1 to 13 below must
    /// match whatever encoder produced the data.
    /// </summary>
    private static global::Domain.Rpg.RockType Read(global::Domain.Rpg.RockType instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader yields the next field number and returns zero at the end of the message
        // or sub-item, which ends the loop. Each case must consume its whole value, because the
        // next header is read straight after it.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    // Creation is repeated in every case so the object exists before any member is
                    // set, whichever field happens to arrive first in the stream.
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.RockType();
                        // Registers the new object with the reader right after construction,
                        // before any of its content is read, so the reader's own object tracking
                        // knows about it.
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int value = source.ReadInt32();
                    instance.Id = value;
                    break;
                }
                case 2:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.RockType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::System.String value = source.ReadString();
                    // The null guard keeps any Name already on a caller-supplied instance rather
                    // than clearing it.
                    if (value != null) instance.Name = value;
                    break;
                }
                case 3:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.RockType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::System.String value = source.ReadString();
                    if (value != null) instance.Description = value;
                    break;
                }
                case 4:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.RockType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::System.String value = source.ReadString();
                    if (value != null) instance.IconUrl = value;
                    break;
                }
                case 5:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.RockType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::System.String value = source.ReadString();
                    if (value != null) instance.ArtUrl = value;
                    break;
                }
                case 6:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.RockType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // ReadSingle expects the value in the wire type the encoder used for field 6.
                    // A float sent under a different wire type would not decode to the intended
                    // number here.
                    float value = source.ReadSingle();
                    instance.AmplitudeScale = value;
                    break;
                }
                case 7:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.RockType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    float value = source.ReadSingle();
                    instance.FrequencyScale = value;
                    break;
                }
                case 8:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.RockType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    float value = source.ReadSingle();
                    instance.MinScale = value;
                    break;
                }
                case 9:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.RockType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    float value = source.ReadSingle();
                    instance.MaxScale = value;
                    break;
                }
                case 10:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.RockType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    float value = source.ReadSingle();
                    instance.ChanceScale = value;
                    break;
                }
                case 11:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.RockType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int value = source.ReadInt32();
                    instance.MaxPerZone = value;
                    break;
                }
                case 12:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.RockType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The current BaseColor is handed to the MyColorF overload, so nested fields
                    // are merged into an existing color rather than always replacing it. The
                    // property is assigned only when the overload returns non-null.
                    global::Domain.MyColorF value = instance.BaseColor;
                    // The token from StartSubItem bounds the nested read to the color's
                    // length-delimited payload. EndSubItem with the same token must follow, or the
                    // outer loop would resume at the wrong position.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    value = Read(value, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) instance.BaseColor = value;
                    break;
                }
                case 13:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.RockType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int value = source.ReadInt32();
                    instance.Version = value;
                    break;
                }
                default:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.RockType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Unknown field numbers are consumed and discarded, so data that carries extra
                    // fields still decodes. Even a message made only of unknown fields produces an
                    // instance.
                    source.SkipField();
                    break;
                }
            }
        }
        // An empty message never enters a case, so this final check guarantees a non-null,
        // default-constructed RockType is returned instead of null.
        if(instance == null)
        {
            instance = new global::Domain.Rpg.RockType();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Serializes a TextureType as fields 1 to 10. The order in which fields are written does not
    /// have to match the Read cases, which dispatch on number alone. The instance must be non-null,
    /// because GetType is called on it first.
    /// </summary>
    private static void Write(global::Domain.Rpg.TextureType instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact TextureType is accepted. A subclass instance goes to
        // ThrowUnexpectedSubtype instead of being written with just the base members.
        if ((object)instance.GetType() != typeof(global::Domain.Rpg.TextureType)) ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.TextureType), instance.GetType());
        {
            // Integer members are always written, even when zero. As a varint, Id 5 takes the key
            // byte 8, computed as (1 << 3) | 0, plus one value byte. A negative int32 takes ten
            // value bytes.
            int value = instance.Id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        }
        {
            global::System.String value = instance.Name;
            // A null string writes no field at all, so a reader that is filling an existing object
            // keeps its previous Name.
            if (value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(value, dest);
            }
        }
        {
            global::System.String value = instance.Description;
            if (value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(value, dest);
            }
        }
        {
            global::System.String value = instance.IconUrl;
            if (value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(value, dest);
            }
        }
        {
            int value = instance.TextureCount;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        }
        {
            global::System.String value = instance.NonGrayColors;
            if (value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(value, dest);
            }
        }
        {
            global::System.String value = instance.ScaledColors;
            if (value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(value, dest);
            }
        }
        {
            // A null FloatParams list writes nothing, and so does an empty one, because the loop
            // body never runs. Either way the reader sees no field 8.
            global::System.Collections.Generic.IList<global::Domain.Rpg.TextureParam> value = instance.FloatParams;
            if (value != null)
            {
                foreach (global::Domain.Rpg.TextureParam item in ((global::System.Collections.Generic.IEnumerable<global::Domain.Rpg.TextureParam>)value)) {
                    // Each element is written as its own field 8 entry with the String
                    // (length-delimited) wire type. Three params therefore produce three separate
                    // field 8 records, each holding one sub-message.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                    // StartSubItem and EndSubItem frame the nested TextureParam so its length
                    // prefix covers exactly what the inner Write emits.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        {
            global::System.String value = instance.ArtUrl;
            if (value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(value, dest);
            }
        }
        {
            // Version is always emitted as field 10, a varint like Id and TextureCount.
            int value = instance.Version;
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        }
    }
    /// <summary>
    /// Reverses the Write above: each field number maps back to the same member, and repeated field
    /// 8 entries rebuild FloatParams. It returns the caller's instance when one is given and a new
    /// TextureType otherwise, never null.
    /// </summary>
    private static global::Domain.Rpg.TextureType Read(global::Domain.Rpg.TextureType instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.TextureType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int value = source.ReadInt32();
                    instance.Id = value;
                    break;
                }
                case 2:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.TextureType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::System.String value = source.ReadString();
                    if (value != null) instance.Name = value;
                    break;
                }
                case 3:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.TextureType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::System.String value = source.ReadString();
                    if (value != null) instance.Description = value;
                    break;
                }
                case 4:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.TextureType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::System.String value = source.ReadString();
                    if (value != null) instance.IconUrl = value;
                    break;
                }
                case 5:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.TextureType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int value = source.ReadInt32();
                    instance.TextureCount = value;
                    break;
                }
                case 6:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.TextureType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::System.String value = source.ReadString();
                    if (value != null) instance.NonGrayColors = value;
                    break;
                }
                case 7:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.TextureType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::System.String value = source.ReadString();
                    if (value != null) instance.ScaledColors = value;
                    break;
                }
                case 8:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.TextureType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The existing list is kept in two variables. Comparing them afterwards tells
                    // whether elements were added to the instance's own list or to a newly created
                    // one.
                    global::System.Collections.Generic.IList<global::Domain.Rpg.TextureParam> value = instance.FloatParams;
                    global::System.Collections.Generic.IList<global::Domain.Rpg.TextureParam> field = value;
                    // When the instance has no list yet, a new List is created to collect the
                    // elements read in this run.
                    if (value == null) value = new global::System.Collections.Generic.List<global::Domain.Rpg.TextureParam>();
                    // The header for the first element has already been consumed by
                    // ReadFieldHeader, so the body runs once before any further header is checked.
                    do
                    {
                        global::System.Collections.Generic.IList<global::Domain.Rpg.TextureParam> addTo = value;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Null is passed so each element is a fresh TextureParam rather than a
                        // merge into an existing one.
                        global::Domain.Rpg.TextureParam element = Read((global::Domain.Rpg.TextureParam)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        addTo.Add(element);
                    } while (source.TryReadFieldHeader(fieldNumber));
                    // When elements were added to the instance's own list, no assignment is
                    // needed. For example, with FloatParams null and three consecutive entries, a
                    // new list of three is assigned. If another run of two entries comes later,
                    // the list is now present, gets five elements in place, and the property is
                    // not set again.
                    field = (object)field == (object)value ? null : value;
                    if (field != null) instance.FloatParams = field;
                    break;
                }
                case 9:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.TextureType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::System.String value = source.ReadString();
                    if (value != null) instance.ArtUrl = value;
                    break;
                }
                case 10:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.TextureType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int value = source.ReadInt32();
                    instance.Version = value;
                    break;
                }
                default:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.TextureType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if(instance == null)
        {
            instance = new global::Domain.Rpg.TextureType();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a WallSegment as its single boolean member. The member is always emitted, so a false
    /// value still produces a field on the wire.
    /// </summary>
    private static void Write(global::Domain.Rpg.WallSegment instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(global::Domain.Rpg.WallSegment)) ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.WallSegment), instance.GetType());
        {
            bool value = instance.EdgeWall;
            // Field 501 encoded as a varint gives the key (501 << 3) | 0 = 4008, which is below
            // 16384 and so takes two bytes. The boolean itself adds one value byte.
            ProtoBuf.ProtoWriter.WriteFieldHeader(501, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(value, dest);
        }
    }
    /// <summary>
    /// Reads field 501 into EdgeWall and skips every other field number. An empty payload returns a
    /// default-constructed WallSegment.
    /// </summary>
    private static global::Domain.Rpg.WallSegment Read(global::Domain.Rpg.WallSegment instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 501:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.WallSegment();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    bool value = source.ReadBoolean();
                    instance.EdgeWall = value;
                    break;
                }
                default:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.WallSegment();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if(instance == null)
        {
            instance = new global::Domain.Rpg.WallSegment();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes the fence type id as a varint in field 1 and the chance as a 32-bit float in field 2.
    /// Both are always emitted, even when zero.
    /// </summary>
    private static void Write(global::Domain.Rpg.ZoneFenceType instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(global::Domain.Rpg.ZoneFenceType)) ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.ZoneFenceType), instance.GetType());
        {
            int value = instance.FenceTypeId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        }
        {
            float value = instance.Chance;
            // A float uses the Fixed32 wire type, so field 2 gets the key (2 << 3) | 5 = 21
            // followed by exactly four bytes, whatever the value.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(value, dest);
        }
    }
    /// <summary>
    /// Fills FenceTypeId and Chance. If a field appears twice, the later value wins because each
    /// case simply overwrites the member.
    /// </summary>
    private static global::Domain.Rpg.ZoneFenceType Read(global::Domain.Rpg.ZoneFenceType instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.ZoneFenceType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int value = source.ReadInt32();
                    instance.FenceTypeId = value;
                    break;
                }
                case 2:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.ZoneFenceType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    float value = source.ReadSingle();
                    instance.Chance = value;
                    break;
                }
                default:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.ZoneFenceType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if(instance == null)
        {
            instance = new global::Domain.Rpg.ZoneFenceType();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a zone type id and a scale using the same int-then-float layout as ZoneFenceType.
    /// Both values are always present in the output.
    /// </summary>
    private static void Write(global::Domain.Rpg.ZoneOverride instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(global::Domain.Rpg.ZoneOverride)) ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.ZoneOverride), instance.GetType());
        {
            int value = instance.ZoneTypeId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        }
        {
            float value = instance.Scale;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(value, dest);
        }
    }
    /// <summary>
    /// Decoding mirrors the Write: field 1 goes to ZoneTypeId and field 2 to Scale. With no fields
    /// present, the new object keeps whatever defaults its constructor sets.
    /// </summary>
    private static global::Domain.Rpg.ZoneOverride Read(global::Domain.Rpg.ZoneOverride instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.ZoneOverride();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int value = source.ReadInt32();
                    instance.ZoneTypeId = value;
                    break;
                }
                case 2:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.ZoneOverride();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    float value = source.ReadSingle();
                    instance.Scale = value;
                    break;
                }
                default:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.ZoneOverride();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if(instance == null)
        {
            instance = new global::Domain.Rpg.ZoneOverride();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a zone-specific rock tuning record. The id goes in field 1, five float scales go in
    /// fields 2 to 6 as Fixed32, and an optional nested color goes in field 7. The float members
    /// are written even when they equal zero.
    /// </summary>
    private static void Write(global::Domain.Rpg.ZoneRockType instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(global::Domain.Rpg.ZoneRockType)) ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.ZoneRockType), instance.GetType());
        {
            int value = instance.RockTypeId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        }
        {
            float value = instance.AmplitudeScale;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(value, dest);
        }
        {
            float value = instance.FrequencyScale;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(value, dest);
        }
        {
            float value = instance.ChanceScale;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(value, dest);
        }
        {
            float value = instance.MinSizeScale;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(value, dest);
        }
        {
            float value = instance.MaxSizeScale;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(value, dest);
        }
        {
            global::Domain.MyColorF value = instance.BaseColor;
            // BaseColor is optional on the wire. A null color writes no field 7, so a reader that
            // merges into an existing object keeps its old color.
            if (value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                Write(value, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
    }
    /// <summary>
    /// Reads fields 1 to 7 into the same members the Write above emits. Field 7 uses the same
    /// merge-into-existing color pattern as RockType's field 12.
    /// </summary>
    private static global::Domain.Rpg.ZoneRockType Read(global::Domain.Rpg.ZoneRockType instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.ZoneRockType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int value = source.ReadInt32();
                    instance.RockTypeId = value;
                    break;
                }
                case 2:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.ZoneRockType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    float value = source.ReadSingle();
                    instance.AmplitudeScale = value;
                    break;
                }
                case 3:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.ZoneRockType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    float value = source.ReadSingle();
                    instance.FrequencyScale = value;
                    break;
                }
                case 4:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.ZoneRockType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    float value = source.ReadSingle();
                    instance.ChanceScale = value;
                    break;
                }
                case 5:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.ZoneRockType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    float value = source.ReadSingle();
                    instance.MinSizeScale = value;
                    break;
                }
                case 6:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.ZoneRockType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    float value = source.ReadSingle();
                    instance.MaxSizeScale = value;
                    break;
                }
                case 7:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.ZoneRockType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Any color already on the instance receives the nested fields. A new color is
                    // taken only when the overload returns non-null.
                    global::Domain.MyColorF value = instance.BaseColor;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    value = Read(value, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (value != null) instance.BaseColor = value;
                    break;
                }
                default:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.ZoneRockType();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if(instance == null)
        {
            instance = new global::Domain.Rpg.ZoneRockType();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes two integer keys as varints in fields 1 and 2. Both are emitted unconditionally,
    /// including zero values.
    /// </summary>
    private static void Write(global::Domain.Rpg.CreatureFood instance, ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != typeof(global::Domain.Rpg.CreatureFood)) ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.CreatureFood), instance.GetType());
        {
            int value = instance.FoodEntityTypeId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        }
        {
            int value = instance.FoodEntityKey;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        }
    }
    /// <summary>
    /// Restores FoodEntityTypeId and FoodEntityKey, ignores unknown fields, and returns a new
    /// object for empty input.
    /// </summary>
    private static global::Domain.Rpg.CreatureFood Read(global::Domain.Rpg.CreatureFood instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.CreatureFood();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int value = source.ReadInt32();
                    instance.FoodEntityTypeId = value;
                    break;
                }
                case 2:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.CreatureFood();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int value = source.ReadInt32();
                    instance.FoodEntityKey = value;
                    break;
                }
                default:
                {
                    if(instance == null)
                    {
                        instance = new global::Domain.Rpg.CreatureFood();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if(instance == null)
        {
            instance = new global::Domain.Rpg.CreatureFood();
            ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        // The returned instance is the caller's object when one was passed in, otherwise the
        // object created and noted during this call.
        return instance;
    }
}
