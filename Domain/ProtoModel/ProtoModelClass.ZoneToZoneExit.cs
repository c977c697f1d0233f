/*
 * Converts zone data to and from the protobuf wire format using protobuf-net's ProtoReader and
 * ProtoWriter, as static overloads on the model class. Each Read overload loops over field headers
 * until the reader reports the end of the current message. It maps known field numbers to
 * properties, skips unknown ones, and creates and registers the target object the first time it is
 * needed, so even an empty message yields an object. Repeated members are read one entry at a
 * time: each entry is bracketed with StartSubItem and EndSubItem and handed to the element type's
 * own Read overload. Each Write overload rejects subclasses, then emits every numeric field
 * unconditionally and string fields only when non-null. For ZoneBridgeType and ZoneCreatureType,
 * the Write and Read field numbers match one for one.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Domain;
using Domain.Rpg;

public sealed partial class ProtoModelClass : TypeModel
{
    /// <summary>
    /// Reads one Zone message from the reader and returns the populated object. If a non-null
    /// instance is passed in, the stream is merged into it. Scalar and string fields present in the
    /// stream overwrite that instance's values, and repeated fields append to whatever lists it
    /// already holds. Fields absent from the stream keep their previous values. If instance is
    /// null, a new Zone is created.
    /// </summary>
    private static Zone Read(Zone instance, ProtoReader reader)
    {
        // Holds the current field number. Fields may arrive in any order, so a stream carrying
        // field 45 before field 1 is handled the same way.
        int field;
        // ReadFieldHeader returns 0 once the current message or sub-item is exhausted, which is
        // the only normal exit from this loop.
        while ((field = reader.ReadFieldHeader()) > 0) {
            // Scratch integer shared by every case. Scalar cases hold the decoded value in it.
            // List cases reuse it to remember the field number that the repeated entries arrive
            // under.
            int value;
            switch (field) {
                case 1:
                    // This lazy-create block is repeated in every case. The Zone is constructed
                    // only when the first field is seen and is registered with NoteObject right
                    // away, before any of its fields are assigned.
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    // Field 1 is decoded as a varint int32. A negative id would have been written
                    // as a ten-byte sign-extended varint under the standard protobuf encoding.
                    value = reader.ReadInt32();
                    instance.Id = value;
                    continue;
                case 2:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    value = reader.ReadInt32();
                    instance.ZoneTypeId = value;
                    continue;
                case 3:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    value = reader.ReadInt32();
                    instance.CurrentZoneTypeId = value;
                    continue;
                case 4:
                    {
                        if (instance == null) {
                            object created = (instance = new Zone());
                            ProtoReader.NoteObject(created, reader);
                        }
                        // ReadString yields the decoded text for a length-delimited field. A
                        // zero-length field gives an empty string, which is assigned like any
                        // other value.
                        string text = reader.ReadString();
                        // The assignment is skipped only when the reader returns null. In that
                        // case an existing Name on a merged instance is left untouched rather than
                        // cleared.
                        if (text != null) {
                            instance.Name = text;
                        }
                        continue;
                    }
                case 5:
                    {
                        if (instance == null) {
                            object created = (instance = new Zone());
                            ProtoReader.NoteObject(created, reader);
                        }
                        // Same guarded string pattern as field 4. Description keeps its old value
                        // unless the stream supplies one.
                        string text = reader.ReadString();
                        if (text != null) {
                            instance.Description = text;
                        }
                        continue;
                    }
                case 6:
                    {
                        if (instance == null) {
                            object created = (instance = new Zone());
                            ProtoReader.NoteObject(created, reader);
                        }
                        // Same guarded string pattern as Name and Description, applied to IconUrl.
                        string text = reader.ReadString();
                        if (text != null) {
                            instance.IconUrl = text;
                        }
                        continue;
                    }
                case 7:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    value = reader.ReadInt32();
                    instance.Seed = value;
                    continue;
                case 8:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    value = reader.ReadInt32();
                    instance.HeightMapSize = value;
                    continue;
                case 9:
                    {
                        if (instance == null) {
                            object created = (instance = new Zone());
                            ProtoReader.NoteObject(created, reader);
                        }
                        // Float fields such as this one are read with ReadSingle, matching the
                        // Fixed32 wire type that the Write overloads in this class use for float
                        // properties: four little-endian bytes, with no varint compression.
                        float floatValue = reader.ReadSingle();
                        instance.BaseSplatRandomizationChance = floatValue;
                        continue;
                    }
                case 10:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        // Takes the Zone's current Locations list so new entries are appended to
                        // it. If the stream repeats field 10 after other fields in between, the
                        // case runs again and keeps adding to the same list.
                        IList<Location> list = instance.Locations;
                        // Remembers the original list reference. After reading, this lets the code
                        // tell whether the property needs to be set at all.
                        IList<Location> previous = list;
                        if (list == null) {
                            // A fresh List is created only when the property was null. Otherwise
                            // the existing collection is mutated in place.
                            list = new List<Location>();
                        }
                        // Captures the field number just read (10 here) so the loop below can keep
                        // consuming entries that arrive under the same number.
                        value = reader.FieldNumber;
                        // Protobuf encodes a repeated message as one length-delimited record per
                        // element. The loop reads the first element unconditionally, because its
                        // header has already been consumed. TryReadFieldHeader then consumes the
                        // next header only when it carries the same field number, so a run of
                        // consecutive Location entries is read in one pass. A different number is
                        // left for the outer loop.
                        do {
                            // StartSubItem limits the reader to this element's length prefix, so
                            // the nested Read sees its own end of message there. EndSubItem
                            // restores the outer message's position. The token ties the two calls
                            // together.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Passing null makes the Location reader construct a new element for
                            // each entry instead of merging into an earlier one.
                            Location item = Read((Location)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(value));
                        // Chooses whether to call the setter. If the original list was reused,
                        // previous equals list and becomes null, so nothing is assigned. If a new
                        // list was made, previous becomes that list. Example: Locations was null,
                        // two entries are read, and the new two-item list is then assigned to the
                        // property.
                        previous = previous == list ? null : list;
                        if (previous != null) {
                            instance.Locations = previous;
                        }
                        continue;
                    }
                case 11:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        // Same repeated-message pattern as Locations, for field 11. Entries are
                        // appended to Overrides, and a new list is assigned only if the property
                        // started out null.
                        IList<ZoneOverride> list = instance.Overrides;
                        IList<ZoneOverride> previous = list;
                        if (list == null) {
                            list = new List<ZoneOverride>();
                        }
                        value = reader.FieldNumber;
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            ZoneOverride item = Read((ZoneOverride)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(value));
                        previous = previous == list ? null : list;
                        if (previous != null) {
                            instance.Overrides = previous;
                        }
                        continue;
                    }
                case 12:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        // The float cases from 12 through 23 follow the same shape: lazily create
                        // the Zone, read a Fixed32 single, and assign it directly. A NaN or
                        // infinity in the stream is stored as is.
                        float floatValue = reader.ReadSingle();
                        instance.RoadDipScale = floatValue;
                        continue;
                    }
                case 13:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        float floatValue = reader.ReadSingle();
                        instance.RoadBorderDirtScale = floatValue;
                        continue;
                    }
                case 14:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        float floatValue = reader.ReadSingle();
                        instance.GrassDensity = floatValue;
                        continue;
                    }
                case 15:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        float floatValue = reader.ReadSingle();
                        instance.TreeDensity = floatValue;
                        continue;
                    }
                case 16:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        float floatValue = reader.ReadSingle();
                        instance.BushDensity = floatValue;
                        continue;
                    }
                case 17:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        float floatValue = reader.ReadSingle();
                        instance.RockDensity = floatValue;
                        continue;
                    }
                case 18:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        float floatValue = reader.ReadSingle();
                        instance.HillFrequencyScale = floatValue;
                        continue;
                    }
                case 19:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        float floatValue = reader.ReadSingle();
                        instance.HillAmplitudeScale = floatValue;
                        continue;
                    }
                case 20:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        float floatValue = reader.ReadSingle();
                        instance.BaseHillScale = floatValue;
                        continue;
                    }
                case 21:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        float floatValue = reader.ReadSingle();
                        instance.WallHillScale = floatValue;
                        continue;
                    }
                case 22:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        float floatValue = reader.ReadSingle();
                        instance.WallHillFrequency = floatValue;
                        continue;
                    }
                case 23:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        float floatValue = reader.ReadSingle();
                        instance.WaterHeightOffset = floatValue;
                        continue;
                    }
                case 24:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    // Unlike the neighbouring float fields, RoadSmoothRadius is an integer and is
                    // read as a varint.
                    value = reader.ReadInt32();
                    instance.RoadSmoothRadius = value;
                    continue;
                case 25:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        // Plant types use the same append-or-create list pattern, with each entry
                        // decoded by the ZonePlantType overload.
                        IList<ZonePlantType> list = instance.PlantTypes;
                        IList<ZonePlantType> previous = list;
                        if (list == null) {
                            list = new List<ZonePlantType>();
                        }
                        value = reader.FieldNumber;
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            ZonePlantType item = Read((ZonePlantType)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(value));
                        previous = previous == list ? null : list;
                        if (previous != null) {
                            instance.PlantTypes = previous;
                        }
                        continue;
                    }
                case 26:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        // Rock types follow the same list pattern, for field 26.
                        IList<ZoneRockType> list = instance.RockTypes;
                        IList<ZoneRockType> previous = list;
                        if (list == null) {
                            list = new List<ZoneRockType>();
                        }
                        value = reader.FieldNumber;
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            ZoneRockType item = Read((ZoneRockType)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(value));
                        previous = previous == list ? null : list;
                        if (previous != null) {
                            instance.RockTypes = previous;
                        }
                        continue;
                    }
                case 27:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        // Tree types follow the same list pattern, for field 27.
                        IList<ZoneTreeType> list = instance.TreeTypes;
                        IList<ZoneTreeType> previous = list;
                        if (list == null) {
                            list = new List<ZoneTreeType>();
                        }
                        value = reader.FieldNumber;
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            ZoneTreeType item = Read((ZoneTreeType)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(value));
                        previous = previous == list ? null : list;
                        if (previous != null) {
                            instance.TreeTypes = previous;
                        }
                        continue;
                    }
                case 28:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        // Fields 28 to 30 are further Fixed32 floats, read the same way as the
                        // density fields above.
                        float floatValue = reader.ReadSingle();
                        instance.TreePerlinFrequencyScale = floatValue;
                        continue;
                    }
                case 29:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        float floatValue = reader.ReadSingle();
                        instance.GrassPerlinFrequencyScale = floatValue;
                        continue;
                    }
                case 30:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        float floatValue = reader.ReadSingle();
                        instance.BushPerlinFrequencyScale = floatValue;
                        continue;
                    }
                case 31:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    // Fields 31 to 34 are plain varint integers that overwrite the corresponding
                    // properties on each occurrence. If a field is repeated, the last value in the
                    // stream wins.
                    value = reader.ReadInt32();
                    instance.WorldId = value;
                    continue;
                case 32:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    value = reader.ReadInt32();
                    instance.WorldX = value;
                    continue;
                case 33:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    value = reader.ReadInt32();
                    instance.WorldY = value;
                    continue;
                case 34:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    value = reader.ReadInt32();
                    instance.Level = value;
                    continue;
                case 35:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        // WallSegments uses the same append-or-create pattern, but each entry is
                        // decoded through a different overload, shown below.
                        IList<WallSegment> list = instance.WallSegments;
                        IList<WallSegment> previous = list;
                        if (list == null) {
                            list = new List<WallSegment>();
                        }
                        value = reader.FieldNumber;
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each entry is read through the LineSegment overload, and the result
                            // is cast to WallSegment. The explicit cast throws
                            // InvalidCastException unless the object that overload returns is
                            // actually a WallSegment.
                            WallSegment item = (WallSegment)Read(
                                (LineSegment)null,
                                reader
                            );
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(value));
                        previous = previous == list ? null : list;
                        if (previous != null) {
                            instance.WallSegments = previous;
                        }
                        continue;
                    }
                case 36:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        // Zone exits follow the same list pattern. Each entry is decoded by the
                        // ZoneExit overload of Read, whose field layout mirrors the ZoneExit Write
                        // at the end of this class. As an example of how the field number is
                        // encoded, field 36 with wire type 2 produces the tag (36 << 3) | 2 = 290,
                        // which takes two varint bytes.
                        IList<ZoneExit> list = instance.ZoneExits;
                        IList<ZoneExit> previous = list;
                        if (list == null) {
                            list = new List<ZoneExit>();
                        }
                        value = reader.FieldNumber;
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            ZoneExit item = Read((ZoneExit)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(value));
                        previous = previous == list ? null : list;
                        if (previous != null) {
                            instance.ZoneExits = previous;
                        }
                        continue;
                    }
                case 37:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        // Quests follow the same list pattern, for field 37.
                        IList<Quest> list = instance.Quests;
                        IList<Quest> previous = list;
                        if (list == null) {
                            list = new List<Quest>();
                        }
                        value = reader.FieldNumber;
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            Quest item = Read((Quest)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(value));
                        previous = previous == list ? null : list;
                        if (previous != null) {
                            instance.Quests = previous;
                        }
                        continue;
                    }
                case 38:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        // News items follow the same list pattern, for field 38.
                        IList<NewsItem> list = instance.News;
                        IList<NewsItem> previous = list;
                        if (list == null) {
                            list = new List<NewsItem>();
                        }
                        value = reader.FieldNumber;
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            NewsItem item = Read((NewsItem)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(value));
                        previous = previous == list ? null : list;
                        if (previous != null) {
                            instance.News = previous;
                        }
                        continue;
                    }
                case 39:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        // Creature types follow the same list pattern. Each entry is decoded by
                        // the ZoneCreatureType overload defined further down in this class.
                        IList<ZoneCreatureType> list = instance.CreatureTypes;
                        IList<ZoneCreatureType> previous = list;
                        if (list == null) {
                            list = new List<ZoneCreatureType>();
                        }
                        value = reader.FieldNumber;
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            ZoneCreatureType item = Read((ZoneCreatureType)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        } while (reader.TryReadFieldHeader(value));
                        previous = previous == list ? null : list;
                        if (previous != null) {
                            instance.CreatureTypes = previous;
                        }
                        continue;
                    }
                case 40:
                    {
                        if (instance == null) {
                            object created = (instance = new Zone());
                            ProtoReader.NoteObject(created, reader);
                        }
                        // ArtUrl uses the same null guard as the other string fields, so a merged
                        // instance keeps its existing value when the reader returns null.
                        string text = reader.ReadString();
                        if (text != null) {
                            instance.ArtUrl = text;
                        }
                        continue;
                    }
                case 41:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    // Version is a plain varint integer. It is stored as read, with no comparison
                    // against any expected value.
                    value = reader.ReadInt32();
                    instance.Version = value;
                    continue;
                case 42:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    value = reader.ReadInt32();
                    // Fields 42 to 45 are the integer bounds XMin, YMin, XMax and YMax. They are
                    // assigned independently, and nothing here checks that XMin is at most XMax.
                    instance.XMin = value;
                    continue;
                case 43:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    value = reader.ReadInt32();
                    instance.YMin = value;
                    continue;
                case 44:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    value = reader.ReadInt32();
                    instance.XMax = value;
                    continue;
                case 45:
                    if (instance == null) {
                        object created = (instance = new Zone());
                        ProtoReader.NoteObject(created, reader);
                    }
                    value = reader.ReadInt32();
                    instance.YMax = value;
                    continue;
            }

            // Control reaches this point only for field numbers outside 1 to 45, because every
            // handled case ends in continue. The Zone is still created, so an unknown field alone
            // yields an object.
            if (instance == null) {
                object created = (instance = new Zone());
                ProtoReader.NoteObject(created, reader);
            }

            // SkipField discards the unknown field's payload according to its wire type. This lets
            // streams carrying extra fields be read without failing.
            reader.SkipField();
        }
        // Covers a message with no fields at all, where the loop never ran. An empty sub-item
        // still produces a default Zone instead of null.
        if (instance == null) {
            object created = (instance = new Zone());
            ProtoReader.NoteObject(created, reader);
        }
        // The returned object is either the caller's instance, merged, or a newly created Zone. It
        // is never null.
        return instance;
    }
    /// <summary>
    /// Writes a ZoneBridgeType as two varint fields. Both are always emitted, even when they are
    /// zero, so every serialized bridge type carries both fields.
    /// </summary>
    private static void Write(
        ZoneBridgeType instance,
        ProtoWriter writer
    )
    {
        // Compares the exact runtime type, not assignability. A subclass instance is therefore
        // refused instead of being written silently as its base type and losing its extra data.
        Type type = instance.GetType();
        if (type != typeof(ZoneBridgeType)) {
            // Raises the library's unexpected-subtype error. Nothing is written for the rejected
            // object.
            TypeModel.ThrowUnexpectedSubtype(
                typeof(ZoneBridgeType),
                type
            );
        }
        int bridgeTypeId = instance.BridgeTypeId;
        // Example: BridgeTypeId 3 and Chance 50 produce the bytes 0x08 0x03 0x10 0x32. That is tag
        // (1 << 3) | 0 followed by 3, then tag (2 << 3) | 0 followed by 50, four bytes in total.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(bridgeTypeId, writer);
        int chance = instance.Chance;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(chance, writer);
    }
    /// <summary>
    /// Reads a ZoneBridgeType using field numbers 1 and 2, the same numbers the Write above uses.
    /// It merges into a passed-in instance, or creates one lazily and registers it with NoteObject.
    /// </summary>
    private static ZoneBridgeType Read(
        ZoneBridgeType instance,
        ProtoReader reader
    )
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int value;
            switch (field) {
                case 1:
                    if (instance == null) {
                        object created = (instance = new ZoneBridgeType());
                        ProtoReader.NoteObject(created, reader);
                    }
                    // Both fields are varint int32 values. Chance is stored exactly as read, with
                    // no range check.
                    value = reader.ReadInt32();
                    instance.BridgeTypeId = value;
                    continue;
                case 2:
                    if (instance == null) {
                        object created = (instance = new ZoneBridgeType());
                        ProtoReader.NoteObject(created, reader);
                    }
                    value = reader.ReadInt32();
                    instance.Chance = value;
                    continue;
            }
            // Any field number other than 1 or 2 lands here. The object is still created, and the
            // payload is skipped.
            if (instance == null) {
                object created = (instance = new ZoneBridgeType());
                ProtoReader.NoteObject(created, reader);
            }
            reader.SkipField();
        }
        // An empty sub-item, with no fields, still returns a default ZoneBridgeType rather than
        // null.
        if (instance == null) {
            object created = (instance = new ZoneBridgeType());
            ProtoReader.NoteObject(created, reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes a ZoneCreatureType as four varint integers followed by one Fixed32 float. All five
    /// fields are emitted every time, regardless of their values.
    /// </summary>
    private static void Write(
        ZoneCreatureType instance,
        ProtoWriter writer
    )
    {
        // Exact-type check, as in the other Write overloads: any subclass of ZoneCreatureType is
        // rejected before any bytes are written.
        Type type = instance.GetType();
        if (type != typeof(ZoneCreatureType)) {
            TypeModel.ThrowUnexpectedSubtype(
                typeof(ZoneCreatureType),
                type
            );
        }
        int creatureTypeId = instance.CreatureTypeId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(creatureTypeId, writer);
        int currentPop = instance.CurrentPop;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(currentPop, writer);
        // The field numbers 1 through 4 used here line up with cases 1 through 4 in the matching
        // Read below.
        int prevPop = instance.PrevPop;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(prevPop, writer);
        int numKilled = instance.NumKilled;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(numKilled, writer);
        float foodPercent = instance.FoodPercent;
        // FoodPercent is written with wire type Fixed32, giving the tag (5 << 3) | 5 = 0x2D
        // followed by four bytes. Read decodes it with ReadSingle. A value of 0.5 is therefore
        // encoded as 2D 00 00 00 3F.
        ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(foodPercent, writer);
    }
    /// <summary>
    /// Reads a ZoneCreatureType from the current sub-item. Each entry of the Zone's CreatureTypes
    /// list is decoded through this method, which receives a null instance and so always creates a
    /// fresh object.
    /// </summary>
    private static ZoneCreatureType Read(
        ZoneCreatureType instance,
        ProtoReader reader
    )
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int value;
            switch (field) {
                case 1:
                    if (instance == null) {
                        object created = (instance = new ZoneCreatureType());
                        ProtoReader.NoteObject(created, reader);
                    }
                    // The population and kill counts in fields 1 to 4 are plain int32 varints.
                    // Negative values are accepted as read.
                    value = reader.ReadInt32();
                    instance.CreatureTypeId = value;
                    continue;
                case 2:
                    if (instance == null) {
                        object created = (instance = new ZoneCreatureType());
                        ProtoReader.NoteObject(created, reader);
                    }
                    value = reader.ReadInt32();
                    instance.CurrentPop = value;
                    continue;
                case 3:
                    if (instance == null) {
                        object created = (instance = new ZoneCreatureType());
                        ProtoReader.NoteObject(created, reader);
                    }
                    value = reader.ReadInt32();
                    instance.PrevPop = value;
                    continue;
                case 4:
                    if (instance == null) {
                        object created = (instance = new ZoneCreatureType());
                        ProtoReader.NoteObject(created, reader);
                    }
                    value = reader.ReadInt32();
                    instance.NumKilled = value;
                    continue;
                case 5:
                    if (instance == null) {
                        object created = (instance = new ZoneCreatureType());
                        ProtoReader.NoteObject(created, reader);
                    }
                    {
                        // FoodPercent is assigned as decoded. Nothing here clamps it to a
                        // percentage range.
                        float floatValue = reader.ReadSingle();
                        instance.FoodPercent = floatValue;
                        continue;
                    }
            }
            // Any field number other than 1 to 5 is skipped after the object is ensured to exist.
            if (instance == null) {
                object created = (instance = new ZoneCreatureType());
                ProtoReader.NoteObject(created, reader);
            }
            reader.SkipField();
        }
        // A creature-type entry with no fields still yields a default object, so the list receives
        // an object rather than null.
        if (instance == null) {
            object created = (instance = new ZoneCreatureType());
            ProtoReader.NoteObject(created, reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes a ZoneExit as two Fixed32 floats, an optional string, and a varint integer. These are
    /// the entries emitted under field 36 of a Zone.
    /// </summary>
    private static void Write(ZoneExit instance, ProtoWriter writer)
    {
        // Only the exact ZoneExit type is accepted. Derived types raise the unexpected-subtype
        // error before any output is produced.
        Type type = instance.GetType();
        if (type != typeof(ZoneExit)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(ZoneExit), type);
        }
        float xPct = instance.XPct;
        // The tag for XPct is (1 << 3) | 5 = 0x0D, followed by the four raw bytes of the float.
        // YPct follows as tag 0x15 with its own four bytes.
        ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(xPct, writer);
        float yPct = instance.YPct;
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(yPct, writer);
        string exitWall = instance.ExitWall;
        // ExitWall is the only conditional field in this method. A null value writes nothing, so a
        // reader sees field 3 as absent, not as an empty string. A non-null value becomes tag
        // 0x1A, followed by a length prefix and the string's bytes.
        if (exitWall != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(exitWall, writer);
        }
        int toZoneId = instance.ToZoneId;
        // ToZoneId is always written, as tag 0x20 followed by a varint. An exit therefore carries
        // its target id even when that id is 0.
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(toZoneId, writer);
    }

}
