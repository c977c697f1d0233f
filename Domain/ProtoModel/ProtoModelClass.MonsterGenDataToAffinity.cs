/*
 * Reads and writes protobuf wire data for monster spawn records, monster spells, wander types,
 * plant types, projectile spawn records and faction affinities, as overloads of static Read and
 * Write on a TypeModel. Each Write here emits its fields in ascending field-number order. Each
 * Read loops over field headers until ReadFieldHeader returns 0 and dispatches on the field
 * number. Nested messages such as colors, spells and the Pelnevik subtype are framed by
 * StartSubItem/EndSubItem pairs and handed to the matching overload. Every Read creates its target
 * lazily and registers it with NoteObject, so a caller may pass null or an existing instance to
 * merge into.
 */
using System;
using Domain;
using Domain.Rpg;
using Domain.Pelnevik;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills value, or a new MonsterGenData when value is null, from the fields of the current
    /// message. It returns the instance that ended up holding the data. That instance differs from
    /// the argument when field 31025 switches to the Pelnevik subtype, so callers must use the
    /// return value rather than assume their own object was updated.
    /// </summary>
    private static global::Domain.Rpg.MonsterGenData Read(global::Domain.Rpg.MonsterGenData value, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, which
        // ends the loop. The wire type stays inside the reader for the typed Read call that
        // follows.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // Every case repeats this lazy creation so the instance exists whatever field
                    // arrives first. NoteObject registers the new object with the reader straight
                    // after construction, before any of its properties are set.
                    if (value == null) {value = new global::Domain.Rpg.MonsterGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    string id;
                    id = source.ReadString();
                    // A null result skips the assignment, so when merging into an existing
                    // instance its old Id is kept.
                    if(id != null) 
                    {
                        value.Id = id;
                    }
                    continue;
                case 2:
                    if (value == null) {value = new global::Domain.Rpg.MonsterGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    int monsterTypeId;
                    monsterTypeId = source.ReadInt32();
                    // Fields are applied in stream order, so if field 2 appears twice, the second
                    // MonsterTypeId overwrites the first.
                    value.MonsterTypeId = monsterTypeId;
                    continue;
                case 3:
                    if (value == null) {value = new global::Domain.Rpg.MonsterGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    int locationId;
                    locationId = source.ReadInt32();
                    value.LocationId = locationId;
                    continue;
                case 4:
                    if (value == null) {value = new global::Domain.Rpg.MonsterGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    int factionId;
                    factionId = source.ReadInt32();
                    value.FactionId = factionId;
                    continue;
                case 5:
                    if (value == null) {value = new global::Domain.Rpg.MonsterGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    int jobTypeId;
                    jobTypeId = source.ReadInt32();
                    value.JobTypeId = jobTypeId;
                    continue;
                case 6:
                    if (value == null) {value = new global::Domain.Rpg.MonsterGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    int zoneTypeId;
                    zoneTypeId = source.ReadInt32();
                    value.ZoneTypeId = zoneTypeId;
                    continue;
                case 7:
                    if (value == null) {value = new global::Domain.Rpg.MonsterGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    float x;
                    x = source.ReadSingle();
                    // X, Z, Rot and Speed are read as floats from fields 7 to 10.
                    // ProjectileGenData below uses 6, 7 and 5 for X, Z and Rot, so the two layouts
                    // are not interchangeable.
                    value.X = x;
                    continue;
                case 8:
                    if (value == null) {value = new global::Domain.Rpg.MonsterGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    float z;
                    z = source.ReadSingle();
                    value.Z = z;
                    continue;
                case 9:
                    if (value == null) {value = new global::Domain.Rpg.MonsterGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    float rot;
                    rot = source.ReadSingle();
                    value.Rot = rot;
                    continue;
                case 10:
                    if (value == null) {value = new global::Domain.Rpg.MonsterGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    float speed;
                    speed = source.ReadSingle();
                    value.Speed = speed;
                    continue;
                case 11:
                    if (value == null) {value = new global::Domain.Rpg.MonsterGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    int level;
                    level = source.ReadInt32();
                    value.Level = level;
                    continue;
                case 12:
                    if (value == null) {value = new global::Domain.Rpg.MonsterGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    int seed;
                    seed = source.ReadInt32();
                    value.Seed = seed;
                    continue;
                case 13:
                    if (value == null) {value = new global::Domain.Rpg.MonsterGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    int currHealth;
                    currHealth = source.ReadInt32();
                    value.CurrHealth = currHealth;
                    continue;
                // Field 31025 carries the PelnevikMonsterGenData subtype as a length-delimited
                // sub-message. Its tag is 31025 << 3 | 2 = 248202, which takes three varint bytes.
                // Base fields that come before it in the stream have already been read into a
                // plain MonsterGenData. Fields that come after it are applied to the subtype
                // instance, because value is replaced below.
                case 31025:
                    // A new instance is created only when base fields have already produced a
                    // plain MonsterGenData. If value is already the subtype, because it was passed
                    // in that way or field 31025 came earlier, it is reused. If value is still
                    // null, se below is null and the subtype reader receives null.
                    if(value != null && !(value is global::Domain.Pelnevik.PelnevikMonsterGenData))
                    {
                        var subtypeValue = new global::Domain.Pelnevik.PelnevikMonsterGenData();
                        // The new subtype object is registered with the reader before Merge, so
                        // from here on it is the tracked instance rather than the discarded base
                        // one.
                        ProtoBuf.ProtoReader.NoteObject(subtypeValue, source);
                        // Merge carries the base fields already read, such as Id or Level, into
                        // subtypeValue and returns it, so swapping value does not lose them.
                        value = (global::Domain.Rpg.MonsterGenData)ProtoBuf.ProtoReader.Merge(source, value, subtypeValue);
                    }
                    var se = value as global::Domain.Pelnevik.PelnevikMonsterGenData;
                    // Inside the sub-item, ReadFieldHeader returns 0 at the sub-message boundary.
                    // EndSubItem then returns the reader to the outer MonsterGenData message, so
                    // the pair must stay matched around the nested Read.
                    SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var r1 = Read(se, source);
                    ProtoBuf.ProtoReader.EndSubItem(token1, source);
                    // Assigning r1 rather than se keeps whatever instance the subtype reader
                    // returned, which matters when se was null on entry.
                    value = r1;
                    continue;
                default:
                    // Unknown field numbers are skipped rather than rejected, so data carrying
                    // extra fields still loads. The instance is created first, so a message made
                    // only of unknown fields still gives a non-null result.
                    if (value == null) {value = new global::Domain.Rpg.MonsterGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    source.SkipField();
                    continue;
            }
        }
        // Reached only when the message had no fields at all. An empty input returns a default
        // MonsterGenData, never null.
        if (value == null) {value = new global::Domain.Rpg.MonsterGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
        return value;
    }
    /// <summary>
    /// Writes SpellTypeId, CastTimes and LastCastTime as fields 1 to 3. All three are always
    /// written because none is a reference that could be null. value itself must be non-null, or
    /// GetType throws NullReferenceException before any bytes are written.
    /// </summary>
    private static void Write(global::Domain.Rpg.MonsterSpell value, ProtoBuf.ProtoWriter dest)
    {
        // Exact type match only. Any subclass of MonsterSpell is refused through
        // ThrowUnexpectedSubtype, because this writer emits just the three base fields.
        if (value.GetType() != typeof(global::Domain.Rpg.MonsterSpell)) {ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.MonsterSpell), value.GetType());}
        int spellTypeId;
        spellTypeId = value.SpellTypeId;
        // The header byte is 1 << 3 | 0 = 8. WriteInt32 emits a varint: CastTimes of 300 becomes
        // 0xAC 0x02, while any negative value takes ten bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(spellTypeId, dest);
        int castTimes;
        castTimes = value.CastTimes;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(castTimes, dest);
        global::System.DateTime lastCastTime;
        lastCastTime = value.LastCastTime;
        // The DateTime goes out as a length-delimited sub-message built by BclHelpers, with header
        // 3 << 3 | 2 = 26, not as a raw number. The reader must therefore use
        // BclHelpers.ReadDateTime to match.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
        ProtoBuf.BclHelpers.WriteDateTime(lastCastTime, dest);
    }
    /// <summary>
    /// Same loop as the other readers. The passed-in instance is updated in place and returned, and
    /// a missing field leaves its property as it was.
    /// </summary>
    private static global::Domain.Rpg.MonsterSpell Read(global::Domain.Rpg.MonsterSpell value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null) {value = new global::Domain.Rpg.MonsterSpell(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    int spellTypeId;
                    spellTypeId = source.ReadInt32();
                    value.SpellTypeId = spellTypeId;
                    continue;
                case 2:
                    if (value == null) {value = new global::Domain.Rpg.MonsterSpell(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    int castTimes;
                    castTimes = source.ReadInt32();
                    value.CastTimes = castTimes;
                    continue;
                case 3:
                    if (value == null) {value = new global::Domain.Rpg.MonsterSpell(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    System.DateTime lastCastTime;
                    // Consumes the sub-message that WriteDateTime produced for field 3.
                    lastCastTime = ProtoBuf.BclHelpers.ReadDateTime(source);
                    value.LastCastTime = lastCastTime;
                    continue;
                default:
                    if (value == null) {value = new global::Domain.Rpg.MonsterSpell(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    source.SkipField();
                    continue;
            }
        }
        // An empty MonsterSpell message yields a fresh default instance rather than null.
        if (value == null) {value = new global::Domain.Rpg.MonsterSpell(); ProtoBuf.ProtoReader.NoteObject(value, source);}
        return value;
    }
    /// <summary>
    /// Id (field 1) and Version (field 6) are always written. The four strings, fields 2 to 5, are
    /// written only when non-null, and on reading an absent string leaves the target's property
    /// unchanged.
    /// </summary>
    private static void Write(global::Domain.Rpg.MonsterWanderType value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::Domain.Rpg.MonsterWanderType)) {ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.MonsterWanderType), value.GetType());}
        int id;
        id = value.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(id, dest);
        string name;
        name = value.Name;
        // An empty string is not null, so it is still written as header 18 followed by length 0.
        // Only null is left out.
        if (name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(name, dest);
        }
        string description;
        description = value.Description;
        if (description != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(description, dest);
        }
        string iconUrl;
        iconUrl = value.IconUrl;
        if (iconUrl != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(iconUrl, dest);
        }
        string artUrl;
        artUrl = value.ArtUrl;
        if (artUrl != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(artUrl, dest);
        }
        int _version;
        _version = value.Version;
        // Version is a plain Int32 varint. A Version of 0 still costs two bytes, header 48 then
        // 0x00, because nothing here skips default values.
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(_version, dest);
    }
    /// <summary>
    /// Mirrors the writer above: fields 1 to 6 map back to the same properties, and unknown fields
    /// are skipped.
    /// </summary>
    private static global::Domain.Rpg.MonsterWanderType Read(global::Domain.Rpg.MonsterWanderType value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null) {value = new global::Domain.Rpg.MonsterWanderType(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    int id;
                    id = source.ReadInt32();
                    value.Id = id;
                    continue;
                case 2:
                    if (value == null) {value = new global::Domain.Rpg.MonsterWanderType(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    string name;
                    name = source.ReadString();
                    // Skipping the assignment on null keeps a merge into an existing
                    // MonsterWanderType from clearing its Name.
                    if(name != null) 
                    {
                        value.Name = name;
                    }
                    continue;
                case 3:
                    if (value == null) {value = new global::Domain.Rpg.MonsterWanderType(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    string description;
                    description = source.ReadString();
                    if(description != null) 
                    {
                        value.Description = description;
                    }
                    continue;
                case 4:
                    if (value == null) {value = new global::Domain.Rpg.MonsterWanderType(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    string iconUrl;
                    iconUrl = source.ReadString();
                    if(iconUrl != null) 
                    {
                        value.IconUrl = iconUrl;
                    }
                    continue;
                case 5:
                    if (value == null) {value = new global::Domain.Rpg.MonsterWanderType(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    string artUrl;
                    artUrl = source.ReadString();
                    if(artUrl != null) 
                    {
                        value.ArtUrl = artUrl;
                    }
                    continue;
                case 6:
                    if (value == null) {value = new global::Domain.Rpg.MonsterWanderType(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    int version;
                    version = source.ReadInt32();
                    value.Version = version;
                    continue;
                default:
                    if (value == null) {value = new global::Domain.Rpg.MonsterWanderType(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    source.SkipField();
                    continue;
            }
        }
        // A message with no fields still yields a new MonsterWanderType.
        if (value == null) {value = new global::Domain.Rpg.MonsterWanderType(); ProtoBuf.ProtoReader.NoteObject(value, source);}
        return value;
    }
    /// <summary>
    /// Writes fields 1 to 11 in order: Id, four optional strings, four Fixed32 scale floats, an
    /// optional nested BaseColor and Version. Like the other writers, it accepts only the exact
    /// PlantType type.
    /// </summary>
    private static void Write(global::Domain.Rpg.PlantType value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::Domain.Rpg.PlantType)) {ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.PlantType), value.GetType());}
        int id;
        id = value.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(id, dest);
        string name;
        name = value.Name;
        if (name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(name, dest);
        }
        string description;
        description = value.Description;
        if (description != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(description, dest);
        }
        string iconUrl;
        iconUrl = value.IconUrl;
        if (iconUrl != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(iconUrl, dest);
        }
        string artUrl;
        artUrl = value.ArtUrl;
        if (artUrl != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(artUrl, dest);
        }
        float amplitudeScale;
        amplitudeScale = value.AmplitudeScale;
        // Fixed32 always takes four bytes after the one-byte header 6 << 3 | 5 = 53, whatever the
        // float's value. Each of the four scale fields therefore costs five bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(amplitudeScale, dest);
        float frequencyScale;
        frequencyScale = value.FrequencyScale;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(frequencyScale, dest);
        float minScale;
        minScale = value.MinScale;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(minScale, dest);
        float maxScale;
        maxScale = value.MaxScale;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(maxScale, dest);
        global::Domain.MyColorF baseColor;
        baseColor = value.BaseColor;
        // A null BaseColor leaves out field 10 entirely. A non-null one is written as a
        // length-delimited sub-message under header 10 << 3 | 2 = 82.
        if (baseColor != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
            // The token must be closed by EndSubItem on the same dest. Anything written to dest in
            // between ends up inside the color's sub-message.
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(baseColor, dest);
            Write(baseColor, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        int _version;
        _version = value.Version;
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(_version, dest);
    }
    /// <summary>
    /// Rebuilds a PlantType from fields 1 to 11. The nested color is read through its own overload
    /// inside a sub-item frame.
    /// </summary>
    private static global::Domain.Rpg.PlantType Read(global::Domain.Rpg.PlantType value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null) {value = new global::Domain.Rpg.PlantType(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    int id;
                    id = source.ReadInt32();
                    value.Id = id;
                    continue;
                case 2:
                    if (value == null) {value = new global::Domain.Rpg.PlantType(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    string name;
                    name = source.ReadString();
                    if(name != null) 
                    {
                        value.Name = name;
                    }
                    continue;
                case 3:
                    if (value == null) {value = new global::Domain.Rpg.PlantType(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    string description;
                    description = source.ReadString();
                    if(description != null) 
                    {
                        value.Description = description;
                    }
                    continue;
                case 4:
                    if (value == null) {value = new global::Domain.Rpg.PlantType(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    string iconUrl;
                    iconUrl = source.ReadString();
                    if(iconUrl != null) 
                    {
                        value.IconUrl = iconUrl;
                    }
                    continue;
                case 5:
                    if (value == null) {value = new global::Domain.Rpg.PlantType(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    string artUrl;
                    artUrl = source.ReadString();
                    if(artUrl != null) 
                    {
                        value.ArtUrl = artUrl;
                    }
                    continue;
                case 6:
                    if (value == null) {value = new global::Domain.Rpg.PlantType(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    float amplitudeScale;
                    amplitudeScale = source.ReadSingle();
                    value.AmplitudeScale = amplitudeScale;
                    continue;
                case 7:
                    if (value == null) {value = new global::Domain.Rpg.PlantType(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    float frequencyScale;
                    frequencyScale = source.ReadSingle();
                    value.FrequencyScale = frequencyScale;
                    continue;
                case 8:
                    if (value == null) {value = new global::Domain.Rpg.PlantType(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    float minScale;
                    minScale = source.ReadSingle();
                    value.MinScale = minScale;
                    continue;
                case 9:
                    if (value == null) {value = new global::Domain.Rpg.PlantType(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    float maxScale;
                    maxScale = source.ReadSingle();
                    value.MaxScale = maxScale;
                    continue;
                case 10:
                    if (value == null) {value = new global::Domain.Rpg.PlantType(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    global::Domain.MyColorF currentColor;
                    // The existing BaseColor is handed to the color reader as its starting
                    // instance. The result is assigned back only when non-null, so a null result
                    // keeps the old color.
                    currentColor = value.BaseColor;
                    // The token limits the nested Read to the color's bytes. EndSubItem must run
                    // before the next outer field header is read.
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::Domain.MyColorF readColor = Read(currentColor, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    global::Domain.MyColorF _baseColor;
                    _baseColor = readColor;
                    if (_baseColor != null)
                    {
                        value.BaseColor = _baseColor;
                    }
                    continue;
                case 11:
                    if (value == null) {value = new global::Domain.Rpg.PlantType(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    int version;
                    version = source.ReadInt32();
                    value.Version = version;
                    continue;
                default:
                    if (value == null) {value = new global::Domain.Rpg.PlantType(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    // Unknown fields are skipped so that newer data with extra fields still loads
                    // into this PlantType.
                    source.SkipField();
                    continue;
            }
        }
        if (value == null) {value = new global::Domain.Rpg.PlantType(); ProtoBuf.ProtoReader.NoteObject(value, source);}
        return value;
    }
    /// <summary>
    /// Writes three optional string ids, an optional nested SpellType, the Fixed32 floats Rot, X
    /// and Z, and SendToClient as a varint boolean. Only the exact ProjectileGenData type is
    /// accepted.
    /// </summary>
    private static void Write(global::Domain.Rpg.ProjectileGenData value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::Domain.Rpg.ProjectileGenData)) {ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.ProjectileGenData), value.GetType());}
        string id;
        id = value.Id;
        if (id != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(id, dest);
        }
        string attackerId;
        attackerId = value.AttackerId;
        if (attackerId != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(attackerId, dest);
        }
        string targetId;
        targetId = value.TargetId;
        if (targetId != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(targetId, dest);
        }
        global::Domain.Rpg.SpellType spell;
        spell = value.Spell;
        // A null Spell leaves out field 4. Otherwise the spell's own Write overload fills a
        // length-delimited sub-message framed by the token.
        if (spell != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(spell, dest);
            Write(spell, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        float rot;
        rot = value.Rot;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(rot, dest);
        float x;
        x = value.X;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(x, dest);
        float z;
        z = value.Z;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(z, dest);
        bool sendToClient;
        sendToClient = value.SendToClient;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        // WriteBoolean emits one varint byte after header 8 << 3 | 0 = 64: 1 for true, 0 for
        // false.
        ProtoBuf.ProtoWriter.WriteBoolean(sendToClient, dest);
    }
    /// <summary>
    /// Restores a ProjectileGenData from fields 1 to 8. Field 4 is read as a framed sub-message,
    /// and the other fields are read as strings, floats or a boolean.
    /// </summary>
    private static global::Domain.Rpg.ProjectileGenData Read(global::Domain.Rpg.ProjectileGenData value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null) {value = new global::Domain.Rpg.ProjectileGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    string id;
                    id = source.ReadString();
                    if(id != null) 
                    {
                        value.Id = id;
                    }
                    continue;
                case 2:
                    if (value == null) {value = new global::Domain.Rpg.ProjectileGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    string attackerId;
                    attackerId = source.ReadString();
                    if(attackerId != null) 
                    {
                        value.AttackerId = attackerId;
                    }
                    continue;
                case 3:
                    if (value == null) {value = new global::Domain.Rpg.ProjectileGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    string targetId;
                    targetId = source.ReadString();
                    if(targetId != null) 
                    {
                        value.TargetId = targetId;
                    }
                    continue;
                case 4:
                    if (value == null) {value = new global::Domain.Rpg.ProjectileGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    global::Domain.Rpg.SpellType currentSpell;
                    // The current Spell is passed as the starting instance for the spell reader. A
                    // null result leaves Spell as it was.
                    currentSpell = value.Spell;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::Domain.Rpg.SpellType readSpell = Read(currentSpell, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    global::Domain.Rpg.SpellType _spell;
                    _spell = readSpell;
                    if (_spell != null)
                    {
                        value.Spell = _spell;
                    }
                    continue;
                case 5:
                    if (value == null) {value = new global::Domain.Rpg.ProjectileGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    float rot;
                    rot = source.ReadSingle();
                    value.Rot = rot;
                    continue;
                case 6:
                    if (value == null) {value = new global::Domain.Rpg.ProjectileGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    float x;
                    x = source.ReadSingle();
                    value.X = x;
                    continue;
                case 7:
                    if (value == null) {value = new global::Domain.Rpg.ProjectileGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    float z;
                    z = source.ReadSingle();
                    value.Z = z;
                    continue;
                case 8:
                    if (value == null) {value = new global::Domain.Rpg.ProjectileGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    bool sendToClient;
                    sendToClient = source.ReadBoolean();
                    value.SendToClient = sendToClient;
                    continue;
                default:
                    if (value == null) {value = new global::Domain.Rpg.ProjectileGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    source.SkipField();
                    continue;
            }
        }
        // A message with no fields returns a new ProjectileGenData rather than null.
        if (value == null) {value = new global::Domain.Rpg.ProjectileGenData(); ProtoBuf.ProtoReader.NoteObject(value, source);}
        return value;
    }
    /// <summary>
    /// Both fields are always written. An Affinity with FactionId 5 and Value 0.5 becomes header 8,
    /// byte 5, header 2 &lt;&lt; 3 | 5 = 21, then the little-endian float bytes 00 00 00 3F, seven
    /// bytes in all.
    /// </summary>
    private static void Write(global::Domain.Rpg.Affinity value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::Domain.Rpg.Affinity)) {ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.Affinity), value.GetType());}
        int factionId;
        factionId = value.FactionId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(factionId, dest);
        float _value;
        _value = value.Value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(_value, dest);
    }
    /// <summary>
    /// Restores FactionId and Value. If the message holds only one of them, the other keeps
    /// whatever the instance already held, which for a new instance is its constructor default.
    /// </summary>
    private static global::Domain.Rpg.Affinity Read(global::Domain.Rpg.Affinity value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null) {value = new global::Domain.Rpg.Affinity(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    int factionId;
                    factionId = source.ReadInt32();
                    value.FactionId = factionId;
                    continue;
                case 2:
                    if (value == null) {value = new global::Domain.Rpg.Affinity(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    float affinityValue;
                    affinityValue = source.ReadSingle();
                    value.Value = affinityValue;
                    continue;
                default:
                    if (value == null) {value = new global::Domain.Rpg.Affinity(); ProtoBuf.ProtoReader.NoteObject(value, source);}
                    source.SkipField();
                    continue;
            }
        }
        // An empty Affinity message still yields a new instance, so callers never receive null
        // from this reader.
        if (value == null) {value = new global::Domain.Rpg.Affinity(); ProtoBuf.ProtoReader.NoteObject(value, source);}
        return value;
    }
}
