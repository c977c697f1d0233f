/*
 * Serializes and deserializes several Pelnevik domain objects to and from the protobuf wire format
 * through protobuf-net's low-level ProtoWriter and ProtoReader. Each Write checks that the object
 * is exactly the expected type, then emits every field with a fixed field number and wire type in
 * ascending order. Each Read loops over field headers, creates the target only when none was
 * passed in, and assigns each recognised field by number. Unknown fields are skipped. A Write and
 * its matching Read must keep the same field numbers and wire types, or data lands in the wrong
 * property.
 */
using System;

public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fills obj from the reader, or builds a new AnimalMeshType if obj is null. When obj is passed
    /// in, the fields present in the stream overwrite its properties and absent ones keep their
    /// current values, so the call merges rather than resets. Fields are Id=1, SpeciesTypeId=2,
    /// Name=3, Description=4, IconUrl=5, ArtUrl=6 and Version=7.
    /// </summary>
    private static Domain.Pelnevik.AnimalMeshType Read(Domain.Pelnevik.AnimalMeshType obj, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns the next field number, or zero or less once the message or
        // stream ends, which stops the loop. Fields may arrive in any order. A repeated field
        // number simply overwrites the earlier value, so the last occurrence wins.
        while ((field = reader.ReadFieldHeader()) > 0) {
            int intValue;
            if (field == 1) {
                // The instance is created lazily inside the first branch that runs. It is needed
                // here because the assignment below dereferences obj. Every later branch finds obj
                // already set and skips this block.
                if (obj == null) {
                    Domain.Pelnevik.AnimalMeshType created = new Domain.Pelnevik.AnimalMeshType();
                    // NoteObject registers the new instance with the reader before any of its
                    // fields are read. This keeps the reader's record of created objects in step
                    // with this instance.
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Reads a varint-encoded 32-bit integer. For example, the bytes 0x96 0x01 decode
                // to 150.
                intValue = reader.ReadInt32();
                obj.Id = intValue;
            } else if (field == 2) {
                if (obj == null) {
                    Domain.Pelnevik.AnimalMeshType created = new Domain.Pelnevik.AnimalMeshType();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.SpeciesTypeId = intValue;
            } else if (field == 3) {
                if (obj == null) {
                    Domain.Pelnevik.AnimalMeshType created = new Domain.Pelnevik.AnimalMeshType();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // ReadString reads a length-prefixed string. Name is assigned only when the result
                // is non-null, so a null read leaves whatever value obj already held.
                string stringValue = reader.ReadString();
                if (stringValue != null) {
                    obj.Name = stringValue;
                }
            } else if (field == 4) {
                if (obj == null) {
                    Domain.Pelnevik.AnimalMeshType created = new Domain.Pelnevik.AnimalMeshType();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                string stringValue = reader.ReadString();
                if (stringValue != null) {
                    obj.Description = stringValue;
                }
            } else if (field == 5) {
                if (obj == null) {
                    Domain.Pelnevik.AnimalMeshType created = new Domain.Pelnevik.AnimalMeshType();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                string stringValue = reader.ReadString();
                if (stringValue != null) {
                    obj.IconUrl = stringValue;
                }
            } else if (field == 6) {
                if (obj == null) {
                    Domain.Pelnevik.AnimalMeshType created = new Domain.Pelnevik.AnimalMeshType();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                string stringValue = reader.ReadString();
                if (stringValue != null) {
                    obj.ArtUrl = stringValue;
                }
            } else if (field == 7) {
                if (obj == null) {
                    Domain.Pelnevik.AnimalMeshType created = new Domain.Pelnevik.AnimalMeshType();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.Version = intValue;
            } else {
                if (obj == null) {
                    Domain.Pelnevik.AnimalMeshType created = new Domain.Pelnevik.AnimalMeshType();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // SkipField consumes the unknown field's payload according to its wire type.
                // Without this call, the next ReadFieldHeader would start in the middle of that
                // payload.
                reader.SkipField();
            }
        }
        // Covers an empty message, where the loop body never ran. The caller still receives a
        // fresh, registered AnimalMeshType with default property values instead of null.
        if (obj == null) {
            Domain.Pelnevik.AnimalMeshType created = new Domain.Pelnevik.AnimalMeshType();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// obj must be non-null, because GetType on a null reference throws NullReferenceException
    /// before anything is written. Both fields are varints and are always written, in the order
    /// EventGroupTypeId=1 then Amount=2.
    /// </summary>
    private static void Write(Domain.Pelnevik.BreedEventSuitability obj, ProtoBuf.ProtoWriter writer) {
        // Only the exact type passes. A derived instance is rejected because this method writes
        // just the base fields, and a round trip would silently drop the subclass and its data.
        if (obj.GetType() != typeof(Domain.Pelnevik.BreedEventSuitability)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.BreedEventSuitability), obj.GetType());
        }
        int eventGroupTypeId = obj.EventGroupTypeId;
        // The header packs the field number and wire type as (number << 3) | type. For field 1
        // with Variant (0), that gives the single byte 0x08.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(eventGroupTypeId, writer);
        // Amount is written even when it is zero. Its header and value then take two bytes on the
        // wire, and the reader sees an explicit zero rather than an absent field.
        int amount = obj.Amount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(amount, writer);
    }
    /// <summary>
    /// Same merge-or-create pattern as the other Read methods. Field 1 goes to EventGroupTypeId and
    /// field 2 to Amount, matching the Write above it.
    /// </summary>
    private static Domain.Pelnevik.BreedEventSuitability Read(Domain.Pelnevik.BreedEventSuitability obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int intValue;
            if (field == 1) {
                if (obj == null) {
                    Domain.Pelnevik.BreedEventSuitability created = new Domain.Pelnevik.BreedEventSuitability();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.EventGroupTypeId = intValue;
            } else if (field == 2) {
                if (obj == null) {
                    Domain.Pelnevik.BreedEventSuitability created = new Domain.Pelnevik.BreedEventSuitability();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                // Overwrites any Amount already on a passed-in obj. If field 2 is absent from the
                // stream, the previous or default value is kept.
                obj.Amount = intValue;
            } else {
                if (obj == null) {
                    Domain.Pelnevik.BreedEventSuitability created = new Domain.Pelnevik.BreedEventSuitability();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.SkipField();
            }
        }
        // An empty payload still yields a new BreedEventSuitability with default values, so
        // callers never have to handle a null result.
        if (obj == null) {
            Domain.Pelnevik.BreedEventSuitability created = new Domain.Pelnevik.BreedEventSuitability();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Emits Id=1, AnimalMeshTypeId=2 and Amount=3, all as varints and all unconditionally. A
    /// BreedMesh with Id 300 and the other fields at 0 takes 3 bytes for field 1 (header 0x08, then
    /// 0xAC 0x02) plus 2 bytes each for the other two, 7 bytes in all.
    /// </summary>
    private static void Write(Domain.Pelnevik.BreedMesh obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(Domain.Pelnevik.BreedMesh)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.BreedMesh), obj.GetType());
        }
        int id = obj.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        int animalMeshTypeId = obj.AnimalMeshTypeId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(animalMeshTypeId, writer);
        int amount = obj.Amount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(amount, writer);
    }
    /// <summary>
    /// Reads the three BreedMesh varint fields by number. Unknown numbers are skipped, so data
    /// written with extra fields still loads, and only the known properties are filled.
    /// </summary>
    private static Domain.Pelnevik.BreedMesh Read(Domain.Pelnevik.BreedMesh obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int intValue;
            if (field == 1) {
                if (obj == null) {
                    Domain.Pelnevik.BreedMesh created = new Domain.Pelnevik.BreedMesh();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.Id = intValue;
            } else if (field == 2) {
                if (obj == null) {
                    Domain.Pelnevik.BreedMesh created = new Domain.Pelnevik.BreedMesh();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.AnimalMeshTypeId = intValue;
            } else if (field == 3) {
                if (obj == null) {
                    Domain.Pelnevik.BreedMesh created = new Domain.Pelnevik.BreedMesh();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.Amount = intValue;
            } else {
                if (obj == null) {
                    Domain.Pelnevik.BreedMesh created = new Domain.Pelnevik.BreedMesh();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.SkipField();
            }
        }
        if (obj == null) {
            Domain.Pelnevik.BreedMesh created = new Domain.Pelnevik.BreedMesh();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes SpeciesTypeId=1 and Quantity=2 as plain varints. A negative Quantity is sign-extended
    /// to a 10-byte varint, so a value like -1 costs 11 bytes with its header instead of 2.
    /// </summary>
    private static void Write(Domain.Pelnevik.CaughtAnimal obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(Domain.Pelnevik.CaughtAnimal)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.CaughtAnimal), obj.GetType());
        }
        int speciesTypeId = obj.SpeciesTypeId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(speciesTypeId, writer);
        int quantity = obj.Quantity;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(quantity, writer);
    }
    /// <summary>
    /// Reads CaughtAnimal the same way. Both properties come from ReadInt32, so they decode
    /// correctly only if the writer used a plain varint, not a zigzag encoding, as the Write above
    /// does.
    /// </summary>
    private static Domain.Pelnevik.CaughtAnimal Read(Domain.Pelnevik.CaughtAnimal obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int intValue;
            if (field == 1) {
                if (obj == null) {
                    Domain.Pelnevik.CaughtAnimal created = new Domain.Pelnevik.CaughtAnimal();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.SpeciesTypeId = intValue;
            } else if (field == 2) {
                if (obj == null) {
                    Domain.Pelnevik.CaughtAnimal created = new Domain.Pelnevik.CaughtAnimal();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.Quantity = intValue;
            } else {
                if (obj == null) {
                    Domain.Pelnevik.CaughtAnimal created = new Domain.Pelnevik.CaughtAnimal();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.SkipField();
            }
        }
        if (obj == null) {
            Domain.Pelnevik.CaughtAnimal created = new Domain.Pelnevik.CaughtAnimal();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Mixes wire types: AnimalStatTypeId=1 is a varint, while Bonus=2, Base=3 and Curr=4 are
    /// 32-bit floats. Reordering the calls would not break reading, because Read matches by number.
    /// Changing a number or wire type would.
    /// </summary>
    private static void Write(Domain.Pelnevik.AnimalStat obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(Domain.Pelnevik.AnimalStat)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.AnimalStat), obj.GetType());
        }
        int animalStatTypeId = obj.AnimalStatTypeId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(animalStatTypeId, writer);
        float bonus = obj.Bonus;
        // Fixed32 is wire type 5, so the header for field 2 is (2 << 3) | 5 = 0x15. Each float
        // always takes exactly 4 bytes after its header, whatever its value, including 0.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(bonus, writer);
        float baseValue = obj.Base;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(baseValue, writer);
        float curr = obj.Curr;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(curr, writer);
    }
    /// <summary>
    /// Fills AnimalStat from the stream. Field 1 is read as an integer and fields 2 to 4 as floats,
    /// matching the Write above. Absent fields keep the default or existing value.
    /// </summary>
    private static Domain.Pelnevik.AnimalStat Read(Domain.Pelnevik.AnimalStat obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int intValue;
            if (field == 1) {
                if (obj == null) {
                    Domain.Pelnevik.AnimalStat created = new Domain.Pelnevik.AnimalStat();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.AnimalStatTypeId = intValue;
            } else if (field == 2) {
                if (obj == null) {
                    Domain.Pelnevik.AnimalStat created = new Domain.Pelnevik.AnimalStat();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // ReadSingle reads the 4-byte little-endian value and yields it as a float, so
                // Bonus round-trips bit for bit, including values such as NaN.
                float floatValue = reader.ReadSingle();
                obj.Bonus = floatValue;
            } else if (field == 3) {
                if (obj == null) {
                    Domain.Pelnevik.AnimalStat created = new Domain.Pelnevik.AnimalStat();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                float floatValue = reader.ReadSingle();
                obj.Base = floatValue;
            } else if (field == 4) {
                if (obj == null) {
                    Domain.Pelnevik.AnimalStat created = new Domain.Pelnevik.AnimalStat();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                float floatValue = reader.ReadSingle();
                obj.Curr = floatValue;
            } else {
                if (obj == null) {
                    Domain.Pelnevik.AnimalStat created = new Domain.Pelnevik.AnimalStat();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.SkipField();
            }
        }
        if (obj == null) {
            Domain.Pelnevik.AnimalStat created = new Domain.Pelnevik.AnimalStat();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Field numbers here differ from AnimalMeshType, which has the same-named properties.
    /// SpeciesType has no SpeciesTypeId, so Name is 2 instead of 3 and Version is 6 instead of 7.
    /// Code copied between the two must shift these numbers.
    /// </summary>
    private static void Write(Domain.Pelnevik.SpeciesType obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(Domain.Pelnevik.SpeciesType)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.SpeciesType), obj.GetType());
        }
        int id = obj.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(id, writer);
        string name = obj.Name;
        // Null strings are left out of the stream entirely. Read then leaves the property at its
        // default, so null round-trips as an unset field rather than an empty string.
        if (name != null) {
            // String uses wire type 2, giving the header (2 << 3) | 2 = 0x12. It is followed by a
            // varint byte length and then the encoded text.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
        string description = obj.Description;
        if (description != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(description, writer);
        }
        string iconUrl = obj.IconUrl;
        if (iconUrl != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(iconUrl, writer);
        }
        string artUrl = obj.ArtUrl;
        if (artUrl != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(artUrl, writer);
        }
        // Version is written after the optional strings and is always present. A version of 0 is
        // still sent explicitly.
        int version = obj.Version;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(version, writer);
    }
    /// <summary>
    /// Reads SpeciesType with Id=1, the four string fields at 2 to 5 and Version=6. Each string is
    /// assigned only when ReadString returns non-null, so existing values on a passed-in obj are
    /// kept in that case.
    /// </summary>
    private static Domain.Pelnevik.SpeciesType Read(Domain.Pelnevik.SpeciesType obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int intValue;
            if (field == 1) {
                if (obj == null) {
                    Domain.Pelnevik.SpeciesType created = new Domain.Pelnevik.SpeciesType();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.Id = intValue;
            } else if (field == 2) {
                if (obj == null) {
                    Domain.Pelnevik.SpeciesType created = new Domain.Pelnevik.SpeciesType();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                string stringValue = reader.ReadString();
                if (stringValue != null) {
                    obj.Name = stringValue;
                }
            } else if (field == 3) {
                if (obj == null) {
                    Domain.Pelnevik.SpeciesType created = new Domain.Pelnevik.SpeciesType();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                string stringValue = reader.ReadString();
                if (stringValue != null) {
                    obj.Description = stringValue;
                }
            } else if (field == 4) {
                if (obj == null) {
                    Domain.Pelnevik.SpeciesType created = new Domain.Pelnevik.SpeciesType();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                string stringValue = reader.ReadString();
                if (stringValue != null) {
                    obj.IconUrl = stringValue;
                }
            } else if (field == 5) {
                if (obj == null) {
                    Domain.Pelnevik.SpeciesType created = new Domain.Pelnevik.SpeciesType();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                string stringValue = reader.ReadString();
                if (stringValue != null) {
                    obj.ArtUrl = stringValue;
                }
            } else if (field == 6) {
                if (obj == null) {
                    Domain.Pelnevik.SpeciesType created = new Domain.Pelnevik.SpeciesType();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.Version = intValue;
            } else {
                if (obj == null) {
                    Domain.Pelnevik.SpeciesType created = new Domain.Pelnevik.SpeciesType();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Skipping unknown numbers lets this reader accept a stream carrying extra fields,
                // such as a field 7. Only the six known properties are filled.
                reader.SkipField();
            }
        }
        if (obj == null) {
            Domain.Pelnevik.SpeciesType created = new Domain.Pelnevik.SpeciesType();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes EventTypeId=1 as a varint and ScoreScale=2 as a fixed 4-byte float. A typical message
    /// is 2 bytes plus 5 bytes, 7 bytes in all, when EventTypeId is under 128.
    /// </summary>
    private static void Write(Domain.Pelnevik.BreedScoring obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(Domain.Pelnevik.BreedScoring)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.BreedScoring), obj.GetType());
        }
        int eventTypeId = obj.EventTypeId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(eventTypeId, writer);
        float scoreScale = obj.ScoreScale;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(scoreScale, writer);
    }
    /// <summary>
    /// Unlike the other readers, the local for field 1 is declared inside its branch, because only
    /// one integer field exists. The control flow and merge behaviour are the same.
    /// </summary>
    private static Domain.Pelnevik.BreedScoring Read(Domain.Pelnevik.BreedScoring obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) {
                    Domain.Pelnevik.BreedScoring created = new Domain.Pelnevik.BreedScoring();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int intValue = reader.ReadInt32();
                obj.EventTypeId = intValue;
            } else if (field == 2) {
                if (obj == null) {
                    Domain.Pelnevik.BreedScoring created = new Domain.Pelnevik.BreedScoring();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                float floatValue = reader.ReadSingle();
                obj.ScoreScale = floatValue;
            } else {
                if (obj == null) {
                    Domain.Pelnevik.BreedScoring created = new Domain.Pelnevik.BreedScoring();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.SkipField();
            }
        }
        if (obj == null) {
            Domain.Pelnevik.BreedScoring created = new Domain.Pelnevik.BreedScoring();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// BreedSkin carries AnimalSkinTypeId=1 as a varint, and Chance=2 and WildChance=3 as floats.
    /// Both floats are written even when zero, so the reader always sees them explicitly.
    /// </summary>
    private static void Write(Domain.Pelnevik.BreedSkin obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(Domain.Pelnevik.BreedSkin)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.BreedSkin), obj.GetType());
        }
        int animalSkinTypeId = obj.AnimalSkinTypeId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(animalSkinTypeId, writer);
        float chance = obj.Chance;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(chance, writer);
        float wildChance = obj.WildChance;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(wildChance, writer);
    }
    /// <summary>
    /// Reads the three BreedSkin fields back by number. A stream holding only field 1 leaves Chance
    /// and WildChance at their default or existing values.
    /// </summary>
    private static Domain.Pelnevik.BreedSkin Read(Domain.Pelnevik.BreedSkin obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int intValue;
            if (field == 1) {
                if (obj == null) {
                    Domain.Pelnevik.BreedSkin created = new Domain.Pelnevik.BreedSkin();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.AnimalSkinTypeId = intValue;
            } else if (field == 2) {
                if (obj == null) {
                    Domain.Pelnevik.BreedSkin created = new Domain.Pelnevik.BreedSkin();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                float floatValue = reader.ReadSingle();
                obj.Chance = floatValue;
            } else if (field == 3) {
                if (obj == null) {
                    Domain.Pelnevik.BreedSkin created = new Domain.Pelnevik.BreedSkin();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                float floatValue = reader.ReadSingle();
                obj.WildChance = floatValue;
            } else {
                if (obj == null) {
                    Domain.Pelnevik.BreedSkin created = new Domain.Pelnevik.BreedSkin();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.SkipField();
            }
        }
        if (obj == null) {
            Domain.Pelnevik.BreedSkin created = new Domain.Pelnevik.BreedSkin();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes AnimalStatTypeId=1 as a varint, followed by five floats at fields 2 to 6. With an id
    /// below 128, the message is always 2 + 5 × 5 = 27 bytes, because each float adds a 1-byte
    /// header and 4 data bytes.
    /// </summary>
    private static void Write(Domain.Pelnevik.BreedStat obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(Domain.Pelnevik.BreedStat)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.BreedStat), obj.GetType());
        }
        int animalStatTypeId = obj.AnimalStatTypeId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(animalStatTypeId, writer);
        float baseValue = obj.BaseValue;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(baseValue, writer);
        float trainingScale = obj.TrainingScale;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(trainingScale, writer);
        float trainingBonus = obj.TrainingBonus;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(trainingBonus, writer);
        float eventScoreBonus = obj.EventScoreBonus;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(eventScoreBonus, writer);
        float eventScoreScale = obj.EventScoreScale;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(eventScoreScale, writer);
    }
    /// <summary>
    /// Reads BreedStat, mapping fields 2 to 6 onto BaseValue, TrainingScale, TrainingBonus,
    /// EventScoreBonus and EventScoreScale in that order. The mapping must stay aligned with the
    /// Write above.
    /// </summary>
    private static Domain.Pelnevik.BreedStat Read(Domain.Pelnevik.BreedStat obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            int intValue;
            if (field == 1) {
                if (obj == null) {
                    Domain.Pelnevik.BreedStat created = new Domain.Pelnevik.BreedStat();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                intValue = reader.ReadInt32();
                obj.AnimalStatTypeId = intValue;
            } else if (field == 2) {
                if (obj == null) {
                    Domain.Pelnevik.BreedStat created = new Domain.Pelnevik.BreedStat();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                float floatValue = reader.ReadSingle();
                obj.BaseValue = floatValue;
            } else if (field == 3) {
                if (obj == null) {
                    Domain.Pelnevik.BreedStat created = new Domain.Pelnevik.BreedStat();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                float floatValue = reader.ReadSingle();
                obj.TrainingScale = floatValue;
            } else if (field == 4) {
                if (obj == null) {
                    Domain.Pelnevik.BreedStat created = new Domain.Pelnevik.BreedStat();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                float floatValue = reader.ReadSingle();
                obj.TrainingBonus = floatValue;
            } else if (field == 5) {
                if (obj == null) {
                    Domain.Pelnevik.BreedStat created = new Domain.Pelnevik.BreedStat();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                float floatValue = reader.ReadSingle();
                obj.EventScoreBonus = floatValue;
            } else if (field == 6) {
                if (obj == null) {
                    Domain.Pelnevik.BreedStat created = new Domain.Pelnevik.BreedStat();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                float floatValue = reader.ReadSingle();
                // Field 6 is the highest known number here. Anything above it falls to the skip
                // branch below.
                obj.EventScoreScale = floatValue;
            } else {
                if (obj == null) {
                    Domain.Pelnevik.BreedStat created = new Domain.Pelnevik.BreedStat();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.SkipField();
            }
        }
        // Reached when no field header was read at all. A new BreedStat is created and registered,
        // so every BreedStat read yields an object.
        if (obj == null) {
            Domain.Pelnevik.BreedStat created = new Domain.Pelnevik.BreedStat();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
}
