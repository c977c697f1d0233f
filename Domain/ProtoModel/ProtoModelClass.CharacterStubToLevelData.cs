/*
 * Converts several domain types to and from the protocol buffer wire format, using a Write and
 * Read overload per type on this partial TypeModel class. Each Write checks the exact runtime
 * type, then emits a field header and value for each member. Null strings and null lists are left
 * out, while numbers and dates are always written. Each Read loops over incoming field headers,
 * creates its object when the first field arrives or when the stream is empty, registers it with
 * NoteObject, applies known fields in the order they arrive and skips unknown ones. Nested objects
 * and list elements are framed as length-delimited sub-items with paired StartSubItem/EndSubItem
 * tokens and handed to the overload for their static type. CharacterStub also carries its
 * RpgCharacterStub subtype as a nested message under field 30788.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using Domain;
using Domain.Rpg;
public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Emits the RpgCharacterStub part first, as a nested message under field 30788, and then the
    /// base fields 1 to 3. A plain CharacterStub writes only the base fields. Any other subclass is
    /// rejected before a base field is written.
    /// </summary>
    private static void Write(global::Domain.CharacterStub value, global::ProtoBuf.ProtoWriter writer) {
        // The `as` cast yields null unless value is an RpgCharacterStub, and rpgStub is only used
        // inside the branch where that test has passed.
        global::Domain.Rpg.RpgCharacterStub rpgStub = value as global::Domain.Rpg.RpgCharacterStub;
        if (value is global::Domain.Rpg.RpgCharacterStub) {
            // The subtype frame goes ahead of the base fields, so on reading the target is usually
            // still null when 30788 arrives and the derived object can be built directly, without
            // the Merge step in Read.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(30788, global::ProtoBuf.WireType.String, writer);
            // The returned token must reach the matching EndSubItem, which closes the
            // length-delimited frame the String wire type in the header declared.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
            Write(rpgStub, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        else if (value.GetType() != typeof(global::Domain.CharacterStub)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.CharacterStub), value.GetType());
        }
        string id = value.Id;
        // A null Id writes nothing, and a reader then keeps whatever Id the constructed or
        // passed-in object already has.
        if (id != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }
        string name = value.Name;
        if (name != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        // Level is written even when it is 0. As a Variant int32, a negative level takes ten bytes
        // on the wire.
        int level = value.Level;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(level, writer);
    }
    /// <summary>
    /// value may be an existing instance to merge into or null. The result may be a different
    /// object than the one passed in, because field 30788 can swap in an RpgCharacterStub, so
    /// callers must use the return value.
    /// </summary>
    private static global::Domain.CharacterStub Read(global::Domain.CharacterStub value, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                // The object is created lazily on the first field, and NoteObject registers it
                // with the reader before any member is set.
                if (value == null) {
                    global::Domain.CharacterStub created = new global::Domain.CharacterStub();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                string id = reader.ReadString();
                // A null result leaves the existing Id untouched instead of clearing it.
                if (id != null) {
                    value.Id = id;
                }
            }
            else if (fieldNumber == 2) {
                if (value == null) {
                    global::Domain.CharacterStub created = new global::Domain.CharacterStub();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                string name = reader.ReadString();
                if (name != null) {
                    value.Name = name;
                }
            }
            else if (fieldNumber == 3) {
                if (value == null) {
                    global::Domain.CharacterStub created = new global::Domain.CharacterStub();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // If field 3 appears more than once, each read overwrites the last, so the final
                // occurrence wins.
                value.Level = reader.ReadInt32();
            }
            else if (fieldNumber == 30788) {
                // Reached when base fields came before the subtype frame, for example field 1 then
                // 30788. A new RpgCharacterStub replaces the base instance, and Merge carries the
                // state read so far into it.
                if (value != null && !(value is global::Domain.Rpg.RpgCharacterStub)) {
                    global::Domain.Rpg.RpgCharacterStub target = new global::Domain.Rpg.RpgCharacterStub();
                    global::ProtoBuf.ProtoReader.NoteObject(target, reader);
                    value = (global::Domain.CharacterStub)global::ProtoBuf.ProtoReader.Merge(reader, value, target);
                }
                // If value is still null here, as in the usual subtype-first order, null is passed
                // on and the RpgCharacterStub overload builds the instance. Base fields that
                // follow the frame, for example 30788 then 1, are then set on that derived object.
                global::Domain.Rpg.RpgCharacterStub rpgStub = (global::Domain.Rpg.RpgCharacterStub)value;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                rpgStub = Read(rpgStub, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                // Later base fields in the same loop land on the derived instance because value
                // now refers to it.
                value = rpgStub;
            }
            else {
                // An unknown field still forces creation, so a message holding only unrecognized
                // fields yields an empty CharacterStub rather than null.
                if (value == null) {
                    global::Domain.CharacterStub created = new global::Domain.CharacterStub();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.SkipField();
            }
        }
        // An empty message, with no fields at all, also returns a fresh instance, never null.
        if (value == null) {
            global::Domain.CharacterStub created = new global::Domain.CharacterStub();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes Name, then Keys and Vals as repeated strings, Data as a nested object, and the two
    /// raw string members. Each member is skipped when it is null.
    /// </summary>
    private static void Write(global::Domain.Command value, global::ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(global::Domain.Command)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Command), value.GetType());
        }
        string name = value.Name;
        if (name != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        List<System.String> keys = value.Keys;
        if (keys != null) {
            // Each element gets its own header, so Keys ["a","b"] becomes two separate field-2
            // entries. An empty list writes nothing, just like a null one.
            foreach (var item in keys) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(item, writer);
            }
        }
        List<System.String> vals = value.Vals;
        if (vals != null) {
            foreach (var item in vals) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(item, writer);
            }
        }
        // Data is typed as object, so it goes to the object overload of Write, and StartSubItem is
        // given the instance itself.
        object data = value.Data;
        if (data != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(data, writer);
            Write(data, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        string dataString = value._DataString;
        if (dataString != null) {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(dataString, writer);
        }
        string dataType = value._DataType;
        if (dataType != null) {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(dataType, writer);
        }
    }
    /// <summary>
    /// Builds or fills a Command. Lists are appended to rather than replaced, and Data is read into
    /// any existing Data object.
    /// </summary>
    private static global::Domain.Command Read(global::Domain.Command value, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                if (value == null) {
                    global::Domain.Command created = new global::Domain.Command();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                string name = reader.ReadString();
                if (name != null) {
                    value.Name = name;
                }
            }
            else if (fieldNumber == 2) {
                if (value == null) {
                    global::Domain.Command created = new global::Domain.Command();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // The list already on the object is reused when there is one. A fresh list is made
                // only when Keys is null.
                List<System.String> keys = value.Keys;
                List<System.String> originalKeys = keys;
                if (keys == null) {
                    keys = new List<System.String>();
                }
                // The current field number is kept so that TryReadFieldHeader consumes only
                // directly following field-2 headers. Another field in between ends the loop, and
                // a later run of field 2 enters this branch again and appends to the same list.
                int keysField = reader.FieldNumber;
                do {
                    keys.Add(reader.ReadString());
                } while (reader.TryReadFieldHeader(keysField));
                // The setter is called only when a new list was created. Example: with Keys null
                // and "a","b" on the wire, the new list [a,b] is assigned. With Keys already [x],
                // the list becomes [x,a,b] in place and no assignment happens.
                originalKeys = ((global::System.Object)originalKeys == ((global::System.Object)keys) ? null : keys);
                if (originalKeys != null) {
                    value.Keys = originalKeys;
                }
            }
            else if (fieldNumber == 3) {
                if (value == null) {
                    global::Domain.Command created = new global::Domain.Command();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Vals follows the same reuse-and-append rule as Keys, keyed on field 3.
                List<System.String> vals = value.Vals;
                List<System.String> originalVals = vals;
                if (vals == null) {
                    vals = new List<System.String>();
                }
                int valsField = reader.FieldNumber;
                do {
                    vals.Add(reader.ReadString());
                } while (reader.TryReadFieldHeader(valsField));
                // As with Keys, the property is set only when Vals started out null and a new list
                // was built.
                originalVals = ((global::System.Object)originalVals == ((global::System.Object)vals) ? null : vals);
                if (originalVals != null) {
                    value.Vals = originalVals;
                }
            }
            else if (fieldNumber == 4) {
                if (value == null) {
                    global::Domain.Command created = new global::Domain.Command();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // The current Data is passed in so the object overload can fill it. A null result
                // leaves Data unchanged.
                object data = value.Data;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                data = Read(data, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if (data != null) {
                    value.Data = data;
                }
            }
            else if (fieldNumber == 5) {
                if (value == null) {
                    global::Domain.Command created = new global::Domain.Command();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Fields 5 and 6 are plain strings, with the same rule that null never overwrites
                // an existing value.
                string dataString = reader.ReadString();
                if (dataString != null) {
                    value._DataString = dataString;
                }
            }
            else if (fieldNumber == 6) {
                if (value == null) {
                    global::Domain.Command created = new global::Domain.Command();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                string dataType = reader.ReadString();
                if (dataType != null) {
                    value._DataType = dataType;
                }
            }
            else {
                // Unknown fields are skipped after making sure an instance exists, which matches
                // the other Read overloads.
                if (value == null) {
                    global::Domain.Command created = new global::Domain.Command();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.SkipField();
            }
        }
        if (value == null) {
            global::Domain.Command created = new global::Domain.Command();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// CommandInfo has no serialized members, so only the exact-type check runs and an empty
    /// message is produced.
    /// </summary>
    private static void Write(global::Domain.CommandInfo value, global::ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(global::Domain.CommandInfo)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.CommandInfo), value.GetType());
        }
    }
    /// <summary>
    /// Every incoming field is skipped. The result is always a CommandInfo, either the one passed
    /// in or a new one.
    /// </summary>
    private static global::Domain.CommandInfo Read(global::Domain.CommandInfo value, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                global::Domain.CommandInfo created = new global::Domain.CommandInfo();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            reader.SkipField();
        }
        if (value == null) {
            global::Domain.CommandInfo created = new global::Domain.CommandInfo();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Both members are always written, even when they are zero: Id as a Variant int32 under 1 and
    /// Quantity as a Variant int64 under 2.
    /// </summary>
    private static void Write(global::Domain.EntityStorage value, global::ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(global::Domain.EntityStorage)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.EntityStorage), value.GetType());
        }
        int id = value.Id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(id, writer);
        long quantity = value.Quantity;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt64(quantity, writer);
    }
    /// <summary>
    /// Reads Id and Quantity into an existing or new EntityStorage. A repeated field overwrites the
    /// earlier value.
    /// </summary>
    private static global::Domain.EntityStorage Read(global::Domain.EntityStorage value, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                if (value == null) {
                    global::Domain.EntityStorage created = new global::Domain.EntityStorage();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                value.Id = reader.ReadInt32();
            }
            else if (fieldNumber == 2) {
                if (value == null) {
                    global::Domain.EntityStorage created = new global::Domain.EntityStorage();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                value.Quantity = reader.ReadInt64();
            }
            else {
                if (value == null) {
                    global::Domain.EntityStorage created = new global::Domain.EntityStorage();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.SkipField();
            }
        }
        if (value == null) {
            global::Domain.EntityStorage created = new global::Domain.EntityStorage();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes the list members seen through IdObjectList&lt;Gift&gt;: Id under 1, LastBackupTime
    /// under 2 and each Gift under 3.
    /// </summary>
    private static void Write(global::Domain.GiftList value, global::ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(global::Domain.GiftList)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.GiftList), value.GetType());
        }
        // Members are read through the IdObjectList<Gift> view, and the same cast is used on the
        // Read side when they are set.
        string id = ((global::Domain.IdObjectList<global::Domain.Gift>)value).Id;
        if (id != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }
        DateTime lastBackupTime = ((global::Domain.IdObjectList<global::Domain.Gift>)value).LastBackupTime;
        // The String wire type is used because BclHelpers writes a DateTime as a small
        // length-delimited message rather than as a scalar. It is written even when it holds the
        // default value.
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        BclHelpers.WriteDateTime(lastBackupTime, writer);
        global::System.Collections.Generic.IList<global::Domain.Gift> data = ((global::Domain.IdObjectList<global::Domain.Gift>)value).Data;
        if (data != null) {
            // Each Gift is written as its own length-delimited sub-message under field 3, in list
            // order.
            foreach (var item in data) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
    }
    /// <summary>
    /// Reads a GiftList into an existing or new instance. Elements are appended to the current Data
    /// list, and the property is set only when that list was null.
    /// </summary>
    private static global::Domain.GiftList Read(global::Domain.GiftList value, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                if (value == null) {
                    global::Domain.GiftList created = new global::Domain.GiftList();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                string id = reader.ReadString();
                if (id != null) {
                    ((global::Domain.IdObjectList<global::Domain.Gift>)value).Id = id;
                }
            }
            else if (fieldNumber == 2) {
                if (value == null) {
                    global::Domain.GiftList created = new global::Domain.GiftList();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // The timestamp is always assigned, since a DateTime cannot be null.
                DateTime lastBackupTime = BclHelpers.ReadDateTime(reader);
                ((global::Domain.IdObjectList<global::Domain.Gift>)value).LastBackupTime = lastBackupTime;
            }
            else if (fieldNumber == 3) {
                if (value == null) {
                    global::Domain.GiftList created = new global::Domain.GiftList();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Data is reached through the IdObjectList<Gift> view and reused when present,
                // using the same identity check as the Command lists.
                global::System.Collections.Generic.IList<global::Domain.Gift> items = ((global::Domain.IdObjectList<global::Domain.Gift>)value).Data;
                global::System.Collections.Generic.IList<global::Domain.Gift> originalItems = items;
                if (items == null) {
                    items = new global::System.Collections.Generic.List<global::Domain.Gift>();
                }
                // Consecutive field-3 entries are read in one pass, and each one carries its own
                // sub-item frame.
                int itemsField = reader.FieldNumber;
                do {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each element is read from null, so a new Gift is built per entry and
                    // existing elements are never merged into. Example: two stored gifts plus
                    // three on the wire give five.
                    global::Domain.Gift item = Read((global::Domain.Gift)null, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    items.Add(item);
                } while (reader.TryReadFieldHeader(itemsField));
                // When Data was already a list, the elements were appended in place and no setter
                // call is needed.
                originalItems = ((global::System.Object)originalItems == ((global::System.Object)items) ? null : items);
                if (originalItems != null) {
                    ((global::Domain.IdObjectList<global::Domain.Gift>)value).Data = originalItems;
                }
            }
            else {
                if (value == null) {
                    global::Domain.GiftList created = new global::Domain.GiftList();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.SkipField();
            }
        }
        if (value == null) {
            global::Domain.GiftList created = new global::Domain.GiftList();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes a FriendList with the same layout as GiftList, with Friend elements under field 3.
    /// </summary>
    private static void Write(global::Domain.FriendList value, global::ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(global::Domain.FriendList)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.FriendList), value.GetType());
        }
        string id = ((global::Domain.IdObjectList<global::Domain.Friend>)value).Id;
        if (id != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }
        DateTime lastBackupTime = ((global::Domain.IdObjectList<global::Domain.Friend>)value).LastBackupTime;
        // The DateTime is written as a length-delimited BclHelpers message even when it holds the
        // default value.
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        BclHelpers.WriteDateTime(lastBackupTime, writer);
        global::System.Collections.Generic.IList<global::Domain.Friend> data = ((global::Domain.IdObjectList<global::Domain.Friend>)value).Data;
        if (data != null) {
            // Each Friend is framed as its own sub-message, and an empty list writes no field 3 at
            // all.
            foreach (var item in data) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
    }
    /// <summary>
    /// Reads a FriendList with the same append-to-existing-Data rule as GiftList.
    /// </summary>
    private static global::Domain.FriendList Read(global::Domain.FriendList value, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                if (value == null) {
                    global::Domain.FriendList created = new global::Domain.FriendList();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                string id = reader.ReadString();
                if (id != null) {
                    ((global::Domain.IdObjectList<global::Domain.Friend>)value).Id = id;
                }
            }
            else if (fieldNumber == 2) {
                if (value == null) {
                    global::Domain.FriendList created = new global::Domain.FriendList();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Every occurrence of field 2 replaces the stored timestamp, so the last one wins.
                DateTime lastBackupTime = BclHelpers.ReadDateTime(reader);
                ((global::Domain.IdObjectList<global::Domain.Friend>)value).LastBackupTime = lastBackupTime;
            }
            else if (fieldNumber == 3) {
                if (value == null) {
                    global::Domain.FriendList created = new global::Domain.FriendList();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                global::System.Collections.Generic.IList<global::Domain.Friend> items = ((global::Domain.IdObjectList<global::Domain.Friend>)value).Data;
                global::System.Collections.Generic.IList<global::Domain.Friend> originalItems = items;
                if (items == null) {
                    items = new global::System.Collections.Generic.List<global::Domain.Friend>();
                }
                // The loop stays on field 3 only while headers with that number follow each other
                // directly.
                int itemsField = reader.FieldNumber;
                do {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each entry becomes a new Friend built from null, and it is appended after
                    // any Friends already in the list.
                    global::Domain.Friend item = Read((global::Domain.Friend)null, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    items.Add(item);
                } while (reader.TryReadFieldHeader(itemsField));
                // The property is assigned only when a fresh list had to be created because Data
                // was null.
                originalItems = ((global::System.Object)originalItems == ((global::System.Object)items) ? null : items);
                if (originalItems != null) {
                    ((global::Domain.IdObjectList<global::Domain.Friend>)value).Data = originalItems;
                }
            }
            else {
                if (value == null) {
                    global::Domain.FriendList created = new global::Domain.FriendList();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.SkipField();
            }
        }
        if (value == null) {
            global::Domain.FriendList created = new global::Domain.FriendList();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes an AppRequestList through IdObjectList&lt;CompletedAppRequest&gt;, using the same
    /// three-field layout as the other list types.
    /// </summary>
    private static void Write(global::Domain.AppRequestList value, global::ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(global::Domain.AppRequestList)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.AppRequestList), value.GetType());
        }
        string id = ((global::Domain.IdObjectList<global::Domain.CompletedAppRequest>)value).Id;
        if (id != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(id, writer);
        }
        DateTime lastBackupTime = ((global::Domain.IdObjectList<global::Domain.CompletedAppRequest>)value).LastBackupTime;
        // Even a default DateTime is emitted here as a length-delimited BclHelpers message.
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        BclHelpers.WriteDateTime(lastBackupTime, writer);
        global::System.Collections.Generic.IList<global::Domain.CompletedAppRequest> data = ((global::Domain.IdObjectList<global::Domain.CompletedAppRequest>)value).Data;
        if (data != null) {
            // Each CompletedAppRequest is written as its own length-delimited sub-message under
            // field 3.
            foreach (var item in data) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
    }
    /// <summary>
    /// Reads an AppRequestList, appending CompletedAppRequest elements to the current Data list or
    /// to a new one.
    /// </summary>
    private static global::Domain.AppRequestList Read(global::Domain.AppRequestList value, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (fieldNumber == 1) {
                if (value == null) {
                    global::Domain.AppRequestList created = new global::Domain.AppRequestList();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                string id = reader.ReadString();
                if (id != null) {
                    ((global::Domain.IdObjectList<global::Domain.CompletedAppRequest>)value).Id = id;
                }
            }
            else if (fieldNumber == 2) {
                if (value == null) {
                    global::Domain.AppRequestList created = new global::Domain.AppRequestList();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // The timestamp is read with the matching BclHelpers call and is always assigned.
                DateTime lastBackupTime = BclHelpers.ReadDateTime(reader);
                ((global::Domain.IdObjectList<global::Domain.CompletedAppRequest>)value).LastBackupTime = lastBackupTime;
            }
            else if (fieldNumber == 3) {
                if (value == null) {
                    global::Domain.AppRequestList created = new global::Domain.AppRequestList();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                global::System.Collections.Generic.IList<global::Domain.CompletedAppRequest> items = ((global::Domain.IdObjectList<global::Domain.CompletedAppRequest>)value).Data;
                global::System.Collections.Generic.IList<global::Domain.CompletedAppRequest> originalItems = items;
                if (items == null) {
                    items = new global::System.Collections.Generic.List<global::Domain.CompletedAppRequest>();
                }
                // The field number is kept so that only an unbroken run of field-3 entries is
                // consumed in one pass.
                int itemsField = reader.FieldNumber;
                do {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each element is created from null by its own overload and then appended.
                    global::Domain.CompletedAppRequest item = Read((global::Domain.CompletedAppRequest)null, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    items.Add(item);
                } while (reader.TryReadFieldHeader(itemsField));
                // The setter is skipped when elements were added to the list the object already
                // held.
                originalItems = ((global::System.Object)originalItems == ((global::System.Object)items) ? null : items);
                if (originalItems != null) {
                    ((global::Domain.IdObjectList<global::Domain.CompletedAppRequest>)value).Data = originalItems;
                }
            }
            else {
                if (value == null) {
                    global::Domain.AppRequestList created = new global::Domain.AppRequestList();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.SkipField();
            }
        }
        if (value == null) {
            global::Domain.AppRequestList created = new global::Domain.AppRequestList();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes the 22 LevelData members in field order. Strings and RewardList are left out when
    /// null, and every numeric member is always written, even when it is zero.
    /// </summary>
    private static void Write(global::Domain.LevelData value, global::ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(global::Domain.LevelData)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.LevelData), value.GetType());
        }
        // Id is a Variant int32 and is written as field 1 even when it is 0.
        int id = value.Id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(id, writer);
        string name = value.Name;
        if (name != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        string description = value.Description;
        if (description != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(description, writer);
        }
        string iconUrl = value.IconUrl;
        if (iconUrl != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(iconUrl, writer);
        }
        // Each SpawnResult in RewardList is written as its own sub-message under field 5. A null
        // or empty list writes no field 5.
        global::System.Collections.Generic.IList<global::Domain.SpawnResult> rewardList = value.RewardList;
        if (rewardList != null) {
            foreach (var item in rewardList) {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // The experience counters are Variant int64, so they can hold values larger than an int32
        // allows.
        long totalExp = value.TotalExp;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt64(totalExp, writer);
        long currExp = value.CurrExp;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt64(currExp, writer);
        // MobCount is written as a Variant int32, unlike the int64 members around it.
        int mobCount = value.MobCount;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(mobCount, writer);
        long mobExp = value.MobExp;
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt64(mobExp, writer);
        // QuestCount is a float, so it uses the Fixed32 wire type and always takes four bytes. A
        // reader must decode it as a Single under the same wire type.
        float questCount = value.QuestCount;
        ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(questCount, writer);
        long questExp = value.QuestExp;
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt64(questExp, writer);
        // The health and damage members from field 12 on are Variant int64 and are always written.
        long mobHealth = value.MobHealth;
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
        ProtoWriter.WriteInt64(mobHealth, writer);
        // MobDieTime is a double written as Fixed64, so it always takes eight bytes.
        double mobDieTime = value.MobDieTime;
        ProtoWriter.WriteFieldHeader(13, WireType.Fixed64, writer);
        ProtoWriter.WriteDouble(mobDieTime, writer);
        long mobDamage = value.MobDamage;
        ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
        ProtoWriter.WriteInt64(mobDamage, writer);
        long playerHealth = value.PlayerHealth;
        ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
        ProtoWriter.WriteInt64(playerHealth, writer);
        long playerDamage = value.PlayerDamage;
        ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
        ProtoWriter.WriteInt64(playerDamage, writer);
        // BaseMana, SkillPoints and TotalSkillPoints are Variant int32, under fields 17 to 19.
        int baseMana = value.BaseMana;
        ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
        ProtoWriter.WriteInt32(baseMana, writer);
        int skillPoints = value.SkillPoints;
        ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
        ProtoWriter.WriteInt32(skillPoints, writer);
        int totalSkillPoints = value.TotalSkillPoints;
        ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
        ProtoWriter.WriteInt32(totalSkillPoints, writer);
        // StatPercentPoints is another Fixed64 double, so its eight-byte size does not depend on
        // its value.
        double statPercentPoints = value.StatPercentPoints;
        ProtoWriter.WriteFieldHeader(20, WireType.Fixed64, writer);
        ProtoWriter.WriteDouble(statPercentPoints, writer);
        // ArtUrl is the last optional string, and nothing is written for it when it is null.
        string artUrl = value.ArtUrl;
        if (artUrl != null) {
            ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
            ProtoWriter.WriteString(artUrl, writer);
        }
        // Version comes last as field 22 and is written even when it is 0.
        int version = value.Version;
        ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
        ProtoWriter.WriteInt32(version, writer);
    }
}
