/*
 * Reads and writes three game-state types in the protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter. Each Read loops over field headers, creates its target only when
 * the first field arrives, and registers it with NoteObject. Each Read still returns a fresh
 * default object when the stream holds no fields. Repeated fields are read as runs of
 * same-numbered sub-messages and appended to any list or map the object already holds. WorldStub
 * carries its World subtype as field 29683, which is written before the base fields. ZoneList and
 * WorldStub otherwise reject any runtime type they do not know.
 */
using System.Collections.Generic;
using Domain;
using Domain.Rpg;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelClass : TypeModel {

    /// <summary>
    /// Fills an existing WorldSimGameState or builds one; field 501 holds worlds and field 502
    /// holds named action lists.
    /// </summary>
    private static WorldSimGameState Read(WorldSimGameState value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            // Creation is deferred to the first field so a caller-supplied instance is merged into
            // rather than replaced.
            if (value == null) {
                value = new WorldSimGameState();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 501: {
                    // An existing list is appended to, so data read earlier in the stream, or
                    // already on the object, is kept.
                    var worlds = value.worlds;
                    bool created = worlds == null;
                    if (created) {
                        worlds = new List<FullWorld>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    // Consumes every consecutive field-501 entry in one pass; for example, three
                    // adjacent worlds take one call to ReadFieldHeader and two successful calls to
                    // TryReadFieldHeader.
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        FullWorld world = Read((FullWorld)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        worlds.Add(world);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    // The property is assigned only for a new list, because an existing list was
                    // filled in place.
                    if (created) {
                        value.worlds = worlds;
                    }
                    break;
                }
                case 502: {
                    var actions = value.actions;
                    bool created = actions == null;
                    if (created) {
                        actions = new Dictionary<string, WorldSimActionList>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    // Each map entry is a nested message decoded into a key and value pair.
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        KeyValuePair<string, WorldSimActionList> pair = Read(default(KeyValuePair<string, WorldSimActionList>), reader);
                        // Adding through ICollection on a Dictionary goes to its Add, which throws
                        // on a key that is already present instead of overwriting it.
                        ProtoReader.EndSubItem(token, reader);
                        ((ICollection<KeyValuePair<string, WorldSimActionList>>)actions).Add(pair);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (created) {
                        value.actions = actions;
                    }
                    break;
                }
                // Unknown field numbers are skipped, so messages that carry extra fields still
                // load.
                default:
                    reader.SkipField();
                    break;
            }
        }
        // An empty message still yields a non-null object that has been registered with the
        // reader.
        if (value == null) {
            value = new WorldSimGameState();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes a WorldStub; a World instance first gets its own fields nested under field 29683,
    /// then the shared base fields follow at the outer level.
    /// </summary>
    private static void Write(WorldStub value, ProtoWriter writer) {
        World world = value as World;
        // This branch catches World and anything derived from it, and the nested Write(World)
        // handles those fields.
        if (world != null) {
            ProtoWriter.WriteFieldHeader(29683, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(null, writer);
            Write(world, writer);
            ProtoWriter.EndSubItem(token, writer);
        } else if (value.GetType() != typeof(WorldStub)) {
            ThrowUnexpectedSubtype(typeof(WorldStub), value.GetType());
        }

        // Integer fields are written even when zero, and string fields only when non-null, so an
        // absent string reads back as whatever the target already held.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Id, writer);
        if (value.Name != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(value.Name, writer);
        }
        if (value.Description != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(value.Description, writer);
        }
        if (value.IconUrl != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(value.IconUrl, writer);
        }
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.MinLevel, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.MaxLevel, writer);
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.ElementTypeId, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.ZoneTypeId, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.XSize, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.YSize, writer);
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Seed, writer);
        if (value.ArtUrl != null) {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            ProtoWriter.WriteString(value.ArtUrl, writer);
        }
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.Version, writer);
        ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.TerrainBlockCount, writer);
        ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value.ZoneBlockSize, writer);
    }

    /// <summary>
    /// Rebuilds a WorldStub, upgrading it to a World when field 29683 appears.
    /// </summary>
    private static WorldStub Read(WorldStub value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            // Field 29683 is handled before the switch and ends with continue, so the base-field
            // switch never sees it.
            if (field == 29683) {
                // A plain WorldStub that is already filled cannot become a World in place. Merge
                // moves its data into a new World, which then replaces it.
                if (value != null && !(value is World)) {
                    World world = new World();
                    ProtoReader.NoteObject(world, reader);
                    value = (WorldStub)ProtoReader.Merge(reader, value, world);
                }
                // When value is still null this cast yields null, and Read(World) creates the
                // object itself.
                World current = (World)value;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                World result = Read(current, reader);
                ProtoReader.EndSubItem(token, reader);
                // The result becomes the object that later base fields are written onto, so fields
                // 1 to 15 land on the World.
                value = result;
                continue;
            }
            if (value == null) {
                value = new WorldStub();
                ProtoReader.NoteObject(value, reader);
            }
            string text;
            switch (field) {
                case 1:
                    value.Id = reader.ReadInt32();
                    break;
                case 2:
                    text = reader.ReadString();
                    // A null string leaves the earlier value in place, which matches the writer
                    // skipping null strings.
                    if (text != null) {
                        value.Name = text;
                    }
                    break;
                case 3:
                    text = reader.ReadString();
                    if (text != null) {
                        value.Description = text;
                    }
                    break;
                case 4:
                    text = reader.ReadString();
                    if (text != null) {
                        value.IconUrl = text;
                    }
                    break;
                case 5:
                    value.MinLevel = reader.ReadInt32();
                    break;
                case 6:
                    value.MaxLevel = reader.ReadInt32();
                    break;
                case 7:
                    value.ElementTypeId = reader.ReadInt32();
                    break;
                case 8:
                    value.ZoneTypeId = reader.ReadInt32();
                    break;
                case 9:
                    value.XSize = reader.ReadInt32();
                    break;
                case 10:
                    value.YSize = reader.ReadInt32();
                    break;
                case 11:
                    value.Seed = reader.ReadInt32();
                    break;
                case 12:
                    text = reader.ReadString();
                    if (text != null) {
                        value.ArtUrl = text;
                    }
                    break;
                case 13:
                    value.Version = reader.ReadInt32();
                    break;
                case 14:
                    value.TerrainBlockCount = reader.ReadInt32();
                    break;
                case 15:
                    value.ZoneBlockSize = reader.ReadInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (value == null) {
            value = new WorldStub();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes a ZoneList of exactly that type. The save time comes from the ZoneList itself, and
    /// the id, backup time and zones come through its IdObjectList&lt;Zone&gt; base.
    /// </summary>
    private static void Write(ZoneList value, ProtoWriter writer) {
        // Subclasses are refused because they have no subtype field here.
        if (value.GetType() != typeof(ZoneList)) {
            ThrowUnexpectedSubtype(typeof(ZoneList), value.GetType());
        }
        IdObjectList<Zone> list = value;

        // Both timestamps are always written through BclHelpers, even when they hold default
        // values.
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        BclHelpers.WriteDateTime(value.LastSaveTime, writer);
        string id = list.Id;
        if (id != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        BclHelpers.WriteDateTime(list.LastBackupTime, writer);
        var data = list.Data;
        // A null zone list writes no field 4 at all and reads back as the list already on the
        // target, or null for a new one. Each zone becomes its own field-4 sub-message.
        if (data != null) {
            foreach (Zone zone in data) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(zone, writer);
                Write(zone, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }

    /// <summary>
    /// Rebuilds a ZoneList, filling the base-class members through the list view.
    /// </summary>
    private static ZoneList Read(ZoneList value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new ZoneList();
                ProtoReader.NoteObject(value, reader);
            }
            // The base-typed reference reaches the Id, LastBackupTime and Data members of
            // IdObjectList<Zone>.
            IdObjectList<Zone> list = value;
            switch (field) {
                case 1:
                    value.LastSaveTime = BclHelpers.ReadDateTime(reader);
                    break;
                case 2: {
                    string id = reader.ReadString();
                    if (id != null) {
                        list.Id = id;
                    }
                    break;
                }
                case 3:
                    list.LastBackupTime = BclHelpers.ReadDateTime(reader);
                    break;
                case 4: {
                    // Zones are appended to any existing Data. A second run of field 4 later in
                    // the stream, after another field, enters this case again and keeps adding to
                    // the same list.
                    var data = list.Data;
                    bool created = data == null;
                    if (created) {
                        data = new List<Zone>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    // Reads each adjacent field-4 zone in turn; the loop stops at the first header
                    // with a different number.
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        Zone zone = Read((Zone)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        data.Add(zone);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    if (created) {
                        list.Data = data;
                    }
                    break;
                }
                default:
                    reader.SkipField();
                    break;
            }
        }
        // With no fields read, a new empty ZoneList is returned rather than null.
        if (value == null) {
            value = new ZoneList();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
}
