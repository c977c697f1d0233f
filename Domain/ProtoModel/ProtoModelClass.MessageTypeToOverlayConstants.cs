/*
 * Serializes and deserializes ten Domain types with the protobuf-net reader and writer APIs, one
 * Write and one Read per type. Each Write first rejects any object whose runtime type is not
 * exactly the declared type. It then emits fields in ascending field-number order, always writing
 * value-type fields and writing string or object fields only when they are non-null. Each Read
 * loops over field headers, dispatches on the field number and skips numbers it does not know. It
 * creates the target lazily and registers it with NoteObject, so callers may pass null to build a
 * new object or an existing one to merge into. Field numbers and wire types in each Write must
 * match those in the paired Read; NameList nests WeightedName sub-messages, and ObjStub delegates
 * to the overloads that take object.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class ProtoModelClass : TypeModel {
    /// <summary>
    /// Reads MessageType fields until ReadFieldHeader returns 0, which marks the end of the current
    /// message or sub-item. Each known field from 1 to 16 sets one property, and unknown numbers
    /// are skipped. For example, with a null instance, a stream holding field 1 = 7 and field 3 =
    /// true yields a new MessageType with Id 7 and ShowToUser true; every other property keeps its
    /// constructor value.
    /// </summary>
    private static global::Domain.MessageType Read(global::Domain.MessageType instance, global::ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
        if (num == 1) {
        // Every branch repeats this lazy-creation guard, so the object exists before any property
        // is set. NoteObject registers it with the reader as soon as it is made. When the caller
        // passes a non-null instance, nothing is created and values are merged into that object.
        if ((object) instance == null) {
            global::Domain.MessageType created = new global::Domain.MessageType();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        // ReadInt32 decodes a varint. If field 1 appears twice in one stream, the second value
        // overwrites the first, so the last occurrence wins.
        int num2 = reader.ReadInt32();
        instance.Id = num2;
        } else if (num == 2) {
        if ((object) instance == null) {
            global::Domain.MessageType created = new global::Domain.MessageType();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        // Decoded from a varint; any nonzero value reads as true.
        bool flag = reader.ReadBoolean();
        instance.PostToSocialNetwork = flag;
        } else if (num == 3) {
        if ((object) instance == null) {
            global::Domain.MessageType created = new global::Domain.MessageType();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        bool flag2 = reader.ReadBoolean();
        instance.ShowToUser = flag2;
        } else if (num == 4) {
        if ((object) instance == null) {
            global::Domain.MessageType created = new global::Domain.MessageType();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        int num3 = reader.ReadInt32();
        instance.MaxTimesShown = num3;
        } else if (num == 5) {
        if ((object) instance == null) {
            global::Domain.MessageType created = new global::Domain.MessageType();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        // A null from ReadString leaves the current NameId untouched instead of clearing it, so
        // merging into an existing instance keeps its earlier string.
        string text = reader.ReadString();
        if (text != null) {
            instance.NameId = text;
        }
        } else if (num == 6) {
        if ((object) instance == null) {
            global::Domain.MessageType created = new global::Domain.MessageType();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        // String fields 6 to 15 all follow the same pattern: read, then assign only when the
        // result is non-null.
        string text2 = reader.ReadString();
        if (text2 != null) {
            instance.Name = text2;
        }
        } else if (num == 7) {
        if ((object) instance == null) {
            global::Domain.MessageType created = new global::Domain.MessageType();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        string text3 = reader.ReadString();
        if (text3 != null) {
            instance.Description = text3;
        }
        } else if (num == 8) {
        if ((object) instance == null) {
            global::Domain.MessageType created = new global::Domain.MessageType();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        string text4 = reader.ReadString();
        if (text4 != null) {
            instance.IconUrl = text4;
        }
        } else if (num == 9) {
        if ((object) instance == null) {
            global::Domain.MessageType created = new global::Domain.MessageType();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        string text5 = reader.ReadString();
        if (text5 != null) {
            instance.LinkUrl = text5;
        }
        } else if (num == 10) {
        if ((object) instance == null) {
            global::Domain.MessageType created = new global::Domain.MessageType();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        string text6 = reader.ReadString();
        if (text6 != null) {
            instance.LinkCaption = text6;
        }
        } else if (num == 11) {
        if ((object) instance == null) {
            global::Domain.MessageType created = new global::Domain.MessageType();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        string text7 = reader.ReadString();
        if (text7 != null) {
            instance.SourceMovieUrl = text7;
        }
        } else if (num == 12) {
        if ((object) instance == null) {
            global::Domain.MessageType created = new global::Domain.MessageType();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        string text8 = reader.ReadString();
        if (text8 != null) {
            instance.ActionName = text8;
        }
        } else if (num == 13) {
        if ((object) instance == null) {
            global::Domain.MessageType created = new global::Domain.MessageType();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        string text9 = reader.ReadString();
        if (text9 != null) {
            instance.ActionLink = text9;
        }
        } else if (num == 14) {
        if ((object) instance == null) {
            global::Domain.MessageType created = new global::Domain.MessageType();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        string text10 = reader.ReadString();
        if (text10 != null) {
            instance.RefText = text10;
        }
        } else if (num == 15) {
        if ((object) instance == null) {
            global::Domain.MessageType created = new global::Domain.MessageType();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        string text11 = reader.ReadString();
        if (text11 != null) {
            instance.ArtUrl = text11;
        }
        } else if (num == 16) {
        if ((object) instance == null) {
            global::Domain.MessageType created = new global::Domain.MessageType();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        // Field 16 is the highest number this Read knows; MessageType has no Write in this class
        // part, so the numbering cannot be checked against one here.
        int num4 = reader.ReadInt32();
        instance.Version = num4;
        } else {
        if ((object) instance == null) {
            global::Domain.MessageType created = new global::Domain.MessageType();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        reader.SkipField();
        }
    }
    // Ensures a non-null result even when the message has no fields at all. For example, an empty
    // sub-item read with a null instance returns a default MessageType.
    if ((object) instance == null) {
        global::Domain.MessageType created = new global::Domain.MessageType();
        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        instance = created;
    }
    return instance;
    }
    /// <summary>
    /// Writes MonetizationItem as fields 1 to 15 in ascending order, using the same numbers the
    /// Read below expects. Value-type fields are always written, even when zero. String fields are
    /// written only when non-null. For example, an item with Id 0 and all strings null still
    /// produces fields 1, 7, 8, 9, 10, 11, 12 and 15.
    /// </summary>
    private static void Write(global::Domain.MonetizationItem instance, global::ProtoBuf.ProtoWriter writer) {
    // Only the exact type is accepted; a subclass instance is passed to ThrowUnexpectedSubtype
    // with both types so the mismatch is reported before any bytes are written.
    if (instance.GetType() != typeof(global::Domain.MonetizationItem)) {
        ThrowUnexpectedSubtype(typeof(global::Domain.MonetizationItem), instance.GetType());
    }
    int value = instance.Id;
    // Int32 values use the Variant wire type. Under the protobuf encoding, a negative value such
    // as -1 is sign-extended and takes ten bytes, while small non-negative values take one.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
    // Null strings are left out entirely, so the reader keeps its default for that field; an empty
    // string, by contrast, is written as a zero-length field.
    string productId = instance.ProductId;
    if (productId != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(productId, writer);
    }
    string name = instance.Name;
    if (name != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(name, writer);
    }
    string description = instance.Description;
    if (description != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(description, writer);
    }
    string nameId = instance.NameId;
    if (nameId != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(nameId, writer);
    }
    string iconUrl = instance.IconUrl;
    if (iconUrl != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(iconUrl, writer);
    }
    // Bools are written as varints, 0 or 1, and Read turns them back with ReadBoolean.
    bool available = instance.Available;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteBoolean(available, writer);
    int entityTypeId = instance.EntityTypeId;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(entityTypeId, writer);
    int maxQuantityPurchasable = instance.MaxQuantityPurchasable;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(maxQuantityPurchasable, writer);
    int entityKey = instance.EntityKey;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(entityKey, writer);
    int quantity = instance.Quantity;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(quantity, writer);
    // RealMoneyCost is a long, so field 12 uses WriteInt64. The Read below pairs this with
    // ReadInt64; reading it as Int32 would lose the high bits of large values.
    long realMoneyCost = instance.RealMoneyCost;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt64(realMoneyCost, writer);
    string realMoneyCostAppearance = instance.RealMoneyCostAppearance;
    if (realMoneyCostAppearance != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(realMoneyCostAppearance, writer);
    }
    string artUrl = instance.ArtUrl;
    if (artUrl != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(artUrl, writer);
    }
    // Version is field 15 here, while MessageType's Read uses 16 for its Version; the numbers are
    // per type, not shared.
    int version = instance.Version;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(version, writer);
    }
    /// <summary>
    /// Rebuilds or merges a MonetizationItem using the same numbers 1 to 15 as the Write above.
    /// Swapping a number in only one of the two methods would put values into the wrong properties
    /// without any error, because fields with the same wire type cannot be told apart.
    /// </summary>
    private static global::Domain.MonetizationItem Read(global::Domain.MonetizationItem instance, global::ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
        if (num == 1) {
        if ((object) instance == null) {
            global::Domain.MonetizationItem created = new global::Domain.MonetizationItem();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        int num2 = reader.ReadInt32();
        instance.Id = num2;
        } else if (num == 2) {
        if ((object) instance == null) {
            global::Domain.MonetizationItem created = new global::Domain.MonetizationItem();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        // ProductId, like the other string fields, only overwrites the current value when the
        // decoded string is non-null.
        string text = reader.ReadString();
        if (text != null) {
            instance.ProductId = text;
        }
        } else if (num == 3) {
        if ((object) instance == null) {
            global::Domain.MonetizationItem created = new global::Domain.MonetizationItem();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        string text2 = reader.ReadString();
        if (text2 != null) {
            instance.Name = text2;
        }
        } else if (num == 4) {
        if ((object) instance == null) {
            global::Domain.MonetizationItem created = new global::Domain.MonetizationItem();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        string text3 = reader.ReadString();
        if (text3 != null) {
            instance.Description = text3;
        }
        } else if (num == 5) {
        if ((object) instance == null) {
            global::Domain.MonetizationItem created = new global::Domain.MonetizationItem();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        string text4 = reader.ReadString();
        if (text4 != null) {
            instance.NameId = text4;
        }
        } else if (num == 6) {
        if ((object) instance == null) {
            global::Domain.MonetizationItem created = new global::Domain.MonetizationItem();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        string text5 = reader.ReadString();
        if (text5 != null) {
            instance.IconUrl = text5;
        }
        } else if (num == 7) {
        if ((object) instance == null) {
            global::Domain.MonetizationItem created = new global::Domain.MonetizationItem();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        // Field 7, Available, must use ReadBoolean to match the WriteBoolean in Write.
        bool flag = reader.ReadBoolean();
        instance.Available = flag;
        } else if (num == 8) {
        if ((object) instance == null) {
            global::Domain.MonetizationItem created = new global::Domain.MonetizationItem();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        int num3 = reader.ReadInt32();
        instance.EntityTypeId = num3;
        } else if (num == 9) {
        if ((object) instance == null) {
            global::Domain.MonetizationItem created = new global::Domain.MonetizationItem();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        int num4 = reader.ReadInt32();
        instance.MaxQuantityPurchasable = num4;
        } else if (num == 10) {
        if ((object) instance == null) {
            global::Domain.MonetizationItem created = new global::Domain.MonetizationItem();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        int num5 = reader.ReadInt32();
        instance.EntityKey = num5;
        } else if (num == 11) {
        if ((object) instance == null) {
            global::Domain.MonetizationItem created = new global::Domain.MonetizationItem();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        int num6 = reader.ReadInt32();
        instance.Quantity = num6;
        } else if (num == 12) {
        if ((object) instance == null) {
            global::Domain.MonetizationItem created = new global::Domain.MonetizationItem();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        // Matches the WriteInt64 in Write for RealMoneyCost.
        long num7 = reader.ReadInt64();
        instance.RealMoneyCost = num7;
        } else if (num == 13) {
        if ((object) instance == null) {
            global::Domain.MonetizationItem created = new global::Domain.MonetizationItem();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        string text6 = reader.ReadString();
        if (text6 != null) {
            instance.RealMoneyCostAppearance = text6;
        }
        } else if (num == 14) {
        if ((object) instance == null) {
            global::Domain.MonetizationItem created = new global::Domain.MonetizationItem();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        string text7 = reader.ReadString();
        if (text7 != null) {
            instance.ArtUrl = text7;
        }
        } else if (num == 15) {
        if ((object) instance == null) {
            global::Domain.MonetizationItem created = new global::Domain.MonetizationItem();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        int num8 = reader.ReadInt32();
        instance.Version = num8;
        } else {
        if ((object) instance == null) {
            global::Domain.MonetizationItem created = new global::Domain.MonetizationItem();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        reader.SkipField();
        }
    }
    // Guarantees a MonetizationItem is returned even when the message holds no fields.
    if ((object) instance == null) {
        global::Domain.MonetizationItem created = new global::Domain.MonetizationItem();
        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        instance = created;
    }
    return instance;
    }
    /// <summary>
    /// Writes NameList as an optional field 1 for the list name, then one field-2 entry per element
    /// of Names. Each entry is a length-delimited WeightedName sub-message, and the list is not
    /// packed. For example, three names produce three field-2 headers, each followed by its own
    /// nested message. A null list writes nothing, and an empty list also writes no field 2.
    /// </summary>
    private static void Write(global::Domain.NameList instance, global::ProtoBuf.ProtoWriter writer) {
    if (instance.GetType() != typeof(global::Domain.NameList)) {
        ThrowUnexpectedSubtype(typeof(global::Domain.NameList), instance.GetType());
    }
    string listName = instance.ListName;
    if (listName != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(listName, writer);
    }
    System.Collections.Generic.IList<global::Domain.WeightedName> names = instance.Names;
    if (names != null) {
    // The using block disposes the enumerator when the loop ends or throws.
    using (System.Collections.Generic.IEnumerator<global::Domain.WeightedName> enumerator = names.GetEnumerator()) {
        while (enumerator.MoveNext()) {
        global::Domain.WeightedName current = enumerator.Current;
        // The header must come before StartSubItem. StartSubItem and EndSubItem bracket the nested
        // bytes so that a length prefix can be written, and each token must go back to EndSubItem
        // in the same nesting order.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
        // Binds at compile time to the WeightedName overload, because current is statically a
        // WeightedName.
        Write(current, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }
    }
    }
    /// <summary>
    /// Reads a NameList. Field 1 is the list name; every run of field-2 entries is decoded as
    /// WeightedName sub-messages and appended to Names.
    /// </summary>
    private static global::Domain.NameList Read(global::Domain.NameList instance, global::ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
        if (num == 1) {
        if ((object) instance == null) {
            global::Domain.NameList created = new global::Domain.NameList();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        string text = reader.ReadString();
        if (text != null) {
            instance.ListName = text;
        }
        } else if (num == 2) {
        if ((object) instance == null) {
            global::Domain.NameList created = new global::Domain.NameList();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        // Reuses the list already on the instance when one exists, so decoded items are appended
        // to it. A fresh List is built only when Names is null.
        System.Collections.Generic.IList<global::Domain.WeightedName> names = instance.Names;
        System.Collections.Generic.IList<global::Domain.WeightedName> obj = names;
        if (names == null) {
            System.Collections.Generic.List<global::Domain.WeightedName> newList = new System.Collections.Generic.List<global::Domain.WeightedName>();
            obj = newList;
        }
        // Records the current field number so that TryReadFieldHeader can consume repeated field-2
        // entries back to back without returning to the outer loop. The do-while runs at least
        // once because the outer loop has already read this entry's header.
        int fieldNumber = reader.FieldNumber;
        do {
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // Passing null forces a new WeightedName for each element, instead of merging into an
            // earlier item.
            global::Domain.WeightedName item = Read((global::Domain.WeightedName) null, reader);
            // Ends the sub-item so that the reader resumes at the byte after this nested message.
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            obj.Add(item);
        } while (reader.TryReadFieldHeader(fieldNumber));
        // When the existing list was reused, items were already added in place, so value is null
        // and the setter is not called. Otherwise, the new list is assigned. For example, if Names
        // is null and two field-2 entries arrive, a new list of 2 items is set. If Names already
        // held 1 item, it ends with 3 and no assignment happens.
        System.Collections.Generic.IList<global::Domain.WeightedName> value = obj == names ? null : obj;
        if (value != null) {
            instance.Names = value;
        }
        } else {
        // If field 2 reappears later, after another field, the outer loop comes back to the branch
        // above and appends to the list that is now on the instance.
        if ((object) instance == null) {
            global::Domain.NameList created = new global::Domain.NameList();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        reader.SkipField();
        }
    }
    // An empty stream still yields a NameList, whose Names stays as the constructor left it.
    if ((object) instance == null) {
        global::Domain.NameList created = new global::Domain.NameList();
        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        instance = created;
    }
    return instance;
    }
    /// <summary>
    /// Writes NameValue with Id always present as field 1 and Name as field 2 only when non-null;
    /// Id 0 is still written.
    /// </summary>
    private static void Write(global::Domain.NameValue instance, global::ProtoBuf.ProtoWriter writer) {
    if (instance.GetType() != typeof(global::Domain.NameValue)) {
        ThrowUnexpectedSubtype(typeof(global::Domain.NameValue), instance.GetType());
    }
    int value = instance.Id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
    string name = instance.Name;
    if (name != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(name, writer);
    }
    }
    /// <summary>
    /// Reads NameValue fields 1 and 2, skipping any other number. A null Name result keeps the
    /// existing name when merging.
    /// </summary>
    private static global::Domain.NameValue Read(global::Domain.NameValue instance, global::ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
        if (num == 1) {
        if ((object) instance == null) {
            global::Domain.NameValue created = new global::Domain.NameValue();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        int num2 = reader.ReadInt32();
        instance.Id = num2;
        } else if (num == 2) {
        if ((object) instance == null) {
            global::Domain.NameValue created = new global::Domain.NameValue();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        string text = reader.ReadString();
        if (text != null) {
            instance.Name = text;
        }
        } else {
        if ((object) instance == null) {
            global::Domain.NameValue created = new global::Domain.NameValue();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        reader.SkipField();
        }
    }
    if ((object) instance == null) {
        global::Domain.NameValue created = new global::Domain.NameValue();
        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        instance = created;
    }
    return instance;
    }
    /// <summary>
    /// Writes KeyValue with both fields optional. If Key and Val are both null, the message has no
    /// fields and reads back as a default KeyValue.
    /// </summary>
    private static void Write(global::Domain.KeyValue instance, global::ProtoBuf.ProtoWriter writer) {
    if (instance.GetType() != typeof(global::Domain.KeyValue)) {
        ThrowUnexpectedSubtype(typeof(global::Domain.KeyValue), instance.GetType());
    }
    string key = instance.Key;
    if (key != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(key, writer);
    }
    string text = instance.Val;
    if (text != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(text, writer);
    }
    }
    /// <summary>
    /// Reads KeyValue. Key is field 1 and Val is field 2, matching Write; no other field is kept.
    /// </summary>
    private static global::Domain.KeyValue Read(global::Domain.KeyValue instance, global::ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
        if (num == 1) {
        if ((object) instance == null) {
            global::Domain.KeyValue created = new global::Domain.KeyValue();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        // A non-null string replaces the current Key; a null result leaves it as it was.
        string text = reader.ReadString();
        if (text != null) {
            instance.Key = text;
        }
        } else if (num == 2) {
        if ((object) instance == null) {
            global::Domain.KeyValue created = new global::Domain.KeyValue();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        string text2 = reader.ReadString();
        if (text2 != null) {
            instance.Val = text2;
        }
        } else {
        if ((object) instance == null) {
            global::Domain.KeyValue created = new global::Domain.KeyValue();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        reader.SkipField();
        }
    }
    if ((object) instance == null) {
        global::Domain.KeyValue created = new global::Domain.KeyValue();
        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        instance = created;
    }
    return instance;
    }
    /// <summary>
    /// Writes ObjStub's Data, which is statically typed as object, as a field-1 sub-message. The
    /// call Write(data, writer) binds to the overload taking object, so the runtime type of Data
    /// decides how it is encoded there. A null Data writes no field.
    /// </summary>
    private static void Write(global::Domain.ObjStub instance, global::ProtoBuf.ProtoWriter writer) {
    if (instance.GetType() != typeof(global::Domain.ObjStub)) {
        ThrowUnexpectedSubtype(typeof(global::Domain.ObjStub), instance.GetType());
    }
    object data = instance.Data;
    if (data != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        // The sub-item token brackets whatever the object overload writes, so it is
        // length-delimited inside field 1.
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(data, writer);
        Write(data, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    }
    /// <summary>
    /// Reads ObjStub. Field 1 is handed to the object overload of Read, so the nested bytes are
    /// decoded by that method.
    /// </summary>
    private static global::Domain.ObjStub Read(global::Domain.ObjStub instance, global::ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
        if (num == 1) {
        if ((object) instance == null) {
            global::Domain.ObjStub created = new global::Domain.ObjStub();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        // The current Data is passed in so that the nested Read can merge into it rather than
        // always starting fresh.
        object data = instance.Data;
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
        object result = Read(data, reader);
        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
        object value = result;
        // Only a non-null result replaces Data; otherwise the earlier value remains.
        if (value != null) {
            instance.Data = value;
        }
        } else {
        if ((object) instance == null) {
            global::Domain.ObjStub created = new global::Domain.ObjStub();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        reader.SkipField();
        }
    }
    if ((object) instance == null) {
        global::Domain.ObjStub created = new global::Domain.ObjStub();
        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        instance = created;
    }
    return instance;
    }
    /// <summary>
    /// SkipSQLSave has no serialized fields. For the exact type, this returns at once and writes
    /// nothing. Any subclass falls through to ThrowUnexpectedSubtype, reversing the
    /// check-then-write order used by the other Write methods.
    /// </summary>
    private static void Write(global::Domain.SkipSQLSave instance, global::ProtoBuf.ProtoWriter writer) {
    if (instance.GetType() == typeof(global::Domain.SkipSQLSave)) {
        return;
    }
    ThrowUnexpectedSubtype(typeof(global::Domain.SkipSQLSave), instance.GetType());
    }
    /// <summary>
    /// Every field number is skipped, because SkipSQLSave maps none. The loop still creates the
    /// instance on the first header, so the result is a default object whatever the stream
    /// contains.
    /// </summary>
    private static global::Domain.SkipSQLSave Read(global::Domain.SkipSQLSave instance, global::ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
        if ((object) instance == null) {
        global::Domain.SkipSQLSave created = new global::Domain.SkipSQLSave();
        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        instance = created;
        }
        reader.SkipField();
    }
    // Covers the empty-message case, where the loop body never runs.
    if ((object) instance == null) {
        global::Domain.SkipSQLSave created = new global::Domain.SkipSQLSave();
        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        instance = created;
    }
    return instance;
    }
    /// <summary>
    /// Writes Local as three optional strings: Key as field 1, ENDescription as field 2 and
    /// FRDescription as field 3. Each one is omitted when null.
    /// </summary>
    private static void Write(global::Domain.Local instance, global::ProtoBuf.ProtoWriter writer) {
    if (instance.GetType() != typeof(global::Domain.Local)) {
        ThrowUnexpectedSubtype(typeof(global::Domain.Local), instance.GetType());
    }
    string key = instance.Key;
    if (key != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(key, writer);
    }
    string eNDescription = instance.ENDescription;
    if (eNDescription != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(eNDescription, writer);
    }
    string fRDescription = instance.FRDescription;
    if (fRDescription != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(fRDescription, writer);
    }
    }
    /// <summary>
    /// Reads Local using the same three field numbers as Write; other numbers are skipped.
    /// </summary>
    private static global::Domain.Local Read(global::Domain.Local instance, global::ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
        if (num == 1) {
        if ((object) instance == null) {
            global::Domain.Local created = new global::Domain.Local();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        // Key uses the same keep-on-null rule as the two description fields below.
        string text = reader.ReadString();
        if (text != null) {
            instance.Key = text;
        }
        } else if (num == 2) {
        if ((object) instance == null) {
            global::Domain.Local created = new global::Domain.Local();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        string text2 = reader.ReadString();
        if (text2 != null) {
            instance.ENDescription = text2;
        }
        } else if (num == 3) {
        if ((object) instance == null) {
            global::Domain.Local created = new global::Domain.Local();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        string text3 = reader.ReadString();
        if (text3 != null) {
            instance.FRDescription = text3;
        }
        } else {
        if ((object) instance == null) {
            global::Domain.Local created = new global::Domain.Local();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        reader.SkipField();
        }
    }
    if ((object) instance == null) {
        global::Domain.Local created = new global::Domain.Local();
        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        instance = created;
    }
    return instance;
    }
    /// <summary>
    /// Writes WeightedName. Weight and Ignore are always written, while Name and Desc are written
    /// only when non-null. A default instance with both strings null still produces fields 1 and 2.
    /// </summary>
    private static void Write(global::Domain.WeightedName instance, global::ProtoBuf.ProtoWriter writer) {
    if (instance.GetType() != typeof(global::Domain.WeightedName)) {
        ThrowUnexpectedSubtype(typeof(global::Domain.WeightedName), instance.GetType());
    }
    float weight = instance.Weight;
    // Floats use the Fixed32 wire type, which always takes 4 bytes whatever the value. For
    // example, 0.5f and 1000f are the same size. Read must use ReadSingle on field 1 to match.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
    global::ProtoBuf.ProtoWriter.WriteSingle(weight, writer);
    // Ignore is written even when false, so a reader merging into an existing instance resets it.
    bool ignore = instance.Ignore;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteBoolean(ignore, writer);
    string name = instance.Name;
    if (name != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(name, writer);
    }
    string desc = instance.Desc;
    if (desc != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(desc, writer);
    }
    }
    /// <summary>
    /// Reads WeightedName. NameList's Read calls this with a null instance for each list element,
    /// so every element is a new object.
    /// </summary>
    private static global::Domain.WeightedName Read(global::Domain.WeightedName instance, global::ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
        if (num == 1) {
        if ((object) instance == null) {
            global::Domain.WeightedName created = new global::Domain.WeightedName();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        // Decodes the 4-byte Fixed32 value written by WriteSingle.
        float num2 = reader.ReadSingle();
        instance.Weight = num2;
        } else if (num == 2) {
        if ((object) instance == null) {
            global::Domain.WeightedName created = new global::Domain.WeightedName();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        bool flag = reader.ReadBoolean();
        instance.Ignore = flag;
        } else if (num == 3) {
        if ((object) instance == null) {
            global::Domain.WeightedName created = new global::Domain.WeightedName();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        // Fields 3 and 4 are the optional strings; a null result keeps the current value.
        string text = reader.ReadString();
        if (text != null) {
            instance.Name = text;
        }
        } else if (num == 4) {
        if ((object) instance == null) {
            global::Domain.WeightedName created = new global::Domain.WeightedName();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        string text2 = reader.ReadString();
        if (text2 != null) {
            instance.Desc = text2;
        }
        } else {
        if ((object) instance == null) {
            global::Domain.WeightedName created = new global::Domain.WeightedName();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            instance = created;
        }
        reader.SkipField();
        }
    }
    // A WeightedName sub-message with no fields still yields an object, so a NameList element is
    // never null here.
    if ((object) instance == null) {
        global::Domain.WeightedName created = new global::Domain.WeightedName();
        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        instance = created;
    }
    return instance;
    }
    /// <summary>
    /// OverlayConstants, like SkipSQLSave, serializes no fields. The exact type writes nothing, and
    /// any subclass is reported through ThrowUnexpectedSubtype.
    /// </summary>
    private static void Write(global::Domain.OverlayConstants instance, global::ProtoBuf.ProtoWriter writer) {
    if (instance.GetType() == typeof(global::Domain.OverlayConstants)) {
        return;
    }
    ThrowUnexpectedSubtype(typeof(global::Domain.OverlayConstants), instance.GetType());
    }
    /// <summary>
    /// Skips every incoming field and returns an OverlayConstants, either the one passed in or a
    /// new one registered with NoteObject.
    /// </summary>
    private static global::Domain.OverlayConstants Read(global::Domain.OverlayConstants instance, global::ProtoBuf.ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0) {
        if ((object) instance == null) {
        global::Domain.OverlayConstants created = new global::Domain.OverlayConstants();
        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        instance = created;
        }
        reader.SkipField();
    }
    // Runs when the message is empty, so the caller never gets null back.
    if ((object) instance == null) {
        global::Domain.OverlayConstants created = new global::Domain.OverlayConstants();
        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        instance = created;
    }
    return instance;
    }
}
