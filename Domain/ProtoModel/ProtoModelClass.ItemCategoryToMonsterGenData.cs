/*
 * Converts several role-playing domain objects to and from protobuf fields using protobuf-net's
 * ProtoReader and ProtoWriter. Each Write emits a fixed list of numbered fields in code order, and
 * the matching Read walks field headers until the current message ends and sets the property for
 * each known number. Nested objects are framed with StartSubItem and EndSubItem, and repeated
 * fields are appended to a list, one element per header. Read methods build their target only when
 * needed and register it with NoteObject. Write methods reject unexpected subclasses, except that
 * MonsterGenData first writes its Pelnevik subtype as a nested field.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

public sealed partial class ProtoModelClass : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills the passed ItemCategory, or a new one when value is null, and always returns a
    /// non-null instance, even for an empty message.
    /// </summary>
    private static global::Domain.Rpg.ItemCategory Read(global::Domain.Rpg.ItemCategory value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 when the current message or sub-item is exhausted, which ends
        // the loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The object is created lazily, so a caller-supplied instance is merged into rather
            // than replaced. NoteObject registers the new instance with the reader as soon as it
            // exists, before any of its fields are read.
            if (value == null)
            {
                value = new global::Domain.Rpg.ItemCategory();
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }

            // Shared scratch variable for the string cases; each of those cases assigns it before
            // reading it.
            string text;
            switch (field)
            {
                case 1:
                    value.Id = reader.ReadInt32();
                    break;
                case 2:
                    text = reader.ReadString();
                    // A null string leaves the existing property value untouched instead of
                    // overwriting it with null.
                    if (text != null)
                    {
                        value.Name = text;
                    }
                    break;
                case 3:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        value.Description = text;
                    }
                    break;
                case 4:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        value.IconUrl = text;
                    }
                    break;
                case 5:
                    value.ParentItemCategoryId = reader.ReadInt32();
                    break;
                case 6:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        value.GeneratePrefixListName = text;
                    }
                    break;
                case 7:
                    value.UseAAnPrefix = reader.ReadBoolean();
                    break;
                case 8:
                    {
                        // The existing list is reused, and new elements are appended to it rather
                        // than replacing it. For example, three consecutive field-8 entries add
                        // three Stats in one pass. A later field 8 after other fields re-enters
                        // this case and appends to the same list.
                        global::System.Collections.Generic.IList<global::Domain.Rpg.Stat> stats = value.CraftingStats;
                        global::System.Collections.Generic.IList<global::Domain.Rpg.Stat> originalStats = stats;
                        if (stats == null)
                        {
                            stats = new global::System.Collections.Generic.List<global::Domain.Rpg.Stat>();
                        }
                        // The current field number is captured so that TryReadFieldHeader consumes
                        // the next header only if it is also field 8. Any other header is left for
                        // the outer while loop.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Null is passed, so each element is a fresh Stat and never merges
                            // into a previous one.
                            global::Domain.Rpg.Stat stat = Read((global::Domain.Rpg.Stat)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            stats.Add(stat);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        // Assignment is needed only when a new list was created here, because an
                        // existing list has already been filled in place.
                        if (!ReferenceEquals(originalStats, stats))
                        {
                            value.CraftingStats = stats;
                        }
                        break;
                    }
                case 9:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        value.ArtUrl = text;
                    }
                    break;
                case 10:
                    value.Version = reader.ReadInt32();
                    break;
                // Unknown field numbers are skipped, so data carrying extra fields still reads
                // without error.
                default:
                    reader.SkipField();
                    break;
            }
        }
        // Reached when the message had no fields at all; a default instance is still returned,
        // never null.
        if (value == null)
        {
            value = new global::Domain.Rpg.ItemCategory();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes fields 1 to 9 in order. Reference fields oldItem and Id are omitted when null, while
    /// numeric fields are written even when zero.
    /// </summary>
    private static void Write(global::Domain.Rpg.ItemGenData value, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact ItemGenData type is accepted; any subclass is passed to
        // ThrowUnexpectedSubtype instead of being written as the base type.
        if (value.GetType() != typeof(global::Domain.Rpg.ItemGenData))
        {
            ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.ItemGenData), value.GetType());
        }
        global::Domain.Rpg.Item oldItem = value.oldItem;
        if (oldItem != null)
        {
            // WireType.String marks a length-delimited field. StartSubItem and EndSubItem bracket
            // the nested Item so that its length prefix covers exactly what the Item overload of
            // Write emits.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(oldItem, writer);
            Write(oldItem, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        string id = value.Id;
        if (id != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(id, writer);
        }
        // Written unconditionally, so a Level or ItemTypeId of 0 still appears on the wire.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value.ItemTypeId, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value.Level, writer);
        // Floats go out as Fixed32, four bytes each, which matches ReadSingle on the read side.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle(value.Power, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        // Quantity is a 64-bit varint; the reader must use ReadInt64 for field 6 or the value
        // would be truncated.
        global::ProtoBuf.ProtoWriter.WriteInt64(value.Quantity, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle(value.X, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle(value.Y, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value.Seed, writer);
    }

    /// <summary>
    /// Mirrors Write(ItemGenData): fields 1 to 9 go to the same properties, and unknown fields are
    /// skipped.
    /// </summary>
    private static global::Domain.Rpg.ItemGenData Read(global::Domain.Rpg.ItemGenData value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new global::Domain.Rpg.ItemGenData();
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }

            switch (field)
            {
                case 1:
                    {
                        // The current oldItem is passed in so the nested read merges into it. A
                        // null result keeps the existing reference.
                        global::Domain.Rpg.Item existing = value.oldItem;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::Domain.Rpg.Item item = Read(existing, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if (item != null)
                        {
                            value.oldItem = item;
                        }
                        break;
                    }
                case 2:
                    {
                        // A null string keeps any Id already on the object.
                        string id = reader.ReadString();
                        if (id != null)
                        {
                            value.Id = id;
                        }
                        break;
                    }
                case 3:
                    value.ItemTypeId = reader.ReadInt32();
                    break;
                case 4:
                    value.Level = reader.ReadInt32();
                    break;
                case 5:
                    value.Power = reader.ReadSingle();
                    break;
                case 6:
                    value.Quantity = reader.ReadInt64();
                    break;
                case 7:
                    value.X = reader.ReadSingle();
                    break;
                case 8:
                    value.Y = reader.ReadSingle();
                    break;
                case 9:
                    value.Seed = reader.ReadInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (value == null)
        {
            value = new global::Domain.Rpg.ItemGenData();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes an optional nested Item as field 1, then X, Z and Rot as Fixed32 floats and Seed as a
    /// varint, always in that order.
    /// </summary>
    private static void Write(global::Domain.Rpg.ItemWorldGenData value, global::ProtoBuf.ProtoWriter writer)
    {
        // Subclasses are passed to ThrowUnexpectedSubtype rather than serialized.
        if (value.GetType() != typeof(global::Domain.Rpg.ItemWorldGenData))
        {
            ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.ItemWorldGenData), value.GetType());
        }
        global::Domain.Rpg.Item oldItem = value.OldItem;
        if (oldItem != null)
        {
            // The nested Item is length-delimited and framed by the sub-item token, the same way
            // as in Write(ItemGenData).
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(oldItem, writer);
            Write(oldItem, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle(value.X, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle(value.Z, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle(value.Rot, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value.Seed, writer);
    }

    /// <summary>
    /// Reverses Write(ItemWorldGenData) field by field and returns a non-null instance even for an
    /// empty message.
    /// </summary>
    private static global::Domain.Rpg.ItemWorldGenData Read(global::Domain.Rpg.ItemWorldGenData value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new global::Domain.Rpg.ItemWorldGenData();
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }

            switch (field)
            {
                case 1:
                    {
                        // Merges into the existing OldItem, and assigns the result only when it is
                        // non-null.
                        global::Domain.Rpg.Item existing = value.OldItem;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::Domain.Rpg.Item item = Read(existing, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if (item != null)
                        {
                            value.OldItem = item;
                        }
                        break;
                    }
                case 2:
                    value.X = reader.ReadSingle();
                    break;
                case 3:
                    value.Z = reader.ReadSingle();
                    break;
                case 4:
                    value.Rot = reader.ReadSingle();
                    break;
                case 5:
                    value.Seed = reader.ReadInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (value == null)
        {
            value = new global::Domain.Rpg.ItemWorldGenData();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Field numbers 1 to 6 are emitted in ascending order. FactionItems is omitted when null, and
    /// each element of News and Quests becomes its own field-4 or field-5 entry.
    /// </summary>
    private static void Write(global::Domain.Rpg.LocationFaction value, global::ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(global::Domain.Rpg.LocationFaction))
        {
            ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.LocationFaction), value.GetType());
        }
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value.FactionId, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle(value.Strength, writer);

        // One token variable is reused for every sub-item, which works because each StartSubItem
        // is closed by EndSubItem before the next starts.
        global::ProtoBuf.SubItemToken token;
        global::Domain.Rpg.FactionInventory factionItems = value.FactionItems;
        if (factionItems != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            token = global::ProtoBuf.ProtoWriter.StartSubItem(factionItems, writer);
            Write(factionItems, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }

        // Elements are written one header per item, not packed. A null or empty list writes
        // nothing, which the reader cannot tell apart.
        global::System.Collections.Generic.IList<global::Domain.Rpg.NewsItem> news = value.News;
        if (news != null)
        {
            foreach (global::Domain.Rpg.NewsItem newsItem in news)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                token = global::ProtoBuf.ProtoWriter.StartSubItem(newsItem, writer);
                Write(newsItem, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }

        // Same per-element layout as News, under field 5.
        global::System.Collections.Generic.IList<global::Domain.Rpg.Quest> quests = value.Quests;
        if (quests != null)
        {
            foreach (global::Domain.Rpg.Quest quest in quests)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                token = global::ProtoBuf.ProtoWriter.StartSubItem(quest, writer);
                Write(quest, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }

        // NumKilled is written after both lists, so field 6 is the last entry of the message.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value.NumKilled, writer);
    }

    /// <summary>
    /// Reverses Write(LocationFaction). Repeated fields 4 and 5 append to any lists already on the
    /// instance.
    /// </summary>
    private static global::Domain.Rpg.LocationFaction Read(global::Domain.Rpg.LocationFaction value, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new global::Domain.Rpg.LocationFaction();
                global::ProtoBuf.ProtoReader.NoteObject(value, reader);
            }

            // Declared outside the switch so the token and the captured field number are shared by
            // the sub-item and list cases.
            global::ProtoBuf.SubItemToken token;
            int fieldNumber;
            switch (field)
            {
                case 1:
                    value.FactionId = reader.ReadInt32();
                    break;
                case 2:
                    value.Strength = reader.ReadSingle();
                    break;
                case 3:
                    {
                        // Merges into the existing FactionItems and assigns the result only when
                        // it is non-null.
                        global::Domain.Rpg.FactionInventory existing = value.FactionItems;
                        token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::Domain.Rpg.FactionInventory factionItems = Read(existing, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if (factionItems != null)
                        {
                            value.FactionItems = factionItems;
                        }
                        break;
                    }
                case 4:
                    {
                        // Same append pattern as CraftingStats: the existing list is reused, and
                        // only a newly created list is assigned back.
                        global::System.Collections.Generic.IList<global::Domain.Rpg.NewsItem> news = value.News;
                        global::System.Collections.Generic.IList<global::Domain.Rpg.NewsItem> originalNews = news;
                        if (news == null)
                        {
                            news = new global::System.Collections.Generic.List<global::Domain.Rpg.NewsItem>();
                        }
                        // Consecutive field-4 headers are consumed here, and the first non-4
                        // header goes back to the outer loop.
                        fieldNumber = reader.FieldNumber;
                        do
                        {
                            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::Domain.Rpg.NewsItem newsItem = Read((global::Domain.Rpg.NewsItem)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            news.Add(newsItem);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        if (!ReferenceEquals(originalNews, news))
                        {
                            value.News = news;
                        }
                        break;
                    }
                case 5:
                    {
                        // Same append pattern as News, for field 5.
                        global::System.Collections.Generic.IList<global::Domain.Rpg.Quest> quests = value.Quests;
                        global::System.Collections.Generic.IList<global::Domain.Rpg.Quest> originalQuests = quests;
                        if (quests == null)
                        {
                            quests = new global::System.Collections.Generic.List<global::Domain.Rpg.Quest>();
                        }
                        fieldNumber = reader.FieldNumber;
                        do
                        {
                            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::Domain.Rpg.Quest quest = Read((global::Domain.Rpg.Quest)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            quests.Add(quest);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        if (!ReferenceEquals(originalQuests, quests))
                        {
                            value.Quests = quests;
                        }
                        break;
                    }
                // NumKilled is read as a plain int32 varint, the same encoding Write uses.
                case 6:
                    value.NumKilled = reader.ReadInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
        if (value == null)
        {
            value = new global::Domain.Rpg.LocationFaction();
            global::ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// A PelnevikMonsterGenData is written as nested field 31025 before the base fields, and any
    /// other subclass goes to ThrowUnexpectedSubtype. For example, a Pelnevik instance produces
    /// field 31025 holding the subtype's own fields, followed by fields 1 to 13 at the outer level.
    /// </summary>
    private static void Write(global::Domain.Rpg.MonsterGenData value, global::ProtoBuf.ProtoWriter writer)
    {
        global::Domain.Pelnevik.PelnevikMonsterGenData derived = value as global::Domain.Pelnevik.PelnevikMonsterGenData;
        if (derived != null)
        {
            // The subtype block is length-delimited, and StartSubItem receives null rather than
            // the object here.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(31025, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
            // Resolves to the PelnevikMonsterGenData overload of Write because derived has that
            // static type.
            Write(derived, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        else if (value.GetType() != typeof(global::Domain.Rpg.MonsterGenData))
        {
            ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.MonsterGenData), value.GetType());
        }
        // From here on, base-class fields are written for both the plain type and the Pelnevik
        // subtype.
        string id = value.Id;
        if (id != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(id, writer);
        }
        // Integer fields 2 to 6 are always written as varints, including zero values.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value.MonsterTypeId, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value.LocationId, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value.FactionId, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value.JobTypeId, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value.ZoneTypeId, writer);
        // X, Z, Rot and Speed are Fixed32 floats, four bytes each.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle(value.X, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle(value.Z, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle(value.Rot, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle(value.Speed, writer);
        // Level, Seed and CurrHealth follow as varints, with CurrHealth last at field 13.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value.Level, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value.Seed, writer);
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value.CurrHealth, writer);
    }
}
