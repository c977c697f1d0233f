public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes the result in ascending field order 1 to 8. Reference members are written only
    /// when they are non-null. Ok and Id are value types and are always written, so even a default
    /// instance produces fields 3 and 6 on the wire.
    /// </summary>
    static void Write(Domain.GenrpgGameDataResult obj, ProtoBuf.ProtoWriter dest) {
        // GetType is called before anything else, so obj must be non-null. The Type comparison is
        // exact: an instance of a subclass throws here instead of being written with this base
        // layout.
        if ((object)obj.GetType() != typeof(Domain.GenrpgGameDataResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.GenrpgGameDataResult), obj.GetType());
        Domain.Genrpg.GenrpgGameData tmp;
        ProtoBuf.SubItemToken tok;
        // The (object) cast makes this a plain reference null test that no overloaded operator can
        // change. When ExtraData is null, field 1 is left out, and a reader of these bytes keeps
        // whatever ExtraData its target already had.
        if((object)(tmp = obj.ExtraData) != null) 
        {
            // Field 1 with wire type String (length-delimited, value 2) gives the tag (1 << 3) | 2
            // = 10, which is written before the nested message.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            // The token from StartSubItem must go back to EndSubItem on the same writer. The
            // nested Write has to run between the two calls so that the length prefix covers
            // exactly the nested bytes.
            tok = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
            // Casting to GameData picks the GameData overload of Write. ExtraData is serialized
            // only through that overload's layout.
            Write((Domain.GameData) tmp, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
        }
        string tmp1;
        if((object)(tmp1 = obj.Name) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp1, dest);
        }
        // Ok is written even when false. True becomes tag (3 << 3) | 0 = 24 followed by varint 1,
        // and false becomes 24 followed by 0.
        bool tmp2 = obj.Ok;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(tmp2, dest);
        object tmp3;
        // Data is declared as object, so the Write(object, ...) overload serializes it. The
        // surrounding sub-item still marks it as length-delimited field 4.
        if((object)(tmp3 = obj.Data) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            tok = ProtoBuf.ProtoWriter.StartSubItem(tmp3, dest);
            Write(tmp3, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
        }
        string tmp4;
        if((object)(tmp4 = obj.Msg) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp4, dest);
        }
        // Id always goes out as field 6. WriteInt32 uses a varint, so a small positive Id such as
        // 5 takes one byte, while any negative Id takes ten bytes under the standard protobuf
        // int32 encoding.
        int tmp5 = obj.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
        string tmp6;
        // _DataString and _DataType are written as independent string fields 7 and 8. Nothing here
        // checks that they agree with Data in field 4.
        if((object)(tmp6 = obj._DataString) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp6, dest);
        }
        string tmp7;
        if((object)(tmp7 = obj._DataType) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp7, dest);
        }
    }

    /// <summary>
    /// Fields are consumed in whatever order they arrive. ReadFieldHeader returns 0 at the end of
    /// the current sub-item or stream, which ends the loop. A non-null obj is updated in place. A
    /// null obj is replaced by a new instance the first time any field, known or unknown, is seen.
    /// </summary>
    static Domain.GenrpgGameDataResult Read(Domain.GenrpgGameDataResult obj, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    // Every case repeats this lazy creation because any field may be the first one
                    // in the message. NoteObject gives the new instance to the reader before any
                    // of its members are filled.
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.GenrpgGameDataResult(), source);
                    // The current ExtraData is passed to the nested Read as its starting instance.
                    // It is null when the result was just created.
                    Domain.Genrpg.GenrpgGameData oldVal = obj.ExtraData;
                    Domain.Genrpg.GenrpgGameData tmp;
                    ProtoBuf.SubItemToken tok = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The nested read goes through the GameData overload and is cast back to
                    // GenrpgGameData. A returned instance of another GameData type would fail at
                    // this cast.
                    tmp = (Domain.Genrpg.GenrpgGameData)Read((Domain.GameData) oldVal, source);
                    ProtoBuf.ProtoReader.EndSubItem(tok, source);
                    // A null result leaves ExtraData unchanged. A non-null one is stored through
                    // SetExtraData, not a property setter, so any extra behaviour of that method
                    // applies on every read of field 1.
                    if((object)tmp != null)
                    {
                        obj.SetExtraData(tmp);
                    }
                    continue;
                }
                case 2:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.GenrpgGameDataResult(), source);
                    string tmp1 = source.ReadString();
                    // Only a non-null string replaces Name. If field 2 appears twice, the later
                    // value wins.
                    if(tmp1 != null)
                    {
                        obj.Name = tmp1;
                    }
                    continue;
                }
                case 3:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.GenrpgGameDataResult(), source);
                    // Ok is assigned on every occurrence of field 3. A message carrying field 3
                    // first as 1 and then as 0 ends with Ok false.
                    bool tmp2 = source.ReadBoolean();
                    obj.Ok = tmp2;
                    continue;
                }
                case 4:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.GenrpgGameDataResult(), source);
                    object oldVal = obj.Data;
                    object tmp;
                    ProtoBuf.SubItemToken tok = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Data is read through the Read(object, ...) overload, with the existing Data
                    // passed in. A null return keeps the previous Data.
                    tmp = Read(oldVal, source);
                    ProtoBuf.ProtoReader.EndSubItem(tok, source);
                    if(tmp != null)
                    {
                        obj.Data = tmp;
                    }
                    continue;
                }
                case 5:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.GenrpgGameDataResult(), source);
                    string tmp1 = source.ReadString();
                    if(tmp1 != null)
                    {
                        obj.Msg = tmp1;
                    }
                    continue;
                }
                case 6:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.GenrpgGameDataResult(), source);
                    // Id takes the last field 6 seen. If field 6 is absent, the value already on
                    // obj is kept, which is 0 for a newly created instance unless its constructor
                    // sets something else.
                    int tmp2 = source.ReadInt32();
                    obj.Id = tmp2;
                    continue;
                }
                case 7:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.GenrpgGameDataResult(), source);
                    string tmp1 = source.ReadString();
                    if(tmp1 != null)
                    {
                        obj._DataString = tmp1;
                    }
                    continue;
                }
                case 8:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.GenrpgGameDataResult(), source);
                    string tmp1 = source.ReadString();
                    if(tmp1 != null)
                    {
                        obj._DataType = tmp1;
                    }
                    continue;
                }
            }
            // Control reaches here only for field numbers outside 1 to 8, because every known case
            // ends in continue. For example, a field 9 is skipped by SkipField according to its
            // wire type, and reading carries on with the next header.
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.GenrpgGameDataResult(), source);
            source.SkipField();
        }
        // An empty payload never enters the loop, so this is where a null obj is created. The
        // method therefore never returns null.
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.GenrpgGameDataResult(), source);
        return obj;
    }

    /// <summary>
    /// Uses the same field numbers and null rules as the GenrpgGameDataResult writer. Only
    /// ExtraData differs: it is a GenrpgCharacter and is serialized through the Character overload.
    /// </summary>
    static void Write(Domain.GenrpgCharacterResult obj, ProtoBuf.ProtoWriter dest) {
        // Exact type match is required here as well. A subclass of GenrpgCharacterResult throws
        // instead of being serialized.
        if ((object)obj.GetType() != typeof(Domain.GenrpgCharacterResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.GenrpgCharacterResult), obj.GetType());
        Domain.Genrpg.GenrpgCharacter tmp;
        ProtoBuf.SubItemToken tok;
        if((object)(tmp = obj.ExtraData) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            tok = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
            // The cast to Character selects the Character overload, so ExtraData is written with
            // the Character layout only.
            Write((Domain.Character) tmp, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
        }
        string tmp1;
        if((object)(tmp1 = obj.Name) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp1, dest);
        }
        // Ok and Id, below, are written unconditionally. The remaining fields are written only
        // when they are non-null.
        bool tmp2 = obj.Ok;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(tmp2, dest);
        object tmp3;
        if((object)(tmp3 = obj.Data) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            tok = ProtoBuf.ProtoWriter.StartSubItem(tmp3, dest);
            Write(tmp3, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
        }
        string tmp4;
        if((object)(tmp4 = obj.Msg) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp4, dest);
        }
        int tmp5 = obj.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
        string tmp6;
        if((object)(tmp6 = obj._DataString) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp6, dest);
        }
        string tmp7;
        if((object)(tmp7 = obj._DataType) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp7, dest);
        }
    }

    /// <summary>
    /// Reads fields 1 to 8 into a GenrpgCharacterResult, creating the instance lazily when obj is
    /// null and skipping unknown fields. Repeated scalar or string fields overwrite earlier ones.
    /// </summary>
    static Domain.GenrpgCharacterResult Read(Domain.GenrpgCharacterResult obj, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.GenrpgCharacterResult(), source);
                    Domain.Genrpg.GenrpgCharacter oldVal = obj.ExtraData;
                    Domain.Genrpg.GenrpgCharacter tmp;
                    ProtoBuf.SubItemToken tok = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The nested result comes from the Character reader and is cast back to
                    // GenrpgCharacter. A Character of any other runtime type would fail at this
                    // cast.
                    tmp = (Domain.Genrpg.GenrpgCharacter)Read((Domain.Character) oldVal, source);
                    ProtoBuf.ProtoReader.EndSubItem(tok, source);
                    // SetExtraData runs only for a non-null nested result. Otherwise the existing
                    // ExtraData stays.
                    if((object)tmp != null)
                    {
                        obj.SetExtraData(tmp);
                    }
                    continue;
                }
                case 2:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.GenrpgCharacterResult(), source);
                    string tmp1 = source.ReadString();
                    if(tmp1 != null)
                    {
                        obj.Name = tmp1;
                    }
                    continue;
                }
                case 3:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.GenrpgCharacterResult(), source);
                    bool tmp2 = source.ReadBoolean();
                    obj.Ok = tmp2;
                    continue;
                }
                case 4:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.GenrpgCharacterResult(), source);
                    object oldVal = obj.Data;
                    object tmp;
                    ProtoBuf.SubItemToken tok = ProtoBuf.ProtoReader.StartSubItem(source);
                    // As with the other result types, Data goes through the object overload, and a
                    // null outcome leaves the prior Data in place.
                    tmp = Read(oldVal, source);
                    ProtoBuf.ProtoReader.EndSubItem(tok, source);
                    if(tmp != null)
                    {
                        obj.Data = tmp;
                    }
                    continue;
                }
                case 5:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.GenrpgCharacterResult(), source);
                    string tmp1 = source.ReadString();
                    if(tmp1 != null)
                    {
                        obj.Msg = tmp1;
                    }
                    continue;
                }
                case 6:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.GenrpgCharacterResult(), source);
                    int tmp2 = source.ReadInt32();
                    obj.Id = tmp2;
                    continue;
                }
                case 7:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.GenrpgCharacterResult(), source);
                    string tmp1 = source.ReadString();
                    if(tmp1 != null)
                    {
                        obj._DataString = tmp1;
                    }
                    continue;
                }
                case 8:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.GenrpgCharacterResult(), source);
                    string tmp1 = source.ReadString();
                    if(tmp1 != null)
                    {
                        obj._DataType = tmp1;
                    }
                    continue;
                }
            }
            // Unknown field numbers still force the result to exist before the field is skipped. A
            // message containing only unrecognized fields therefore returns an empty
            // GenrpgCharacterResult.
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.GenrpgCharacterResult(), source);
            source.SkipField();
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.GenrpgCharacterResult(), source);
        return obj;
    }

    /// <summary>
    /// Uses the same field numbers 1 to 8 as GenrpgGameDataResult, with ExtraData also going
    /// through the GameData writer. No type marker is written, so the bytes alone cannot tell the
    /// Genrpg and Pelnevik forms apart. The caller must know which Read to use.
    /// </summary>
    static void Write(Domain.PelnevikGameDataResult obj, ProtoBuf.ProtoWriter dest) {
        // An exact type check is needed because the layout below lists the members of
        // PelnevikGameDataResult only.
        if ((object)obj.GetType() != typeof(Domain.PelnevikGameDataResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.PelnevikGameDataResult), obj.GetType());
        Domain.Pelnevik.PelnevikGameData tmp;
        ProtoBuf.SubItemToken tok;
        if((object)(tmp = obj.ExtraData) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            tok = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
            // Only GameData members are written. The reader casts back to PelnevikGameData.
            Write((Domain.GameData) tmp, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
        }
        string tmp1;
        if((object)(tmp1 = obj.Name) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp1, dest);
        }
        // Ok is written whether true or false, so a reader always receives field 3 from this
        // writer.
        bool tmp2 = obj.Ok;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(tmp2, dest);
        object tmp3;
        if((object)(tmp3 = obj.Data) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            tok = ProtoBuf.ProtoWriter.StartSubItem(tmp3, dest);
            Write(tmp3, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
        }
        string tmp4;
        if((object)(tmp4 = obj.Msg) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp4, dest);
        }
        // Field 6 is written even when Id is 0, costing a tag byte and a one-byte varint.
        int tmp5 = obj.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
        string tmp6;
        if((object)(tmp6 = obj._DataString) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp6, dest);
        }
        string tmp7;
        if((object)(tmp7 = obj._DataType) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp7, dest);
        }
    }

    /// <summary>
    /// Follows the same loop shape as the other result readers: lazy creation, one case per field 1
    /// to 8, SkipField for anything else, and a non-null return.
    /// </summary>
    static Domain.PelnevikGameDataResult Read(Domain.PelnevikGameDataResult obj, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.PelnevikGameDataResult(), source);
                    Domain.Pelnevik.PelnevikGameData oldVal = obj.ExtraData;
                    Domain.Pelnevik.PelnevikGameData tmp;
                    ProtoBuf.SubItemToken tok = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Throws InvalidCastException if the GameData reader returns an instance that
                    // is not a PelnevikGameData.
                    tmp = (Domain.Pelnevik.PelnevikGameData)Read((Domain.GameData) oldVal, source);
                    ProtoBuf.ProtoReader.EndSubItem(tok, source);
                    // A null nested result keeps the previous ExtraData. Otherwise SetExtraData
                    // stores the cast PelnevikGameData.
                    if((object)tmp != null)
                    {
                        obj.SetExtraData(tmp);
                    }
                    continue;
                }
                case 2:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.PelnevikGameDataResult(), source);
                    string tmp1 = source.ReadString();
                    if(tmp1 != null)
                    {
                        obj.Name = tmp1;
                    }
                    continue;
                }
                case 3:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.PelnevikGameDataResult(), source);
                    bool tmp2 = source.ReadBoolean();
                    obj.Ok = tmp2;
                    continue;
                }
                case 4:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.PelnevikGameDataResult(), source);
                    object oldVal = obj.Data;
                    object tmp;
                    ProtoBuf.SubItemToken tok = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The object overload reads field 4. Data is replaced only when it returns a
                    // non-null value.
                    tmp = Read(oldVal, source);
                    ProtoBuf.ProtoReader.EndSubItem(tok, source);
                    if(tmp != null)
                    {
                        obj.Data = tmp;
                    }
                    continue;
                }
                case 5:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.PelnevikGameDataResult(), source);
                    string tmp1 = source.ReadString();
                    if(tmp1 != null)
                    {
                        obj.Msg = tmp1;
                    }
                    continue;
                }
                case 6:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.PelnevikGameDataResult(), source);
                    int tmp2 = source.ReadInt32();
                    obj.Id = tmp2;
                    continue;
                }
                case 7:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.PelnevikGameDataResult(), source);
                    string tmp1 = source.ReadString();
                    if(tmp1 != null)
                    {
                        obj._DataString = tmp1;
                    }
                    continue;
                }
                case 8:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.PelnevikGameDataResult(), source);
                    string tmp1 = source.ReadString();
                    if(tmp1 != null)
                    {
                        obj._DataType = tmp1;
                    }
                    continue;
                }
            }
            // A field number outside 1 to 8 is skipped here, after making sure obj exists.
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.PelnevikGameDataResult(), source);
            source.SkipField();
        }
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.PelnevikGameDataResult(), source);
        return obj;
    }

    /// <summary>
    /// The same eight-field layout is used for the move-to-zone result. ExtraData goes through the
    /// MoveToZoneData writer, and fields 3 and 6 are always emitted.
    /// </summary>
    static void Write(Domain.PelnevikMoveToZoneResult obj, ProtoBuf.ProtoWriter dest) {
        // An exact runtime type is required. A null obj fails at GetType before anything is
        // written.
        if ((object)obj.GetType() != typeof(Domain.PelnevikMoveToZoneResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.PelnevikMoveToZoneResult), obj.GetType());
        Domain.Pelnevik.PelnevikMoveToZoneData tmp;
        ProtoBuf.SubItemToken tok;
        if((object)(tmp = obj.ExtraData) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            tok = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
            // Only MoveToZoneData members are written. Members specific to PelnevikMoveToZoneData
            // are not.
            Write((Domain.Rpg.MoveToZoneData) tmp, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
        }
        string tmp1;
        if((object)(tmp1 = obj.Name) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp1, dest);
        }
        bool tmp2 = obj.Ok;
        // Field 3 is written even when Ok is false.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(tmp2, dest);
        object tmp3;
        if((object)(tmp3 = obj.Data) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            tok = ProtoBuf.ProtoWriter.StartSubItem(tmp3, dest);
            Write(tmp3, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
        }
        string tmp4;
        if((object)(tmp4 = obj.Msg) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp4, dest);
        }
        int tmp5 = obj.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
        string tmp6;
        if((object)(tmp6 = obj._DataString) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp6, dest);
        }
        string tmp7;
        if((object)(tmp7 = obj._DataType) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp7, dest);
        }
    }

    /// <summary>
    /// Builds or updates a PelnevikMoveToZoneResult from fields 1 to 8. Later duplicates overwrite
    /// earlier values, and absent fields keep whatever obj already holds.
    /// </summary>
    static Domain.PelnevikMoveToZoneResult Read(Domain.PelnevikMoveToZoneResult obj, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.PelnevikMoveToZoneResult(), source);
                    // The existing ExtraData, possibly null, is passed as the starting instance to
                    // the MoveToZoneData reader.
                    Domain.Pelnevik.PelnevikMoveToZoneData oldVal = obj.ExtraData;
                    Domain.Pelnevik.PelnevikMoveToZoneData tmp;
                    ProtoBuf.SubItemToken tok = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Throws InvalidCastException if the nested reader does not return a
                    // PelnevikMoveToZoneData.
                    tmp = (Domain.Pelnevik.PelnevikMoveToZoneData)Read((Domain.Rpg.MoveToZoneData) oldVal, source);
                    ProtoBuf.ProtoReader.EndSubItem(tok, source);
                    // ExtraData changes only when the nested read returns a non-null instance.
                    if((object)tmp != null)
                    {
                        obj.SetExtraData(tmp);
                    }
                    continue;
                }
                case 2:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.PelnevikMoveToZoneResult(), source);
                    string tmp1 = source.ReadString();
                    if(tmp1 != null)
                    {
                        obj.Name = tmp1;
                    }
                    continue;
                }
                case 3:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.PelnevikMoveToZoneResult(), source);
                    bool tmp2 = source.ReadBoolean();
                    obj.Ok = tmp2;
                    continue;
                }
                case 4:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.PelnevikMoveToZoneResult(), source);
                    object oldVal = obj.Data;
                    object tmp;
                    ProtoBuf.SubItemToken tok = ProtoBuf.ProtoReader.StartSubItem(source);
                    tmp = Read(oldVal, source);
                    ProtoBuf.ProtoReader.EndSubItem(tok, source);
                    if(tmp != null)
                    {
                        obj.Data = tmp;
                    }
                    continue;
                }
                case 5:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.PelnevikMoveToZoneResult(), source);
                    string tmp1 = source.ReadString();
                    if(tmp1 != null)
                    {
                        obj.Msg = tmp1;
                    }
                    continue;
                }
                case 6:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.PelnevikMoveToZoneResult(), source);
                    int tmp2 = source.ReadInt32();
                    obj.Id = tmp2;
                    continue;
                }
                case 7:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.PelnevikMoveToZoneResult(), source);
                    string tmp1 = source.ReadString();
                    if(tmp1 != null)
                    {
                        obj._DataString = tmp1;
                    }
                    continue;
                }
                case 8:
                {
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.PelnevikMoveToZoneResult(), source);
                    string tmp1 = source.ReadString();
                    if(tmp1 != null)
                    {
                        obj._DataType = tmp1;
                    }
                    continue;
                }
            }
            // Reached only for field numbers this switch does not handle. The field is skipped so
            // that the next header can be read.
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.PelnevikMoveToZoneResult(), source);
            source.SkipField();
        }
        // An empty payload still returns a fresh PelnevikMoveToZoneResult rather than null.
        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new Domain.PelnevikMoveToZoneResult(), source);
        return obj;
    }

    /// <summary>
    /// Writes a PelnevikCharacterResult with the same numbering 1 to 8. ExtraData is serialized
    /// through the Character overload, Ok and Id are written unconditionally, and the remaining
    /// fields are written only when they are non-null.
    /// </summary>
    static void Write(Domain.PelnevikCharacterResult obj, ProtoBuf.ProtoWriter dest) {
        // Only an object whose runtime type is exactly PelnevikCharacterResult passes this check.
        if ((object)obj.GetType() != typeof(Domain.PelnevikCharacterResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.PelnevikCharacterResult), obj.GetType());
        Domain.Pelnevik.PelnevikCharacter tmp;
        ProtoBuf.SubItemToken tok;
        if((object)(tmp = obj.ExtraData) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            tok = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
            // Only Character members are written. The reader must cast back to PelnevikCharacter.
            Write((Domain.Character) tmp, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
        }
        string tmp1;
        if((object)(tmp1 = obj.Name) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp1, dest);
        }
        // Ok is always written as field 3.
        bool tmp2 = obj.Ok;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(tmp2, dest);
        object tmp3;
        if((object)(tmp3 = obj.Data) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            tok = ProtoBuf.ProtoWriter.StartSubItem(tmp3, dest);
            Write(tmp3, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
        }
        string tmp4;
        if((object)(tmp4 = obj.Msg) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp4, dest);
        }
        // Id is always written as field 6, and a negative value costs ten varint bytes.
        int tmp5 = obj.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
        string tmp6;
        if((object)(tmp6 = obj._DataString) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp6, dest);
        }
        string tmp7;
        // _DataType is the last field written, so field 8 always ends the output when it is
        // present.
        if((object)(tmp7 = obj._DataType) != null) 
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp7, dest);
        }
    }
}
