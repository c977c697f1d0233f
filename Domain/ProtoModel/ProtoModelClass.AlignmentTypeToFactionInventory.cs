/*
 * Converts several game data types to and from the protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter, as hand-written overloads of Read and Write on the shared TypeModel
 * class. Each Write emits fields in ascending field-number order. Nested messages are bracketed by
 * StartSubItem and EndSubItem, and each element is written by the Write overload chosen by its
 * static type. Each Read loops over field headers, creating the target object when the first field
 * arrives and registering it with NoteObject. Repeated fields are merged into any list the object
 * already holds. Faction nests a FactionInventory, so its reader and writer call into the
 * FactionInventory overloads, which in turn call the FactionItem overloads.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Reads AlignmentType fields until ReadFieldHeader returns zero, which marks the end of the
    /// current message or sub-item. A non-null value is filled in place, so fields absent from the
    /// stream keep their old values. A null value causes a new instance to be built once the first
    /// field arrives.
    /// </summary>
    private static Domain.Rpg.AlignmentType Read(Domain.Rpg.AlignmentType value, ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    // Every case repeats this lazy creation so an instance exists whichever field
                    // comes first. NoteObject registers the new object with the reader as soon as
                    // it is made, before any of its fields are read.
                    if (value == null) { value = new Domain.Rpg.AlignmentType(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    // Id is a varint. If field 1 appears twice, the later value overwrites the
                    // earlier one.
                    value.Id = (int) source.ReadInt32();
                    break;
                case 2:
                    if (value == null) { value = new Domain.Rpg.AlignmentType(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    string __vals2 = (string) source.ReadString();
                    // A null result leaves the existing Name untouched instead of clearing it. An
                    // empty string is still assigned.
                    if(__vals2 != null) value.Name = __vals2;
                    break;
                case 3:
                    if (value == null) { value = new Domain.Rpg.AlignmentType(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    string __vals3 = (string) source.ReadString();
                    if(__vals3 != null) value.Description = __vals3;
                    break;
                case 4:
                    if (value == null) { value = new Domain.Rpg.AlignmentType(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    string __vals4 = (string) source.ReadString();
                    if(__vals4 != null) value.IconUrl = __vals4;
                    break;
                case 5:
                    if (value == null) { value = new Domain.Rpg.AlignmentType(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    string __vals5 = (string) source.ReadString();
                    if(__vals5 != null) value.ArtUrl = __vals5;
                    break;
                case 6:
                    if (value == null) { value = new Domain.Rpg.AlignmentType(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    System.Collections.Generic.IList<Domain.Rpg.SpellGroup> __vals6;
                    System.Collections.Generic.IList<Domain.Rpg.SpellGroup> tmpcoll1;

                    // tmpcoll1 keeps the list reference the object held before reading. When that
                    // list exists, new SpellGroups are appended to it in place rather than
                    // replacing it.
                    tmpcoll1 = __vals6 = (System.Collections.Generic.IList<Domain.Rpg.SpellGroup>)value.SpellGroups;

                    if(__vals6 == null)
                        __vals6 = (System.Collections.Generic.IList<Domain.Rpg.SpellGroup>)new System.Collections.Generic.List<Domain.Rpg.SpellGroup>();

                    // The current field number is captured so that TryReadFieldHeader continues
                    // the loop only while the next header is also field 6. A later, non-adjacent
                    // run of field 6 re-enters this case and appends to the list stored by the
                    // first run.
                    int __key6 = source.FieldNumber;
                    do {
                                // Each element is a length-delimited sub-message. The token from
                                // StartSubItem must be handed to EndSubItem so the reader checks
                                // the element's boundary before moving on. Passing null to Read
                                // makes a fresh SpellGroup for each element.
                                ProtoBuf.SubItemToken __tok6 = ProtoBuf.ProtoReader.StartSubItem(source);
                                Domain.Rpg.SpellGroup __item6 = Read((Domain.Rpg.SpellGroup) null, source);
                                ProtoBuf.ProtoReader.EndSubItem(__tok6, source);
                                __vals6.Add(__item6);
                        } while(source.TryReadFieldHeader(__key6));

                    // If the items went into the object's own list, the setter is skipped. Only a
                    // newly created list is assigned. For example, with SpellGroups null and three
                    // consecutive field-6 entries, a new three-item List is assigned.
                    __vals6 = __vals6 == tmpcoll1?null:__vals6;
                    if(__vals6 != null) value.SpellGroups = __vals6;
                    break;
                case 7:
                    if (value == null) { value = new Domain.Rpg.AlignmentType(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    value.Version = (int) source.ReadInt32();
                    break;
                default:
                    // Unknown field numbers are skipped. The object is still created, so a message
                    // made only of unknown fields yields an empty instance rather than null.
                    if (value == null) { value = new Domain.Rpg.AlignmentType(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        }
        // Handles a message with no fields at all, so the caller always gets a non-null
        // AlignmentType back.
        if (value == null) { value = new Domain.Rpg.AlignmentType(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes EquipSlot as fields 1 to 15 in order. Any subclass instance is rejected by
    /// ThrowUnexpectedSubtype because its extra data could not be represented here. Numeric and
    /// bool fields are written unconditionally, while strings and lists are written only when
    /// non-null.
    /// </summary>
    private static void Write(Domain.Rpg.EquipSlot value, ProtoBuf.ProtoWriter dest) {
        if(value.GetType() != typeof(Domain.Rpg.EquipSlot))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.EquipSlot), value.GetType());

        // Id is emitted even when zero, so the reader always sees field 1.
        int __vals1 = (int) value.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__vals1, dest);

        string __vals2 = (string) value.Name;
        // A null Name writes no field at all, while an empty string is written as a zero-length
        // value. On read, the missing field leaves the target's Name as it was.
        if(__vals2 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(__vals2, dest);
        }

        string __vals3 = (string) value.Description;
        if(__vals3 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(__vals3, dest);
        }

        string __vals4 = (string) value.IconUrl;
        if(__vals4 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(__vals4, dest);
        }

        // Floats use the Fixed32 wire type, which takes four bytes regardless of value. This must
        // match ReadSingle in the reader.
        float __vals5 = (float) value.PaperDollX;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(__vals5, dest);

        float __vals6 = (float) value.PaperDollY;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(__vals6, dest);

        // LightNames is written unpacked: each element gets its own field-7 header followed by a
        // length-delimited sub-message. Both an empty list and a null list produce no bytes, so
        // the reader cannot tell them apart.
        System.Collections.Generic.IList<Domain.WeightedName> __vals7 = (System.Collections.Generic.IList<Domain.WeightedName>) value.LightNames;
        if(__vals7 != null) {
        System.Collections.Generic.IEnumerator<Domain.WeightedName> tmpcoll1 = __vals7.GetEnumerator();
        try {
        for(; tmpcoll1.MoveNext(); ) {
        Domain.WeightedName tmpvar1 = (Domain.WeightedName) tmpcoll1.Current;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
        // StartSubItem and EndSubItem must stay paired around the nested Write so the writer can
        // fill in the element's length prefix.
        ProtoBuf.SubItemToken tmptok1 = ProtoBuf.ProtoWriter.StartSubItem((object) tmpvar1, dest);
        Write(tmpvar1, dest);
        ProtoBuf.ProtoWriter.EndSubItem(tmptok1, dest);
        }
        } finally {
        // The finally block disposes the enumerator even if writing an element throws.
        if(tmpcoll1 != null) tmpcoll1.Dispose();
        }
        }

        // MediumNames follows the same unpacked pattern under field 8, with its own enumerator and
        // token.
        System.Collections.Generic.IList<Domain.WeightedName> __vals8 = (System.Collections.Generic.IList<Domain.WeightedName>) value.MediumNames;
        if(__vals8 != null) {
        System.Collections.Generic.IEnumerator<Domain.WeightedName> tmpcoll2 = __vals8.GetEnumerator();
        try {
        for(; tmpcoll2.MoveNext(); ) {
        Domain.WeightedName tmpvar2 = (Domain.WeightedName) tmpcoll2.Current;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
        ProtoBuf.SubItemToken tmptok2 = ProtoBuf.ProtoWriter.StartSubItem((object) tmpvar2, dest);
        Write(tmpvar2, dest);
        ProtoBuf.ProtoWriter.EndSubItem(tmptok2, dest);
        }
        } finally {
        if(tmpcoll2 != null) tmpcoll2.Dispose();
        }
        }

        // HeavyNames uses field 9. The three name lists are distinguished on the wire only by
        // field number, so swapping those numbers would mix up the lists on read.
        System.Collections.Generic.IList<Domain.WeightedName> __vals9 = (System.Collections.Generic.IList<Domain.WeightedName>) value.HeavyNames;
        if(__vals9 != null) {
        System.Collections.Generic.IEnumerator<Domain.WeightedName> tmpcoll3 = __vals9.GetEnumerator();
        try {
        for(; tmpcoll3.MoveNext(); ) {
        Domain.WeightedName tmpvar3 = (Domain.WeightedName) tmpcoll3.Current;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
        ProtoBuf.SubItemToken tmptok3 = ProtoBuf.ProtoWriter.StartSubItem((object) tmpvar3, dest);
        Write(tmpvar3, dest);
        ProtoBuf.ProtoWriter.EndSubItem(tmptok3, dest);
        }
        } finally {
        if(tmpcoll3 != null) tmpcoll3.Dispose();
        }
        }

        // The bool is written as a varint and is emitted even when false.
        bool __vals10 = (bool) value.UseHeavyNamesOnly;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(__vals10, dest);

        // Fields 11 and 12 are int varints. Negative values are encoded as a ten-byte varint by
        // the protobuf int32 rule.
        int __vals11 = (int) value.SecondEquipSlotId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__vals11, dest);

        int __vals12 = (int) value.GenerationChanceWeight;
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__vals12, dest);

        float __vals13 = (float) value.ItemStatScaling;
        ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(__vals13, dest);

        // ArtUrl uses field 14, after the numeric fields, so the wire order follows field numbers
        // rather than the grouping of similar members.
        string __vals14 = (string) value.ArtUrl;
        if(__vals14 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(__vals14, dest);
        }

        int __vals15 = (int) value.Version;
        ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__vals15, dest);
    }
    /// <summary>
    /// Mirrors the EquipSlot writer field for field. Each case number and read method must match
    /// the number and wire type used in Write, or values would be misread.
    /// </summary>
    private static Domain.Rpg.EquipSlot Read(Domain.Rpg.EquipSlot value, ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (value == null) { value = new Domain.Rpg.EquipSlot(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    value.Id = (int) source.ReadInt32();
                    break;
                case 2:
                    if (value == null) { value = new Domain.Rpg.EquipSlot(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    string __vals2 = (string) source.ReadString();
                    if(__vals2 != null) value.Name = __vals2;
                    break;
                case 3:
                    if (value == null) { value = new Domain.Rpg.EquipSlot(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    string __vals3 = (string) source.ReadString();
                    if(__vals3 != null) value.Description = __vals3;
                    break;
                case 4:
                    if (value == null) { value = new Domain.Rpg.EquipSlot(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    string __vals4 = (string) source.ReadString();
                    if(__vals4 != null) value.IconUrl = __vals4;
                    break;
                case 5:
                    if (value == null) { value = new Domain.Rpg.EquipSlot(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    // ReadSingle consumes the four Fixed32 bytes written by WriteSingle.
                    value.PaperDollX = (float) source.ReadSingle();
                    break;
                case 6:
                    if (value == null) { value = new Domain.Rpg.EquipSlot(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    value.PaperDollY = (float) source.ReadSingle();
                    break;
                case 7:
                    if (value == null) { value = new Domain.Rpg.EquipSlot(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    System.Collections.Generic.IList<Domain.WeightedName> __vals7;
                    System.Collections.Generic.IList<Domain.WeightedName> tmpcoll4;

                    // The same list-merge pattern as the SpellGroups field, with a separate saved
                    // reference for each of the three lists so they do not interfere.
                    tmpcoll4 = __vals7 = (System.Collections.Generic.IList<Domain.WeightedName>)value.LightNames;

                    if(__vals7 == null)
                        __vals7 = (System.Collections.Generic.IList<Domain.WeightedName>)new System.Collections.Generic.List<Domain.WeightedName>();

                    int __key7 = source.FieldNumber;
                    do {
                                ProtoBuf.SubItemToken __tok7 = ProtoBuf.ProtoReader.StartSubItem(source);
                                Domain.WeightedName __item7 = Read((Domain.WeightedName) null, source);
                                ProtoBuf.ProtoReader.EndSubItem(__tok7, source);
                                __vals7.Add(__item7);
                        } while(source.TryReadFieldHeader(__key7));

                    // An existing LightNames list was extended in place, so only a newly created
                    // list needs the setter.
                    __vals7 = __vals7 == tmpcoll4?null:__vals7;
                    if(__vals7 != null) value.LightNames = __vals7;
                    break;
                case 8:
                    if (value == null) { value = new Domain.Rpg.EquipSlot(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    System.Collections.Generic.IList<Domain.WeightedName> __vals8;
                    System.Collections.Generic.IList<Domain.WeightedName> tmpcoll5;

                    tmpcoll5 = __vals8 = (System.Collections.Generic.IList<Domain.WeightedName>)value.MediumNames;

                    if(__vals8 == null)
                        __vals8 = (System.Collections.Generic.IList<Domain.WeightedName>)new System.Collections.Generic.List<Domain.WeightedName>();

                    int __key8 = source.FieldNumber;
                    do {
                                ProtoBuf.SubItemToken __tok8 = ProtoBuf.ProtoReader.StartSubItem(source);
                                Domain.WeightedName __item8 = Read((Domain.WeightedName) null, source);
                                ProtoBuf.ProtoReader.EndSubItem(__tok8, source);
                                __vals8.Add(__item8);
                        } while(source.TryReadFieldHeader(__key8));

                    // As with LightNames, the setter is skipped when items were appended to the
                    // object's own MediumNames list.
                    __vals8 = __vals8 == tmpcoll5?null:__vals8;
                    if(__vals8 != null) value.MediumNames = __vals8;
                    break;
                case 9:
                    if (value == null) { value = new Domain.Rpg.EquipSlot(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    System.Collections.Generic.IList<Domain.WeightedName> __vals9;
                    System.Collections.Generic.IList<Domain.WeightedName> tmpcoll6;

                    tmpcoll6 = __vals9 = (System.Collections.Generic.IList<Domain.WeightedName>)value.HeavyNames;

                    if(__vals9 == null)
                        __vals9 = (System.Collections.Generic.IList<Domain.WeightedName>)new System.Collections.Generic.List<Domain.WeightedName>();

                    int __key9 = source.FieldNumber;
                    do {
                                ProtoBuf.SubItemToken __tok9 = ProtoBuf.ProtoReader.StartSubItem(source);
                                Domain.WeightedName __item9 = Read((Domain.WeightedName) null, source);
                                ProtoBuf.ProtoReader.EndSubItem(__tok9, source);
                                __vals9.Add(__item9);
                        } while(source.TryReadFieldHeader(__key9));

                    // As with the other two name lists, the setter is skipped when items were
                    // appended to the object's own HeavyNames list.
                    __vals9 = __vals9 == tmpcoll6?null:__vals9;
                    if(__vals9 != null) value.HeavyNames = __vals9;
                    break;
                case 10:
                    if (value == null) { value = new Domain.Rpg.EquipSlot(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    // ReadBoolean reads the varint written by WriteBoolean for field 10.
                    value.UseHeavyNamesOnly = (bool) source.ReadBoolean();
                    break;
                case 11:
                    if (value == null) { value = new Domain.Rpg.EquipSlot(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    value.SecondEquipSlotId = (int) source.ReadInt32();
                    break;
                case 12:
                    if (value == null) { value = new Domain.Rpg.EquipSlot(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    value.GenerationChanceWeight = (int) source.ReadInt32();
                    break;
                case 13:
                    if (value == null) { value = new Domain.Rpg.EquipSlot(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    value.ItemStatScaling = (float) source.ReadSingle();
                    break;
                case 14:
                    if (value == null) { value = new Domain.Rpg.EquipSlot(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    string __vals14 = (string) source.ReadString();
                    if(__vals14 != null) value.ArtUrl = __vals14;
                    break;
                case 15:
                    if (value == null) { value = new Domain.Rpg.EquipSlot(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    value.Version = (int) source.ReadInt32();
                    break;
                default:
                    if (value == null) { value = new Domain.Rpg.EquipSlot(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // Skipping unknown fields lets data that carries extra field numbers still
                    // load into this type.
                    source.SkipField();
                    break;
            }
        }
        // Handles a message with no fields at all, so an EquipSlot is always returned.
        if (value == null) { value = new Domain.Rpg.EquipSlot(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes Faction using field numbers 501 to 505. The two ints are always written, the Quests
    /// and News lists are written only when non-null, and FactionItems is written only when it is
    /// set.
    /// </summary>
    private static void Write(Domain.Rpg.Faction value, ProtoBuf.ProtoWriter dest) {
        if(value.GetType() != typeof(Domain.Rpg.Faction))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.Faction), value.GetType());

        int __vals1 = (int) value.WorldId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(501, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__vals1, dest);

        int __vals2 = (int) value.FactionStubId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(502, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__vals2, dest);

        System.Collections.Generic.IList<Domain.Rpg.Quest> __vals3 = (System.Collections.Generic.IList<Domain.Rpg.Quest>) value.Quests;
        if(__vals3 != null) {
        System.Collections.Generic.IEnumerator<Domain.Rpg.Quest> tmpcoll6 = __vals3.GetEnumerator();
        try {
        for(; tmpcoll6.MoveNext(); ) {
        Domain.Rpg.Quest tmpvar6 = (Domain.Rpg.Quest) tmpcoll6.Current;
        // Each quest is written under field 503 as its own length-delimited sub-message, so a
        // Quests list of two writes the header twice.
        ProtoBuf.ProtoWriter.WriteFieldHeader(503, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken tmptok6 = ProtoBuf.ProtoWriter.StartSubItem((object) tmpvar6, dest);
                    Write(tmpvar6, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(tmptok6, dest);
        }
        } finally {
        if(tmpcoll6 != null) tmpcoll6.Dispose();
        }
        }

        System.Collections.Generic.IList<Domain.Rpg.NewsItem> __vals4 = (System.Collections.Generic.IList<Domain.Rpg.NewsItem>) value.News;
        if(__vals4 != null) {
        System.Collections.Generic.IEnumerator<Domain.Rpg.NewsItem> tmpcoll7 = __vals4.GetEnumerator();
        try {
        for(; tmpcoll7.MoveNext(); ) {
        Domain.Rpg.NewsItem tmpvar7 = (Domain.Rpg.NewsItem) tmpcoll7.Current;
        // News items are written under field 504 in the same unpacked form.
        ProtoBuf.ProtoWriter.WriteFieldHeader(504, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken tmptok7 = ProtoBuf.ProtoWriter.StartSubItem((object) tmpvar7, dest);
                    Write(tmpvar7, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(tmptok7, dest);
        }
        } finally {
        if(tmpcoll7 != null) tmpcoll7.Dispose();
        }
        }

        // FactionItems is a single nested message rather than a list, so at most one field 505 is
        // written.
        Domain.Rpg.FactionInventory __vals5 = (Domain.Rpg.FactionInventory) value.FactionItems;
        if(__vals5 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(505, ProtoBuf.WireType.String, dest);
        ProtoBuf.SubItemToken tmptok8 = ProtoBuf.ProtoWriter.StartSubItem((object) __vals5, dest);
        Write(__vals5, dest);
        ProtoBuf.ProtoWriter.EndSubItem(tmptok8, dest);
        }
    }
    /// <summary>
    /// Reads Faction from fields 501 to 505 and merges into a non-null value the same way the other
    /// readers do.
    /// </summary>
    private static Domain.Rpg.Faction Read(Domain.Rpg.Faction value, ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
                case 501:
                    if (value == null) { value = new Domain.Rpg.Faction(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    value.WorldId = (int) source.ReadInt32();
                    break;
                case 502:
                    if (value == null) { value = new Domain.Rpg.Faction(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    value.FactionStubId = (int) source.ReadInt32();
                    break;
                case 503:
                    if (value == null) { value = new Domain.Rpg.Faction(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    System.Collections.Generic.IList<Domain.Rpg.Quest> __vals3;
                    System.Collections.Generic.IList<Domain.Rpg.Quest> tmpcoll8;

                    tmpcoll8 = __vals3 = (System.Collections.Generic.IList<Domain.Rpg.Quest>)value.Quests;

                    if(__vals3 == null)
                        __vals3 = (System.Collections.Generic.IList<Domain.Rpg.Quest>)new System.Collections.Generic.List<Domain.Rpg.Quest>();

                    // The reader continues consuming quests only while consecutive headers are
                    // field 503.
                    int __key10 = source.FieldNumber;
                    do {
                                ProtoBuf.SubItemToken __tok10 = ProtoBuf.ProtoReader.StartSubItem(source);
                                Domain.Rpg.Quest __item10 = Read((Domain.Rpg.Quest) null, source);
                                ProtoBuf.ProtoReader.EndSubItem(__tok10, source);
                                __vals3.Add(__item10);
                        } while(source.TryReadFieldHeader(__key10));

                    // Assigns Quests only when a new list was created, that is, when the object
                    // had none before.
                    __vals3 = __vals3 == tmpcoll8?null:__vals3;
                    if(__vals3 != null) value.Quests = __vals3;
                    break;
                case 504:
                    if (value == null) { value = new Domain.Rpg.Faction(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    System.Collections.Generic.IList<Domain.Rpg.NewsItem> __vals4;
                    System.Collections.Generic.IList<Domain.Rpg.NewsItem> tmpcoll9;

                    tmpcoll9 = __vals4 = (System.Collections.Generic.IList<Domain.Rpg.NewsItem>)value.News;

                    if(__vals4 == null)
                        __vals4 = (System.Collections.Generic.IList<Domain.Rpg.NewsItem>)new System.Collections.Generic.List<Domain.Rpg.NewsItem>();

                    int __key13 = source.FieldNumber;
                    do {
                                ProtoBuf.SubItemToken __tok13 = ProtoBuf.ProtoReader.StartSubItem(source);
                                Domain.Rpg.NewsItem __item13 = Read((Domain.Rpg.NewsItem) null, source);
                                ProtoBuf.ProtoReader.EndSubItem(__tok13, source);
                                __vals4.Add(__item13);
                        } while(source.TryReadFieldHeader(__key13));

                    // Assigns News only when a new list was created; otherwise the items were
                    // appended to the existing list.
                    __vals4 = __vals4 == tmpcoll9?null:__vals4;
                    if(__vals4 != null) value.News = __vals4;
                    break;
                case 505:
                    if (value == null) { value = new Domain.Rpg.Faction(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    // The current FactionItems is passed into Read so that its fields are merged
                    // into the existing inventory rather than replaced. When it is null, Read
                    // builds a new one.
                    Domain.Rpg.FactionInventory __vals5 = (Domain.Rpg.FactionInventory) value.FactionItems;
                    ProtoBuf.SubItemToken __tok5 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Read for FactionInventory returns a non-null object in every path: the
                    // passed instance when there was one, otherwise a new one.
                    Domain.Rpg.FactionInventory __vals6 = (Domain.Rpg.FactionInventory) Read(__vals5, source);
                    ProtoBuf.ProtoReader.EndSubItem(__tok5, source);
                    Domain.Rpg.FactionInventory __vals7 = (Domain.Rpg.FactionInventory) __vals6;

                    // Because the preceding Read returns non-null, FactionItems is assigned on
                    // every field 505. When merging, it gets the same instance back.
                    if(__vals7 != null) value.FactionItems = __vals7;
                    break;
                default:
                    if (value == null) { value = new Domain.Rpg.Faction(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        }
        if (value == null) { value = new Domain.Rpg.Faction(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes FactionCategory as fields 1 to 6. Id and Version are always present, and the four
    /// strings are written only when non-null.
    /// </summary>
    private static void Write(Domain.Rpg.FactionCategory value, ProtoBuf.ProtoWriter dest) {
        if(value.GetType() != typeof(Domain.Rpg.FactionCategory))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.FactionCategory), value.GetType());

        int __vals1 = (int) value.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__vals1, dest);

        string __vals2 = (string) value.Name;
        if(__vals2 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(__vals2, dest);
        }

        string __vals3 = (string) value.Description;
        if(__vals3 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(__vals3, dest);
        }

        string __vals4 = (string) value.IconUrl;
        if(__vals4 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(__vals4, dest);
        }

        string __vals5 = (string) value.ArtUrl;
        if(__vals5 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(__vals5, dest);
        }

        // Version is always written, so a zero Version still appears on the wire as field 6.
        int __vals6 = (int) value.Version;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__vals6, dest);
    }
    /// <summary>
    /// Mirrors the FactionCategory writer and merges into a non-null value. Only string fields that
    /// arrive with a non-null value overwrite existing text.
    /// </summary>
    private static Domain.Rpg.FactionCategory Read(Domain.Rpg.FactionCategory value, ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (value == null) { value = new Domain.Rpg.FactionCategory(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    value.Id = (int) source.ReadInt32();
                    break;
                case 2:
                    if (value == null) { value = new Domain.Rpg.FactionCategory(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    string __vals2 = (string) source.ReadString();
                    if(__vals2 != null) value.Name = __vals2;
                    break;
                case 3:
                    if (value == null) { value = new Domain.Rpg.FactionCategory(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    string __vals3 = (string) source.ReadString();
                    if(__vals3 != null) value.Description = __vals3;
                    break;
                case 4:
                    if (value == null) { value = new Domain.Rpg.FactionCategory(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    string __vals4 = (string) source.ReadString();
                    if(__vals4 != null) value.IconUrl = __vals4;
                    break;
                case 5:
                    if (value == null) { value = new Domain.Rpg.FactionCategory(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    string __vals5 = (string) source.ReadString();
                    if(__vals5 != null) value.ArtUrl = __vals5;
                    break;
                case 6:
                    if (value == null) { value = new Domain.Rpg.FactionCategory(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    value.Version = (int) source.ReadInt32();
                    break;
                default:
                    if (value == null) { value = new Domain.Rpg.FactionCategory(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // Any field other than 1 to 6 is skipped without error.
                    source.SkipField();
                    break;
            }
        }
        // Handles a message with no fields at all, so a FactionCategory is always returned.
        if (value == null) { value = new Domain.Rpg.FactionCategory(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// FactionInventory has a single field: each FactionItem is written under field 1 as a nested
    /// message. An inventory with a null or empty Items list writes an empty message.
    /// </summary>
    private static void Write(Domain.Rpg.FactionInventory value, ProtoBuf.ProtoWriter dest) {
        if(value.GetType() != typeof(Domain.Rpg.FactionInventory))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.FactionInventory), value.GetType());

        System.Collections.Generic.IList<Domain.Rpg.FactionItem> __vals1 = (System.Collections.Generic.IList<Domain.Rpg.FactionItem>) value.Items;
        if(__vals1 != null) {
        System.Collections.Generic.IEnumerator<Domain.Rpg.FactionItem> tmpcoll10 = __vals1.GetEnumerator();
        try {
        for(; tmpcoll10.MoveNext(); ) {
        Domain.Rpg.FactionItem tmpvar10 = (Domain.Rpg.FactionItem) tmpcoll10.Current;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken tmptok10 = ProtoBuf.ProtoWriter.StartSubItem((object) tmpvar10, dest);
                    Write(tmpvar10, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(tmptok10, dest);
        }
        } finally {
        // Disposes the Items enumerator even when writing an item fails.
        if(tmpcoll10 != null) tmpcoll10.Dispose();
        }
        }
    }
    /// <summary>
    /// Reads the repeated field-1 items, appending them to any Items list the inventory already
    /// holds. This is what the Faction reader relies on when merging an existing inventory.
    /// </summary>
    private static Domain.Rpg.FactionInventory Read(Domain.Rpg.FactionInventory value, ProtoBuf.ProtoReader source) {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1:
                    if (value == null) { value = new Domain.Rpg.FactionInventory(); ProtoBuf.ProtoReader.NoteObject(value, source); }

                    System.Collections.Generic.IList<Domain.Rpg.FactionItem> __vals1;
                    System.Collections.Generic.IList<Domain.Rpg.FactionItem> tmpcoll11;

                    tmpcoll11 = __vals1 = (System.Collections.Generic.IList<Domain.Rpg.FactionItem>)value.Items;

                    if(__vals1 == null)
                        __vals1 = (System.Collections.Generic.IList<Domain.Rpg.FactionItem>)new System.Collections.Generic.List<Domain.Rpg.FactionItem>();

                    // The field number is captured so the loop stops at the first header that is
                    // not field 1.
                    int __key14 = source.FieldNumber;
                    do {
                                ProtoBuf.SubItemToken __tok14 = ProtoBuf.ProtoReader.StartSubItem(source);
                                Domain.Rpg.FactionItem __item14 = Read((Domain.Rpg.FactionItem) null, source);
                                ProtoBuf.ProtoReader.EndSubItem(__tok14, source);
                                __vals1.Add(__item14);
                        } while(source.TryReadFieldHeader(__key14));

                    // Items is assigned only when the inventory had no list before and a new one
                    // was created here.
                    __vals1 = __vals1 == tmpcoll11?null:__vals1;
                    if(__vals1 != null) value.Items = __vals1;
                    break;
                default:
                    if (value == null) { value = new Domain.Rpg.FactionInventory(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        }
        // An empty sub-message still yields a new FactionInventory, with Items left as its
        // constructor sets it.
        if (value == null) { value = new Domain.Rpg.FactionInventory(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
}
