/*
 * Converts the listed domain types to and from the protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter. There is one static Read or Write overload per type, and nested
 * values are passed on by overload resolution on their static type. The writers first reject any
 * runtime subtype, then emit fields in ascending number order, skip null reference members but
 * always emit value-typed ones, and wrap each nested object between StartSubItem and EndSubItem.
 * The readers loop over field headers until the reader returns 0, create their target only when a
 * field arrives and register it with NoteObject, merge into a passed instance, skip unknown field
 * numbers and never return null. The methods share no state; the only coupling is that the field
 * numbers and wire types a Write emits must be handled by the matching Read.
 */
#pragma warning disable CS0169, CS1591, CS8981
    /// <summary>
    /// Provides protobuf serialization support for the following types:
    /// <see cref="Domain.PelnevikCharacterResult" />, <see cref="Domain.WorldFullDataResult" />, <see cref="Domain.ResultSet" />, <see cref="Domain.Tile" />, <see cref="Domain.TileType" />, <see cref="Domain.TutorialList" />, <see cref="Domain.Tutorial" />.
    /// </summary>
    public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Reads a PelnevikCharacterResult. When a is non-null, the fields are merged into it;
        /// otherwise a new instance is created and returned.
        /// </summary>
        private static Domain.PelnevikCharacterResult Read(Domain.PelnevikCharacterResult a, ProtoBuf.ProtoReader b)
        {
            var num = default(int);
            // ReadFieldHeader returns the next field number, or 0 once the current message or
            // sub-item is used up, so fields are accepted in any order. A field that occurs twice
            // is processed twice, and for scalars such as Ok or Id the later value wins.
            while ((num = b.ReadFieldHeader()) > 0)
            {
                // Field 1 is split off as case false, and all other numbers go through case true
                // with a when guard. A number with no matching guard, such as 9 or 42, falls to
                // default and is skipped.
                switch (num != 1)
                {
                    case false:
                        {
                            // The target is created only when a field actually arrives, and every
                            // case repeats this check so whichever field comes first creates it.
                            // NoteObject receives the new instance before any nested read in this
                            // case starts.
                            if (a is null)
                            {
                                Domain.PelnevikCharacterResult d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            Domain.Pelnevik.PelnevikCharacter character = a.ExtraData;

                            {
                                // StartSubItem reads the length prefix and limits the reader to
                                // that many bytes, so the nested reader's header loop stops at the
                                // end of the sub-message, not at the end of the outer message.
                                global::ProtoBuf.SubItemToken e = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                // Nested data goes through the Domain.Character overload and is
                                // then cast back. Whatever that overload returns must be a
                                // Domain.Pelnevik.PelnevikCharacter, or the cast throws
                                // InvalidCastException. Passing in the current ExtraData lets that
                                // overload merge into it.
                                Domain.Pelnevik.PelnevikCharacter character1 = (Domain.Pelnevik.PelnevikCharacter)(object)Read((Domain.Character)character, b);
                                // Each StartSubItem needs exactly one EndSubItem with its token
                                // before the outer loop reads its next header; this restores the
                                // outer message's bounds.
                                global::ProtoBuf.ProtoReader.EndSubItem(e, b);
                                character = character1;
                            }
                            Domain.Pelnevik.PelnevikCharacter character2 = character;
                            // ExtraData is set through SetExtraData, and only when the nested read
                            // produced an object, so a null result leaves whatever the instance
                            // already held.
                            if (character2 != null) a.SetExtraData(character2);
                            break;
                        }
                    case true when num == 2:
                        {
                            if (a is null)
                            {
                                Domain.PelnevikCharacterResult d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            string text = b.ReadString();
                            // The null check means Name is assigned only when ReadString yields a
                            // string; otherwise the earlier value is kept. The same pattern guards
                            // Msg, _DataString and _DataType below.
                            if (text != null) a.Name = text;
                            break;
                        }
                    case true when num == 3:
                        {
                            if (a is null)
                            {
                                Domain.PelnevikCharacterResult d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            // Ok is a value type and is assigned unconditionally, so the last
                            // field 3 in the stream decides it. If field 3 never appears, Ok keeps
                            // its prior or default value.
                            bool ok = b.ReadBoolean();
                            a.Ok = ok;
                            break;
                        }
                    case true when num == 4:
                        {
                            if (a is null)
                            {
                                Domain.PelnevikCharacterResult d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            // Field 4 has static type object, so it goes through the object
                            // overload of Read, starting from the current Data so that overload
                            // can build on it.
                            object data = a.Data;

                            {
                                global::ProtoBuf.SubItemToken e = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                object data1 = Read(data, b);
                                global::ProtoBuf.ProtoReader.EndSubItem(e, b);
                                data = data1;
                            }
                            object data2 = data;
                            // Data is replaced only by a non-null result; a null read leaves the
                            // existing value in place.
                            if (data2 != null) a.Data = data2;
                            break;
                        }
                    case true when num == 5:
                        {
                            if (a is null)
                            {
                                Domain.PelnevikCharacterResult d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            string text = b.ReadString();
                            if (text != null) a.Msg = text;
                            break;
                        }
                    case true when num == 6:
                        {
                            if (a is null)
                            {
                                Domain.PelnevikCharacterResult d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            int num1 = b.ReadInt32();
                            // Id is always assigned when field 6 appears. Because the writer below
                            // always emits field 6, a round trip restores it even when it is 0.
                            a.Id = num1;
                            break;
                        }
                    case true when num == 7:
                        {
                            if (a is null)
                            {
                                Domain.PelnevikCharacterResult d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            string text = b.ReadString();
                            // Fields 7 and 8 go to _DataString and _DataType, the same members the
                            // WorldFullDataResult writer puts under those numbers.
                            if (text != null) a._DataString = text;
                            break;
                        }
                    case true when num == 8:
                        {
                            if (a is null)
                            {
                                Domain.PelnevikCharacterResult d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            string text = b.ReadString();
                            if (text != null) a._DataType = text;
                            break;
                        }
                    default:
                        {
                            if (a is null)
                            {
                                Domain.PelnevikCharacterResult d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            // An unknown field still creates the target before SkipField discards
                            // it. A message carrying only, say, field 12 therefore yields a fresh
                            // instance with default members rather than null.
                            b.SkipField();
                            break;
                        }
                }
            }

            // Reached only when the loop saw no fields and no instance was passed in. For example,
            // an empty sub-message makes ReadFieldHeader return 0 at once, and this still returns
            // a new registered instance.
            if (a is null)
            {
                a = new();
                global::ProtoBuf.ProtoReader.NoteObject(a, b);
            }
            
            return a;
        }

        /// <summary>
        /// Writes a WorldFullDataResult as fields 1 to 8, using the numbering and wire types that
        /// the readers in this class expect for both result types.
        /// </summary>
        private static void Write(Domain.WorldFullDataResult a, ProtoBuf.ProtoWriter b)
        {
            // Only the exact type is accepted: an instance of a derived class reaches
            // ThrowUnexpectedSubtype instead of being written with only its base-class fields.
            if ((object)a.GetType() != typeof(Domain.WorldFullDataResult))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.WorldFullDataResult), a.GetType());
            }

            var extraData = a.ExtraData;
            if (extraData != null)
            {
                // The header for field 1 with wire type String is the byte 10, that is (1 << 3) |
                // 2. StartSubItem and EndSubItem bracket the nested Write so the sub-message is
                // length-prefixed, as the reader's StartSubItem expects.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.SubItemToken e = global::ProtoBuf.ProtoWriter.StartSubItem(extraData, b);
                Write(extraData, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(e, b);
            }
            
            var name = a.Name;
            if (name != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(name, b);
            }

            var ok = a.Ok;
            // Ok is written even when false, which costs two bytes: header 24, that is (3 << 3) |
            // 0, and the value 0. Readers therefore always see field 3.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteBoolean(ok, b);

            var data = a.Data;
            if (data != null)
            {
                // Data is written through the object overload of Write, matching the object
                // overload the readers use for field 4; a null Data writes nothing at all.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.SubItemToken e = global::ProtoBuf.ProtoWriter.StartSubItem(data, b);
                Write(data, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(e, b);
            }
            
            var msg = a.Msg;
            if (msg != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(msg, b);
            }
            
            // Id is written as a varint even when 0. Values 0 to 127 take one byte, while a
            // negative Id such as -1 is sign-extended to ten bytes under standard protobuf int32
            // encoding.
            var id = a.Id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(id, b);
            
            // Fields 7 and 8 are omitted when null, so on reading the target keeps whatever it
            // already had for them.
            var dataString = a._DataString;
            if (dataString != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(dataString, b);
            }
            
            var dataType = a._DataType;
            if (dataType != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(dataType, b);
            }
        }

        /// <summary>
        /// Reads a WorldFullDataResult and follows the same merge rules as the
        /// PelnevikCharacterResult reader. Field numbers 1 to 8 must match the Write method above.
        /// </summary>
        private static Domain.WorldFullDataResult Read(Domain.WorldFullDataResult a, ProtoBuf.ProtoReader b)
        {
            var num = default(int);
            while ((num = b.ReadFieldHeader()) > 0)
            {
                // Same dispatch and lazy-creation pattern as the PelnevikCharacterResult reader;
                // only the target type of field 1 differs.
                switch (num != 1)
                {
                    case false:
                        {
                            if (a is null)
                            {
                                Domain.WorldFullDataResult d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            Domain.Rpg.WorldFullData worldData = a.ExtraData;

                            {
                                global::ProtoBuf.SubItemToken e = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                // Unlike field 1 of PelnevikCharacterResult, this field is read
                                // straight into WorldFullData with no cast.
                                Domain.Rpg.WorldFullData worldData1 = Read(worldData, b);
                                global::ProtoBuf.ProtoReader.EndSubItem(e, b);
                                worldData = worldData1;
                            }
                            Domain.Rpg.WorldFullData worldData2 = worldData;
                            // As in the other result reader, only a non-null nested result reaches
                            // SetExtraData.
                            if (worldData2 != null) a.SetExtraData(worldData2);
                            break;
                        }
                    case true when num == 2:
                        {
                            if (a is null)
                            {
                                Domain.WorldFullDataResult d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            string text = b.ReadString();
                            if (text != null) a.Name = text;
                            break;
                        }
                    case true when num == 3:
                        {
                            if (a is null)
                            {
                                Domain.WorldFullDataResult d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            bool ok = b.ReadBoolean();
                            a.Ok = ok;
                            break;
                        }
                    case true when num == 4:
                        {
                            if (a is null)
                            {
                                Domain.WorldFullDataResult d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            object data = a.Data;

                            {
                                global::ProtoBuf.SubItemToken e = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                // Field 4 again goes through the object overload of Read, starting
                                // from the current Data, and a null result keeps the old value.
                                object data1 = Read(data, b);
                                global::ProtoBuf.ProtoReader.EndSubItem(e, b);
                                data = data1;
                            }
                            object data2 = data;
                            if (data2 != null) a.Data = data2;
                            break;
                        }
                    case true when num == 5:
                        {
                            if (a is null)
                            {
                                Domain.WorldFullDataResult d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            string text = b.ReadString();
                            if (text != null) a.Msg = text;
                            break;
                        }
                    case true when num == 6:
                        {
                            if (a is null)
                            {
                                Domain.WorldFullDataResult d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            int num1 = b.ReadInt32();
                            // Id is overwritten on every field 6, so duplicates resolve to the
                            // last one in the stream.
                            a.Id = num1;
                            break;
                        }
                    case true when num == 7:
                        {
                            if (a is null)
                            {
                                Domain.WorldFullDataResult d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            string text = b.ReadString();
                            if (text != null) a._DataString = text;
                            break;
                        }
                    case true when num == 8:
                        {
                            if (a is null)
                            {
                                Domain.WorldFullDataResult d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            string text = b.ReadString();
                            if (text != null) a._DataType = text;
                            break;
                        }
                    default:
                        {
                            if (a is null)
                            {
                                Domain.WorldFullDataResult d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            b.SkipField();
                            break;
                        }
                }
            }

            // When there were no fields and no caller instance, this still yields a new registered
            // instance, never null.
            if (a is null)
            {
                a = new();
                global::ProtoBuf.ProtoReader.NoteObject(a, b);
            }
            
            return a;
        }

        /// <summary>
        /// Writes each element of Results as its own field-1 entry, in list order. No count is
        /// written, so the reader rebuilds the list by collecting field-1 entries.
        /// </summary>
        private static void Write(Domain.ResultSet a, ProtoBuf.ProtoWriter b)
        {
            if ((object)a.GetType() != typeof(Domain.ResultSet))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.ResultSet), a.GetType());
            }

            var results = a.Results;
            // A null Results and an empty one both produce no bytes, so the reader cannot tell
            // them apart and leaves Results as it found it.
            if (results != null)
            {
                foreach (var result in results)
                {
                    // Each element gets its own header and length-prefixed sub-message. Three
                    // results produce three separate field-1 entries, not one packed block.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.SubItemToken e = global::ProtoBuf.ProtoWriter.StartSubItem(result, b);
                    Write(result, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(e, b);
                }
                
            }
        }

        /// <summary>
        /// Reads a ResultSet, appending every field-1 sub-message to Results as a new Domain.Result
        /// and skipping all other fields.
        /// </summary>
        private static Domain.ResultSet Read(Domain.ResultSet a, ProtoBuf.ProtoReader b)
        {
            var num = default(int);
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num != 1)
                {
                    case false:
                        {
                            if (a is null)
                            {
                                Domain.ResultSet d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            var results = a.Results;
                            {
                                // An existing Results list is appended to in place; only when it
                                // is null is a new List<Domain.Result> created here.
                                var list = results ?? new global::System.Collections.Generic.List<Domain.Result>();
                                // The field number is captured so that TryReadFieldHeader below
                                // continues only while the very next header is field 1 again.
                                var fieldNumber = b.FieldNumber;
                                // Consecutive field-1 entries are consumed in one pass. With
                                // headers 1, 1, 2, the loop reads two items, then
                                // TryReadFieldHeader declines field 2 and leaves it for the outer
                                // loop.
                                do
                                {
                                    global::ProtoBuf.SubItemToken e = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                    // Each item is read from null, so every element is a new
                                    // instance rather than being merged into an existing entry.
                                    Domain.Result item = Read((Domain.Result)null, b);
                                    global::ProtoBuf.ProtoReader.EndSubItem(e, b);
                                    list.Add(item);
                                }
                                while (b.TryReadFieldHeader(fieldNumber));
                                // If the list was the existing Results, it already holds the new
                                // items, so results becomes null and no reassignment happens. A
                                // freshly created list is kept so it can be assigned.
                                results = ReferenceEquals(results, list) ? null : list;
                            }
                            // Trace for headers 1, 2, 1 on a target with null Results: the first
                            // pass creates a list of one and assigns it, field 2 is skipped, and
                            // the second pass reuses that list and appends to it in place.
                            if (!ReferenceEquals(results, null)) a.Results = results;
                            break;
                        }
                    default:
                        {
                            if (a is null)
                            {
                                Domain.ResultSet d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            b.SkipField();
                            break;
                        }
                }
            }

            if (a is null)
            {
                a = new();
                global::ProtoBuf.ProtoReader.NoteObject(a, b);
            }
            
            return a;
        }

        /// <summary>
        /// Writes all seven Tile fields unconditionally, since each member read here is a value
        /// type; even a default Tile produces headers for fields 1 to 7.
        /// </summary>
        private static void Write(Domain.Tile a, ProtoBuf.ProtoWriter b)
        {
            if ((object)a.GetType() != typeof(Domain.Tile))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Tile), a.GetType());
            }

            var id = a.Id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(id, b);
            
            var tileTypeId = a.TileTypeId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(tileTypeId, b);
            
            // X and Y are plain int32 varints, so a negative coordinate costs ten bytes while
            // values 0 to 127 take one.
            var x = a.X;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(x, b);
            
            var y = a.Y;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(y, b);
            
            // PlacedOn goes through BclHelpers.WriteDateTime with wire type String, so it is
            // length-delimited on the wire and must be read back with BclHelpers.ReadDateTime.
            var placedOn = a.PlacedOn;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.BclHelpers.WriteDateTime(placedOn, b);

            // Rotation is a float written as Fixed32: four bytes whatever its value, after the
            // header 53, that is (6 << 3) | 5.
            var rotation = a.Rotation;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, b);
            global::ProtoBuf.ProtoWriter.WriteSingle(rotation, b);

            var age = a.Age;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(age, b);
        }

        /// <summary>
        /// Reads a Tile field by field. Every member is a value type, so each field present
        /// overwrites its member and each absent field leaves it at its prior or default value.
        /// </summary>
        private static Domain.Tile Read(Domain.Tile a, ProtoBuf.ProtoReader b)
        {
            var num = default(int);
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num != 1)
                {
                    case false:
                        {
                            if (a is null)
                            {
                                Domain.Tile d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            // Each integer field is assigned on every occurrence; a repeated field
                            // 1 leaves the last Id read.
                            int num1 = b.ReadInt32();
                            a.Id = num1;
                            break;
                        }
                    case true when num == 2:
                        {
                            if (a is null)
                            {
                                Domain.Tile d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            int num1 = b.ReadInt32();
                            a.TileTypeId = num1;
                            break;
                        }
                    case true when num == 3:
                        {
                            if (a is null)
                            {
                                Domain.Tile d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            int num1 = b.ReadInt32();
                            a.X = num1;
                            break;
                        }
                    case true when num == 4:
                        {
                            if (a is null)
                            {
                                Domain.Tile d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            int num1 = b.ReadInt32();
                            a.Y = num1;
                            break;
                        }
                    case true when num == 5:
                        {
                            if (a is null)
                            {
                                Domain.Tile d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            // Field 5 must be read with BclHelpers.ReadDateTime so the reader
                            // consumes the same length-delimited form the writer produced.
                            global::System.DateTime time1 = ProtoBuf.BclHelpers.ReadDateTime(b);
                            a.PlacedOn = time1;
                            break;
                        }
                    case true when num == 6:
                        {
                            if (a is null)
                            {
                                Domain.Tile d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            // ReadSingle pairs with the writer's Fixed32 encoding of Rotation.
                            float single = b.ReadSingle();
                            a.Rotation = single;
                            break;
                        }
                    case true when num == 7:
                        {
                            if (a is null)
                            {
                                Domain.Tile d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            int num1 = b.ReadInt32();
                            a.Age = num1;
                            break;
                        }
                    default:
                        {
                            if (a is null)
                            {
                                Domain.Tile d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            b.SkipField();
                            break;
                        }
                }
            }

            if (a is null)
            {
                a = new();
                global::ProtoBuf.ProtoReader.NoteObject(a, b);
            }
            
            return a;
        }

        /// <summary>
        /// Writes a TileType as fields 1 to 12. The four string members are omitted when null, and
        /// every numeric field, including Layer, is always written.
        /// </summary>
        private static void Write(Domain.TileType a, ProtoBuf.ProtoWriter b)
        {
            if ((object)a.GetType() != typeof(Domain.TileType))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.TileType), a.GetType());
            }

            var id = a.Id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(id, b);
            
            var name = a.Name;
            if (name != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(name, b);
            }

            var description = a.Description;
            if (description != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(description, b);
            }

            var iconUrl = a.IconUrl;
            if (iconUrl != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(iconUrl, b);
            }
            
            var artUrl = a.ArtUrl;
            if (artUrl != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(artUrl, b);
            }
            
            var dx = a.Dx;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(dx, b);
            
            var dy = a.Dy;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(dy, b);
            
            var layer = a.Layer;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, b);
            // Layer is written by its numeric enum value, but only for the four members listed.
            // Any other value, for example one made by casting an unlisted integer, goes to
            // ThrowEnumException after the field-8 header has already been written.
            switch (layer)
            {
                case Domain.TileType.MapLayer.Terrain: 
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(Domain.TileType.MapLayer.Terrain), b); break; 
                case Domain.TileType.MapLayer.Decoration: 
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(Domain.TileType.MapLayer.Decoration), b); break; 
                case Domain.TileType.MapLayer.jldkjfh: 
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(Domain.TileType.MapLayer.jldkjfh), b); break; 
                case Domain.TileType.MapLayer.Gao: 
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(Domain.TileType.MapLayer.Gao), b); break; 
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(b, layer); break;
            }

            var sellMoney = a.SellMoney;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, b);
            // SellMoney, EntityTypeId, EntityKey and Version follow as always-present varints with
            // field numbers 9 to 12.
            global::ProtoBuf.ProtoWriter.WriteInt32(sellMoney, b);
            
            var entityTypeId = a.EntityTypeId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(entityTypeId, b);
            
            var entityKey = a.EntityKey;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(entityKey, b);

            var version = a.Version;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(version, b);
        }

        /// <summary>
        /// Reads a TileType. Field 8 is translated from its wire integer to a MapLayer member by
        /// the table below, and every other numbered field maps straight onto one member.
        /// </summary>
        private static Domain.TileType Read(Domain.TileType a, ProtoBuf.ProtoReader b)
        {
            // layer lives outside the loop and starts at the enum's default. It is overwritten on
            // each field 8 before being copied into Layer.
            var layer = default(Domain.TileType.MapLayer);
            var num = default(int);
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num != 1)
                {
                    case false:
                        {
                            if (a is null)
                            {
                                Domain.TileType d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            int num1 = b.ReadInt32();
                            a.Id = num1;
                            break;
                        }
                    case true when num == 2:
                        {
                            if (a is null)
                            {
                                Domain.TileType d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            string text = b.ReadString();
                            // Name, Description, IconUrl and ArtUrl follow the same rule: they are
                            // assigned only when ReadString returns a non-null string.
                            if (text != null) a.Name = text;
                            break;
                        }
                    case true when num == 3:
                        {
                            if (a is null)
                            {
                                Domain.TileType d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            string text = b.ReadString();
                            if (text != null) a.Description = text;
                            break;
                        }
                    case true when num == 4:
                        {
                            if (a is null)
                            {
                                Domain.TileType d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            string text = b.ReadString();
                            if (text != null) a.IconUrl = text;
                            break;
                        }
                    case true when num == 5:
                        {
                            if (a is null)
                            {
                                Domain.TileType d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            string text = b.ReadString();
                            if (text != null) a.ArtUrl = text;
                            break;
                        }
                    case true when num == 6:
                        {
                            if (a is null)
                            {
                                Domain.TileType d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            int num1 = b.ReadInt32();
                            a.Dx = num1;
                            break;
                        }
                    case true when num == 7:
                        {
                            if (a is null)
                            {
                                Domain.TileType d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            int num1 = b.ReadInt32();
                            a.Dy = num1;
                            break;
                        }
                    case true when num == 8:
                        {
                            if (a is null)
                            {
                                Domain.TileType d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            int value = b.ReadInt32();
                            // Wire values 0, 1, 6 and 7 map to Terrain, Decoration, jldkjfh and
                            // Gao. A round trip through the writer holds only if those members
                            // have exactly these numeric values, and any other number, such as 2,
                            // goes to ThrowEnumException.
                            switch (value)
                            {
                                case 0: { layer = Domain.TileType.MapLayer.Terrain; break; }
                                case 1: { layer = Domain.TileType.MapLayer.Decoration; break; }
                                case 6: { layer = Domain.TileType.MapLayer.jldkjfh; break; }
                                case 7: { layer = Domain.TileType.MapLayer.Gao; break; }
                                default: b.ThrowEnumException(typeof(Domain.TileType.MapLayer), value); break;
                            }
                            Domain.TileType.MapLayer layer1 = layer;
                            // Layer is assigned after the switch, so a recognised value such as 6
                            // sets it to jldkjfh regardless of its previous value.
                            a.Layer = layer1;
                            break;
                        }
                    case true when num == 9:
                        {
                            if (a is null)
                            {
                                Domain.TileType d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            int num1 = b.ReadInt32();
                            a.SellMoney = num1;
                            break;
                        }
                    case true when num == 10:
                        {
                            if (a is null)
                            {
                                Domain.TileType d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            int num1 = b.ReadInt32();
                            a.EntityTypeId = num1;
                            break;
                        }
                    case true when num == 11:
                        {
                            if (a is null)
                            {
                                Domain.TileType d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            int num1 = b.ReadInt32();
                            a.EntityKey = num1;
                            break;
                        }
                    case true when num == 12:
                        {
                            if (a is null)
                            {
                                Domain.TileType d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            // Version is overwritten on each field 12, like the other integer
                            // members.
                            int num1 = b.ReadInt32();
                            a.Version = num1;
                            break;
                        }
                    default:
                        {
                            if (a is null)
                            {
                                Domain.TileType d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            b.SkipField();
                            break;
                        }
                }
            }

            if (a is null)
            {
                a = new();
                global::ProtoBuf.ProtoReader.NoteObject(a, b);
            }
            
            return a;
        }

        /// <summary>
        /// After the exact-type check, no fields are written, so any TutorialList serializes to an
        /// empty message.
        /// </summary>
        private static void Write(Domain.TutorialList a, ProtoBuf.ProtoWriter b)
        {
            if ((object)a.GetType() != typeof(Domain.TutorialList))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.TutorialList), a.GetType());
            }
        }

        /// <summary>
        /// Reads a TutorialList by skipping every field, so nothing from the stream reaches the
        /// result. A passed instance comes back unchanged; otherwise a new default instance is
        /// created.
        /// </summary>
        private static Domain.TutorialList Read(Domain.TutorialList a, ProtoBuf.ProtoReader b)
        {
            var num = default(int);
            while ((num = b.ReadFieldHeader()) > 0)
            {
                // With only a default case, every field number takes the same path: create the
                // target if needed, then SkipField.
                switch (num)
                {
                    default:
                        {
                            if (a is null)
                            {
                                Domain.TutorialList d = new();
                                global::ProtoBuf.ProtoReader.NoteObject(d, b);
                                a = d;
                            }
                            b.SkipField();
                            break;
                        }
                }
            }

            // An empty message with no caller instance also ends here, so the result is never
            // null.
            if (a is null)
            {
                a = new();
                global::ProtoBuf.ProtoReader.NoteObject(a, b);
            }
            
            return a;
        }

        /// <summary>
        /// Writes a Tutorial as fields 1 to 11 in ascending order, with the step list emitted as
        /// repeated field 9 between the spawn table ids and ArtUrl.
        /// </summary>
        private static void Write(Domain.Tutorial a, ProtoBuf.ProtoWriter b)
        {
            if ((object)a.GetType() != typeof(Domain.Tutorial))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Tutorial), a.GetType());
            }

            var id = a.Id;
            // Id is always written, even when 0.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(id, b);
            
            // NameId, Name, Description, IconUrl and ArtUrl are each omitted when null; Id,
            // Active, the two spawn table ids and Version are always written.
            var nameId = a.NameId;
            if (nameId != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(nameId, b);
            }

            var name = a.Name;
            if (name != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(name, b);
            }

            var description = a.Description;
            if (description != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(description, b);
            }

            var iconUrl = a.IconUrl;
            if (iconUrl != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(iconUrl, b);
            }
            
            // Active is written even when false, so a reader always receives field 6.
            var active = a.Active;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteBoolean(active, b);

            // FinishSpawnTableId takes field 7 and StartSpawnTableId field 8, so the fields follow
            // the numbering rather than the member names.
            var finishSpawnTableId = a.FinishSpawnTableId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(finishSpawnTableId, b);
            
            var startSpawnTableId = a.StartSpawnTableId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(startSpawnTableId, b);
            
            // Each step becomes its own length-prefixed field-9 entry, written by the Write
            // overload for the steps' element type. A null or empty Steps writes nothing, and a
            // reader cannot tell the two apart.
            var steps = a.Steps;
            if (steps != null)
            {
                foreach (var step in steps)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.SubItemToken e = global::ProtoBuf.ProtoWriter.StartSubItem(step, b);
                    Write(step, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(e, b);
                }
                
            }
            
            // ArtUrl is field 10 and is written after the steps, which keeps the output in
            // ascending field order.
            var artUrl = a.ArtUrl;
            if (artUrl != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(artUrl, b);
            }

            var version = a.Version;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, b);
            // Version closes the message as field 11 and is always present.
            global::ProtoBuf.ProtoWriter.WriteInt32(version, b);
        }
    }

#pragma warning restore CS0169, CS1591, CS8981
