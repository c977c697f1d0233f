public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Rebuilds an AnimalTexture from one protobuf message, or fills in the instance passed as obj.
    /// The loop reads headers until ReadFieldHeader returns zero at the end of the message. Each
    /// known number from 1 to 12 assigns its property and jumps back to the loop with continue. Any
    /// other number falls through the whole chain to SkipField. Fields may arrive in any order. A
    /// number that appears twice overwrites the earlier value, so the last occurrence wins.
    /// </summary>
    private static Domain.Pelnevik.AnimalTexture Read(Domain.Pelnevik.AnimalTexture obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            // Each test uses "not equal" with an empty branch, so control enters the else body
            // only for its own number. A mismatch drops to the next test and, after field 12, to
            // the skip at the bottom of the loop.
            if (fieldNumber != 1) {
            } else {
                // The target is created only when the first field needs it, and it is passed to
                // NoteObject before any property is set, so the reader's object tracking knows
                // about the instance. When the caller passes an existing object, this branch is
                // skipped and the incoming fields are merged into it.
                if(obj == null){ var tmp = new Domain.Pelnevik.AnimalTexture(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                // Integer fields arrive as varints: an Id of 300, for example, comes as the two
                // bytes 0xAC 0x02, seven bits per byte with the high bit marking that more follow.
                int token = source.ReadInt32();
                obj.Id = token;
                continue;
            }
            if (fieldNumber != 2) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.AnimalTexture(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                int token = source.ReadInt32();
                obj.AnimalSkinTypeId = token;
                continue;
            }
            if (fieldNumber != 3) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.AnimalTexture(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                int token = source.ReadInt32();
                obj.AnimalLayerTypeId = token;
                continue;
            }
            if (fieldNumber != 4) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.AnimalTexture(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                int token = source.ReadInt32();
                obj.AnimalColorTypeId = token;
                continue;
            }
            if (fieldNumber != 5) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.AnimalTexture(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                // Field 5 is length-delimited, and ReadString decodes that many bytes as text.
                string token = source.ReadString();
                // A null token leaves Name as it was, so a merge read keeps the existing value and
                // a fresh object keeps whatever its constructor set. An empty string is not null
                // and is assigned.
                if((token != null)) { obj.Name = token; }
                continue;
            }
            if (fieldNumber != 6) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.AnimalTexture(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                string token = source.ReadString();
                if((token != null)) { obj.Description = token; }
                continue;
            }
            if (fieldNumber != 7) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.AnimalTexture(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                string token = source.ReadString();
                if((token != null)) { obj.IconUrl = token; }
                continue;
            }
            if (fieldNumber != 8) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.AnimalTexture(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                string token = source.ReadString();
                if((token != null)) { obj.ArtUrl = token; }
                continue;
            }
            if (fieldNumber != 9) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.AnimalTexture(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                // Field 9 is read as a 64-bit varint and stored as is into IsBaby.
                long token = source.ReadInt64();
                obj.IsBaby = token;
                continue;
            }
            if (fieldNumber != 10) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.AnimalTexture(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                // Field 10 uses ReadSingle, the four-byte little-endian Fixed32 form, unlike the
                // varint fields around it. It goes into rarity.
                float token = source.ReadSingle();
                obj.rarity = token;
                continue;
            }
            if (fieldNumber != 11) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.AnimalTexture(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                // OwnerId is read as 64 bits. A negative value takes ten bytes on the wire,
                // because varints carry the full two's-complement pattern.
                long token = source.ReadInt64();
                obj.OwnerId = token;
                continue;
            }
            if (fieldNumber != 12) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.AnimalTexture(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                int token = source.ReadInt32();
                obj.Version = token;
                continue;
            }
            // This is reached only for field numbers this type does not map, for example 13 or
            // higher. The object is created first, so a message holding only unknown fields still
            // yields a registered instance. SkipField then consumes the payload according to the
            // header's wire type, and extra fields from a wider sender are passed over instead of
            // failing the read.
            if(obj == null){ var tmp = new Domain.Pelnevik.AnimalTexture(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
            source.SkipField();
        }
        // An empty message, where the first header read already returns zero, never enters the
        // loop. This final check still creates and registers an AnimalTexture, so a null obj never
        // becomes a null result.
        if(obj == null){ var tmp = new Domain.Pelnevik.AnimalTexture(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
        return obj;
    }
    
    /// <summary>
    /// Serializes an AnimalLayerType as seven fields in ascending number order. Integer fields 1, 5
    /// and 7 are written every time, even when zero. String fields 2, 3, 4 and 6 are left out when
    /// null, and the matching Read below then leaves those properties at their existing or default
    /// values.
    /// </summary>
    private static void Write(Domain.Pelnevik.AnimalLayerType obj, ProtoBuf.ProtoWriter dest) {
        // The types are compared by reference, so only an exact AnimalLayerType passes. An
        // instance of a derived class throws here instead of being written as its base type.
        if(((object)obj.GetType() != (object)typeof(Domain.Pelnevik.AnimalLayerType))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.AnimalLayerType), obj.GetType());
        }
        int value = obj.Id;
        // The header packs number and wire type as (1 << 3) | 0 = 8, a single byte. Variant is the
        // varint wire type.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        string value0 = obj.Name;
        // A null string writes neither header nor payload. An empty string is not null, so it is
        // still written as header 18 ((2 << 3) | 2) followed by a zero length byte. A reader can
        // therefore tell an empty Name apart from a missing one.
        if((value0 == null)) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value0, dest);
        }
        string value1 = obj.Description;
        if((value1 == null)) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value1, dest);
        }
        string value2 = obj.IconUrl;
        if((value2 == null)) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value2, dest);
        }
        // SpeciesTypeId goes out as field 5 here. The reader matches the number, not the property
        // name, so the number must stay the same in this writer and in the Read below for the
        // value to round-trip.
        int value3 = obj.SpeciesTypeId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value3, dest);
        string value4 = obj.ArtUrl;
        if((value4 == null)) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value4, dest);
        }
        // Version is always emitted as field 7. A value of 0 still costs two bytes: header 56,
        // then payload 0.
        int value5 = obj.Version;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value5, dest);
    }
    /// <summary>
    /// Mirrors the Write above for AnimalLayerType. It matches the same seven numbers and uses the
    /// same lazy creation, null-string guard and skipping of unknown numbers as the AnimalTexture
    /// reader. A field missing from the stream keeps the value already in obj, or the constructor
    /// default on a new instance.
    /// </summary>
    private static Domain.Pelnevik.AnimalLayerType Read(Domain.Pelnevik.AnimalLayerType obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (fieldNumber != 1) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.AnimalLayerType(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                int token = source.ReadInt32();
                obj.Id = token;
                continue;
            }
            if (fieldNumber != 2) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.AnimalLayerType(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                string token = source.ReadString();
                if((token != null)) { obj.Name = token; }
                continue;
            }
            if (fieldNumber != 3) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.AnimalLayerType(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                string token = source.ReadString();
                if((token != null)) { obj.Description = token; }
                continue;
            }
            if (fieldNumber != 4) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.AnimalLayerType(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                string token = source.ReadString();
                if((token != null)) { obj.IconUrl = token; }
                continue;
            }
            if (fieldNumber != 5) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.AnimalLayerType(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                int token = source.ReadInt32();
                // Field 5 maps back to SpeciesTypeId, the same number the writer above uses for
                // it.
                obj.SpeciesTypeId = token;
                continue;
            }
            if (fieldNumber != 6) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.AnimalLayerType(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                string token = source.ReadString();
                if((token != null)) { obj.ArtUrl = token; }
                continue;
            }
            if (fieldNumber != 7) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.AnimalLayerType(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                int token = source.ReadInt32();
                obj.Version = token;
                continue;
            }
            // Unknown numbers, for instance a field 8 from a wider sender, are skipped, but only
            // after the instance exists.
            if(obj == null){ var tmp = new Domain.Pelnevik.AnimalLayerType(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
            source.SkipField();
        }
        // Ensures a non-null result when the message carried no fields at all.
        if(obj == null){ var tmp = new Domain.Pelnevik.AnimalLayerType(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
        return obj;
    }
    
    /// <summary>
    /// EventGroupType uses the same numbers, wire types and property names as AnimalLayerType.
    /// Bytes written by either of these two writers can be read by the other reader. Changing one
    /// layout alone ends that interchangeability.
    /// </summary>
    private static void Write(Domain.Pelnevik.EventGroupType obj, ProtoBuf.ProtoWriter dest) {
        if(((object)obj.GetType() != (object)typeof(Domain.Pelnevik.EventGroupType))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.EventGroupType), obj.GetType());
        }
        int value = obj.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        string value0 = obj.Name;
        if((value0 == null)) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value0, dest);
        }
        string value1 = obj.Description;
        if((value1 == null)) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value1, dest);
        }
        string value2 = obj.IconUrl;
        if((value2 == null)) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value2, dest);
        }
        int value3 = obj.SpeciesTypeId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value3, dest);
        string value4 = obj.ArtUrl;
        if((value4 == null)) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value4, dest);
        }
        int value5 = obj.Version;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value5, dest);
    }
    /// <summary>
    /// Reads an EventGroupType field by field in the same pattern as the AnimalLayerType reader.
    /// Absent fields keep their prior values, null strings never overwrite, and unknown numbers are
    /// skipped.
    /// </summary>
    private static Domain.Pelnevik.EventGroupType Read(Domain.Pelnevik.EventGroupType obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (fieldNumber != 1) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.EventGroupType(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                int token = source.ReadInt32();
                obj.Id = token;
                continue;
            }
            if (fieldNumber != 2) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.EventGroupType(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                string token = source.ReadString();
                if((token != null)) { obj.Name = token; }
                continue;
            }
            if (fieldNumber != 3) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.EventGroupType(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                string token = source.ReadString();
                if((token != null)) { obj.Description = token; }
                continue;
            }
            if (fieldNumber != 4) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.EventGroupType(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                string token = source.ReadString();
                if((token != null)) { obj.IconUrl = token; }
                continue;
            }
            if (fieldNumber != 5) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.EventGroupType(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                int token = source.ReadInt32();
                obj.SpeciesTypeId = token;
                continue;
            }
            if (fieldNumber != 6) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.EventGroupType(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                string token = source.ReadString();
                if((token != null)) { obj.ArtUrl = token; }
                continue;
            }
            if (fieldNumber != 7) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.EventGroupType(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                int token = source.ReadInt32();
                obj.Version = token;
                continue;
            }
            if(obj == null){ var tmp = new Domain.Pelnevik.EventGroupType(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
            source.SkipField();
        }
        if(obj == null){ var tmp = new Domain.Pelnevik.EventGroupType(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
        return obj;
    }
    
    /// <summary>
    /// Writes the three fields of EventScoreSuitScaling without any null or zero check.
    /// EventGroupTypeId goes out as a varint, and Scale and Bonus as Fixed32 floats of four bytes
    /// each, whatever their value.
    /// </summary>
    private static void Write(Domain.Pelnevik.EventScoreSuitScaling obj, ProtoBuf.ProtoWriter dest) {
        if(((object)obj.GetType() != (object)typeof(Domain.Pelnevik.EventScoreSuitScaling))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.EventScoreSuitScaling), obj.GetType());
        }
        int value = obj.EventGroupTypeId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        float value0 = obj.Scale;
        // The Fixed32 header for field 2 is (2 << 3) | 5 = 21. With the four float bytes, a Scale
        // of 1.5f costs five bytes, and so does 0.0f, since floats are never skipped here.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(value0, dest);
        float value1 = obj.Bonus;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(value1, dest);
    }
    /// <summary>
    /// Fields 2 and 3 are read with ReadSingle to match the Fixed32 writes. A missing field leaves
    /// Scale or Bonus at whatever obj already held, or at the default of a new instance.
    /// </summary>
    private static Domain.Pelnevik.EventScoreSuitScaling Read(Domain.Pelnevik.EventScoreSuitScaling obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (fieldNumber != 1) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.EventScoreSuitScaling(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                int token = source.ReadInt32();
                obj.EventGroupTypeId = token;
                continue;
            }
            if (fieldNumber != 2) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.EventScoreSuitScaling(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                float token = source.ReadSingle();
                obj.Scale = token;
                continue;
            }
            if (fieldNumber != 3) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.EventScoreSuitScaling(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                float token = source.ReadSingle();
                obj.Bonus = token;
                continue;
            }
            if(obj == null){ var tmp = new Domain.Pelnevik.EventScoreSuitScaling(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
            source.SkipField();
        }
        if(obj == null){ var tmp = new Domain.Pelnevik.EventScoreSuitScaling(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
        return obj;
    }
    
    /// <summary>
    /// No fields are mapped for IAnimalTurnUpdater, so after the exact-type check nothing is
    /// written and the message body stays empty.
    /// </summary>
    private static void Write(Domain.Pelnevik.IAnimalTurnUpdater obj, ProtoBuf.ProtoWriter dest) {
        if(((object)obj.GetType() != (object)typeof(Domain.Pelnevik.IAnimalTurnUpdater))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.IAnimalTurnUpdater), obj.GetType());
        }
    }
    /// <summary>
    /// An interface cannot be constructed, so a null obj cannot be filled. The first header, or the
    /// end of an empty message, reaches ThrowCannotCreateInstance. When the caller supplies an
    /// instance, every field is skipped and that same instance comes back unchanged.
    /// </summary>
    private static Domain.Pelnevik.IAnimalTurnUpdater Read(Domain.Pelnevik.IAnimalTurnUpdater obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            // The helper throws, so the null assignment after it does not continue the read.
            // SkipField below runs only when obj was supplied by the caller.
            if(obj == null){ ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Pelnevik.IAnimalTurnUpdater)); obj = null; }
            source.SkipField();
        }
        if(obj == null){ ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Pelnevik.IAnimalTurnUpdater)); obj = null; }
        return obj;
    }
    
    /// <summary>
    /// The same empty-body write as for IAnimalTurnUpdater: only the exact-type check runs.
    /// </summary>
    private static void Write(Domain.Pelnevik.IPelnevikGuildDataService obj, ProtoBuf.ProtoWriter dest) {
        if(((object)obj.GetType() != (object)typeof(Domain.Pelnevik.IPelnevikGuildDataService))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.IPelnevikGuildDataService), obj.GetType());
        }
    }
    /// <summary>
    /// With a null obj this throws at the first header or at the end of an empty stream. With a
    /// supplied instance it skips every field and returns that instance.
    /// </summary>
    private static Domain.Pelnevik.IPelnevikGuildDataService Read(Domain.Pelnevik.IPelnevikGuildDataService obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if(obj == null){ ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Pelnevik.IPelnevikGuildDataService)); obj = null; }
            source.SkipField();
        }
        if(obj == null){ ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Pelnevik.IPelnevikGuildDataService)); obj = null; }
        return obj;
    }
    
    /// <summary>
    /// PelnevikAssets has no mapped members, so its message body is empty.
    /// </summary>
    private static void Write(Domain.Pelnevik.PelnevikAssets obj, ProtoBuf.ProtoWriter dest) {
        if(((object)obj.GetType() != (object)typeof(Domain.Pelnevik.PelnevikAssets))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.PelnevikAssets), obj.GetType());
        }
    }
    /// <summary>
    /// Every incoming field is skipped. The result is the supplied instance, or a new one
    /// registered with the reader, whatever the stream held.
    /// </summary>
    private static Domain.Pelnevik.PelnevikAssets Read(Domain.Pelnevik.PelnevikAssets obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if(obj == null){ var tmp = new Domain.Pelnevik.PelnevikAssets(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
            source.SkipField();
        }
        if(obj == null){ var tmp = new Domain.Pelnevik.PelnevikAssets(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
        return obj;
    }
    
    /// <summary>
    /// Only HorseEventTimes is serialized, under field number 501. The header (501 &lt;&lt; 3) | 0
    /// = 4008 needs two varint bytes (0xA8 0x1F), so the field costs at least three bytes even when
    /// the value is zero.
    /// </summary>
    private static void Write(Domain.Pelnevik.PelnevikGameValues obj, ProtoBuf.ProtoWriter dest) {
        if(((object)obj.GetType() != (object)typeof(Domain.Pelnevik.PelnevikGameValues))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.PelnevikGameValues), obj.GetType());
        }
        int value = obj.HorseEventTimes;
        ProtoBuf.ProtoWriter.WriteFieldHeader(501, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value, dest);
    }
    private static Domain.Pelnevik.PelnevikGameValues Read(Domain.Pelnevik.PelnevikGameValues obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            // Only number 501 is matched. Any other number, including low ones such as 1, is
            // skipped, so the value is set only when the sender also uses 501.
            if (fieldNumber != 501) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.PelnevikGameValues(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                int token = source.ReadInt32();
                obj.HorseEventTimes = token;
                continue;
            }
            if(obj == null){ var tmp = new Domain.Pelnevik.PelnevikGameValues(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
            source.SkipField();
        }
        if(obj == null){ var tmp = new Domain.Pelnevik.PelnevikGameValues(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
        return obj;
    }
    
    /// <summary>
    /// Writes PelnevikGuildAnimal with three 64-bit identifiers, a 32-bit Tier and three optional
    /// strings, in ascending field order from 1 to 7.
    /// </summary>
    private static void Write(Domain.Pelnevik.PelnevikGuildAnimal obj, ProtoBuf.ProtoWriter dest) {
        if(((object)obj.GetType() != (object)typeof(Domain.Pelnevik.PelnevikGuildAnimal))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.PelnevikGuildAnimal), obj.GetType());
        }
        // Id, AnimalId and GuildId use WriteInt64. A value such as 5,000,000,000 exceeds 32 bits
        // and takes five varint bytes.
        long value = obj.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(value, dest);
        long value0 = obj.AnimalId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(value0, dest);
        long value1 = obj.GuildId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(value1, dest);
        // Tier is an int written as field 4 on every call, zero included.
        int value2 = obj.Tier;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value2, dest);
        // Name, GuildName and TierName are each omitted when null. Tier and TierName are separate
        // fields, and nothing here keeps them consistent with each other.
        string value3 = obj.Name;
        if((value3 == null)) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value3, dest);
        }
        string value4 = obj.GuildName;
        if((value4 == null)) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value4, dest);
        }
        string value5 = obj.TierName;
        if((value5 == null)) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value5, dest);
        }
    }
    /// <summary>
    /// Mirrors the guild-animal writer. Fields 1 to 3 use ReadInt64 to match the 64-bit writes,
    /// field 4 uses ReadInt32, and fields 5 to 7 are strings guarded against null.
    /// </summary>
    private static Domain.Pelnevik.PelnevikGuildAnimal Read(Domain.Pelnevik.PelnevikGuildAnimal obj, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            if (fieldNumber != 1) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.PelnevikGuildAnimal(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                // Reading Id as 64 bits keeps the full range that WriteInt64 can send.
                long token = source.ReadInt64();
                obj.Id = token;
                continue;
            }
            if (fieldNumber != 2) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.PelnevikGuildAnimal(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                long token = source.ReadInt64();
                obj.AnimalId = token;
                continue;
            }
            if (fieldNumber != 3) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.PelnevikGuildAnimal(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                long token = source.ReadInt64();
                obj.GuildId = token;
                continue;
            }
            if (fieldNumber != 4) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.PelnevikGuildAnimal(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                int token = source.ReadInt32();
                obj.Tier = token;
                continue;
            }
            if (fieldNumber != 5) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.PelnevikGuildAnimal(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                string token = source.ReadString();
                if((token != null)) { obj.Name = token; }
                continue;
            }
            if (fieldNumber != 6) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.PelnevikGuildAnimal(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                string token = source.ReadString();
                if((token != null)) { obj.GuildName = token; }
                continue;
            }
            if (fieldNumber != 7) {
            } else {
                if(obj == null){ var tmp = new Domain.Pelnevik.PelnevikGuildAnimal(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
                string token = source.ReadString();
                if((token != null)) { obj.TierName = token; }
                continue;
            }
            if(obj == null){ var tmp = new Domain.Pelnevik.PelnevikGuildAnimal(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
            source.SkipField();
        }
        if(obj == null){ var tmp = new Domain.Pelnevik.PelnevikGuildAnimal(); ProtoBuf.ProtoReader.NoteObject((object)tmp, source); obj = tmp; }
        return obj;
    }
    
    /// <summary>
    /// AnimalMeshType numbers its fields differently from AnimalLayerType: SpeciesTypeId is field 2
    /// here and Name is 3. Although the property names overlap, the two message layouts are not
    /// interchangeable.
    /// </summary>
    private static void Write(Domain.Pelnevik.AnimalMeshType obj, ProtoBuf.ProtoWriter dest) {
        if(((object)obj.GetType() != (object)typeof(Domain.Pelnevik.AnimalMeshType))) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.AnimalMeshType), obj.GetType());
        }
        int value = obj.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value, dest);
        // SpeciesTypeId is always written, so a reader of this layout sees field 2 even when the
        // value is zero.
        int value0 = obj.SpeciesTypeId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value0, dest);
        string value1 = obj.Name;
        if((value1 == null)) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value1, dest);
        }
        string value2 = obj.Description;
        if((value2 == null)) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value2, dest);
        }
        string value3 = obj.IconUrl;
        if((value3 == null)) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value3, dest);
        }
        // ArtUrl is field 6, as in the layer and group layouts, and is likewise left out when
        // null.
        string value4 = obj.ArtUrl;
        if((value4 == null)) {
        } else {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value4, dest);
        }
        // Version is the last field, number 7, and is emitted on every call.
        int value5 = obj.Version;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(value5, dest);
    }
}
