/*
 * Converts RPG domain objects to and from protobuf wire format using protobuf-net's ProtoWriter
 * and ProtoReader, with one Write and one Read overload per type. Each Write checks the runtime
 * type, then emits numbered fields. Nested objects and list elements go out as length-delimited
 * sub-items between StartSubItem and EndSubItem, and the tokens must be closed in the same nesting
 * order. Each Read loops over field headers until the message ends, creates its target lazily,
 * registers it with NoteObject and skips unknown fields. RpgGame and RpgRoomData write subtype
 * data under a large field number ahead of base fields, and their readers switch the instance type
 * when they meet it.
 */
#pragma warning disable CS0612
#pragma warning disable CS0618
public sealed partial class ProtoModelClass : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes all seven fields on every call, zeros included. An all-zero item still costs 23
    /// bytes: four varint fields of two bytes each (header plus a 0x00 value) and three Fixed32
    /// fields of five bytes each. The exact-type check makes a derived instance fail through
    /// ThrowUnexpectedSubtype rather than being written without its extra members.
    /// </summary>
    private static void Write(global::Domain.Rpg.FactionItem a, global::ProtoBuf.ProtoWriter b) {
        if (global::System.Object.ReferenceEquals(a.GetType(), typeof(global::Domain.Rpg.FactionItem))) { 
            int c = a.EntityTypeId;
            // A header is (field << 3) | wire type, so field 1 as Variant is the single byte 0x08,
            // and an EntityTypeId of 5 follows as 0x05. A negative int32 is sign-extended and
            // takes ten bytes as a varint.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(c, b);
            int d = a.EntityKey;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(d, b);
            int e = a.Quanitity;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(e, b);
            int f = a.DesiredQuantity;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(f, b);
            float g = a.AveragePower;
            // Fixed32 floats always take four bytes after the header. Field 5 gives the header
            // byte (5 << 3) | 5 = 0x2D.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(g, b);
            float h = a.AverageLevel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(h, b);
            float i = a.DesiredLevel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(i, b);
        }
        else {
            // Reached for any subclass of FactionItem, because the comparison above matches only
            // the exact type.
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.FactionItem), a.GetType());
        }
    }
    /// <summary>
    /// Fills the instance passed in or, when a is null, a new FactionItem created at the first
    /// field header of any number. Fields may arrive in any order, and a repeated field number
    /// overwrites the earlier value with the later one.
    /// </summary>
    private static global::Domain.Rpg.FactionItem Read(global::Domain.Rpg.FactionItem a, global::ProtoBuf.ProtoReader b) {
        int c;
        // ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
        // the loop. Otherwise it returns the field number that selects the case.
        while ((c = b.ReadFieldHeader()) > 0) {
            int d;
            switch (c) {
                case 1:
                    // Creation sits inside each case instead of before the loop, so that a
                    // caller-supplied object is filled in place. NoteObject registers a new object
                    // with the reader before any of its fields are read.
                    if (a == null) { a = new global::Domain.Rpg.FactionItem(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    d = b.ReadInt32();
                    a.EntityTypeId = d;
                    continue;
                case 2:
                    if (a == null) { a = new global::Domain.Rpg.FactionItem(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    d = b.ReadInt32();
                    a.EntityKey = d;
                    continue;
                case 3:
                    if (a == null) { a = new global::Domain.Rpg.FactionItem(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    d = b.ReadInt32();
                    a.Quanitity = d;
                    continue;
                case 4:
                    if (a == null) { a = new global::Domain.Rpg.FactionItem(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    d = b.ReadInt32();
                    a.DesiredQuantity = d;
                    continue;
                case 5:
                    float j;
                    if (a == null) { a = new global::Domain.Rpg.FactionItem(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    j = b.ReadSingle();
                    a.AveragePower = j;
                    continue;
                case 6:
                    float k;
                    if (a == null) { a = new global::Domain.Rpg.FactionItem(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    k = b.ReadSingle();
                    a.AverageLevel = k;
                    continue;
                case 7:
                    float l;
                    if (a == null) { a = new global::Domain.Rpg.FactionItem(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    l = b.ReadSingle();
                    a.DesiredLevel = l;
                    continue;
                // Unknown field numbers still cause creation and are skipped with SkipField, so a
                // message carrying extra fields reads back with only fields 1 to 7 applied.
                default:
                    if (a == null) { a = new global::Domain.Rpg.FactionItem(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    b.SkipField();
                    continue;
            }
        }
        // Reached when the message had no fields at all, for example a zero-length sub-item. The
        // caller then gets a FactionItem in its constructed state, not null.
        if (a == null) { a = new global::Domain.Rpg.FactionItem(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
        return a;
    }
    /// <summary>
    /// Both fields are written unconditionally. ItemTypeId 12 and Quantity 3 encode as the four
    /// bytes 08 0C 10 03, since field 2 as Variant has header (2 &lt;&lt; 3) | 0 = 0x10.
    /// </summary>
    private static void Write(global::Domain.Rpg.ItemReagent a, global::ProtoBuf.ProtoWriter b) {
        if (global::System.Object.ReferenceEquals(a.GetType(), typeof(global::Domain.Rpg.ItemReagent))) { 
            int c = a.ItemTypeId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(c, b);
            int d = a.Quantity;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(d, b);
        }
        else {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.ItemReagent), a.GetType());
        }
    }
    /// <summary>
    /// Uses the same lazy-create pattern as the FactionItem reader for fields 1 and 2. A later
    /// duplicate of either field overwrites the earlier value, and an empty message returns a new
    /// ItemReagent.
    /// </summary>
    private static global::Domain.Rpg.ItemReagent Read(global::Domain.Rpg.ItemReagent a, global::ProtoBuf.ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            int d;
            switch (c) {
                case 1:
                    if (a == null) { a = new global::Domain.Rpg.ItemReagent(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    d = b.ReadInt32();
                    a.ItemTypeId = d;
                    continue;
                case 2:
                    if (a == null) { a = new global::Domain.Rpg.ItemReagent(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    d = b.ReadInt32();
                    a.Quantity = d;
                    continue;
                default:
                    if (a == null) { a = new global::Domain.Rpg.ItemReagent(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    b.SkipField();
                    continue;
            }
        }
        if (a == null) { a = new global::Domain.Rpg.ItemReagent(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
        return a;
    }
    /// <summary>
    /// Each non-null reference becomes a length-delimited sub-item. A null world or zones writes
    /// nothing for that field, so on reading the matching member keeps whatever value the
    /// constructor gave it.
    /// </summary>
    private static void Write(global::Domain.Rpg.FullWorld a, global::ProtoBuf.ProtoWriter b) {
        if (global::System.Object.ReferenceEquals(a.GetType(), typeof(global::Domain.Rpg.FullWorld))) { 
            global::Domain.Rpg.World c_1 = a.world;
            if (c_1 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                // StartSubItem returns a token that EndSubItem needs in order to close the length
                // prefix. Anything written between the two calls lands inside the nested message.
                global::ProtoBuf.SubItemToken z = global::ProtoBuf.ProtoWriter.StartSubItem(c_1, b);
                // The World is passed as WorldStub, so the WorldStub overload handles its
                // encoding, and Read casts the result back to World.
                Write((global::Domain.Rpg.WorldStub)c_1, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(z, b);
            }
            global::Domain.Rpg.ZoneList c_2 = a.zones;
            if (c_2 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.SubItemToken z = global::ProtoBuf.ProtoWriter.StartSubItem(c_2, b);
                Write(c_2, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(z, b);
            }
        }
        else {
            // A subclass of FullWorld is rejected here rather than written with only its two base
            // fields.
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.FullWorld), a.GetType());
        }
    }
    /// <summary>
    /// Reads field 1 into world and field 2 into zones. Each field is read as a nested sub-item and
    /// merged into the object the field already refers to.
    /// </summary>
    private static global::Domain.Rpg.FullWorld Read(global::Domain.Rpg.FullWorld a, global::ProtoBuf.ProtoReader b) {
        int tag;
        while ((tag = b.ReadFieldHeader()) > 0) {
            switch (tag) {
                case 1:
                    global::ProtoBuf.SubItemToken z;
                    if (a == null) { a = new global::Domain.Rpg.FullWorld(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    {
                        // The current world, possibly null, is handed to the nested reader, so
                        // incoming data merges into an existing object instead of replacing it.
                        global::Domain.Rpg.World c_1 = a.world;
                        z = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        // The object returned by the WorldStub reader is cast to World. If it is
                        // not a World, the cast throws InvalidCastException.
                        global::Domain.Rpg.World c_2 = (global::Domain.Rpg.World)Read((global::Domain.Rpg.WorldStub)c_1, b);
                        global::ProtoBuf.ProtoReader.EndSubItem(z, b);
                        global::Domain.Rpg.World c = c_2;
                        // A null result leaves the existing reference untouched.
                        if (c != null) a.world = c;
                    }
                    continue;
                case 2:
                    if (a == null) { a = new global::Domain.Rpg.FullWorld(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    {
                        // The zone list uses the same merge-then-assign steps. The existing
                        // ZoneList is passed in, and the result is stored only when non-null.
                        global::Domain.Rpg.ZoneList c_1 = a.zones;
                        z = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        global::Domain.Rpg.ZoneList c_2 = Read(c_1, b);
                        global::ProtoBuf.ProtoReader.EndSubItem(z, b);
                        global::Domain.Rpg.ZoneList c = c_2;
                        if (c != null) a.zones = c;
                    }
                    continue;
                default:
                    if (a == null) { a = new global::Domain.Rpg.FullWorld(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    b.SkipField();
                    continue;
            }
        }
        if (a == null) { a = new global::Domain.Rpg.FullWorld(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
        return a;
    }
    /// <summary>
    /// Subtype data goes first, as a nested message under the tag for that subtype, and the base Id
    /// follows at the outer level. The reader depends on this order to build the right type before
    /// Id is set.
    /// </summary>
    private static void Write(global::Domain.Rpg.RpgGame a, global::ProtoBuf.ProtoWriter b) {
        if (a is global::Domain.Pelnevik.PelnevikGame actualType) {
            // Field 30588 with wire type String gives the varint (30588 << 3) | 2 = 244706. That
            // value needs three bytes, and a length prefix for the nested PelnevikGame fields
            // follows it.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(30588, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.SubItemToken z = global::ProtoBuf.ProtoWriter.StartSubItem(null, b);
            Write(actualType, b);
            global::ProtoBuf.ProtoWriter.EndSubItem(z, b);
        }
        else if (a is global::Domain.Genrpg.GenrpgGame actualType1) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(32151, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.SubItemToken z = global::ProtoBuf.ProtoWriter.StartSubItem(null, b);
            Write(actualType1, b);
            global::ProtoBuf.ProtoWriter.EndSubItem(z, b);
        }
        else if (!global::System.Object.ReferenceEquals(a.GetType(), typeof(global::Domain.Rpg.RpgGame))) { 
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.RpgGame), a.GetType());
        }
        // Id is written only when non-null, so a null Id leaves field 1 absent from the message.
        string c = a.Id;
        if (c != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.ProtoWriter.WriteString(c, b);
        }
    }
    /// <summary>
    /// In a message from the matching Write, field 30588 arrives while a is still null, so the
    /// nested Read creates the PelnevikGame, and the later field 1 sets Id on it. The object
    /// returned may therefore differ, in identity and type, from the one passed in.
    /// </summary>
    private static global::Domain.Rpg.RpgGame Read(global::Domain.Rpg.RpgGame a, global::ProtoBuf.ProtoReader b) {
        int tag;
        while ((tag = b.ReadFieldHeader()) > 0) {
            switch (tag) {
                case 1:
                    if (a == null) { a = new global::Domain.Rpg.RpgGame(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    {
                        // A null from ReadString leaves any existing Id unchanged.
                        string c = b.ReadString();
                        if (c != null) a.Id = c;
                    }
                    continue;
                case 30588:
                    global::ProtoBuf.SubItemToken z;
                    // When an instance of another RpgGame type is already present, a PelnevikGame is
                    // created and noted for reference tracking. The fields read so far are merged
                    // into it, so the subtype field may arrive after base fields like Id. When a
                    // is still null, the cast below yields null and the nested reader creates the
                    // PelnevikGame itself.
                    if (a != null && !(a is global::Domain.Pelnevik.PelnevikGame)) { var created = new global::Domain.Pelnevik.PelnevikGame(); global::ProtoBuf.ProtoReader.NoteObject(created, b); a = (global::Domain.Rpg.RpgGame)global::ProtoBuf.ProtoReader.Merge(b, a, created); }
                    {
                        // The cast depends on the replacement above: at this point a is either
                        // null or an instance of PelnevikGame.
                        var actualType = (global::Domain.Pelnevik.PelnevikGame)a;
                        z = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        global::Domain.Pelnevik.PelnevikGame c_1 = Read(actualType, b);
                        global::ProtoBuf.ProtoReader.EndSubItem(z, b);
                        // a now refers to the object the nested reader returned, so later base
                        // fields such as Id land on the subtype instance.
                        a = c_1;
                    }
                    continue;
                case 32151:
                    // Same switch-over as for PelnevikGame: a non-Genrpg instance is replaced by a
                    // new GenrpgGame carrying the fields already read.
                    if (a != null && !(a is global::Domain.Genrpg.GenrpgGame)) { var created = new global::Domain.Genrpg.GenrpgGame(); global::ProtoBuf.ProtoReader.NoteObject(created, b); a = (global::Domain.Rpg.RpgGame)global::ProtoBuf.ProtoReader.Merge(b, a, created); }
                    {
                        // As in the PelnevikGame case, a is either null or a GenrpgGame by this
                        // point, and a null makes the nested reader create the GenrpgGame.
                        var actualType = (global::Domain.Genrpg.GenrpgGame)a;
                        z = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        global::Domain.Genrpg.GenrpgGame c_1 = Read(actualType, b);
                        global::ProtoBuf.ProtoReader.EndSubItem(z, b);
                        a = c_1;
                    }
                    continue;
                default:
                    if (a == null) { a = new global::Domain.Rpg.RpgGame(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    b.SkipField();
                    continue;
            }
        }
        // An empty message yields a plain RpgGame, never one of its subtypes.
        if (a == null) { a = new global::Domain.Rpg.RpgGame(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
        return a;
    }
    /// <summary>
    /// As with RpgGame, subtype data is written first under its own tag, followed by the four base
    /// lists. Each element is its own occurrence of the list's field number, so three monsters
    /// write field 1 three times. A null or empty list writes nothing.
    /// </summary>
    private static void Write(global::Domain.Rpg.RpgRoomData a, global::ProtoBuf.ProtoWriter b) {
        if (a is global::Domain.Genrpg.GenrpgRoomData actualType) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(29613, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.SubItemToken z = global::ProtoBuf.ProtoWriter.StartSubItem(null, b);
            Write(actualType, b);
            global::ProtoBuf.ProtoWriter.EndSubItem(z, b);
        }
        else if (a is global::Domain.Pelnevik.PelnevikRoomData actualType1) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(29689, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.SubItemToken z = global::ProtoBuf.ProtoWriter.StartSubItem(null, b);
            Write(actualType1, b);
            global::ProtoBuf.ProtoWriter.EndSubItem(z, b);
        }
        else if (!global::System.Object.ReferenceEquals(a.GetType(), typeof(global::Domain.Rpg.RpgRoomData))) { 
            // Any other subclass is rejected before its lists are written.
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.RpgRoomData), a.GetType());
        }
        global::System.Collections.Generic.IList<global::Domain.Rpg.MonsterGenData> c_1 = a.Monsters;
        if (c_1 != null) {
            global::System.Collections.Generic.IList<global::Domain.Rpg.MonsterGenData> l = c_1;
            // Elements are written in list order, and the reader keeps that order by appending.
            foreach (var m in l) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.SubItemToken z = global::ProtoBuf.ProtoWriter.StartSubItem(m, b);
                Write(m, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(z, b);
            }
        }
        global::System.Collections.Generic.IList<global::Domain.Rpg.ProjectileGenData> c_2 = a.Projectiles;
        if (c_2 != null) {
            global::System.Collections.Generic.IList<global::Domain.Rpg.ProjectileGenData> l = c_2;
            foreach (var m in l) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.SubItemToken z = global::ProtoBuf.ProtoWriter.StartSubItem(m, b);
                Write(m, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(z, b);
            }
        }
        global::System.Collections.Generic.IList<global::Domain.Rpg.ItemWorldGenData> c_3 = a.Items;
        if (c_3 != null) {
            global::System.Collections.Generic.IList<global::Domain.Rpg.ItemWorldGenData> l = c_3;
            foreach (var m in l) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.SubItemToken z = global::ProtoBuf.ProtoWriter.StartSubItem(m, b);
                Write(m, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(z, b);
            }
        }
        global::System.Collections.Generic.IList<global::Domain.Rpg.MoveToZoneData> c_4 = a.Players;
        if (c_4 != null) {
            global::System.Collections.Generic.IList<global::Domain.Rpg.MoveToZoneData> l = c_4;
            foreach (var m in l) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.SubItemToken z = global::ProtoBuf.ProtoWriter.StartSubItem(m, b);
                Write(m, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(z, b);
            }
        }
    }
    /// <summary>
    /// Handles the same subtype switch as the RpgGame reader, plus four repeated sub-message lists.
    /// With input from the matching Write, the lists follow the subtype tag, so they are appended
    /// to the subtype instance.
    /// </summary>
    private static global::Domain.Rpg.RpgRoomData Read(global::Domain.Rpg.RpgRoomData a, global::ProtoBuf.ProtoReader b) {
        int tag, fieldNumber;
        while ((tag = b.ReadFieldHeader()) > 0) {
            switch (tag) {
                case 1:
                    if (a == null) { a = new global::Domain.Rpg.RpgRoomData(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    {
                        // If the list already exists, elements are appended to it in place. If it
                        // is null, a new List is filled and assigned afterwards.
                        global::System.Collections.Generic.IList<global::Domain.Rpg.MonsterGenData> c_1 = a.Monsters;
                        var l_1 = c_1;
                        if (c_1 == null) c_1 = new global::System.Collections.Generic.List<global::Domain.Rpg.MonsterGenData>();
                        // The field number is kept so that TryReadFieldHeader can consume a run of
                        // consecutive headers with the same number, reading a block of elements in
                        // one pass. A run broken by another field re-enters this case and appends
                        // to the same list.
                        fieldNumber = b.FieldNumber;
                        do {
                            global::System.Collections.Generic.IList<global::Domain.Rpg.MonsterGenData> m = c_1;
                            global::ProtoBuf.SubItemToken z = global::ProtoBuf.ProtoReader.StartSubItem(b);
                            // Each element is read into a fresh object and is never merged with an
                            // existing element.
                            global::Domain.Rpg.MonsterGenData c_2 = Read((global::Domain.Rpg.MonsterGenData)null, b);
                            global::ProtoBuf.ProtoReader.EndSubItem(z, b);
                            m.Add(c_2);
                        } while (b.TryReadFieldHeader(fieldNumber));
                        // l_1 ends up non-null only when a new list was created. With Monsters
                        // null and three consecutive field-1 items, a new List of three is
                        // assigned. With Monsters already holding two items, the three are
                        // appended to make five, and the setter is not called.
                        l_1 = ReferenceEquals(l_1, c_1) ? null : c_1;
                        if (l_1 != null) a.Monsters = l_1;
                    }
                    continue;
                case 2:
                    if (a == null) { a = new global::Domain.Rpg.RpgRoomData(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    {
                        // Projectiles follow the same append-or-create rule as Monsters, with
                        // consecutive field-2 items read in one run.
                        global::System.Collections.Generic.IList<global::Domain.Rpg.ProjectileGenData> c_1 = a.Projectiles;
                        var l_1 = c_1;
                        if (c_1 == null) c_1 = new global::System.Collections.Generic.List<global::Domain.Rpg.ProjectileGenData>();
                        fieldNumber = b.FieldNumber;
                        do {
                            global::System.Collections.Generic.IList<global::Domain.Rpg.ProjectileGenData> m = c_1;
                            global::ProtoBuf.SubItemToken z = global::ProtoBuf.ProtoReader.StartSubItem(b);
                            global::Domain.Rpg.ProjectileGenData c_2 = Read((global::Domain.Rpg.ProjectileGenData)null, b);
                            global::ProtoBuf.ProtoReader.EndSubItem(z, b);
                            m.Add(c_2);
                        } while (b.TryReadFieldHeader(fieldNumber));
                        l_1 = ReferenceEquals(l_1, c_1) ? null : c_1;
                        if (l_1 != null) a.Projectiles = l_1;
                    }
                    continue;
                case 3:
                    if (a == null) { a = new global::Domain.Rpg.RpgRoomData(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    {
                        // Items follow the same append-or-create rule, with consecutive field-3
                        // items read in one run.
                        global::System.Collections.Generic.IList<global::Domain.Rpg.ItemWorldGenData> c_1 = a.Items;
                        var l_1 = c_1;
                        if (c_1 == null) c_1 = new global::System.Collections.Generic.List<global::Domain.Rpg.ItemWorldGenData>();
                        fieldNumber = b.FieldNumber;
                        do {
                            global::System.Collections.Generic.IList<global::Domain.Rpg.ItemWorldGenData> m = c_1;
                            global::ProtoBuf.SubItemToken z = global::ProtoBuf.ProtoReader.StartSubItem(b);
                            global::Domain.Rpg.ItemWorldGenData c_2 = Read((global::Domain.Rpg.ItemWorldGenData)null, b);
                            global::ProtoBuf.ProtoReader.EndSubItem(z, b);
                            m.Add(c_2);
                        } while (b.TryReadFieldHeader(fieldNumber));
                        l_1 = ReferenceEquals(l_1, c_1) ? null : c_1;
                        if (l_1 != null) a.Items = l_1;
                    }
                    continue;
                case 4:
                    if (a == null) { a = new global::Domain.Rpg.RpgRoomData(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    {
                        // Players follow the same append-or-create rule, with consecutive field-4
                        // items read in one run.
                        global::System.Collections.Generic.IList<global::Domain.Rpg.MoveToZoneData> c_1 = a.Players;
                        var l_1 = c_1;
                        if (c_1 == null) c_1 = new global::System.Collections.Generic.List<global::Domain.Rpg.MoveToZoneData>();
                        fieldNumber = b.FieldNumber;
                        do {
                            global::System.Collections.Generic.IList<global::Domain.Rpg.MoveToZoneData> m = c_1;
                            global::ProtoBuf.SubItemToken z = global::ProtoBuf.ProtoReader.StartSubItem(b);
                            global::Domain.Rpg.MoveToZoneData c_2 = Read((global::Domain.Rpg.MoveToZoneData)null, b);
                            global::ProtoBuf.ProtoReader.EndSubItem(z, b);
                            m.Add(c_2);
                        } while (b.TryReadFieldHeader(fieldNumber));
                        l_1 = ReferenceEquals(l_1, c_1) ? null : c_1;
                        if (l_1 != null) a.Players = l_1;
                    }
                    continue;
                case 29613:
                    // With input from the matching Write, field 29613 comes before any list, so a
                    // is still null here and the nested reader builds the GenrpgRoomData. The
                    // lists that follow then append to that instance.
                    if (a != null && !(a is global::Domain.Genrpg.GenrpgRoomData)) { var created = new global::Domain.Genrpg.GenrpgRoomData(); global::ProtoBuf.ProtoReader.NoteObject(created, b); a = (global::Domain.Rpg.RpgRoomData)global::ProtoBuf.ProtoReader.Merge(b, a, created); }
                    {
                        var actualType = (global::Domain.Genrpg.GenrpgRoomData)a;
                        global::ProtoBuf.SubItemToken z = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        global::Domain.Genrpg.GenrpgRoomData c_1 = Read(actualType, b);
                        global::ProtoBuf.ProtoReader.EndSubItem(z, b);
                        a = c_1;
                    }
                    continue;
                case 29689:
                    // Same merge rule for PelnevikRoomData.
                    if (a != null && !(a is global::Domain.Pelnevik.PelnevikRoomData)) { var created = new global::Domain.Pelnevik.PelnevikRoomData(); global::ProtoBuf.ProtoReader.NoteObject(created, b); a = (global::Domain.Rpg.RpgRoomData)global::ProtoBuf.ProtoReader.Merge(b, a, created); }
                    {
                        var actualType = (global::Domain.Pelnevik.PelnevikRoomData)a;
                        global::ProtoBuf.SubItemToken z = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        global::Domain.Pelnevik.PelnevikRoomData c_1 = Read(actualType, b);
                        global::ProtoBuf.ProtoReader.EndSubItem(z, b);
                        a = c_1;
                    }
                    continue;
                default:
                    if (a == null) { a = new global::Domain.Rpg.RpgRoomData(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    b.SkipField();
                    continue;
            }
        }
        // An empty message gives a plain RpgRoomData with lists in their constructed state.
        if (a == null) { a = new global::Domain.Rpg.RpgRoomData(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
        return a;
    }
    /// <summary>
    /// RpgScreenList has no serialized members, so only the type check runs and nothing is written.
    /// The enclosing sub-item is then zero length.
    /// </summary>
    private static void Write(global::Domain.Rpg.RpgScreenList a, global::ProtoBuf.ProtoWriter b) {
        if (global::System.Object.ReferenceEquals(a.GetType(), typeof(global::Domain.Rpg.RpgScreenList))) { 
        }
        else {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.RpgScreenList), a.GetType());
        }
    }
    /// <summary>
    /// Every incoming field is skipped. The result is the instance passed in, or a new
    /// RpgScreenList, so reading never sets any of its state.
    /// </summary>
    private static global::Domain.Rpg.RpgScreenList Read(global::Domain.Rpg.RpgScreenList a, global::ProtoBuf.ProtoReader b) {
        int tag;
        while ((tag = b.ReadFieldHeader()) > 0) {
            switch (tag) {
                default:
                    if (a == null) { a = new global::Domain.Rpg.RpgScreenList(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
                    b.SkipField();
                    continue;
            }
        }
        if (a == null) { a = new global::Domain.Rpg.RpgScreenList(); global::ProtoBuf.ProtoReader.NoteObject(a, b); }
        return a;
    }
    /// <summary>
    /// Writes no fields. The only work is comparing the runtime type with IInventoryService and
    /// calling ThrowUnexpectedSubtype when the two differ.
    /// </summary>
    private static void Write(global::Domain.Rpg.IInventoryService a, global::ProtoBuf.ProtoWriter b) {
        if (global::System.Object.ReferenceEquals(a.GetType(), typeof(global::Domain.Rpg.IInventoryService))) { 
        }
        else {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IInventoryService), a.GetType());
        }
    }
    /// <summary>
    /// An interface cannot be constructed, so with no instance supplied, ThrowCannotCreateInstance
    /// is reached at the first field or after an empty message. A supplied instance comes back
    /// unchanged, with every field skipped.
    /// </summary>
    private static global::Domain.Rpg.IInventoryService Read(global::Domain.Rpg.IInventoryService a, global::ProtoBuf.ProtoReader b) {
        int tag;
        while ((tag = b.ReadFieldHeader()) > 0) {
            switch (tag) {
                default:
                    if (a == null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IInventoryService)); a = default(global::Domain.Rpg.IInventoryService); }
                    b.SkipField();
                    continue;
            }
        }
        if (a == null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IInventoryService)); a = default(global::Domain.Rpg.IInventoryService); }
        return a;
    }
    /// <summary>
    /// Follows the same pattern as the IInventoryService writer: no fields, and
    /// ThrowUnexpectedSubtype when the runtime type is not IItemGenService itself.
    /// </summary>
    private static void Write(global::Domain.Rpg.IItemGenService a, global::ProtoBuf.ProtoWriter b) {
        if (global::System.Object.ReferenceEquals(a.GetType(), typeof(global::Domain.Rpg.IItemGenService))) { 
        }
        else {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IItemGenService), a.GetType());
        }
    }
    /// <summary>
    /// Returns a supplied IItemGenService untouched after skipping all fields. A null target leads
    /// to ThrowCannotCreateInstance, whether or not the message has fields.
    /// </summary>
    private static global::Domain.Rpg.IItemGenService Read(global::Domain.Rpg.IItemGenService a, global::ProtoBuf.ProtoReader b) {
        int tag;
        while ((tag = b.ReadFieldHeader()) > 0) {
            switch (tag) {
                default:
                    if (a == null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IItemGenService)); a = default(global::Domain.Rpg.IItemGenService); }
                    b.SkipField();
                    continue;
            }
        }
        if (a == null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IItemGenService)); a = default(global::Domain.Rpg.IItemGenService); }
        return a;
    }
    /// <summary>
    /// Writes nothing for ILocationGenService beyond the runtime type comparison.
    /// </summary>
    private static void Write(global::Domain.Rpg.ILocationGenService a, global::ProtoBuf.ProtoWriter b) {
        if (global::System.Object.ReferenceEquals(a.GetType(), typeof(global::Domain.Rpg.ILocationGenService))) { 
        }
        else {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.ILocationGenService), a.GetType());
        }
    }
    /// <summary>
    /// Like the other interface readers, this needs an existing ILocationGenService. Skipped fields
    /// never change it, and a null target leads to ThrowCannotCreateInstance.
    /// </summary>
    private static global::Domain.Rpg.ILocationGenService Read(global::Domain.Rpg.ILocationGenService a, global::ProtoBuf.ProtoReader b) {
        int tag;
        while ((tag = b.ReadFieldHeader()) > 0) {
            switch (tag) {
                default:
                    if (a == null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.Rpg.ILocationGenService)); a = default(global::Domain.Rpg.ILocationGenService); }
                    b.SkipField();
                    continue;
            }
        }
        if (a == null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.Rpg.ILocationGenService)); a = default(global::Domain.Rpg.ILocationGenService); }
        return a;
    }
    /// <summary>
    /// Writes nothing for IMonsterGenService beyond the runtime type comparison.
    /// </summary>
    private static void Write(global::Domain.Rpg.IMonsterGenService a, global::ProtoBuf.ProtoWriter b) {
        if (global::System.Object.ReferenceEquals(a.GetType(), typeof(global::Domain.Rpg.IMonsterGenService))) { 
        }
        else {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IMonsterGenService), a.GetType());
        }
    }
    /// <summary>
    /// Skips every field and returns the supplied IMonsterGenService. A null target, at the first
    /// field or after the loop, leads to ThrowCannotCreateInstance.
    /// </summary>
    private static global::Domain.Rpg.IMonsterGenService Read(global::Domain.Rpg.IMonsterGenService a, global::ProtoBuf.ProtoReader b) {
        int tag;
        while ((tag = b.ReadFieldHeader()) > 0) {
            switch (tag) {
                default:
                    if (a == null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IMonsterGenService)); a = default(global::Domain.Rpg.IMonsterGenService); }
                    b.SkipField();
                    continue;
            }
        }
        if (a == null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IMonsterGenService)); a = default(global::Domain.Rpg.IMonsterGenService); }
        return a;
    }
    /// <summary>
    /// Writes no fields for IAddMonsterService. The only step is the runtime type comparison, which
    /// calls ThrowUnexpectedSubtype on a mismatch.
    /// </summary>
    private static void Write(global::Domain.Rpg.IAddMonsterService a, global::ProtoBuf.ProtoWriter b) {
        if (global::System.Object.ReferenceEquals(a.GetType(), typeof(global::Domain.Rpg.IAddMonsterService))) { 
        }
        else {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IAddMonsterService), a.GetType());
        }
    }
}
#pragma warning restore CS0612
#pragma warning restore CS0618
