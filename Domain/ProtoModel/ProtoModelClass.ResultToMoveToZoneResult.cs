public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel 
{
    /// <summary>
    /// Reads a Result or one of its subtypes from the current message. Fields 1 to 7 set base
    /// members, while each large field number marks a nested sub-item holding one specific subtype,
    /// so the runtime type of the returned object can change partway through the read. A supplied
    /// instance is filled in place; otherwise one is created when the first field arrives. Callers
    /// must use the return value, since it can be a different object from the one passed in.
    /// </summary>
    private static Domain.Result Read(Domain.Result value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader yields 0 at the end of the message, or at the bound of the enclosing
        // sub-item when called recursively, which ends the loop. Each iteration consumes exactly
        // one field, whatever order the fields arrive in.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber) {
                case 1:
                    // Every case creates the instance only when needed and registers it with the
                    // reader through NoteObject before filling it. The check after the loop covers
                    // a message with no fields at all, so null is never returned.
                    if (value == null) { var created = new Domain.Result(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var name = reader.ReadString();
                    // A null string leaves any existing Name untouched rather than clearing it;
                    // Msg, _DataString and _DataType below follow the same rule.
                    if (name != null) { value.Name = name; }
                    break;
                case 2:
                    if (value == null) { var created = new Domain.Result(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var ok = reader.ReadBoolean();
                    // Ok is a value type, so it is assigned whenever its field appears, with no
                    // null check; Id at field 5 is handled the same way.
                    value.Ok = ok;
                    break;
                case 3:
                    if (value == null) { var created = new Domain.Result(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    // Data is read as a length-delimited sub-item. The current Data is passed in
                    // so the nested read merges into it instead of replacing it, and the Read
                    // overload used is the one matching Data's declared type.
                    var existingData = value.Data;
                    var dataToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var readData = Read(existingData, reader);
                    // EndSubItem must follow the nested read and receive the token from
                    // StartSubItem; it restores the outer message's bounds, and skipping it would
                    // leave the outer loop reading from the wrong position.
                    ProtoBuf.ProtoReader.EndSubItem(dataToken, reader);
                    var data = readData;
                    // A null result keeps the previous Data rather than overwriting it.
                    if (data != null) { value.Data = data; }
                    break;
                case 4:
                    if (value == null) { var created = new Domain.Result(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var msg = reader.ReadString();
                    if (msg != null) { value.Msg = msg; }
                    break;
                case 5:
                    if (value == null) { var created = new Domain.Result(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var id = reader.ReadInt32();
                    value.Id = id;
                    break;
                case 6:
                    if (value == null) { var created = new Domain.Result(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var dataString = reader.ReadString();
                    // _DataString and _DataType are assigned straight to these underscore members,
                    // not through any other member.
                    if (dataString != null) { value._DataString = dataString; }
                    break;
                case 7:
                    if (value == null) { var created = new Domain.Result(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var dataType = reader.ReadString();
                    if (dataType != null) { value._DataType = dataType; }
                    break;
                case 29690:
                    // If a plain Result, or another subtype, was already built from earlier
                    // fields, a new PelnevikCharacterResult is created and ProtoReader.Merge
                    // carries the state already read across to it. For example, a stream holding
                    // Name in field 1 followed by field 29690 first builds a plain Result with
                    // that Name; the merge keeps the Name on the new subtype instance before its
                    // sub-item is read.
                    if (value != null && !(value is Domain.PelnevikCharacterResult)) {
                        var mergeReader = reader;
                        var source = value;
                        var created = new Domain.PelnevikCharacterResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = (Domain.Result)ProtoBuf.ProtoReader.Merge(mergeReader, source, created);
                    }
                    // When value was null the cast yields null and the subtype's Read overload
                    // creates the instance itself; when value already had this type, no merge
                    // happens and the sub-item fills it directly.
                    var pelnevikCharacter = (Domain.PelnevikCharacterResult)value;
                    var pelnevikCharacterToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var pelnevikCharacterRead = Read(pelnevikCharacter, reader);
                    ProtoBuf.ProtoReader.EndSubItem(pelnevikCharacterToken, reader);
                    // The subtype reader may return a different object than it received, so value
                    // is reassigned before any later base fields are applied to it.
                    value = (Domain.Result)pelnevikCharacterRead;
                    break;
                case 29907:
                    // Same conversion and sub-item read as the PelnevikCharacterResult case,
                    // targeting GenrpgGameDataResult.
                    if (value != null && !(value is Domain.GenrpgGameDataResult)) {
                        var mergeReader = reader;
                        var source = value;
                        var created = new Domain.GenrpgGameDataResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = (Domain.Result)ProtoBuf.ProtoReader.Merge(mergeReader, source, created);
                    }
                    var genrpgGameData = (Domain.GenrpgGameDataResult)value;
                    var genrpgGameDataToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var genrpgGameDataRead = Read(genrpgGameData, reader);
                    ProtoBuf.ProtoReader.EndSubItem(genrpgGameDataToken, reader);
                    value = (Domain.Result)genrpgGameDataRead;
                    break;
                case 30024:
                    // Same conversion, targeting StringResult. Its sub-item is parsed by the
                    // StringResult overload below, whose layout puts ExtraData in field 1 and
                    // shifts the base members up by one, so Name is field 2 inside the sub-item
                    // but field 1 at this level.
                    if (value != null && !(value is Domain.StringResult)) {
                        var mergeReader = reader;
                        var source = value;
                        var created = new Domain.StringResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = (Domain.Result)ProtoBuf.ProtoReader.Merge(mergeReader, source, created);
                    }
                    var stringResult = (Domain.StringResult)value;
                    var stringResultToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var stringResultRead = Read(stringResult, reader);
                    ProtoBuf.ProtoReader.EndSubItem(stringResultToken, reader);
                    value = (Domain.Result)stringResultRead;
                    break;
                case 30562:
                    // Same conversion, targeting StubWorldObjectResult; the sub-item is parsed by
                    // its own overload further down.
                    if (value != null && !(value is Domain.StubWorldObjectResult)) {
                        var mergeReader = reader;
                        var source = value;
                        var created = new Domain.StubWorldObjectResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = (Domain.Result)ProtoBuf.ProtoReader.Merge(mergeReader, source, created);
                    }
                    var stubWorldObject = (Domain.StubWorldObjectResult)value;
                    var stubWorldObjectToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var stubWorldObjectRead = Read(stubWorldObject, reader);
                    ProtoBuf.ProtoReader.EndSubItem(stubWorldObjectToken, reader);
                    value = (Domain.Result)stubWorldObjectRead;
                    break;
                case 30634:
                    // Same pattern, targeting PelnevikGameDataResult.
                    if (value != null && !(value is Domain.PelnevikGameDataResult)) {
                        var mergeReader = reader;
                        var source = value;
                        var created = new Domain.PelnevikGameDataResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = (Domain.Result)ProtoBuf.ProtoReader.Merge(mergeReader, source, created);
                    }
                    var pelnevikGameData = (Domain.PelnevikGameDataResult)value;
                    var pelnevikGameDataToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var pelnevikGameDataRead = Read(pelnevikGameData, reader);
                    ProtoBuf.ProtoReader.EndSubItem(pelnevikGameDataToken, reader);
                    value = (Domain.Result)pelnevikGameDataRead;
                    break;
                case 30649:
                    // Same pattern, targeting PelnevikMoveToZoneResult.
                    if (value != null && !(value is Domain.PelnevikMoveToZoneResult)) {
                        var mergeReader = reader;
                        var source = value;
                        var created = new Domain.PelnevikMoveToZoneResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = (Domain.Result)ProtoBuf.ProtoReader.Merge(mergeReader, source, created);
                    }
                    var pelnevikMoveToZone = (Domain.PelnevikMoveToZoneResult)value;
                    var pelnevikMoveToZoneToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var pelnevikMoveToZoneRead = Read(pelnevikMoveToZone, reader);
                    ProtoBuf.ProtoReader.EndSubItem(pelnevikMoveToZoneToken, reader);
                    value = (Domain.Result)pelnevikMoveToZoneRead;
                    break;
                case 31248:
                    // Same conversion, targeting WorldFullDataResult.
                    if (value != null && !(value is Domain.WorldFullDataResult)) {
                        var mergeReader = reader;
                        var source = value;
                        var created = new Domain.WorldFullDataResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = (Domain.Result)ProtoBuf.ProtoReader.Merge(mergeReader, source, created);
                    }
                    var worldFullData = (Domain.WorldFullDataResult)value;
                    var worldFullDataToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var worldFullDataRead = Read(worldFullData, reader);
                    ProtoBuf.ProtoReader.EndSubItem(worldFullDataToken, reader);
                    value = (Domain.Result)worldFullDataRead;
                    break;
                case 31766:
                    // Same conversion, targeting MoveToZoneResult; the sub-item is parsed by the
                    // MoveToZoneResult overload at the end of this class.
                    if (value != null && !(value is Domain.MoveToZoneResult)) {
                        var mergeReader = reader;
                        var source = value;
                        var created = new Domain.MoveToZoneResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = (Domain.Result)ProtoBuf.ProtoReader.Merge(mergeReader, source, created);
                    }
                    var moveToZone = (Domain.MoveToZoneResult)value;
                    var moveToZoneToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var moveToZoneRead = Read(moveToZone, reader);
                    ProtoBuf.ProtoReader.EndSubItem(moveToZoneToken, reader);
                    value = (Domain.Result)moveToZoneRead;
                    break;
                case 32216:
                    // Same conversion, targeting GenrpgCharacterResult.
                    if (value != null && !(value is Domain.GenrpgCharacterResult)) {
                        var mergeReader = reader;
                        var source = value;
                        var created = new Domain.GenrpgCharacterResult();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        value = (Domain.Result)ProtoBuf.ProtoReader.Merge(mergeReader, source, created);
                    }
                    var genrpgCharacter = (Domain.GenrpgCharacterResult)value;
                    var genrpgCharacterToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var genrpgCharacterRead = Read(genrpgCharacter, reader);
                    ProtoBuf.ProtoReader.EndSubItem(genrpgCharacterToken, reader);
                    value = (Domain.Result)genrpgCharacterRead;
                    break;
                default:
                    // Unknown field numbers are skipped, but they still force an instance to
                    // exist, so a message made only of unrecognised fields returns an empty Result
                    // rather than null.
                    if (value == null) { var created = new Domain.Result(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    reader.SkipField();
                    break;
            }
        }
        // Reached with value still null only when the message had no fields; the fresh instance is
        // registered like the others so the reader tracks it.
        if (value == null) { var created = new Domain.Result(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
        return value;
    }
    /// <summary>
    /// Writes a StringResult's eight fields in ascending field-number order, matching the
    /// StringResult reader below, with field 1 carrying ExtraData as a plain string.
    /// Reference-typed members are written only when non-null, while Ok and Id are always written,
    /// so a false Ok or a zero Id still produces a header and a value on the wire.
    /// </summary>
    private static void Write(Domain.StringResult value, ProtoBuf.ProtoWriter writer) {
        // The exact-type comparison rejects any subclass of StringResult, because this writer only
        // knows StringResult's own fields; ThrowUnexpectedSubtype raises an error instead of
        // producing partial output.
        if ((object)value.GetType() != (object)typeof(Domain.StringResult))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.StringResult), value.GetType());
        }
        var extraData = value.ExtraData;
        if (extraData != null) {
            // WireType.String is protobuf's length-delimited wire type, used here for text and,
            // below, for nested messages as well.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(extraData, writer);
        }
        var name = value.Name;
        if (name != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
        var ok = value.Ok;
        // Ok is written as a varint even when false; the reader assigns it unconditionally, so a
        // round trip reproduces false exactly.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(ok, writer);
        var data = value.Data;
        if (data != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested Data message so that its length
            // prefix is produced; the token ties the two calls together, and the recursive Write
            // must sit between them.
            var dataToken = ProtoBuf.ProtoWriter.StartSubItem(data, writer);
            // The Write overload called here is chosen by Data's declared type at compile time.
            Write(data, writer);
            ProtoBuf.ProtoWriter.EndSubItem(dataToken, writer);
        }
        var msg = value.Msg;
        if (msg != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(msg, writer);
        }
        var id = value.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        // Id is always written as a varint, even when it is zero.
        ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        var dataString = value._DataString;
        if (dataString != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(dataString, writer);
        }
        var dataType = value._DataType;
        if (dataType != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(dataType, writer);
        }
    }
    /// <summary>
    /// Reads the StringResult layout, fields 1 to 8, into an existing or newly created
    /// StringResult. It is reached either directly or from the base Result reader's field 30024, in
    /// which case the reader is already bounded to that sub-item and the loop stops at its end.
    /// </summary>
    private static Domain.StringResult Read(Domain.StringResult value, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber) {
                case 1:
                    if (value == null) { var created = new Domain.StringResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var extraData = reader.ReadString();
                    // ExtraData is a string in this layout and is stored through SetExtraData; the
                    // writer reads it back through the ExtraData member.
                    if (extraData != null) { value.SetExtraData(extraData); }
                    break;
                case 2:
                    if (value == null) { var created = new Domain.StringResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var name = reader.ReadString();
                    if (name != null) { value.Name = name; }
                    break;
                case 3:
                    if (value == null) { var created = new Domain.StringResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var ok = reader.ReadBoolean();
                    value.Ok = ok;
                    break;
                case 4:
                    if (value == null) { var created = new Domain.StringResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var existingData = value.Data;
                    var dataToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Data is merged into the existing object through the overload matching its
                    // declared type, exactly as in the base reader.
                    var readData = Read(existingData, reader);
                    ProtoBuf.ProtoReader.EndSubItem(dataToken, reader);
                    var data = readData;
                    if (data != null) { value.Data = data; }
                    break;
                case 5:
                    if (value == null) { var created = new Domain.StringResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var msg = reader.ReadString();
                    if (msg != null) { value.Msg = msg; }
                    break;
                case 6:
                    if (value == null) { var created = new Domain.StringResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var id = reader.ReadInt32();
                    value.Id = id;
                    break;
                case 7:
                    if (value == null) { var created = new Domain.StringResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var dataString = reader.ReadString();
                    // Null strings again leave the existing value in place.
                    if (dataString != null) { value._DataString = dataString; }
                    break;
                case 8:
                    if (value == null) { var created = new Domain.StringResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var dataType = reader.ReadString();
                    if (dataType != null) { value._DataType = dataType; }
                    break;
                default:
                    // Skipped unknown fields still create the instance, matching the base reader.
                    if (value == null) { var created = new Domain.StringResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    reader.SkipField();
                    break;
            }
        }
        // An empty StringResult sub-item still produces an instance, so after this call the base
        // reader holds a non-null StringResult even if the cast before it was null.
        if (value == null) { var created = new Domain.StringResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
        return value;
    }
    /// <summary>
    /// Same field layout and null rules as the StringResult writer, except that ExtraData is a
    /// nested message written as a length-delimited sub-item rather than as a string.
    /// </summary>
    private static void Write(Domain.StubWorldObjectResult value, ProtoBuf.ProtoWriter writer) {
        // Only an exact StubWorldObjectResult is accepted; any subclass triggers
        // ThrowUnexpectedSubtype.
        if ((object)value.GetType() != (object)typeof(Domain.StubWorldObjectResult))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.StubWorldObjectResult), value.GetType());
        }
        var extraData = value.ExtraData;
        if (extraData != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            // The nested ExtraData is written through the overload for its declared type, between
            // StartSubItem and EndSubItem, which fix the sub-item's length prefix.
            var extraDataToken = ProtoBuf.ProtoWriter.StartSubItem(extraData, writer);
            Write(extraData, writer);
            ProtoBuf.ProtoWriter.EndSubItem(extraDataToken, writer);
        }
        var name = value.Name;
        if (name != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
        var ok = value.Ok;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        // Ok is always written, even when false.
        ProtoBuf.ProtoWriter.WriteBoolean(ok, writer);
        var data = value.Data;
        if (data != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            // Data is written as a second nested message, after Name and Ok, keeping field order
            // ascending.
            var dataToken = ProtoBuf.ProtoWriter.StartSubItem(data, writer);
            Write(data, writer);
            ProtoBuf.ProtoWriter.EndSubItem(dataToken, writer);
        }
        var msg = value.Msg;
        if (msg != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(msg, writer);
        }
        var id = value.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        // Id is always written, including zero.
        ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        var dataString = value._DataString;
        if (dataString != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(dataString, writer);
        }
        var dataType = value._DataType;
        if (dataType != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(dataType, writer);
        }
    }
    /// <summary>
    /// Reads the StubWorldObjectResult layout. Field 1 is a nested message merged into the current
    /// ExtraData, and fields 2 to 8 are handled as in the StringResult reader. It is reached
    /// directly or from the base Result reader's field 30562.
    /// </summary>
    private static Domain.StubWorldObjectResult Read(Domain.StubWorldObjectResult value, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber) {
                case 1:
                    if (value == null) { var created = new Domain.StubWorldObjectResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    // The current ExtraData is handed to the nested read so incoming fields merge
                    // into it; if the read returns null, SetExtraData is skipped and the old value
                    // stays.
                    var existingExtraData = value.ExtraData;
                    var extraDataToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var readExtraData = Read(existingExtraData, reader);
                    // EndSubItem restores the bounds of this message before the loop reads the
                    // next header.
                    ProtoBuf.ProtoReader.EndSubItem(extraDataToken, reader);
                    var extraData = readExtraData;
                    if (extraData != null) { value.SetExtraData(extraData); }
                    break;
                case 2:
                    if (value == null) { var created = new Domain.StubWorldObjectResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var name = reader.ReadString();
                    if (name != null) { value.Name = name; }
                    break;
                case 3:
                    if (value == null) { var created = new Domain.StubWorldObjectResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var ok = reader.ReadBoolean();
                    value.Ok = ok;
                    break;
                case 4:
                    if (value == null) { var created = new Domain.StubWorldObjectResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var existingData = value.Data;
                    var dataToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Data is merged the same way through the overload matching its declared type.
                    var readData = Read(existingData, reader);
                    ProtoBuf.ProtoReader.EndSubItem(dataToken, reader);
                    var data = readData;
                    if (data != null) { value.Data = data; }
                    break;
                case 5:
                    if (value == null) { var created = new Domain.StubWorldObjectResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var msg = reader.ReadString();
                    if (msg != null) { value.Msg = msg; }
                    break;
                case 6:
                    if (value == null) { var created = new Domain.StubWorldObjectResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var id = reader.ReadInt32();
                    // Id is assigned whenever field 6 appears, with no null check.
                    value.Id = id;
                    break;
                case 7:
                    if (value == null) { var created = new Domain.StubWorldObjectResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var dataString = reader.ReadString();
                    if (dataString != null) { value._DataString = dataString; }
                    break;
                case 8:
                    if (value == null) { var created = new Domain.StubWorldObjectResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var dataType = reader.ReadString();
                    if (dataType != null) { value._DataType = dataType; }
                    break;
                default:
                    // Unknown fields are skipped and still force an instance to exist.
                    if (value == null) { var created = new Domain.StubWorldObjectResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    reader.SkipField();
                    break;
            }
        }
        // Covers an empty sub-item, so the base reader never receives null back.
        if (value == null) { var created = new Domain.StubWorldObjectResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
        return value;
    }
    /// <summary>
    /// Same layout and rules as the StubWorldObjectResult writer: ExtraData is nested as a sub-item
    /// in field 1, Ok and Id are always written, and the other reference members only when
    /// non-null.
    /// </summary>
    private static void Write(Domain.MoveToZoneResult value, ProtoBuf.ProtoWriter writer) {
        // Only an exact MoveToZoneResult is accepted; a subclass would lose its own fields here,
        // so it is rejected.
        if ((object)value.GetType() != (object)typeof(Domain.MoveToZoneResult))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.MoveToZoneResult), value.GetType());
        }
        var extraData = value.ExtraData;
        if (extraData != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            var extraDataToken = ProtoBuf.ProtoWriter.StartSubItem(extraData, writer);
            // The overload used for ExtraData depends on its declared type.
            Write(extraData, writer);
            ProtoBuf.ProtoWriter.EndSubItem(extraDataToken, writer);
        }
        var name = value.Name;
        if (name != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
        var ok = value.Ok;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        // Ok is written as a varint even when false.
        ProtoBuf.ProtoWriter.WriteBoolean(ok, writer);
        var data = value.Data;
        if (data != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            var dataToken = ProtoBuf.ProtoWriter.StartSubItem(data, writer);
            Write(data, writer);
            ProtoBuf.ProtoWriter.EndSubItem(dataToken, writer);
        }
        var msg = value.Msg;
        if (msg != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(msg, writer);
        }
        var id = value.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        // Id is always written, including zero.
        ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        var dataString = value._DataString;
        if (dataString != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(dataString, writer);
        }
        var dataType = value._DataType;
        if (dataType != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(dataType, writer);
        }
    }
    /// <summary>
    /// Reads the MoveToZoneResult layout, reached directly or from the base Result reader's field
    /// 31766. The returned object must replace the caller's reference, since it is created here
    /// when the caller passed null.
    /// </summary>
    private static Domain.MoveToZoneResult Read(Domain.MoveToZoneResult value, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber) {
                case 1:
                    if (value == null) { var created = new Domain.MoveToZoneResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var existingExtraData = value.ExtraData;
                    var extraDataToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // ExtraData is merged into its current value through the overload for its
                    // declared type; a null return leaves the old value and skips SetExtraData.
                    var readExtraData = Read(existingExtraData, reader);
                    // EndSubItem must pair with the StartSubItem token above, or the outer loop
                    // would read past the nested message.
                    ProtoBuf.ProtoReader.EndSubItem(extraDataToken, reader);
                    var extraData = readExtraData;
                    if (extraData != null) { value.SetExtraData(extraData); }
                    break;
                case 2:
                    if (value == null) { var created = new Domain.MoveToZoneResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var name = reader.ReadString();
                    if (name != null) { value.Name = name; }
                    break;
                case 3:
                    if (value == null) { var created = new Domain.MoveToZoneResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var ok = reader.ReadBoolean();
                    value.Ok = ok;
                    break;
                case 4:
                    if (value == null) { var created = new Domain.MoveToZoneResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var existingData = value.Data;
                    var dataToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Data is merged into the existing object through the overload for its
                    // declared type.
                    var readData = Read(existingData, reader);
                    ProtoBuf.ProtoReader.EndSubItem(dataToken, reader);
                    var data = readData;
                    if (data != null) { value.Data = data; }
                    break;
                case 5:
                    if (value == null) { var created = new Domain.MoveToZoneResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var msg = reader.ReadString();
                    if (msg != null) { value.Msg = msg; }
                    break;
                case 6:
                    if (value == null) { var created = new Domain.MoveToZoneResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var id = reader.ReadInt32();
                    // Id is assigned whenever field 6 appears.
                    value.Id = id;
                    break;
                case 7:
                    if (value == null) { var created = new Domain.MoveToZoneResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var dataString = reader.ReadString();
                    if (dataString != null) { value._DataString = dataString; }
                    break;
                case 8:
                    if (value == null) { var created = new Domain.MoveToZoneResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    var dataType = reader.ReadString();
                    if (dataType != null) { value._DataType = dataType; }
                    break;
                default:
                    if (value == null) { var created = new Domain.MoveToZoneResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
                    // Unknown fields are skipped, but an instance is still created.
                    reader.SkipField();
                    break;
            }
        }
        // Covers an empty message or sub-item, so a MoveToZoneResult is always returned.
        if (value == null) { var created = new Domain.MoveToZoneResult(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
        return value;
    }
}
