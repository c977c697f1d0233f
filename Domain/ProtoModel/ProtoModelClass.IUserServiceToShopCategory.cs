public sealed partial class ProtoModelClass : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads an IUserService message by skipping every field. It can only give back the instance
    /// the caller passed in, because nothing here creates one. When value is null, the first field,
    /// or the end of an empty message, goes to ThrowCannotCreateInstance, which raises an exception
    /// in protobuf-net.
    /// </summary>
    private static global::Domain.IUserService Read(global::Domain.IUserService value, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, so the loop
        // stops at that boundary and doesn't run into fields of an enclosing message.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // The null check runs before each skipped field, so a null target fails on the first
            // field it meets instead of after the whole message has been consumed.
            if ((object)value == null)
            {
                global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.IUserService));
                value = null;
            }
            // The field's contents are discarded whatever its number or wire type, so an instance
            // passed in comes back unchanged.
            source.SkipField();
        }
        // Also covers an empty message: no fields means the loop body never ran, so a null target
        // is rejected here.
        if ((object)value == null)
        {
            global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.IUserService));
            value = null;
        }
        // This is the same reference the caller passed in, since no path in this method assigns a
        // new object.
        return value;
    }

    /// <summary>
    /// Writes an IPasswordService without emitting any fields; the only step is the exact
    /// runtime-type check below.
    /// </summary>
    private static void Write(global::Domain.IPasswordService value, global::ProtoBuf.ProtoWriter dest)
    {
        // The check compares with != on Type, so a derived runtime type counts as a mismatch and
        // goes to ThrowUnexpectedSubtype instead of being written.
        if (((object)value).GetType() != typeof(global::Domain.IPasswordService))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.IPasswordService), ((object)value).GetType());
    }

    /// <summary>
    /// Same pattern as the IUserService reader: all fields are skipped, and a null target is
    /// rejected through ThrowCannotCreateInstance.
    /// </summary>
    private static global::Domain.IPasswordService Read(global::Domain.IPasswordService value, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if ((object)value == null)
            {
                global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.IPasswordService));
                value = null;
            }
            source.SkipField();
        }
        // Reached after the last field header, or at once for an empty message, so a null target
        // cannot be returned silently.
        if ((object)value == null)
        {
            global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.IPasswordService));
            value = null;
        }
        return value;
    }

    /// <summary>
    /// Writes a Skin as protobuf fields 1 to 11 in ascending order, and the Skin reader uses the
    /// same numbering. Renumbering a field here without changing the reader, or the other way
    /// round, breaks old data.
    /// </summary>
    private static void Write(global::Domain.Skin value, global::ProtoBuf.ProtoWriter dest)
    {
        // Only an exact Skin is accepted; a subclass instance goes to ThrowUnexpectedSubtype
        // before any bytes are written.
        if (((object)value).GetType() != typeof(global::Domain.Skin))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Skin), ((object)value).GetType());
        int id = value.Id;

        // Scalar fields are written every time, zero included. For example, Id 5 gives the header
        // byte 0x08 (field 1 shifted left 3, wire type 0) and then the varint byte 0x05.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // A negative Int32 written as a plain varint is sign-extended to 64 bits under the
        // protobuf encoding, so it takes 10 bytes.
        global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
        int parentId = value.ParentId;

        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(parentId, dest);
        string name = value.Name;

        // Null strings are left out entirely, and on read an absent field leaves the property at
        // whatever the Skin constructor set. An empty string is still written, as a header plus a
        // zero length.
        if (name != null)
        {
            // Header for field 3 with the length-delimited wire type 2: (3 << 3) | 2 = 0x1A.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(name, dest);
        }
        string iconUrl = value.IconUrl;

        if (iconUrl != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(iconUrl, dest);
        }
        string leaderboardSuffix = value.LeaderboardSuffix;

        if (leaderboardSuffix != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(leaderboardSuffix, dest);
        }
        string fileNamePrefix = value.FileNamePrefix;

        if (fileNamePrefix != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(fileNamePrefix, dest);
        }
        string description = value.Description;

        if (description != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(description, dest);
        }
        bool free = value.Free;

        // A bool goes out as a varint of 0 or 1 under field 8, and false is written too.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(free, dest);
        int extraId = value.ExtraId;

        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(extraId, dest);
        string artUrl = value.ArtUrl;

        if (artUrl != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(artUrl, dest);
        }
        int version = value.Version;

        // Version is the last field written; the reader doesn't depend on field order, because it
        // dispatches on each header's number.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(version, dest);
    }

    /// <summary>
    /// Fills a Skin from the current message, or merges into the instance the caller passed. Each
    /// field assigns its property, so a field number seen twice ends up with the value that came
    /// last.
    /// </summary>
    private static global::Domain.Skin Read(global::Domain.Skin value, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // Fields can arrive in any order. Each number has its own branch, and unknown numbers fall
        // through to the skip at the bottom.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                // The instance is created lazily the first time any field arrives. Every branch
                // repeats this check, because any field may be the first one in the stream.
                if ((object)value == null)
                {
                    global::Domain.Skin skin = new global::Domain.Skin();
                    // The new instance is registered with the reader through NoteObject before any
                    // property is set. protobuf-net uses this for object reference tracking.
                    global::ProtoBuf.ProtoReader.NoteObject(skin, source);
                    value = skin;
                }
                int id = source.ReadInt32();
                value.Id = id;

                continue;
            }
            if (fieldNumber == 2)
            {
                if ((object)value == null)
                {
                    global::Domain.Skin skin2 = new global::Domain.Skin();
                    global::ProtoBuf.ProtoReader.NoteObject(skin2, source);
                    value = skin2;
                }
                int parentId = source.ReadInt32();
                value.ParentId = parentId;

                continue;
            }
            if (fieldNumber == 3)
            {
                if ((object)value == null)
                {
                    global::Domain.Skin skin3 = new global::Domain.Skin();
                    global::ProtoBuf.ProtoReader.NoteObject(skin3, source);
                    value = skin3;
                }
                string name = source.ReadString();
                // A null result doesn't overwrite the property, so a Name already on a
                // caller-supplied instance stays unless a string is actually read.
                if (name != null)
                {
                    value.Name = name;
                }

                continue;
            }
            if (fieldNumber == 4)
            {
                if ((object)value == null)
                {
                    global::Domain.Skin skin4 = new global::Domain.Skin();
                    global::ProtoBuf.ProtoReader.NoteObject(skin4, source);
                    value = skin4;
                }
                string iconUrl = source.ReadString();
                if (iconUrl != null)
                {
                    value.IconUrl = iconUrl;
                }

                continue;
            }
            if (fieldNumber == 5)
            {
                if ((object)value == null)
                {
                    global::Domain.Skin skin5 = new global::Domain.Skin();
                    global::ProtoBuf.ProtoReader.NoteObject(skin5, source);
                    value = skin5;
                }
                string leaderboardSuffix = source.ReadString();
                if (leaderboardSuffix != null)
                {
                    value.LeaderboardSuffix = leaderboardSuffix;
                }

                continue;
            }
            if (fieldNumber == 6)
            {
                if ((object)value == null)
                {
                    global::Domain.Skin skin6 = new global::Domain.Skin();
                    global::ProtoBuf.ProtoReader.NoteObject(skin6, source);
                    value = skin6;
                }
                string fileNamePrefix = source.ReadString();
                if (fileNamePrefix != null)
                {
                    value.FileNamePrefix = fileNamePrefix;
                }

                continue;
            }
            if (fieldNumber == 7)
            {
                if ((object)value == null)
                {
                    global::Domain.Skin skin7 = new global::Domain.Skin();
                    global::ProtoBuf.ProtoReader.NoteObject(skin7, source);
                    value = skin7;
                }
                string description = source.ReadString();
                if (description != null)
                {
                    value.Description = description;
                }

                continue;
            }
            if (fieldNumber == 8)
            {
                if ((object)value == null)
                {
                    global::Domain.Skin skin8 = new global::Domain.Skin();
                    global::ProtoBuf.ProtoReader.NoteObject(skin8, source);
                    value = skin8;
                }
                // Reads the varint and turns it into a bool. That pairs with WriteBoolean, which
                // writes field 8 as 0 or 1.
                bool free = source.ReadBoolean();
                value.Free = free;

                continue;
            }
            if (fieldNumber == 9)
            {
                if ((object)value == null)
                {
                    global::Domain.Skin skin9 = new global::Domain.Skin();
                    global::ProtoBuf.ProtoReader.NoteObject(skin9, source);
                    value = skin9;
                }
                int extraId = source.ReadInt32();
                value.ExtraId = extraId;

                continue;
            }
            if (fieldNumber == 10)
            {
                if ((object)value == null)
                {
                    global::Domain.Skin skin10 = new global::Domain.Skin();
                    global::ProtoBuf.ProtoReader.NoteObject(skin10, source);
                    value = skin10;
                }
                string artUrl = source.ReadString();
                if (artUrl != null)
                {
                    value.ArtUrl = artUrl;
                }

                continue;
            }
            if (fieldNumber == 11)
            {
                if ((object)value == null)
                {
                    global::Domain.Skin skin11 = new global::Domain.Skin();
                    global::ProtoBuf.ProtoReader.NoteObject(skin11, source);
                    value = skin11;
                }
                int version = source.ReadInt32();
                // Version is assigned without any comparison to the value already there, so
                // merging into an existing Skin always replaces it.
                value.Version = version;

                continue;
            }
            // An unknown field number still forces an instance to exist, so a message that holds
            // only unknown fields also yields a non-null Skin.
            if ((object)value == null)
            {
                global::Domain.Skin skin12 = new global::Domain.Skin();
                global::ProtoBuf.ProtoReader.NoteObject(skin12, source);
                value = skin12;
            }
            // SkipField moves past the unknown field according to its wire type and drops its
            // contents. Because of that, newer field numbers can be read without failing.
            source.SkipField();
        }
        // Covers the empty message: with no fields at all, a fresh default Skin is created and
        // registered, so this method never returns null.
        if ((object)value == null)
        {
            global::Domain.Skin skin13 = new global::Domain.Skin();
            global::ProtoBuf.ProtoReader.NoteObject(skin13, source);
            value = skin13;
        }
        return value;
    }

    /// <summary>
    /// Writes a SpawnItem as fields 1 to 10: two Int32 keys, two Int64 quantities, two Int32
    /// levels, a bool, and three doubles. Every field is written, because none of them can be null.
    /// </summary>
    private static void Write(global::Domain.SpawnItem value, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)value).GetType() != typeof(global::Domain.SpawnItem))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.SpawnItem), ((object)value).GetType());
        int entityTypeId = value.EntityTypeId;

        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(entityTypeId, dest);
        int entityKey = value.EntityKey;

        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(entityKey, dest);
        // Quantities are long and go out through WriteInt64 as varints, which matches the
        // ReadInt64 calls in the reader for fields 3 and 4.
        long minQuantity = value.MinQuantity;

        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(minQuantity, dest);
        long maxQuantity = value.MaxQuantity;

        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(maxQuantity, dest);
        int minLevel = value.MinLevel;

        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(minLevel, dest);
        int maxLevel = value.MaxLevel;

        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(maxLevel, dest);
        bool alwaysRoll = value.AlwaysRoll;

        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(alwaysRoll, dest);
        // Weight and the power bounds are doubles on the Fixed64 wire type: 8 little-endian bytes
        // each, whatever the value.
        double weight = value.Weight;

        // Field 8 with wire type 1 gives the header byte (8 << 3) | 1 = 0x41, followed by exactly
        // 8 bytes.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed64, dest);
        global::ProtoBuf.ProtoWriter.WriteDouble(weight, dest);
        double minPower = value.MinPower;

        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed64, dest);
        global::ProtoBuf.ProtoWriter.WriteDouble(minPower, dest);
        double maxPower = value.MaxPower;

        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Fixed64, dest);
        global::ProtoBuf.ProtoWriter.WriteDouble(maxPower, dest);
    }

    /// <summary>
    /// Reads a SpawnItem with the same lazy-create and merge pattern as the Skin reader. The
    /// SpawnTable reader calls this with a null target for each list element, so every element gets
    /// a fresh instance.
    /// </summary>
    private static global::Domain.SpawnItem Read(global::Domain.SpawnItem value, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnItem spawnItem = new global::Domain.SpawnItem();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnItem, source);
                    value = spawnItem;
                }
                int entityTypeId = source.ReadInt32();
                value.EntityTypeId = entityTypeId;

                continue;
            }
            if (fieldNumber == 2)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnItem spawnItem2 = new global::Domain.SpawnItem();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnItem2, source);
                    value = spawnItem2;
                }
                int entityKey = source.ReadInt32();
                value.EntityKey = entityKey;

                continue;
            }
            if (fieldNumber == 3)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnItem spawnItem3 = new global::Domain.SpawnItem();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnItem3, source);
                    value = spawnItem3;
                }
                // ReadInt64 is used here because the writer sent a long on field 3. Reading it as
                // Int32 would not fit values above int.MaxValue.
                long minQuantity = source.ReadInt64();
                value.MinQuantity = minQuantity;

                continue;
            }
            if (fieldNumber == 4)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnItem spawnItem4 = new global::Domain.SpawnItem();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnItem4, source);
                    value = spawnItem4;
                }
                long maxQuantity = source.ReadInt64();
                value.MaxQuantity = maxQuantity;

                continue;
            }
            if (fieldNumber == 5)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnItem spawnItem5 = new global::Domain.SpawnItem();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnItem5, source);
                    value = spawnItem5;
                }
                int minLevel = source.ReadInt32();
                value.MinLevel = minLevel;

                continue;
            }
            if (fieldNumber == 6)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnItem spawnItem6 = new global::Domain.SpawnItem();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnItem6, source);
                    value = spawnItem6;
                }
                int maxLevel = source.ReadInt32();
                value.MaxLevel = maxLevel;

                continue;
            }
            if (fieldNumber == 7)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnItem spawnItem7 = new global::Domain.SpawnItem();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnItem7, source);
                    value = spawnItem7;
                }
                bool alwaysRoll = source.ReadBoolean();
                value.AlwaysRoll = alwaysRoll;

                continue;
            }
            if (fieldNumber == 8)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnItem spawnItem8 = new global::Domain.SpawnItem();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnItem8, source);
                    value = spawnItem8;
                }
                // ReadDouble consumes the 8 bytes written by WriteDouble on the Fixed64 wire type.
                double weight = source.ReadDouble();
                value.Weight = weight;

                continue;
            }
            if (fieldNumber == 9)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnItem spawnItem9 = new global::Domain.SpawnItem();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnItem9, source);
                    value = spawnItem9;
                }
                double minPower = source.ReadDouble();
                value.MinPower = minPower;

                continue;
            }
            if (fieldNumber == 10)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnItem spawnItem10 = new global::Domain.SpawnItem();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnItem10, source);
                    value = spawnItem10;
                }
                double maxPower = source.ReadDouble();
                value.MaxPower = maxPower;

                continue;
            }
            // Unknown fields still cause the instance to be created, so the caller gets a
            // SpawnItem and not null.
            if ((object)value == null)
            {
                global::Domain.SpawnItem spawnItem11 = new global::Domain.SpawnItem();
                global::ProtoBuf.ProtoReader.NoteObject(spawnItem11, source);
                value = spawnItem11;
            }
            source.SkipField();
        }
        // An empty sub-message, which is a length-prefixed item of length 0, reaches this point
        // with value still null and produces a default SpawnItem.
        if ((object)value == null)
        {
            global::Domain.SpawnItem spawnItem12 = new global::Domain.SpawnItem();
            global::ProtoBuf.ProtoReader.NoteObject(spawnItem12, source);
            value = spawnItem12;
        }
        return value;
    }

    /// <summary>
    /// Writes a SpawnResult as five scalar fields, plus an optional nested object in field 6.
    /// </summary>
    private static void Write(global::Domain.SpawnResult value, global::ProtoBuf.ProtoWriter dest)
    {
        // Rejects any runtime type other than exactly SpawnResult before anything is written to
        // the stream.
        if (((object)value).GetType() != typeof(global::Domain.SpawnResult))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.SpawnResult), ((object)value).GetType());
        }
        int entityTypeId = value.EntityTypeId;

        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(entityTypeId, dest);
        int entityKey = value.EntityKey;

        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(entityKey, dest);
        long quantity = value.Quantity;

        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(quantity, dest);
        float power = value.Power;

        // Power is a float written with the Fixed32 wire type, which is always 4 bytes. The header
        // is (4 << 3) | 5 = 0x25.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(power, dest);
        int level = value.Level;

        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(level, dest);
        // Data has the static type System.Object. It is encoded through this class's Write
        // overload for Object, so what ends up on the wire depends on that overload.
        global::System.Object data = value.Data;

        // A null Data writes nothing for field 6, and the reader then leaves the existing Data as
        // it is.
        if (data != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            // StartSubItem opens a length-prefixed sub-message after the field 6 header. The
            // header has to come first, and the token has to be passed to the matching EndSubItem.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(data, dest);
            // The nested bytes are written between StartSubItem and EndSubItem, so they make up
            // the body whose length gets recorded.
            Write(data, dest);
            // EndSubItem closes the sub-message and settles its length prefix. Leaving it out or
            // reordering it corrupts the outer message framing.
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
    }

    /// <summary>
    /// Reads a SpawnResult and merges into the instance passed in, if there is one. Field 6
    /// recurses into a nested object, and the others are plain scalars.
    /// </summary>
    private static global::Domain.SpawnResult Read(global::Domain.SpawnResult value, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnResult spawnResult = new global::Domain.SpawnResult();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnResult, source);
                    value = spawnResult;
                }
                int entityTypeId = source.ReadInt32();
                value.EntityTypeId = entityTypeId;

                continue;
            }
            if (fieldNumber == 2)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnResult spawnResult2 = new global::Domain.SpawnResult();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnResult2, source);
                    value = spawnResult2;
                }
                int entityKey = source.ReadInt32();
                value.EntityKey = entityKey;

                continue;
            }
            if (fieldNumber == 3)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnResult spawnResult3 = new global::Domain.SpawnResult();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnResult3, source);
                    value = spawnResult3;
                }
                long quantity = source.ReadInt64();
                value.Quantity = quantity;

                continue;
            }
            if (fieldNumber == 4)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnResult spawnResult4 = new global::Domain.SpawnResult();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnResult4, source);
                    value = spawnResult4;
                }
                // ReadSingle consumes the 4 bytes of the Fixed32 float written for Power.
                float power = source.ReadSingle();
                value.Power = power;

                continue;
            }
            if (fieldNumber == 5)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnResult spawnResult5 = new global::Domain.SpawnResult();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnResult5, source);
                    value = spawnResult5;
                }
                int level = source.ReadInt32();
                value.Level = level;

                continue;
            }
            if (fieldNumber == 6)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnResult spawnResult6 = new global::Domain.SpawnResult();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnResult6, source);
                    value = spawnResult6;
                }
                // The current Data is passed to the nested reader, so an existing object can be
                // filled in place instead of being replaced.
                global::System.Object data = value.Data;
                // StartSubItem limits the reader to the length-prefixed body of field 6, so the
                // nested ReadFieldHeader loop ends at that boundary and not at the end of the
                // outer message.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                // Goes to this class's Read overload for Object with the existing Data as the
                // merge target.
                global::System.Object readData = Read(data, source);
                // EndSubItem has to match the token from StartSubItem, so that reading picks up
                // again at the right place in the outer message.
                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                global::System.Object result = readData;
                // A null result keeps the previous Data, so a nested read that returns null cannot
                // clear a value that is already set.
                if (result != null)
                {
                    value.Data = result;
                }

                continue;
            }
            // An unknown field in a SpawnResult message still makes sure an instance exists before
            // the field is skipped.
            if ((object)value == null)
            {
                global::Domain.SpawnResult spawnResult7 = new global::Domain.SpawnResult();
                global::ProtoBuf.ProtoReader.NoteObject(spawnResult7, source);
                value = spawnResult7;
            }
            source.SkipField();
        }
        // With no fields at all, a default SpawnResult is created, so the caller never gets null
        // back.
        if ((object)value == null)
        {
            global::Domain.SpawnResult spawnResult8 = new global::Domain.SpawnResult();
            global::ProtoBuf.ProtoReader.NoteObject(spawnResult8, source);
            value = spawnResult8;
        }
        return value;
    }

    /// <summary>
    /// Writes a SpawnTable as fields 1 to 12. Field 10 repeats once per SpawnItem, each as its own
    /// nested message.
    /// </summary>
    private static void Write(global::Domain.SpawnTable value, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)value).GetType() != typeof(global::Domain.SpawnTable))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.SpawnTable), ((object)value).GetType());
        int id = value.Id;

        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
        string name = value.Name;

        // The four string fields, 2 to 5, follow the same rule: null means the field is absent
        // from the output.
        if (name != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(name, dest);
        }
        string nameId = value.NameId;

        if (nameId != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(nameId, dest);
        }
        string description = value.Description;

        if (description != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(description, dest);
        }
        string iconUrl = value.IconUrl;

        if (iconUrl != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(iconUrl, dest);
        }
        double minPower = value.MinPower;

        // The power bounds use Fixed64 doubles, as SpawnItem does, although the field numbers
        // differ: 6 and 7 here, 9 and 10 in SpawnItem.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed64, dest);
        global::ProtoBuf.ProtoWriter.WriteDouble(minPower, dest);
        double maxPower = value.MaxPower;

        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed64, dest);
        global::ProtoBuf.ProtoWriter.WriteDouble(maxPower, dest);
        int minLevel = value.MinLevel;

        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(minLevel, dest);
        int maxLevel = value.MaxLevel;

        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(maxLevel, dest);
        global::System.Collections.Generic.List<global::Domain.SpawnItem> items = value.Items;

        // A null list and an empty list both write nothing for field 10, so a reader cannot tell
        // them apart.
        if (items != null)
        {
            global::System.Collections.Generic.List<global::Domain.SpawnItem> list = items;
            // Elements are written in list order. The reader appends them in the order it meets
            // them, so the order survives a round trip.
            using (global::System.Collections.Generic.List<global::Domain.SpawnItem>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    global::Domain.SpawnItem spawnItem = enumerator.Current;
                    // Every element gets its own field 10 header. This is a repeated field of
                    // length-delimited messages and not one packed block.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
                    // Each item has its own StartSubItem and EndSubItem pair, so every SpawnItem
                    // carries its own length prefix.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(spawnItem, dest);
                    // Calls the SpawnItem writer, which itself rejects subclasses of SpawnItem
                    // through its exact-type check.
                    Write(spawnItem, dest);
                    // A null element would reach the SpawnItem writer, whose first step calls
                    // GetType on it.
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        string artUrl = value.ArtUrl;

        if (artUrl != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(artUrl, dest);
        }
        // Version goes out last as field 12, whether or not any items were written before it.
        int version = value.Version;

        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(version, dest);
    }

    /// <summary>
    /// Reads a SpawnTable and merges into an existing instance if one is given. Scalars and strings
    /// overwrite, and SpawnItem records from field 10 are appended to the Items list.
    /// </summary>
    private static global::Domain.SpawnTable Read(global::Domain.SpawnTable value, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnTable spawnTable = new global::Domain.SpawnTable();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnTable, source);
                    value = spawnTable;
                }
                int id = source.ReadInt32();
                value.Id = id;

                continue;
            }
            if (fieldNumber == 2)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnTable spawnTable2 = new global::Domain.SpawnTable();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnTable2, source);
                    value = spawnTable2;
                }
                string name = source.ReadString();
                if (name != null)
                {
                    value.Name = name;
                }

                continue;
            }
            if (fieldNumber == 3)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnTable spawnTable3 = new global::Domain.SpawnTable();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnTable3, source);
                    value = spawnTable3;
                }
                string nameId = source.ReadString();
                if (nameId != null)
                {
                    value.NameId = nameId;
                }

                continue;
            }
            if (fieldNumber == 4)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnTable spawnTable4 = new global::Domain.SpawnTable();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnTable4, source);
                    value = spawnTable4;
                }
                string description = source.ReadString();
                if (description != null)
                {
                    value.Description = description;
                }

                continue;
            }
            if (fieldNumber == 5)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnTable spawnTable5 = new global::Domain.SpawnTable();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnTable5, source);
                    value = spawnTable5;
                }
                string iconUrl = source.ReadString();
                if (iconUrl != null)
                {
                    value.IconUrl = iconUrl;
                }

                continue;
            }
            if (fieldNumber == 6)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnTable spawnTable6 = new global::Domain.SpawnTable();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnTable6, source);
                    value = spawnTable6;
                }
                double minPower = source.ReadDouble();
                value.MinPower = minPower;

                continue;
            }
            if (fieldNumber == 7)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnTable spawnTable7 = new global::Domain.SpawnTable();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnTable7, source);
                    value = spawnTable7;
                }
                double maxPower = source.ReadDouble();
                value.MaxPower = maxPower;

                continue;
            }
            if (fieldNumber == 8)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnTable spawnTable8 = new global::Domain.SpawnTable();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnTable8, source);
                    value = spawnTable8;
                }
                int minLevel = source.ReadInt32();
                value.MinLevel = minLevel;

                continue;
            }
            if (fieldNumber == 9)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnTable spawnTable9 = new global::Domain.SpawnTable();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnTable9, source);
                    value = spawnTable9;
                }
                int maxLevel = source.ReadInt32();
                value.MaxLevel = maxLevel;

                continue;
            }
            if (fieldNumber == 10)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnTable spawnTable10 = new global::Domain.SpawnTable();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnTable10, source);
                    value = spawnTable10;
                }
                // Both items and list start out as the current Items reference. This lets the code
                // detect below whether a new list had to be created.
                global::System.Collections.Generic.List<global::Domain.SpawnItem> items = value.Items;
                global::System.Collections.Generic.List<global::Domain.SpawnItem> list = items;
                // A new list is only made when the table has none. Otherwise the items read from
                // the stream are appended to the existing list in place.
                if (items == null)
                {
                    items = new global::System.Collections.Generic.List<global::Domain.SpawnItem>();
                }
                // Stores field number 10 so that the loop can keep consuming headers as long as
                // they repeat that same number.
                int field = source.FieldNumber;
                // Uses do-while because the header of the first element has already been read by
                // the outer loop. Each later element is picked up by TryReadFieldHeader.
                do
                {
                    global::System.Collections.Generic.List<global::Domain.SpawnItem> target = items;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passes a null target, so every element is a new SpawnItem built only from
                    // its own sub-message.
                    global::Domain.SpawnItem item = Read((global::Domain.SpawnItem)null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // Adds the element without checking for duplicates. If Items already holds 2
                    // entries and 3 consecutive field 10 records arrive, it ends up with 5.
                    target.Add(item);
                }
                while (source.TryReadFieldHeader(field));
                // Becomes null when the existing list was appended to, or the new list when one
                // was created. For example, if Items started null, list becomes the new List and
                // gets assigned.
                list = (object)list == (object)items ? null : items;
                // The property is only set when a new list was created, so an existing Items list
                // keeps its identity. A later run of field 10 records, after other fields, appends
                // to it too.
                if (list != null)
                {
                    value.Items = list;
                }

                continue;
            }
            if (fieldNumber == 11)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnTable spawnTable11 = new global::Domain.SpawnTable();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnTable11, source);
                    value = spawnTable11;
                }
                string artUrl = source.ReadString();
                if (artUrl != null)
                {
                    value.ArtUrl = artUrl;
                }

                continue;
            }
            if (fieldNumber == 12)
            {
                if ((object)value == null)
                {
                    global::Domain.SpawnTable spawnTable12 = new global::Domain.SpawnTable();
                    global::ProtoBuf.ProtoReader.NoteObject(spawnTable12, source);
                    value = spawnTable12;
                }
                int version = source.ReadInt32();
                value.Version = version;

                continue;
            }
            // An unknown field forces an instance into existence, as the other readers do, and is
            // then skipped.
            if ((object)value == null)
            {
                global::Domain.SpawnTable spawnTable13 = new global::Domain.SpawnTable();
                global::ProtoBuf.ProtoReader.NoteObject(spawnTable13, source);
                value = spawnTable13;
            }
            source.SkipField();
        }
        // An empty SpawnTable message produces a default instance, and Items is whatever the
        // constructor set, since no field 10 record arrived.
        if ((object)value == null)
        {
            global::Domain.SpawnTable spawnTable14 = new global::Domain.SpawnTable();
            global::ProtoBuf.ProtoReader.NoteObject(spawnTable14, source);
            value = spawnTable14;
        }
        return value;
    }

    /// <summary>
    /// Encodes a ShopCategory as field 1 with a varint value chosen by comparing against each
    /// member, not by casting the enum's underlying number.
    /// </summary>
    private static void Write(global::Domain.ShopCategory value, global::ProtoBuf.ProtoWriter dest)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // Mapping: IAP to 0, A to 1, B to 2, AD to 3. These wire numbers have to stay the same as
        // in the reader's table.
        if (value == global::Domain.ShopCategory.IAP)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        }
        else if (value == global::Domain.ShopCategory.A)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        }
        else if (value == global::Domain.ShopCategory.B)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
        }
        else if (value == global::Domain.ShopCategory.AD)
        {
            global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        }
        else
        {
            // Any other value goes to ThrowEnumException. The field 1 header has already gone into
            // the stream by the time this runs.
            global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
        }
    }

    /// <summary>
    /// Decodes a ShopCategory from a single Int32 at the reader's current position, with no field
    /// header loop. The caller has to have read the header already.
    /// </summary>
    private static global::Domain.ShopCategory Read(global::Domain.ShopCategory value, global::ProtoBuf.ProtoReader source)
    {
        global::Domain.ShopCategory shopCategory = default(global::Domain.ShopCategory);
        // The number read picks the member through the reverse of the writer's table, so a value
        // written as 2 comes back as ShopCategory.B.
        int number = source.ReadInt32();
        if (number == 0)
        {
            shopCategory = global::Domain.ShopCategory.IAP;
        }
        else if (number == 1)
        {
            shopCategory = global::Domain.ShopCategory.A;
        }
        else if (number == 2)
        {
            shopCategory = global::Domain.ShopCategory.B;
        }
        else if (number == 3)
        {
            shopCategory = global::Domain.ShopCategory.AD;
        }
        else
        {
            // A number outside 0 to 3 raises an enum exception through the reader instead of
            // producing an undefined enum value.
            source.ThrowEnumException(typeof(global::Domain.ShopCategory), number);
        }
        // For numbers 0 to 3, the result is the member that the table maps each one to.
        return shopCategory;
    }
}
