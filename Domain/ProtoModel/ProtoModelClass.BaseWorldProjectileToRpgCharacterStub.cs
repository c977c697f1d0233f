/*
 * Converts BaseWorldProjectile, RpgCharacter and RpgCharacterStub objects to and from the protobuf
 * wire format through protobuf-net's ProtoWriter and ProtoReader. Each Write method emits numbered
 * field headers and values, and wraps every nested object in a StartSubItem/EndSubItem pair that
 * must stay matched. Nested values are handed to other Write and Read overloads of this class,
 * chosen by the static type of the argument. Each Read method loops over field headers until its
 * record ends, creates its object on the first field and registers it with NoteObject. It merges
 * incoming data into any instance it was given. For RpgCharacter, the writer puts the subtype's
 * fields first as their own nested record, and the reader changes the instance to that subtype
 * when the record arrives.
 */
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using ProtoC = ProtoBuf.ProtoContractAttribute;
using ProtoI = ProtoBuf.ProtoIncludeAttribute;
using ProtoM = ProtoBuf.ProtoMemberAttribute;
using ProtoR = ProtoBuf.ProtoReader;
using ProtoW = ProtoBuf.ProtoWriter;

public sealed partial class ProtoModelClass : TypeModel
{
    /// <summary>
    /// Emits up to five fields in ascending order: 1 DataObject, 2 WorldObject, 3 ArtUrl, 4
    /// LastUpdateTime and 5 GenData. The fields with reference values are written only when
    /// non-null, so an object with every reference null still produces the DateTime field 4 alone.
    /// The caller must already have opened the record these fields belong to.
    /// </summary>
    private static void Write(Domain.Rpg.BaseWorldProjectile obj, ProtoW writer)
    {
        // This is an exact type match, so any subclass of BaseWorldProjectile throws before a
        // single field is written.
        if (!object.ReferenceEquals(obj.GetType(), typeof(Domain.Rpg.BaseWorldProjectile)))
        {
            ThrowUnexpectedSubtype(typeof(Domain.Rpg.BaseWorldProjectile), obj.GetType());
        }

        // DataObject goes out as field 1, length-delimited. The token from StartSubItem must be
        // handed to EndSubItem once the nested fields are written, so the writer can close the
        // record and fix its length.
        var val = obj.DataObject;
        if (val != null)
        {
            ProtoW.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            var tok = ProtoW.StartSubItem(val, writer);
            // The call binds by the static type of val to the overload for that nested type. It
            // does not bind to this method.
            Write(val, writer);
            ProtoW.EndSubItem(tok, writer);
        }

        // Held as object so the call binds to the object-typed Write overload.
        object val2 = obj.WorldObject;
        if (val2 != null)
        {
            ProtoW.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            var tok = ProtoW.StartSubItem(val2, writer);
            Write(val2, writer);
            ProtoW.EndSubItem(tok, writer);
        }

        // An empty string is still written, as a header plus a zero length. Only null is left out.
        var val4 = obj.ArtUrl;
        if (val4 != null)
        {
            ProtoW.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoW.WriteString(val4, writer);
        }

        // DateTime is a value type, so there is no null case to test.
        var val6 = obj.LastUpdateTime;
        // LastUpdateTime is never skipped. BclHelpers writes a DateTime as a nested record, which
        // is why the wire type is String.
        ProtoW.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
        ProtoBuf.BclHelpers.WriteDateTime(val6, writer);
        // GenData is the last field, so returning early here leaves nothing unwritten.
        var val7 = obj.GenData;
        if (val7 == null)
        {
            return;
        }

        // Field 5 follows the same nested-record pattern as fields 1 and 2.
        ProtoW.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
        var tok2 = ProtoW.StartSubItem(val7, writer);
        Write(val7, writer);
        ProtoW.EndSubItem(tok2, writer);
    }

    /// <summary>
    /// value is either null or an existing projectile that the incoming fields merge into. Fields
    /// may arrive in any order, and a field that appears twice is applied twice. Example: field 3
    /// with a first URL and then field 3 with a second URL leaves the second one in ArtUrl. Nested
    /// fields 1, 2 and 5 instead merge both occurrences into the same nested object.
    /// </summary>
    private static Domain.Rpg.BaseWorldProjectile Read(Domain.Rpg.BaseWorldProjectile value, ProtoR reader)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current record, which ends the loop.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // The instance is created when the first field is seen and registered with
                        // NoteObject at once, before any of its members are read.
                        if (value == null)
                        {
                            value = new Domain.Rpg.BaseWorldProjectile();
                            ProtoR.NoteObject(value, reader);
                        }

                        // The current DataObject is read before StartSubItem so it can serve as
                        // the merge target. On a fresh instance it is whatever the constructor
                        // left there.
                        var val = value.DataObject;
                        var tok = ProtoR.StartSubItem(reader);
                        // The existing DataObject is passed in so the nested record merges into
                        // it. A null result leaves the property unchanged.
                        var val2 = Read(val, reader);
                        ProtoR.EndSubItem(tok, reader);
                        if (val2 != null)
                        {
                            value.DataObject = val2;
                        }

                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.BaseWorldProjectile();
                            ProtoR.NoteObject(value, reader);
                        }

                        // Same merge pattern as field 1, applied to WorldObject.
                        var val3 = value.WorldObject;
                        var tok2 = ProtoR.StartSubItem(reader);
                        var val4 = Read(val3, reader);
                        ProtoR.EndSubItem(tok2, reader);
                        if (val4 != null)
                        {
                            value.WorldObject = val4;
                        }

                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.BaseWorldProjectile();
                            ProtoR.NoteObject(value, reader);
                        }

                        // The null test keeps an existing ArtUrl when the reader yields no string.
                        var text = reader.ReadString();
                        if (text != null)
                        {
                            value.ArtUrl = text;
                        }

                        continue;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.BaseWorldProjectile();
                            ProtoR.NoteObject(value, reader);
                        }

                        // ReadDateTime consumes the nested record that WriteDateTime produced. The
                        // result is assigned without a null test because DateTime is a value type.
                        var val5 = ProtoBuf.BclHelpers.ReadDateTime(reader);
                        value.LastUpdateTime = val5;
                        continue;
                    }
                case 5:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.BaseWorldProjectile();
                            ProtoR.NoteObject(value, reader);
                        }

                        // Same merge pattern as field 1, applied to GenData.
                        var val6 = value.GenData;
                        var tok3 = ProtoR.StartSubItem(reader);
                        var val7 = Read(val6, reader);
                        ProtoR.EndSubItem(tok3, reader);
                        if (val7 != null)
                        {
                            value.GenData = val7;
                        }

                        continue;
                    }
            }

            // Unknown field numbers are skipped, but they still force the instance to exist.
            if (value == null)
            {
                value = new Domain.Rpg.BaseWorldProjectile();
                ProtoR.NoteObject(value, reader);
            }

            // SkipField consumes the unknown field's payload according to its wire type, so the
            // next ReadFieldHeader starts at a real header. Without it, the payload bytes would be
            // parsed as headers.
            reader.SkipField();
        }

        // An empty record still yields a new BaseWorldProjectile. This method never returns null.
        if (value == null)
        {
            value = new Domain.Rpg.BaseWorldProjectile();
            ProtoR.NoteObject(value, reader);
        }

        return value;
    }

    /// <summary>
    /// The output has two parts: an optional subtype record under field 30285 or 31103, then base
    /// fields 501 to 524 in ascending order. Example: a plain RpgCharacter with no lists and null
    /// strings writes the 17 scalar fields 501 to 515 and 524, and nothing else. A class that
    /// derives from RpgCharacter but from neither known subtype makes the method throw before any
    /// base field is written.
    /// </summary>
    private static void Write(Domain.Rpg.RpgCharacter obj, ProtoW writer)
    {
        // Subtype members go first, as one nested record under their own field number. The base
        // fields 501 to 524 then follow in this outer record for every character. The `is` test
        // also matches any class deriving from PelnevikCharacter.
        if (obj is Domain.Pelnevik.PelnevikCharacter)
        {
            // This header takes 3 bytes: (30285 << 3) | 2 = 242282, which needs three varint
            // bytes.
            ProtoW.WriteFieldHeader(30285, ProtoBuf.WireType.String, writer);
            // Null is passed instead of obj because obj is already the instance open in the
            // enclosing record. The nested record is part of that same object, not a separate one.
            var tok = ProtoW.StartSubItem(null, writer);
            // The cast makes the call bind to the PelnevikCharacter overload. Passing obj with its
            // static type RpgCharacter would call this same method again and recurse without end.
            Write(obj as Domain.Pelnevik.PelnevikCharacter, writer);
            ProtoW.EndSubItem(tok, writer);
        }
        else if (obj is Domain.Genrpg.GenrpgCharacter)
        {
            // Field 31103 follows the same layout as 30285. (31103 << 3) | 2 = 248826 also needs
            // three varint bytes.
            ProtoW.WriteFieldHeader(31103, ProtoBuf.WireType.String, writer);
            var tok2 = ProtoW.StartSubItem(null, writer);
            Write(obj as Domain.Genrpg.GenrpgCharacter, writer);
            ProtoW.EndSubItem(tok2, writer);
        }
        else if (!object.ReferenceEquals(obj.GetType(), typeof(Domain.Rpg.RpgCharacter)))
        {
            // Only an exact RpgCharacter reaches the base fields without a subtype record.
            ThrowUnexpectedSubtype(typeof(Domain.Rpg.RpgCharacter), obj.GetType());
        }

        var val = obj.MonsterTypeId;
        // Scalar fields are always written, zeros included. Each field header here needs 2 bytes:
        // (501 << 3) | 0 = 4008, which takes two varint bytes. A negative Int32 is encoded as a
        // 10-byte varint.
        ProtoW.WriteFieldHeader(501, ProtoBuf.WireType.Variant, writer);
        ProtoW.WriteInt32(val, writer);
        var val2 = obj.FactionCategoryId;
        ProtoW.WriteFieldHeader(502, ProtoBuf.WireType.Variant, writer);
        ProtoW.WriteInt32(val2, writer);
        var val3 = obj.JobTypeId;
        ProtoW.WriteFieldHeader(503, ProtoBuf.WireType.Variant, writer);
        ProtoW.WriteInt32(val3, writer);
        var val4 = obj.FactionId;
        ProtoW.WriteFieldHeader(504, ProtoBuf.WireType.Variant, writer);
        ProtoW.WriteInt32(val4, writer);
        var val5 = obj.LocationId;
        ProtoW.WriteFieldHeader(505, ProtoBuf.WireType.Variant, writer);
        ProtoW.WriteInt32(val5, writer);
        // Power and MoveSpeed are floats and use the Fixed32 wire type. The Int32 fields use
        // Variant.
        var val6 = obj.Power;
        // Fixed32 stores the float in exactly 4 bytes, whatever its value.
        ProtoW.WriteFieldHeader(506, ProtoBuf.WireType.Fixed32, writer);
        ProtoW.WriteSingle(val6, writer);
        var val7 = obj.BaseMana;
        ProtoW.WriteFieldHeader(507, ProtoBuf.WireType.Variant, writer);
        ProtoW.WriteInt32(val7, writer);
        var val8 = obj.MoveSpeed;
        ProtoW.WriteFieldHeader(508, ProtoBuf.WireType.Fixed32, writer);
        ProtoW.WriteSingle(val8, writer);
        var val9 = obj.ExtraSpawnTableId;
        ProtoW.WriteFieldHeader(509, ProtoBuf.WireType.Variant, writer);
        ProtoW.WriteInt32(val9, writer);
        var val10 = obj.Remorts;
        ProtoW.WriteFieldHeader(510, ProtoBuf.WireType.Variant, writer);
        ProtoW.WriteInt32(val10, writer);
        var val11 = obj.TotalRemortLevels;
        ProtoW.WriteFieldHeader(511, ProtoBuf.WireType.Variant, writer);
        ProtoW.WriteInt32(val11, writer);
        var val12 = obj.MaxRemortLevel;
        ProtoW.WriteFieldHeader(512, ProtoBuf.WireType.Variant, writer);
        ProtoW.WriteInt32(val12, writer);
        var val13 = obj.SkillPoints;
        ProtoW.WriteFieldHeader(513, ProtoBuf.WireType.Variant, writer);
        ProtoW.WriteInt32(val13, writer);
        var val14 = obj.WorldId;
        ProtoW.WriteFieldHeader(514, ProtoBuf.WireType.Variant, writer);
        ProtoW.WriteInt32(val14, writer);
        var val15 = obj.ZoneId;
        ProtoW.WriteFieldHeader(515, ProtoBuf.WireType.Variant, writer);
        ProtoW.WriteInt32(val15, writer);
        var val16 = obj.ZoneEntrance;
        // A null string is left out entirely. On read, a missing field leaves the property as it
        // already was.
        if (val16 != null)
        {
            ProtoW.WriteFieldHeader(516, ProtoBuf.WireType.String, writer);
            ProtoW.WriteString(val16, writer);
        }

        // Each spell gets its own 517 header and its own nested record, one after another.
        // Example: three spells give three consecutive 517 records, which the reader takes in one
        // pass. An empty list writes nothing, exactly like null, so it cannot be told apart from a
        // missing field when read back.
        var val17 = obj.Spells;
        if (val17 != null)
        {
            foreach (var item in val17)
            {
                ProtoW.WriteFieldHeader(517, ProtoBuf.WireType.String, writer);
                var tok3 = ProtoW.StartSubItem(item, writer);
                Write(item, writer);
                ProtoW.EndSubItem(tok3, writer);
            }
        }

        // EnterZoneData follows the same null rule as ZoneEntrance, under field 518.
        var val18 = obj.EnterZoneData;
        if (val18 != null)
        {
            ProtoW.WriteFieldHeader(518, ProtoBuf.WireType.String, writer);
            ProtoW.WriteString(val18, writer);
        }

        // Stats follow the same one-record-per-element layout as Spells, under field 519.
        var val19 = obj.Stats;
        if (val19 != null)
        {
            foreach (var item2 in val19)
            {
                ProtoW.WriteFieldHeader(519, ProtoBuf.WireType.String, writer);
                var tok4 = ProtoW.StartSubItem(item2, writer);
                Write(item2, writer);
                ProtoW.EndSubItem(tok4, writer);
            }
        }

        // CurrentQuests use field 520 with the same per-element layout.
        var val20 = obj.CurrentQuests;
        if (val20 != null)
        {
            foreach (var item3 in val20)
            {
                ProtoW.WriteFieldHeader(520, ProtoBuf.WireType.String, writer);
                var tok5 = ProtoW.StartSubItem(item3, writer);
                Write(item3, writer);
                ProtoW.EndSubItem(tok5, writer);
            }
        }

        // Effects use field 521. Each element is written through the BaseEffect overload.
        var val21 = obj.Effects;
        if (val21 != null)
        {
            foreach (var item4 in val21)
            {
                ProtoW.WriteFieldHeader(521, ProtoBuf.WireType.String, writer);
                var tok6 = ProtoW.StartSubItem(item4, writer);
                // Written through the BaseEffect overload, which matches the BaseEffect reader
                // used for field 521 when reading.
                Write((Domain.Rpg.BaseEffect)item4, writer);
                ProtoW.EndSubItem(tok6, writer);
            }
        }

        // MyItems is a single nested object, not a list. It is written once under 522 when
        // non-null.
        var val22 = obj.MyItems;
        if (val22 != null)
        {
            ProtoW.WriteFieldHeader(522, ProtoBuf.WireType.String, writer);
            var tok7 = ProtoW.StartSubItem(val22, writer);
            Write(val22, writer);
            ProtoW.EndSubItem(tok7, writer);
        }

        // Affinities is a single nested record under 523, written only when non-null.
        var val23 = obj.Affinities;
        if (val23 != null)
        {
            ProtoW.WriteFieldHeader(523, ProtoBuf.WireType.String, writer);
            var tok8 = ProtoW.StartSubItem(val23, writer);
            Write(val23, writer);
            ProtoW.EndSubItem(tok8, writer);
        }

        // RegularZoneId is written last even though its number follows the lists. Like the other
        // Int32 fields, it is written whatever its value.
        var val24 = obj.RegularZoneId;
        ProtoW.WriteFieldHeader(524, ProtoBuf.WireType.Variant, writer);
        ProtoW.WriteInt32(val24, writer);
    }

    /// <summary>
    /// value may come in as null, a plain RpgCharacter or a subtype. The final type depends on
    /// which subtype field, if any, appears in the data.
    /// </summary>
    private static Domain.Rpg.RpgCharacter Read(Domain.Rpg.RpgCharacter value, ProtoR reader)
    {
        int num;
        // Example of the order Write produces: 30285 comes first while value is null, so the
        // PelnevikCharacter reader builds the object, and fields 501 onward then set base
        // properties on it. Example of the other order: 501 arrives first and creates a plain
        // RpgCharacter, then 30285 replaces it with a PelnevikCharacter through Merge.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // When value is still null, the cast below yields null and the PelnevikCharacter
                // reader builds the instance itself. Base fields that come later land on that
                // subtype instance, because the base cases only create an object when value is
                // null.
                case 30285:
                    {
                        // When value is already a PelnevikCharacter, for example because a second
                        // 30285 record follows the first, no new object is made. The sub-record
                        // merges into the same instance.
                        if (value != null && !(value is Domain.Pelnevik.PelnevikCharacter))
                        {
                            var created = new Domain.Pelnevik.PelnevikCharacter();
                            ProtoR.NoteObject(created, reader);
                            // Base fields can arrive before this subtype field and will already
                            // have built a plain RpgCharacter. Merge copies what was read so far
                            // into the new PelnevikCharacter, so those values survive the type
                            // change. The new instance is noted before the merge, so the reader
                            // tracks it and not the base object it replaces.
                            value = (Domain.Rpg.RpgCharacter)ProtoR.Merge(reader, value, created);
                        }

                        // After the branch above, value is null or a PelnevikCharacter, so this
                        // cast cannot fail.
                        var val = (Domain.Pelnevik.PelnevikCharacter)value;
                        var tok = ProtoR.StartSubItem(reader);
                        var val2 = Read(val, reader);
                        ProtoR.EndSubItem(tok, reader);
                        // The subtype reader's result replaces value, so an instance it created
                        // becomes the object that later base fields are written into.
                        value = val2;
                        continue;
                    }
                case 31103:
                    {
                        // Same type upgrade as the PelnevikCharacter case above, for
                        // GenrpgCharacter.
                        if (value != null && !(value is Domain.Genrpg.GenrpgCharacter))
                        {
                            var created2 = new Domain.Genrpg.GenrpgCharacter();
                            ProtoR.NoteObject(created2, reader);
                            value = (Domain.Rpg.RpgCharacter)ProtoR.Merge(reader, value, created2);
                        }

                        // The same reasoning as the 30285 case holds here. value is null or a
                        // GenrpgCharacter at this point.
                        var val3 = (Domain.Genrpg.GenrpgCharacter)value;
                        var tok2 = ProtoR.StartSubItem(reader);
                        var val4 = Read(val3, reader);
                        ProtoR.EndSubItem(tok2, reader);
                        value = val4;
                        continue;
                    }
                case 501:
                    {
                        // Base fields are set on whatever instance already exists, including a
                        // subtype created by field 30285 or 31103.
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        // ReadInt32 decodes the varint that WriteInt32 produced, including the
                        // 10-byte form of a negative value.
                        var val5 = reader.ReadInt32();
                        value.MonsterTypeId = val5;
                        continue;
                    }
                case 502:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        var val6 = reader.ReadInt32();
                        value.FactionCategoryId = val6;
                        continue;
                    }
                case 503:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        var val7 = reader.ReadInt32();
                        value.JobTypeId = val7;
                        continue;
                    }
                case 504:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        var val8 = reader.ReadInt32();
                        value.FactionId = val8;
                        continue;
                    }
                case 505:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        var val9 = reader.ReadInt32();
                        value.LocationId = val9;
                        continue;
                    }
                case 506:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        // ReadSingle takes the 4 Fixed32 bytes written for Power.
                        var val10 = reader.ReadSingle();
                        value.Power = val10;
                        continue;
                    }
                case 507:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        var val11 = reader.ReadInt32();
                        value.BaseMana = val11;
                        continue;
                    }
                case 508:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        var val12 = reader.ReadSingle();
                        value.MoveSpeed = val12;
                        continue;
                    }
                case 509:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        var val13 = reader.ReadInt32();
                        value.ExtraSpawnTableId = val13;
                        continue;
                    }
                case 510:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        var val14 = reader.ReadInt32();
                        value.Remorts = val14;
                        continue;
                    }
                case 511:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        var val15 = reader.ReadInt32();
                        value.TotalRemortLevels = val15;
                        continue;
                    }
                case 512:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        var val16 = reader.ReadInt32();
                        value.MaxRemortLevel = val16;
                        continue;
                    }
                case 513:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        var val17 = reader.ReadInt32();
                        value.SkillPoints = val17;
                        continue;
                    }
                case 514:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        var val18 = reader.ReadInt32();
                        value.WorldId = val18;
                        continue;
                    }
                case 515:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        var val19 = reader.ReadInt32();
                        value.ZoneId = val19;
                        continue;
                    }
                case 516:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        // As with ArtUrl, a null result leaves the current ZoneEntrance in place.
                        var text = reader.ReadString();
                        if (text != null)
                        {
                            value.ZoneEntrance = text;
                        }

                        continue;
                    }
                case 517:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        // If Spells was null, a new list is filled and then assigned below.
                        var val20 = value.Spells;
                        var val21 = val20;
                        if (val20 == null)
                        {
                            val20 = new List<Domain.Rpg.MonsterSpell>();
                        }

                        // The field number is saved before the loop. TryReadFieldHeader consumes
                        // the next header only when it carries this same number. Any other header
                        // is left for the outer while loop to read.
                        var fieldNumber = reader.FieldNumber;
                        // Elements are not packed. Each element carries its own header, and a run
                        // of consecutive headers with the same number is read in one pass. A
                        // later, separate run of the same field comes back into this case and
                        // appends again.
                        do
                        {
                            var list = val20;
                            var tok = ProtoR.StartSubItem(reader);
                            // Passing null means no existing spell is used as a merge target. Each
                            // element on the wire becomes a separately read item.
                            var val22 = Read((Domain.Rpg.MonsterSpell)null, reader);
                            ProtoR.EndSubItem(tok, reader);
                            list.Add(val22);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));

                        // val21 still holds the list the property had on entry. Only a newly
                        // created list is assigned back. An existing list had the items appended
                        // in place, so reading merges into what the object already held. Example:
                        // 2 spells already present plus 3 on the wire leaves 5.
                        val21 = ((val21 != val20) ? val20 : null);
                        if (val21 != null)
                        {
                            value.Spells = val21;
                        }

                        continue;
                    }
                case 518:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        var text2 = reader.ReadString();
                        if (text2 != null)
                        {
                            value.EnterZoneData = text2;
                        }

                        continue;
                    }
                case 519:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        // Stats use the same list pattern as Spells: append to an existing list in
                        // place, or fill a new list and assign it.
                        var val23 = value.Stats;
                        var val24 = val23;
                        if (val23 == null)
                        {
                            val23 = new List<Domain.Rpg.Stat>();
                        }

                        var fieldNumber2 = reader.FieldNumber;
                        do
                        {
                            var list2 = val23;
                            var tok2 = ProtoR.StartSubItem(reader);
                            var val25 = Read((Domain.Rpg.Stat)null, reader);
                            ProtoR.EndSubItem(tok2, reader);
                            list2.Add(val25);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber2));

                        val24 = ((val24 != val23) ? val23 : null);
                        if (val24 != null)
                        {
                            value.Stats = val24;
                        }

                        continue;
                    }
                case 520:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        // CurrentQuests use the same append-or-assign list pattern.
                        var val26 = value.CurrentQuests;
                        var val27 = val26;
                        if (val26 == null)
                        {
                            val26 = new List<Domain.Rpg.Quest>();
                        }

                        var fieldNumber3 = reader.FieldNumber;
                        do
                        {
                            var list3 = val26;
                            var tok3 = ProtoR.StartSubItem(reader);
                            var val28 = Read((Domain.Rpg.Quest)null, reader);
                            ProtoR.EndSubItem(tok3, reader);
                            list3.Add(val28);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber3));

                        val27 = ((val27 != val26) ? val26 : null);
                        if (val27 != null)
                        {
                            value.CurrentQuests = val27;
                        }

                        continue;
                    }
                case 521:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        // Effects use the same append-or-assign pattern, but each element is read
                        // as a BaseEffect.
                        var val29 = value.Effects;
                        var val30 = val29;
                        if (val29 == null)
                        {
                            val29 = new List<Domain.Rpg.MonsterEffect>();
                        }

                        var fieldNumber4 = reader.FieldNumber;
                        do
                        {
                            var list4 = val29;
                            var tok4 = ProtoR.StartSubItem(reader);
                            // Elements go through the BaseEffect reader and are then cast. An
                            // element that reads back as a BaseEffect that is not a MonsterEffect
                            // makes this cast throw InvalidCastException.
                            var val31 = (Domain.Rpg.MonsterEffect)(object)Read((Domain.Rpg.BaseEffect)null, reader);
                            ProtoR.EndSubItem(tok4, reader);
                            list4.Add(val31);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber4));

                        // As with Spells, only a newly created list is assigned back.
                        val30 = ((val30 != val29) ? val29 : null);
                        if (val30 != null)
                        {
                            value.Effects = val30;
                        }

                        continue;
                    }
                case 522:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        var val32 = value.MyItems;
                        // MyItems is a single nested record, and the current value is passed in so
                        // the data merges into it.
                        var tok5 = ProtoR.StartSubItem(reader);
                        var val33 = Read(val32, reader);
                        ProtoR.EndSubItem(tok5, reader);
                        var val34 = val33;
                        if (val34 != null)
                        {
                            value.MyItems = val34;
                        }

                        continue;
                    }
                case 523:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        // Affinities merge into the existing value in the same way as MyItems.
                        var val35 = value.Affinities;
                        var tok6 = ProtoR.StartSubItem(reader);
                        var val36 = Read(val35, reader);
                        ProtoR.EndSubItem(tok6, reader);
                        var val37 = val36;
                        if (val37 != null)
                        {
                            value.Affinities = val37;
                        }

                        continue;
                    }
                case 524:
                    {
                        if (value == null)
                        {
                            value = new Domain.Rpg.RpgCharacter();
                            ProtoR.NoteObject(value, reader);
                        }

                        // RegularZoneId is read like the other Int32 fields, and a later
                        // occurrence overwrites an earlier one.
                        var val38 = reader.ReadInt32();
                        value.RegularZoneId = val38;
                        continue;
                    }
            }

            // Any field number missing from the switch reaches this point. That includes subtype
            // numbers this method does not list.
            if (value == null)
            {
                value = new Domain.Rpg.RpgCharacter();
                ProtoR.NoteObject(value, reader);
            }

            reader.SkipField();
        }

        // An empty record yields a plain RpgCharacter, never null.
        if (value == null)
        {
            value = new Domain.Rpg.RpgCharacter();
            ProtoR.NoteObject(value, reader);
        }

        return value;
    }

    /// <summary>
    /// Only the subtype record is ever written here. A plain RpgCharacterStub produces no fields at
    /// all.
    /// </summary>
    private static void Write(Domain.Rpg.RpgCharacterStub obj, ProtoW writer)
    {
        // PelnevikCharacterStub is tested before GenrpgCharacterStub, so an object that passes
        // both tests is written as a PelnevikCharacterStub. Unlike RpgCharacter, no fields follow
        // the subtype record, so the outer record holds at most one field.
        if (obj is Domain.Pelnevik.PelnevikCharacterStub)
        {
            // (31772 << 3) | 2 = 254178, so this header takes three varint bytes.
            ProtoW.WriteFieldHeader(31772, ProtoBuf.WireType.String, writer);
            var tok = ProtoW.StartSubItem(null, writer);
            // The cast makes the call bind to the PelnevikCharacterStub overload, not back to this
            // method.
            Write(obj as Domain.Pelnevik.PelnevikCharacterStub, writer);
            ProtoW.EndSubItem(tok, writer);
        }
        else if (obj is Domain.Genrpg.GenrpgCharacterStub)
        {
            // (32476 << 3) | 2 = 259810, which also needs three varint bytes.
            ProtoW.WriteFieldHeader(32476, ProtoBuf.WireType.String, writer);
            var tok2 = ProtoW.StartSubItem(null, writer);
            Write(obj as Domain.Genrpg.GenrpgCharacterStub, writer);
            ProtoW.EndSubItem(tok2, writer);
        }
        else if (!object.ReferenceEquals(obj.GetType(), typeof(Domain.Rpg.RpgCharacterStub)))
        {
            // Any other class deriving from RpgCharacterStub throws here, and nothing has been
            // written by then.
            ThrowUnexpectedSubtype(typeof(Domain.Rpg.RpgCharacterStub), obj.GetType());
        }
    }
}
