public sealed partial class ProtoModelClass
    : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Emits the two ZoneTypeOverride members as varint fields 1 and 2, in that fixed order, and
    /// writes them even when they are zero because no default-value check precedes either write.
    /// Each header byte is (field &lt;&lt; 3) | 0, so for ZoneTypeId 5 and Reason 300 the output is
    /// 08 05 10 AC 02: 300 needs two varint bytes (0xAC, 0x02), while 5 fits in one.
    /// </summary>
    private static void Write(Domain.Rpg.ZoneTypeOverride instance, ProtoBuf.ProtoWriter dest) {
        // The exact-type comparison rejects any subclass through ThrowUnexpectedSubtype, so only a
        // plain ZoneTypeOverride gets through. A null instance fails even earlier, with a
        // NullReferenceException from GetType, so the caller must pass a non-null object.
        if (((object)instance).GetType() != typeof(Domain.Rpg.ZoneTypeOverride)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.ZoneTypeOverride), ((object)instance).GetType()); }
        int __fld_ZoneTypeId = instance.ZoneTypeId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // WriteInt32 uses plain varint encoding rather than zigzag. Small non-negative ids take
        // one byte, but a negative value such as -1 is sign-extended and costs ten bytes on the
        // wire.
        ProtoBuf.ProtoWriter.WriteInt32(__fld_ZoneTypeId, dest);
        int __fld_Reason = instance.Reason;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__fld_Reason, dest);
    }

    /// <summary>
    /// Pulls headers until ReadFieldHeader returns 0, which marks the end of the current message or
    /// sub-item. If the caller passes an existing instance, only the fields present in the stream
    /// overwrite its members, so the call merges rather than resets. If the caller passes null, the
    /// object is created lazily, and the method never returns null.
    /// </summary>
    private static Domain.Rpg.ZoneTypeOverride Read(Domain.Rpg.ZoneTypeOverride instance, ProtoBuf.ProtoReader source) {
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1:
                    {
                        // Creation waits until the first field arrives. NoteObject then registers
                        // the new object with the reader before any member is assigned. Every case
                        // repeats this check because any field number, known or unknown, may be
                        // the first one in the stream.
                        if((object)instance == null) {
                            Domain.Rpg.ZoneTypeOverride newObj = new Domain.Rpg.ZoneTypeOverride();
                            ProtoBuf.ProtoReader.NoteObject(newObj, source);
                            instance = newObj;
                        }
                        int val = source.ReadInt32();
                        // When field 1 appears more than once, each occurrence assigns again and
                        // the last one wins. For example, headers 08 05 08 09 leave ZoneTypeId at
                        // 9.
                        instance.ZoneTypeId = val;
                        continue;
                    }
                case 2:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.ZoneTypeOverride newObj_1 = new Domain.Rpg.ZoneTypeOverride();
                            ProtoBuf.ProtoReader.NoteObject(newObj_1, source);
                            instance = newObj_1;
                        }
                        int val_1 = source.ReadInt32();
                        instance.Reason = val_1;
                        continue;
                    }
                // Unknown field numbers are skipped instead of rejected, so a stream written with
                // extra fields still reads. The instance is still created here, so a message made
                // only of unknown fields yields an object with constructor defaults.
                default:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.ZoneTypeOverride newObj_2 = new Domain.Rpg.ZoneTypeOverride();
                            ProtoBuf.ProtoReader.NoteObject(newObj_2, source);
                            instance = newObj_2;
                        }
                        source.SkipField();
                        continue;
                    }
            }
        }
        // An empty message never enters the loop, so this final check supplies a
        // default-constructed object, which is also registered through NoteObject. When the caller
        // passed an instance or a field already created one, the check does nothing.
        if((object)instance == null) {
            Domain.Rpg.ZoneTypeOverride newObj_3 = new Domain.Rpg.ZoneTypeOverride();
            ProtoBuf.ProtoReader.NoteObject(newObj_3, source);
            instance = newObj_3;
        }
        return instance;
    }
    /// <summary>
    /// WeaponStat puts no members on the wire. After the exact-type check nothing is written, so an
    /// instance becomes an empty message body, and only the surrounding sub-item framing, if any,
    /// carries it.
    /// </summary>
    private static void Write(Domain.Rpg.WeaponStat instance, ProtoBuf.ProtoWriter dest) {
        if (((object)instance).GetType() != typeof(Domain.Rpg.WeaponStat)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.WeaponStat), ((object)instance).GetType()); }
    }

    /// <summary>
    /// WeaponStat has no mapped field numbers, so every header is skipped without a switch. The
    /// result always has only its constructor defaults, created on the first field or, for an empty
    /// message, after the loop.
    /// </summary>
    private static Domain.Rpg.WeaponStat Read(Domain.Rpg.WeaponStat instance, ProtoBuf.ProtoReader source) {
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            if((object)instance == null) {
                Domain.Rpg.WeaponStat newObj = new Domain.Rpg.WeaponStat();
                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                instance = newObj;
            }
            source.SkipField();
        }
        if((object)instance == null) {
            Domain.Rpg.WeaponStat newObj_1 = new Domain.Rpg.WeaponStat();
            ProtoBuf.ProtoReader.NoteObject(newObj_1, source);
            instance = newObj_1;
        }
        return instance;
    }
    /// <summary>
    /// Like WeaponStat, ItemConstants writes nothing after the exact-type check, so any member
    /// values on the instance are not carried by this writer.
    /// </summary>
    private static void Write(Domain.Rpg.ItemConstants instance, ProtoBuf.ProtoWriter dest) {
        if (((object)instance).GetType() != typeof(Domain.Rpg.ItemConstants)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.ItemConstants), ((object)instance).GetType()); }
    }

    /// <summary>
    /// Every incoming field is skipped. An existing instance is returned unchanged; otherwise one
    /// fresh default-constructed ItemConstants is created and registered once.
    /// </summary>
    private static Domain.Rpg.ItemConstants Read(Domain.Rpg.ItemConstants instance, ProtoBuf.ProtoReader source) {
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            if((object)instance == null) {
                Domain.Rpg.ItemConstants newObj = new Domain.Rpg.ItemConstants();
                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                instance = newObj;
            }
            source.SkipField();
        }
        if((object)instance == null) {
            Domain.Rpg.ItemConstants newObj_1 = new Domain.Rpg.ItemConstants();
            ProtoBuf.ProtoReader.NoteObject(newObj_1, source);
            instance = newObj_1;
        }
        return instance;
    }
    /// <summary>
    /// Writes four varint fields, numbered 1 to 4, in order, with no default skipping. WriteBoolean
    /// puts 0 or 1 on the wire. For example, EntityTypeId 2, EntityKey 7, Quantity 3 and Required
    /// true produce 08 02 10 07 18 03 20 01, because the tags are (n &lt;&lt; 3) | 0.
    /// </summary>
    private static void Write(Domain.Rpg.Reagent instance, ProtoBuf.ProtoWriter dest) {
        if (((object)instance).GetType() != typeof(Domain.Rpg.Reagent)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.Reagent), ((object)instance).GetType()); }
        int __fld_EntityTypeId = instance.EntityTypeId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__fld_EntityTypeId, dest);
        int __fld_EntityKey = instance.EntityKey;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__fld_EntityKey, dest);
        int __fld_Quantity = instance.Quantity;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__fld_Quantity, dest);
        bool __fld_Required = instance.Required;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(__fld_Required, dest);
    }

    /// <summary>
    /// Mirrors the Reagent writer: field numbers 1 to 4 map back onto the same four members. It is
    /// called with a null instance for each list element inside Recipe's reader, so in that path it
    /// always builds a new Reagent.
    /// </summary>
    private static Domain.Rpg.Reagent Read(Domain.Rpg.Reagent instance, ProtoBuf.ProtoReader source) {
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.Reagent newObj = new Domain.Rpg.Reagent();
                            ProtoBuf.ProtoReader.NoteObject(newObj, source);
                            instance = newObj;
                        }
                        int val = source.ReadInt32();
                        instance.EntityTypeId = val;
                        continue;
                    }
                case 2:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.Reagent newObj_1 = new Domain.Rpg.Reagent();
                            ProtoBuf.ProtoReader.NoteObject(newObj_1, source);
                            instance = newObj_1;
                        }
                        int val_1 = source.ReadInt32();
                        instance.EntityKey = val_1;
                        continue;
                    }
                case 3:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.Reagent newObj_2 = new Domain.Rpg.Reagent();
                            ProtoBuf.ProtoReader.NoteObject(newObj_2, source);
                            instance = newObj_2;
                        }
                        int val_2 = source.ReadInt32();
                        instance.Quantity = val_2;
                        continue;
                    }
                case 4:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.Reagent newObj_3 = new Domain.Rpg.Reagent();
                            ProtoBuf.ProtoReader.NoteObject(newObj_3, source);
                            instance = newObj_3;
                        }
                        // ReadBoolean turns the varint back into true or false. A Required field
                        // that is absent from the stream leaves the member at whatever the
                        // instance already held.
                        bool val_3 = source.ReadBoolean();
                        instance.Required = val_3;
                        continue;
                    }
                default:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.Reagent newObj_4 = new Domain.Rpg.Reagent();
                            ProtoBuf.ProtoReader.NoteObject(newObj_4, source);
                            instance = newObj_4;
                        }
                        source.SkipField();
                        continue;
                    }
            }
        }
        if((object)instance == null) {
            Domain.Rpg.Reagent newObj_5 = new Domain.Rpg.Reagent();
            ProtoBuf.ProtoReader.NoteObject(newObj_5, source);
            instance = newObj_5;
        }
        return instance;
    }
    /// <summary>
    /// Numeric and boolean members are written unconditionally. String members and the Reagents
    /// list are written only when non-null, so a null Name or IconUrl simply leaves its field out.
    /// Reading such a stream later leaves that member at the target instance's current value
    /// instead of setting it to null.
    /// </summary>
    private static void Write(Domain.Rpg.Recipe instance, ProtoBuf.ProtoWriter dest) {
        if (((object)instance).GetType() != typeof(Domain.Rpg.Recipe)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.Recipe), ((object)instance).GetType()); }
        int __fld_Id = instance.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__fld_Id, dest);
        string __fld_Name = instance.Name;
        // A null Name omits field 2 entirely, header included. The reader then never reaches case
        // 2 for this message.
        if(__fld_Name != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__fld_Name, dest);
        }
        string __fld_NameId = instance.NameId;
        if(__fld_NameId != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__fld_NameId, dest);
        }
        string __fld_Description = instance.Description;
        if(__fld_Description != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__fld_Description, dest);
        }
        string __fld_IconUrl = instance.IconUrl;
        if(__fld_IconUrl != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__fld_IconUrl, dest);
        }
        int __fld_EntityKey = instance.EntityKey;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__fld_EntityKey, dest);
        int __fld_EntityTypeId = instance.EntityTypeId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__fld_EntityTypeId, dest);
        int __fld_MinQuantity = instance.MinQuantity;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__fld_MinQuantity, dest);
        int __fld_MaxQuantity = instance.MaxQuantity;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__fld_MaxQuantity, dest);
        // Each Reagent becomes its own length-delimited field-10 record, and the records are not
        // packed together. Three reagents produce three records in a row, each beginning with tag
        // 0x52, that is (10 << 3) | 2. An empty list writes nothing, exactly like a null list.
        System.Collections.Generic.IList<Domain.Rpg.Reagent> __fld_Reagents = instance.Reagents;
        if(__fld_Reagents != null) {
            System.Collections.Generic.IList<Domain.Rpg.Reagent> send = __fld_Reagents;
            using(System.Collections.Generic.IEnumerator<Domain.Rpg.Reagent> en = send.GetEnumerator()) {
                while(en.MoveNext()) {
                    Domain.Rpg.Reagent val = en.Current;
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                        // StartSubItem and EndSubItem wrap the nested write so that the writer can
                        // produce the record's length prefix. The nested call resolves to the
                        // Reagent overload, so that overload's exact-type check applies to every
                        // element.
                        ProtoBuf.SubItemToken writeToken = ProtoBuf.ProtoWriter.StartSubItem(((object)(val)), dest);
                        Write(val, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(writeToken, dest);
                    }
                }
            }
        }
        // MustBeLearned is written as varint 0 or 1 under tag 0x58, that is (11 << 3) | 0, even
        // when it is false.
        bool __fld_MustBeLearned = instance.MustBeLearned;
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(__fld_MustBeLearned, dest);
        string __fld_ArtUrl = instance.ArtUrl;
        if(__fld_ArtUrl != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__fld_ArtUrl, dest);
        }
        int __fld_Version = instance.Version;
        ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__fld_Version, dest);
    }

    /// <summary>
    /// Follows the same lazy-create-and-merge pattern as the other readers, with one exception:
    /// case 10 accumulates a Reagent list across consecutive records instead of assigning a single
    /// value.
    /// </summary>
    private static Domain.Rpg.Recipe Read(Domain.Rpg.Recipe instance, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.Recipe newObj = new Domain.Rpg.Recipe();
                            ProtoBuf.ProtoReader.NoteObject(newObj, source);
                            instance = newObj;
                        }
                        int val = source.ReadInt32();
                        instance.Id = val;
                        continue;
                    }
                case 2:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.Recipe newObj_1 = new Domain.Rpg.Recipe();
                            ProtoBuf.ProtoReader.NoteObject(newObj_1, source);
                            instance = newObj_1;
                        }
                        string val_1 = source.ReadString();
                        // The assignment happens only for a non-null result, so a null from
                        // ReadString leaves Name as it was. The other string cases in this switch
                        // follow the same rule.
                        if(val_1 != null)
                            instance.Name = val_1;
                        continue;
                    }
                case 3:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.Recipe newObj_2 = new Domain.Rpg.Recipe();
                            ProtoBuf.ProtoReader.NoteObject(newObj_2, source);
                            instance = newObj_2;
                        }
                        string val_2 = source.ReadString();
                        if(val_2 != null)
                            instance.NameId = val_2;
                        continue;
                    }
                case 4:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.Recipe newObj_3 = new Domain.Rpg.Recipe();
                            ProtoBuf.ProtoReader.NoteObject(newObj_3, source);
                            instance = newObj_3;
                        }
                        string val_3 = source.ReadString();
                        if(val_3 != null)
                            instance.Description = val_3;
                        continue;
                    }
                case 5:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.Recipe newObj_4 = new Domain.Rpg.Recipe();
                            ProtoBuf.ProtoReader.NoteObject(newObj_4, source);
                            instance = newObj_4;
                        }
                        string val_4 = source.ReadString();
                        if(val_4 != null)
                            instance.IconUrl = val_4;
                        continue;
                    }
                case 6:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.Recipe newObj_5 = new Domain.Rpg.Recipe();
                            ProtoBuf.ProtoReader.NoteObject(newObj_5, source);
                            instance = newObj_5;
                        }
                        int val_5 = source.ReadInt32();
                        instance.EntityKey = val_5;
                        continue;
                    }
                case 7:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.Recipe newObj_6 = new Domain.Rpg.Recipe();
                            ProtoBuf.ProtoReader.NoteObject(newObj_6, source);
                            instance = newObj_6;
                        }
                        int val_6 = source.ReadInt32();
                        instance.EntityTypeId = val_6;
                        continue;
                    }
                case 8:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.Recipe newObj_7 = new Domain.Rpg.Recipe();
                            ProtoBuf.ProtoReader.NoteObject(newObj_7, source);
                            instance = newObj_7;
                        }
                        int val_7 = source.ReadInt32();
                        instance.MinQuantity = val_7;
                        continue;
                    }
                case 9:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.Recipe newObj_8 = new Domain.Rpg.Recipe();
                            ProtoBuf.ProtoReader.NoteObject(newObj_8, source);
                            instance = newObj_8;
                        }
                        int val_8 = source.ReadInt32();
                        instance.MaxQuantity = val_8;
                        continue;
                    }
                case 10:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.Recipe newObj_9 = new Domain.Rpg.Recipe();
                            ProtoBuf.ProtoReader.NoteObject(newObj_9, source);
                            instance = newObj_9;
                        }
                        // The instance's existing list is reused and appended to. A new List is
                        // allocated only when Reagents is null, so reading into a Recipe that
                        // already holds reagents adds to them rather than replacing them.
                        System.Collections.Generic.IList<Domain.Rpg.Reagent> list = instance.Reagents;
                        System.Collections.Generic.IList<Domain.Rpg.Reagent> oldVal = list;
                        if(list == null) {
                            list = (new System.Collections.Generic.List<Domain.Rpg.Reagent>());
                        }
                        // The current field number is kept so that TryReadFieldHeader consumes
                        // only headers that repeat it. A run of field-10 records is therefore read
                        // in one pass, and the first different header is left for the outer
                        // switch.
                        int readFieldNumber = source.FieldNumber;
                        do {
                            System.Collections.Generic.IList<Domain.Rpg.Reagent> newVal = list;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // A fresh Reagent is read for each element by passing null. The
                            // sub-item token bounds that nested read to the element's length, so
                            // the Reagent reader's loop stops at the element's end instead of
                            // running into the Recipe's remaining fields.
                            Domain.Rpg.Reagent newItem = (Read((Domain.Rpg.Reagent)null, source));
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            newVal.Add(newItem);
                        }
                        while(source.TryReadFieldHeader(readFieldNumber));
                        // The setter runs only when a new list was created. If oldVal and list are
                        // the same reference, the items were appended in place. For example, with
                        // Reagents null and three records, a new three-item List is assigned. With
                        // two existing reagents, the same list grows to five and the setter is not
                        // called.
                        oldVal = ((object)oldVal == (object)list) ? (System.Collections.Generic.IList<Domain.Rpg.Reagent>)null : list;
                        if(oldVal != null)
                            instance.Reagents = oldVal;
                        // If further field-10 records appear later, separated by other fields, the
                        // switch reaches this case again. They are then appended to the list
                        // assigned or extended here.
                        continue;
                    }
                case 11:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.Recipe newObj_10 = new Domain.Rpg.Recipe();
                            ProtoBuf.ProtoReader.NoteObject(newObj_10, source);
                            instance = newObj_10;
                        }
                        bool val_9 = source.ReadBoolean();
                        instance.MustBeLearned = val_9;
                        continue;
                    }
                case 12:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.Recipe newObj_11 = new Domain.Rpg.Recipe();
                            ProtoBuf.ProtoReader.NoteObject(newObj_11, source);
                            instance = newObj_11;
                        }
                        string val_10 = source.ReadString();
                        if(val_10 != null)
                            instance.ArtUrl = val_10;
                        continue;
                    }
                case 13:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.Recipe newObj_12 = new Domain.Rpg.Recipe();
                            ProtoBuf.ProtoReader.NoteObject(newObj_12, source);
                            instance = newObj_12;
                        }
                        int val_11 = source.ReadInt32();
                        instance.Version = val_11;
                        continue;
                    }
                default:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.Recipe newObj_13 = new Domain.Rpg.Recipe();
                            ProtoBuf.ProtoReader.NoteObject(newObj_13, source);
                            instance = newObj_13;
                        }
                        source.SkipField();
                        continue;
                    }
            }
        }
        if((object)instance == null) {
            Domain.Rpg.Recipe newObj_14 = new Domain.Rpg.Recipe();
            ProtoBuf.ProtoReader.NoteObject(newObj_14, source);
            instance = newObj_14;
        }
        return instance;
    }
    /// <summary>
    /// Writes sixteen fields in field-number order: varint integers, length-delimited strings that
    /// are skipped when null, a Fixed32 float for Power, and one sub-item per effect. As in the
    /// Recipe writer, integers are written even when they are zero.
    /// </summary>
    private static void Write(Domain.Rpg.ItemType instance, ProtoBuf.ProtoWriter dest) {
        if (((object)instance).GetType() != typeof(Domain.Rpg.ItemType)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.ItemType), ((object)instance).GetType()); }
        int __fld_Id = instance.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__fld_Id, dest);
        string __fld_Name = instance.Name;
        if(__fld_Name != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__fld_Name, dest);
        }
        string __fld_NameId = instance.NameId;
        if(__fld_NameId != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__fld_NameId, dest);
        }
        string __fld_GenName = instance.GenName;
        if(__fld_GenName != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__fld_GenName, dest);
        }
        string __fld_Description = instance.Description;
        if(__fld_Description != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__fld_Description, dest);
        }
        string __fld_IconUrl = instance.IconUrl;
        if(__fld_IconUrl != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__fld_IconUrl, dest);
        }
        string __fld_ArtUrl = instance.ArtUrl;
        if(__fld_ArtUrl != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__fld_ArtUrl, dest);
        }
        int __fld_StackSize = instance.StackSize;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__fld_StackSize, dest);
        float __fld_Power = instance.Power;
        // Power uses wire type Fixed32, so the tag is (9 << 3) | 5 = 0x4D, followed by exactly
        // four bytes whatever the value. Reading it back through ReadSingle restores the same bit
        // pattern.
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(__fld_Power, dest);
        int __fld_Level = instance.Level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__fld_Level, dest);
        int __fld_ItemCategoryId = instance.ItemCategoryId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__fld_ItemCategoryId, dest);
        int __fld_FirstEquipSlotId = instance.FirstEquipSlotId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__fld_FirstEquipSlotId, dest);
        int __fld_SecondEquipSlotId = instance.SecondEquipSlotId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__fld_SecondEquipSlotId, dest);
        int __fld_SellValue = instance.SellValue;
        ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__fld_SellValue, dest);
        // Each effect becomes a separate length-delimited field-15 record with tag 0x7A, that is
        // (15 << 3) | 2. A null list and an empty list both write nothing.
        System.Collections.Generic.IList<Domain.Rpg.ItemEffect> __fld_Effects = instance.Effects;
        if(__fld_Effects != null) {
            System.Collections.Generic.IList<Domain.Rpg.ItemEffect> send = __fld_Effects;
            using(System.Collections.Generic.IEnumerator<Domain.Rpg.ItemEffect> en = send.GetEnumerator()) {
                while(en.MoveNext()) {
                    Domain.Rpg.ItemEffect val = en.Current;
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken writeToken = ProtoBuf.ProtoWriter.StartSubItem(((object)(val)), dest);
                        // The cast to BaseEffect selects the BaseEffect overload of Write at
                        // compile time, so every element is serialized through that overload
                        // rather than through one specific to ItemEffect.
                        Write(((Domain.Rpg.BaseEffect)(val)), dest);
                        ProtoBuf.ProtoWriter.EndSubItem(writeToken, dest);
                    }
                }
            }
        }
        int __fld_Version = instance.Version;
        // Field 16 is the first field whose header no longer fits in one byte: (16 << 3) | 0 = 128
        // is written as the varint 80 01. Fields 1 to 15 each need a single tag byte.
        ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__fld_Version, dest);
    }

    /// <summary>
    /// Reads the sixteen ItemType fields with the same lazy creation and merge-into-existing
    /// behavior as the Recipe reader. Case 15 accumulates effects into a list.
    /// </summary>
    private static Domain.Rpg.ItemType Read(Domain.Rpg.ItemType instance, ProtoBuf.ProtoReader source) {
        int num;
        while((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.ItemType newObj = new Domain.Rpg.ItemType();
                            ProtoBuf.ProtoReader.NoteObject(newObj, source);
                            instance = newObj;
                        }
                        int val = source.ReadInt32();
                        instance.Id = val;
                        continue;
                    }
                case 2:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.ItemType newObj_1 = new Domain.Rpg.ItemType();
                            ProtoBuf.ProtoReader.NoteObject(newObj_1, source);
                            instance = newObj_1;
                        }
                        string val_1 = source.ReadString();
                        if(val_1 != null)
                            instance.Name = val_1;
                        continue;
                    }
                case 3:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.ItemType newObj_2 = new Domain.Rpg.ItemType();
                            ProtoBuf.ProtoReader.NoteObject(newObj_2, source);
                            instance = newObj_2;
                        }
                        string val_2 = source.ReadString();
                        if(val_2 != null)
                            instance.NameId = val_2;
                        continue;
                    }
                case 4:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.ItemType newObj_3 = new Domain.Rpg.ItemType();
                            ProtoBuf.ProtoReader.NoteObject(newObj_3, source);
                            instance = newObj_3;
                        }
                        string val_3 = source.ReadString();
                        if(val_3 != null)
                            instance.GenName = val_3;
                        continue;
                    }
                case 5:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.ItemType newObj_4 = new Domain.Rpg.ItemType();
                            ProtoBuf.ProtoReader.NoteObject(newObj_4, source);
                            instance = newObj_4;
                        }
                        string val_4 = source.ReadString();
                        if(val_4 != null)
                            instance.Description = val_4;
                        continue;
                    }
                case 6:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.ItemType newObj_5 = new Domain.Rpg.ItemType();
                            ProtoBuf.ProtoReader.NoteObject(newObj_5, source);
                            instance = newObj_5;
                        }
                        string val_5 = source.ReadString();
                        if(val_5 != null)
                            instance.IconUrl = val_5;
                        continue;
                    }
                case 7:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.ItemType newObj_6 = new Domain.Rpg.ItemType();
                            ProtoBuf.ProtoReader.NoteObject(newObj_6, source);
                            instance = newObj_6;
                        }
                        string val_6 = source.ReadString();
                        if(val_6 != null)
                            instance.ArtUrl = val_6;
                        continue;
                    }
                case 8:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.ItemType newObj_7 = new Domain.Rpg.ItemType();
                            ProtoBuf.ProtoReader.NoteObject(newObj_7, source);
                            instance = newObj_7;
                        }
                        int val_7 = source.ReadInt32();
                        instance.StackSize = val_7;
                        continue;
                    }
                case 9:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.ItemType newObj_8 = new Domain.Rpg.ItemType();
                            ProtoBuf.ProtoReader.NoteObject(newObj_8, source);
                            instance = newObj_8;
                        }
                        // ReadSingle consumes the four Fixed32 bytes that the writer produced for
                        // field 9.
                        float val_8 = source.ReadSingle();
                        instance.Power = val_8;
                        continue;
                    }
                case 10:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.ItemType newObj_9 = new Domain.Rpg.ItemType();
                            ProtoBuf.ProtoReader.NoteObject(newObj_9, source);
                            instance = newObj_9;
                        }
                        int val_9 = source.ReadInt32();
                        instance.Level = val_9;
                        continue;
                    }
                case 11:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.ItemType newObj_10 = new Domain.Rpg.ItemType();
                            ProtoBuf.ProtoReader.NoteObject(newObj_10, source);
                            instance = newObj_10;
                        }
                        int val_10 = source.ReadInt32();
                        instance.ItemCategoryId = val_10;
                        continue;
                    }
                case 12:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.ItemType newObj_11 = new Domain.Rpg.ItemType();
                            ProtoBuf.ProtoReader.NoteObject(newObj_11, source);
                            instance = newObj_11;
                        }
                        int val_11 = source.ReadInt32();
                        instance.FirstEquipSlotId = val_11;
                        continue;
                    }
                case 13:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.ItemType newObj_12 = new Domain.Rpg.ItemType();
                            ProtoBuf.ProtoReader.NoteObject(newObj_12, source);
                            instance = newObj_12;
                        }
                        int val_12 = source.ReadInt32();
                        instance.SecondEquipSlotId = val_12;
                        continue;
                    }
                case 14:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.ItemType newObj_13 = new Domain.Rpg.ItemType();
                            ProtoBuf.ProtoReader.NoteObject(newObj_13, source);
                            instance = newObj_13;
                        }
                        int val_13 = source.ReadInt32();
                        instance.SellValue = val_13;
                        continue;
                    }
                case 15:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.ItemType newObj_14 = new Domain.Rpg.ItemType();
                            ProtoBuf.ProtoReader.NoteObject(newObj_14, source);
                            instance = newObj_14;
                        }
                        // As with Recipe's reagents, an existing Effects list is appended to, and
                        // a List is allocated only when the member is null.
                        System.Collections.Generic.IList<Domain.Rpg.ItemEffect> list = instance.Effects;
                        System.Collections.Generic.IList<Domain.Rpg.ItemEffect> oldVal = list;
                        if(list == null) {
                            list = (new System.Collections.Generic.List<Domain.Rpg.ItemEffect>());
                        }
                        int readFieldNumber = source.FieldNumber;
                        do {
                            System.Collections.Generic.IList<Domain.Rpg.ItemEffect> newVal = list;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each element is read through the BaseEffect overload and then cast
                            // to ItemEffect. By C# cast rules, an object that is not an ItemEffect
                            // raises InvalidCastException here and ends the read.
                            Domain.Rpg.ItemEffect newItem = ((Domain.Rpg.ItemEffect)(Read((Domain.Rpg.BaseEffect)(null), source)));
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            newVal.Add(newItem);
                        }
                        while(source.TryReadFieldHeader(readFieldNumber));
                        // Effects is assigned only when a new list had to be created. An existing
                        // list already holds the appended items, so its setter is left untouched.
                        oldVal = ((object)oldVal == (object)list) ? (System.Collections.Generic.IList<Domain.Rpg.ItemEffect>)null : list;
                        if(oldVal != null)
                            instance.Effects = oldVal;
                        continue;
                    }
                case 16:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.ItemType newObj_15 = new Domain.Rpg.ItemType();
                            ProtoBuf.ProtoReader.NoteObject(newObj_15, source);
                            instance = newObj_15;
                        }
                        int val_14 = source.ReadInt32();
                        instance.Version = val_14;
                        continue;
                    }
                default:
                    {
                        if((object)instance == null) {
                            Domain.Rpg.ItemType newObj_16 = new Domain.Rpg.ItemType();
                            ProtoBuf.ProtoReader.NoteObject(newObj_16, source);
                            instance = newObj_16;
                        }
                        // The ItemType reader skips unknown fields just as the others do, so
                        // headers beyond field 16 are passed over without error.
                        source.SkipField();
                        continue;
                    }
            }
        }
        if((object)instance == null) {
            Domain.Rpg.ItemType newObj_17 = new Domain.Rpg.ItemType();
            ProtoBuf.ProtoReader.NoteObject(newObj_17, source);
            instance = newObj_17;
        }
        return instance;
    }
    /// <summary>
    /// Only the exact-type check runs for MersenneTwister. No member is written, so the stream
    /// carries an empty message body for it.
    /// </summary>
    private static void Write(Domain.Random.MersenneTwister instance, ProtoBuf.ProtoWriter dest) {
        if (((object)instance).GetType() != typeof(Domain.Random.MersenneTwister)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Random.MersenneTwister), ((object)instance).GetType()); }
    }

    /// <summary>
    /// Skips every incoming field and returns either the caller's instance unchanged or a new
    /// MersenneTwister built by its parameterless constructor. The new object is created on the
    /// first field or after the loop, and registered through NoteObject once.
    /// </summary>
    private static Domain.Random.MersenneTwister Read(Domain.Random.MersenneTwister instance, ProtoBuf.ProtoReader source) {
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            if((object)instance == null) {
                Domain.Random.MersenneTwister newObj = new Domain.Random.MersenneTwister();
                ProtoBuf.ProtoReader.NoteObject(newObj, source);
                instance = newObj;
            }
            source.SkipField();
        }
        if((object)instance == null) {
            Domain.Random.MersenneTwister newObj_1 = new Domain.Random.MersenneTwister();
            ProtoBuf.ProtoReader.NoteObject(newObj_1, source);
            instance = newObj_1;
        }
        return instance;
    }
}
