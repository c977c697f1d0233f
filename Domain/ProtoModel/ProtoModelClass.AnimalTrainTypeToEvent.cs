/*
 * Converts several Pelnevik domain types to and from the protobuf wire format by calling
 * protobuf-net's ProtoReader and ProtoWriter directly. Each Write overload first checks that the
 * object's runtime type is exactly the declared type. It then emits each member under a fixed
 * field number, and nested items go through the overload for their own type. Each Read overload
 * walks the field headers of one message and creates the target object on first need. It merges
 * repeated fields into any list already present and skips unknown field numbers. A Read and a
 * Write for the same type must use the same field numbers and wire types, or data written by one
 * will be skipped or misread by the other.
 */
using System;
using System.Collections.Generic;

public sealed partial class ProtoModelClass : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Reads one AnimalTrainType message, fields 1 to 10, and merges it into value when the caller
    /// passes an existing instance. Passing null makes the method create a new instance. Every path
    /// ends with a non-null object, so an empty message still returns a default-constructed
    /// AnimalTrainType.
    /// </summary>
    private static global::Domain.Pelnevik.AnimalTrainType Read(global::Domain.Pelnevik.AnimalTrainType value, global::ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns the next field number, or 0 at the end of the current message or
        // sub-item, so the loop ends exactly at the message boundary set by any enclosing
        // StartSubItem.
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    // Each case creates the instance on first use, so the object exists only once
                    // some field has been seen. The new object is passed to NoteObject before any
                    // of its members are set.
                    if ((object)value == null) {
                        global::Domain.Pelnevik.AnimalTrainType newValue = new global::Domain.Pelnevik.AnimalTrainType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue, source);
                        value = newValue;
                    }
                    // Scalar fields are assigned unconditionally, so when a field number appears
                    // twice the later value wins, as protobuf merge rules expect.
                    int input0 = source.ReadInt32();
                    value.Id = input0;
                    break;
                case 2:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.AnimalTrainType newValue_1 = new global::Domain.Pelnevik.AnimalTrainType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_1, source);
                        value = newValue_1;
                    }
                    int input1 = source.ReadInt32();
                    value.SpeciesTypeId = input1;
                    break;
                case 3:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.AnimalTrainType newValue_2 = new global::Domain.Pelnevik.AnimalTrainType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_2, source);
                        value = newValue_2;
                    }
                    int input2 = source.ReadInt32();
                    value.EventGroupTypeId = input2;
                    break;
                case 4:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.AnimalTrainType newValue_3 = new global::Domain.Pelnevik.AnimalTrainType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_3, source);
                        value = newValue_3;
                    }
                    // ReadString's result is assigned only when non-null, so an existing Name on a
                    // merged instance is never replaced with null.
                    string input3 = source.ReadString();
                    if (input3 != null) {
                        value.Name = input3;
                    }
                    break;
                case 5:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.AnimalTrainType newValue_4 = new global::Domain.Pelnevik.AnimalTrainType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_4, source);
                        value = newValue_4;
                    }
                    string input4 = source.ReadString();
                    if (input4 != null) {
                        value.Description = input4;
                    }
                    break;
                case 6:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.AnimalTrainType newValue_5 = new global::Domain.Pelnevik.AnimalTrainType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_5, source);
                        value = newValue_5;
                    }
                    string input5 = source.ReadString();
                    if (input5 != null) {
                        value.IconUrl = input5;
                    }
                    break;
                case 7:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.AnimalTrainType newValue_6 = new global::Domain.Pelnevik.AnimalTrainType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_6, source);
                        value = newValue_6;
                    }
                    int input6 = source.ReadInt32();
                    value.EnergyCost = input6;
                    break;
                case 8:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.AnimalTrainType newValue_7 = new global::Domain.Pelnevik.AnimalTrainType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_7, source);
                        value = newValue_7;
                    }
                    // Repeated field 8 reuses the list already on the object when there is one.
                    // New items are appended after any existing entries rather than replacing
                    // them.
                    global::System.Collections.Generic.IList<global::Domain.Pelnevik.AnimalStatTrainAmount> oldValue_0 = value.StatTrainAmounts;
                    global::System.Collections.Generic.IList<global::Domain.Pelnevik.AnimalStatTrainAmount> list_0 = oldValue_0;
                    // When the property is null a fresh List is created here, but it is assigned
                    // back only after the loop, by the reference comparison below.
                    if (oldValue_0 == null) {
                        oldValue_0 = new global::System.Collections.Generic.List<global::Domain.Pelnevik.AnimalStatTrainAmount>();
                    }
                    // The current field number is captured so that TryReadFieldHeader can keep
                    // consuming consecutive entries of the same repeated field in one pass.
                    int field_0 = source.FieldNumber;
                    do {
                        global::System.Collections.Generic.IList<global::Domain.Pelnevik.AnimalStatTrainAmount> oldListValueItemParent_0 = oldValue_0;
                        // Each list entry is a length-delimited sub-message: StartSubItem limits
                        // the nested Read to that entry's bytes, and EndSubItem must follow it so
                        // the outer reader resumes after the entry.
                        global::ProtoBuf.SubItemToken token_0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Null is passed so that the AnimalStatTrainAmount overload of Read always
                        // builds a new element rather than merging into an existing one.
                        global::Domain.Pelnevik.AnimalStatTrainAmount listValueItemParent_0 = Read((global::Domain.Pelnevik.AnimalStatTrainAmount)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token_0, source);
                        oldListValueItemParent_0.Add(listValueItemParent_0);
                    } while (source.TryReadFieldHeader(field_0));
                    // If the original list was reused (list_0 and oldValue_0 are the same
                    // reference), list_0 becomes null and the setter is skipped. If a new List was
                    // created, list_0 stays non-null and is assigned. Example: StatTrainAmounts is
                    // null, a new List is made, and null != new List, so the property is set.
                    list_0 = (object)list_0 == (object)oldValue_0 ? null : oldValue_0;
                    if (list_0 != null) {
                        value.StatTrainAmounts = list_0;
                    }
                    break;
                case 9:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.AnimalTrainType newValue_8 = new global::Domain.Pelnevik.AnimalTrainType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_8, source);
                        value = newValue_8;
                    }
                    string input8 = source.ReadString();
                    if (input8 != null) {
                        value.ArtUrl = input8;
                    }
                    break;
                case 10:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.AnimalTrainType newValue_9 = new global::Domain.Pelnevik.AnimalTrainType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_9, source);
                        value = newValue_9;
                    }
                    int input9 = source.ReadInt32();
                    value.Version = input9;
                    break;
                // Unknown field numbers still cause the object to be created, then SkipField
                // discards the field's payload according to its wire type, so newer writers with
                // extra fields stay readable.
                default:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.AnimalTrainType newValue_10 = new global::Domain.Pelnevik.AnimalTrainType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_10, source);
                        value = newValue_10;
                    }
                    source.SkipField();
                    break;
            }
        }
        // Reached when the message had no fields at all and the caller passed null; this
        // guarantees a non-null return.
        if ((object)value == null) {
            global::Domain.Pelnevik.AnimalTrainType newValue = new global::Domain.Pelnevik.AnimalTrainType();
            global::ProtoBuf.ProtoReader.NoteObject(newValue, source);
            value = newValue;
        }
        return value;
    }
    
    /// <summary>
    /// Writes a PelnevikCharacter using field numbers 1001 to 1003, which the Read overload for
    /// this type mirrors.
    /// </summary>
    private static void Write(global::Domain.Pelnevik.PelnevikCharacter value, global::ProtoBuf.ProtoWriter dest) {
        // Subclasses are rejected: an instance whose runtime type differs from PelnevikCharacter
        // makes ThrowUnexpectedSubtype raise rather than silently dropping the subclass members.
        if ((object)value.GetType() != (object)typeof(global::Domain.Pelnevik.PelnevikCharacter)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Pelnevik.PelnevikCharacter), value.GetType());
        }
        // A null StudAnimals writes nothing. An empty list writes nothing too, so a reader cannot
        // tell null from empty and leaves the property as it was.
        global::System.Collections.Generic.IList<global::Domain.Pelnevik.Animal> localValue_0 = value.StudAnimals;
        if (localValue_0 != null) {
            global::System.Collections.Generic.IList<global::Domain.Pelnevik.Animal> listValue_0 = localValue_0;
            using (global::System.Collections.Generic.IEnumerator<global::Domain.Pelnevik.Animal> en_0 = listValue_0.GetEnumerator()) {
                while (en_0.MoveNext()) {
                    global::Domain.Pelnevik.Animal arrayItemValue_0 = en_0.Current;
                    // Every animal gets its own header for field 1001 with the length-delimited
                    // wire type; the list is written as repeated entries, not as one packed block.
                    // Header value is (1001 << 3) | 2 = 8010.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1001, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem and EndSubItem frame the nested write so that the entry is
                    // prefixed with its length. The Animal overload of Write produces the body
                    // between them.
                    global::ProtoBuf.SubItemToken sstoken_0 = global::ProtoBuf.ProtoWriter.StartSubItem(arrayItemValue_0, dest);
                    Write(arrayItemValue_0, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(sstoken_0, dest);
                }
            }
        }
        // Int64 fields are always written, including zero, so the Read side always sees field
        // 1002. Header (1002 << 3) | 0 = 8016 is sent as the varint bytes 0xD0 0x3E.
        long localValue_1 = value.VisitingRanchOfThisUserDatabaseId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1002, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(localValue_1, dest);
        long localValue_2 = value.CurrentRidingAnimalId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1003, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(localValue_2, dest);
    }
    
    /// <summary>
    /// Reads one PelnevikCharacter message and merges it into value when one is given. Field numbers
    /// 1001 to 1003 mirror the Write above, and any other number is skipped.
    /// </summary>
    private static global::Domain.Pelnevik.PelnevikCharacter Read(global::Domain.Pelnevik.PelnevikCharacter value, global::ProtoBuf.ProtoReader source) {
        int num;
        // Same lazy-create and merge pattern as the other Read overloads, here keyed on field
        // numbers 1001 to 1003.
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1001:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.PelnevikCharacter newValue = new global::Domain.Pelnevik.PelnevikCharacter();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue, source);
                        value = newValue;
                    }
                    // StudAnimals follows the same rule as other repeated fields: new entries are
                    // appended after an existing list, and the setter is called only when a new
                    // List had to be created.
                    global::System.Collections.Generic.IList<global::Domain.Pelnevik.Animal> oldValue_0 = value.StudAnimals;
                    global::System.Collections.Generic.IList<global::Domain.Pelnevik.Animal> list_0 = oldValue_0;
                    if (oldValue_0 == null) {
                        oldValue_0 = new global::System.Collections.Generic.List<global::Domain.Pelnevik.Animal>();
                    }
                    int field_0 = source.FieldNumber;
                    do {
                        global::System.Collections.Generic.IList<global::Domain.Pelnevik.Animal> oldListValueItemParent_0 = oldValue_0;
                        global::ProtoBuf.SubItemToken token_0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each animal is read into a new object via the Animal overload of Read,
                        // bounded by the sub-item token.
                        global::Domain.Pelnevik.Animal listValueItemParent_0 = Read((global::Domain.Pelnevik.Animal)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token_0, source);
                        oldListValueItemParent_0.Add(listValueItemParent_0);
                    } while (source.TryReadFieldHeader(field_0));
                    // Same reference check as elsewhere: a reused list needs no setter call, and a
                    // newly built one is assigned.
                    list_0 = (object)list_0 == (object)oldValue_0 ? null : oldValue_0;
                    if (list_0 != null) {
                        value.StudAnimals = list_0;
                    }
                    break;
                case 1002:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.PelnevikCharacter newValue_1 = new global::Domain.Pelnevik.PelnevikCharacter();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_1, source);
                        value = newValue_1;
                    }
                    // ReadInt64 pairs with WriteInt64 on field 1002. A mismatched integer width on
                    // either side would corrupt values above the 32-bit range.
                    long input1 = source.ReadInt64();
                    value.VisitingRanchOfThisUserDatabaseId = input1;
                    break;
                case 1003:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.PelnevikCharacter newValue_2 = new global::Domain.Pelnevik.PelnevikCharacter();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_2, source);
                        value = newValue_2;
                    }
                    long input2 = source.ReadInt64();
                    value.CurrentRidingAnimalId = input2;
                    break;
                // Unknown field numbers, including fields 1 to 1000, are skipped, so data written
                // under other numbering reads as an empty character rather than failing.
                default:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.PelnevikCharacter newValue_3 = new global::Domain.Pelnevik.PelnevikCharacter();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_3, source);
                        value = newValue_3;
                    }
                    source.SkipField();
                    break;
            }
        }
        // Guarantees a non-null PelnevikCharacter even when the message body was empty.
        if ((object)value == null) {
            global::Domain.Pelnevik.PelnevikCharacter newValue = new global::Domain.Pelnevik.PelnevikCharacter();
            global::ProtoBuf.ProtoReader.NoteObject(newValue, source);
            value = newValue;
        }
        return value;
    }
    
    /// <summary>
    /// Writes a ClassType as fields 1 to 11. Ints and Version are always emitted, strings only when
    /// non-null, and the two lists only when non-null.
    /// </summary>
    private static void Write(global::Domain.Pelnevik.ClassType value, global::ProtoBuf.ProtoWriter dest) {
        // The exact-type check means a subclass of ClassType cannot be serialized through this
        // overload.
        if ((object)value.GetType() != (object)typeof(global::Domain.Pelnevik.ClassType)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Pelnevik.ClassType), value.GetType());
        }
        // Id is written even when it is 0, so field 1 is always present on the wire. For Id = 5
        // the bytes are tag 0x08 then 0x05.
        int localValue_0 = value.Id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(localValue_0, dest);
        // Null strings are omitted, so the reader keeps its default for Name, Description, IconUrl
        // or ArtUrl. An empty string is still written, as a zero-length field.
        string lvalue_0 = value.Name;
        if (lvalue_0 != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(lvalue_0, dest);
        }
        string lvalue_1 = value.Description;
        if (lvalue_1 != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(lvalue_1, dest);
        }
        string lvalue_2 = value.IconUrl;
        if (lvalue_2 != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(lvalue_2, dest);
        }
        // BlendShapeIndex, SpeciesTypeId and DefaultBreedId are plain varints and are written
        // unconditionally in field order 5, 6, 7.
        int localValue_1 = value.BlendShapeIndex;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(localValue_1, dest);
        int localValue_2 = value.SpeciesTypeId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(localValue_2, dest);
        int localValue_3 = value.DefaultBreedId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(localValue_3, dest);
        // Each ClassBlendShapeWeight is written as its own field 8 entry with a length prefix,
        // produced by the overload of Write for that type.
        global::System.Collections.Generic.IList<global::Domain.Pelnevik.ClassBlendShapeWeight> localValue_4 = value.BlendShapeWeights;
        if (localValue_4 != null) {
            global::System.Collections.Generic.IList<global::Domain.Pelnevik.ClassBlendShapeWeight> listValue_0 = localValue_4;
            using (global::System.Collections.Generic.IEnumerator<global::Domain.Pelnevik.ClassBlendShapeWeight> en_0 = listValue_0.GetEnumerator()) {
                while (en_0.MoveNext()) {
                    global::Domain.Pelnevik.ClassBlendShapeWeight arrayItemValue_0 = en_0.Current;
                    // Header for field 8 with the length-delimited wire type is (8 << 3) | 2 = 66.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken sstoken_0 = global::ProtoBuf.ProtoWriter.StartSubItem(arrayItemValue_0, dest);
                    Write(arrayItemValue_0, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(sstoken_0, dest);
                }
            }
        }
        // Stats follows the same per-entry framing under field 9, so the reader collects
        // consecutive field 9 entries into one list.
        global::System.Collections.Generic.IList<global::Domain.Pelnevik.BreedStat> localValue_5 = value.Stats;
        if (localValue_5 != null) {
            global::System.Collections.Generic.IList<global::Domain.Pelnevik.BreedStat> listValue_1 = localValue_5;
            using (global::System.Collections.Generic.IEnumerator<global::Domain.Pelnevik.BreedStat> en_1 = listValue_1.GetEnumerator()) {
                while (en_1.MoveNext()) {
                    global::Domain.Pelnevik.BreedStat arrayItemValue_1 = en_1.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken sstoken_1 = global::ProtoBuf.ProtoWriter.StartSubItem(arrayItemValue_1, dest);
                    Write(arrayItemValue_1, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(sstoken_1, dest);
                }
            }
        }
        // ArtUrl is field 10 here, while AnimalTrainType's Read uses field 9 for its ArtUrl. Field
        // numbers are per type and must match only within a type's own Read and Write.
        string lvalue_3 = value.ArtUrl;
        if (lvalue_3 != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(lvalue_3, dest);
        }
        // Version is always written last as field 11. Since the reader loops over headers, field
        // order on the wire is not required for reading.
        int localValue_6 = value.Version;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(localValue_6, dest);
    }
    
    /// <summary>
    /// Reads one ClassType message and merges it into value, mirroring the Write above field for
    /// field. Lists are appended to, and strings are assigned only when non-null.
    /// </summary>
    private static global::Domain.Pelnevik.ClassType Read(global::Domain.Pelnevik.ClassType value, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.ClassType newValue = new global::Domain.Pelnevik.ClassType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue, source);
                        value = newValue;
                    }
                    int input0 = source.ReadInt32();
                    value.Id = input0;
                    break;
                case 2:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.ClassType newValue_1 = new global::Domain.Pelnevik.ClassType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_1, source);
                        value = newValue_1;
                    }
                    string input1 = source.ReadString();
                    if (input1 != null) {
                        value.Name = input1;
                    }
                    break;
                case 3:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.ClassType newValue_2 = new global::Domain.Pelnevik.ClassType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_2, source);
                        value = newValue_2;
                    }
                    string input2 = source.ReadString();
                    if (input2 != null) {
                        value.Description = input2;
                    }
                    break;
                case 4:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.ClassType newValue_3 = new global::Domain.Pelnevik.ClassType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_3, source);
                        value = newValue_3;
                    }
                    string input3 = source.ReadString();
                    if (input3 != null) {
                        value.IconUrl = input3;
                    }
                    break;
                case 5:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.ClassType newValue_4 = new global::Domain.Pelnevik.ClassType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_4, source);
                        value = newValue_4;
                    }
                    int input4 = source.ReadInt32();
                    value.BlendShapeIndex = input4;
                    break;
                case 6:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.ClassType newValue_5 = new global::Domain.Pelnevik.ClassType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_5, source);
                        value = newValue_5;
                    }
                    int input5 = source.ReadInt32();
                    value.SpeciesTypeId = input5;
                    break;
                case 7:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.ClassType newValue_6 = new global::Domain.Pelnevik.ClassType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_6, source);
                        value = newValue_6;
                    }
                    int input6 = source.ReadInt32();
                    value.DefaultBreedId = input6;
                    break;
                case 8:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.ClassType newValue_7 = new global::Domain.Pelnevik.ClassType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_7, source);
                        value = newValue_7;
                    }
                    // BlendShapeWeights uses the list-merge pattern. An existing list receives new
                    // entries in place, and a missing one is created and then assigned.
                    global::System.Collections.Generic.IList<global::Domain.Pelnevik.ClassBlendShapeWeight> oldValue_0 = value.BlendShapeWeights;
                    global::System.Collections.Generic.IList<global::Domain.Pelnevik.ClassBlendShapeWeight> list_0 = oldValue_0;
                    if (oldValue_0 == null) {
                        oldValue_0 = new global::System.Collections.Generic.List<global::Domain.Pelnevik.ClassBlendShapeWeight>();
                    }
                    int field_0 = source.FieldNumber;
                    do {
                        global::System.Collections.Generic.IList<global::Domain.Pelnevik.ClassBlendShapeWeight> oldListValueItemParent_0 = oldValue_0;
                        global::ProtoBuf.SubItemToken token_0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Domain.Pelnevik.ClassBlendShapeWeight listValueItemParent_0 = Read((global::Domain.Pelnevik.ClassBlendShapeWeight)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token_0, source);
                        oldListValueItemParent_0.Add(listValueItemParent_0);
                    } while (source.TryReadFieldHeader(field_0));
                    // A reused list makes list_0 null so the setter is skipped, and a newly built
                    // list is assigned.
                    list_0 = (object)list_0 == (object)oldValue_0 ? null : oldValue_0;
                    if (list_0 != null) {
                        value.BlendShapeWeights = list_0;
                    }
                    break;
                case 9:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.ClassType newValue_8 = new global::Domain.Pelnevik.ClassType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_8, source);
                        value = newValue_8;
                    }
                    // Stats gets its own oldValue_1, list_1 and field_1 so that its merge state
                    // stays separate from the field 8 list.
                    global::System.Collections.Generic.IList<global::Domain.Pelnevik.BreedStat> oldValue_1 = value.Stats;
                    global::System.Collections.Generic.IList<global::Domain.Pelnevik.BreedStat> list_1 = oldValue_1;
                    if (oldValue_1 == null) {
                        oldValue_1 = new global::System.Collections.Generic.List<global::Domain.Pelnevik.BreedStat>();
                    }
                    int field_1 = source.FieldNumber;
                    do {
                        global::System.Collections.Generic.IList<global::Domain.Pelnevik.BreedStat> oldListValueItemParent_1 = oldValue_1;
                        global::ProtoBuf.SubItemToken token_1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each BreedStat entry is read into a new object by its own overload,
                        // inside the sub-item bounds.
                        global::Domain.Pelnevik.BreedStat listValueItemParent_1 = Read((global::Domain.Pelnevik.BreedStat)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token_1, source);
                        oldListValueItemParent_1.Add(listValueItemParent_1);
                    } while (source.TryReadFieldHeader(field_1));
                    // Same reference check for Stats: the setter runs only when a new List was
                    // created for it.
                    list_1 = (object)list_1 == (object)oldValue_1 ? null : oldValue_1;
                    if (list_1 != null) {
                        value.Stats = list_1;
                    }
                    break;
                case 10:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.ClassType newValue_9 = new global::Domain.Pelnevik.ClassType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_9, source);
                        value = newValue_9;
                    }
                    string input9 = source.ReadString();
                    if (input9 != null) {
                        value.ArtUrl = input9;
                    }
                    break;
                case 11:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.ClassType newValue_10 = new global::Domain.Pelnevik.ClassType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_10, source);
                        value = newValue_10;
                    }
                    int input10 = source.ReadInt32();
                    value.Version = input10;
                    break;
                // Unknown fields are skipped after the instance is ensured, so a message made only
                // of unknown fields still yields an object.
                default:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.ClassType newValue_11 = new global::Domain.Pelnevik.ClassType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue_11, source);
                        value = newValue_11;
                    }
                    source.SkipField();
                    break;
            }
        }
        // Empty-message case: returns a default ClassType rather than null.
        if ((object)value == null) {
            global::Domain.Pelnevik.ClassType newValue = new global::Domain.Pelnevik.ClassType();
            global::ProtoBuf.ProtoReader.NoteObject(newValue, source);
            value = newValue;
        }
        return value;
    }
    
    /// <summary>
    /// PelnevikCharacterStub has no serialized members, so the only work is the exact-type check
    /// and the message body stays empty.
    /// </summary>
    private static void Write(global::Domain.Pelnevik.PelnevikCharacterStub value, global::ProtoBuf.ProtoWriter dest) {
        if ((object)value.GetType() != (object)typeof(global::Domain.Pelnevik.PelnevikCharacterStub)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Pelnevik.PelnevikCharacterStub), value.GetType());
        }
    }
    
    /// <summary>
    /// Reads a PelnevikCharacterStub by skipping every field present. The result is always a new or
    /// given instance with nothing changed by the data.
    /// </summary>
    private static global::Domain.Pelnevik.PelnevikCharacterStub Read(global::Domain.Pelnevik.PelnevikCharacterStub value, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                // With no known field numbers, the switch has only a default branch; any field
                // present is discarded by SkipField.
                default:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.PelnevikCharacterStub newValue = new global::Domain.Pelnevik.PelnevikCharacterStub();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue, source);
                        value = newValue;
                    }
                    source.SkipField();
                    break;
            }
        }
        // Reached for the common case of an empty stub message, creating the instance that the
        // loop never needed.
        if ((object)value == null) {
            global::Domain.Pelnevik.PelnevikCharacterStub newValue = new global::Domain.Pelnevik.PelnevikCharacterStub();
            global::ProtoBuf.ProtoReader.NoteObject(newValue, source);
            value = newValue;
        }
        return value;
    }
    
    /// <summary>
    /// Like PelnevikCharacterStub, PelnevikConstants has no fields and is written as an empty message.
    /// </summary>
    private static void Write(global::Domain.Pelnevik.PelnevikConstants value, global::ProtoBuf.ProtoWriter dest) {
        // Only the exact-type check runs; a subclass of PelnevikConstants causes
        // ThrowUnexpectedSubtype instead of an empty write.
        if ((object)value.GetType() != (object)typeof(global::Domain.Pelnevik.PelnevikConstants)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Pelnevik.PelnevikConstants), value.GetType());
        }
    }
    
    /// <summary>
    /// Counterpart of the empty Write: every field is skipped, and the method returns the given
    /// instance or a new PelnevikConstants.
    /// </summary>
    private static global::Domain.Pelnevik.PelnevikConstants Read(global::Domain.Pelnevik.PelnevikConstants value, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                default:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.PelnevikConstants newValue = new global::Domain.Pelnevik.PelnevikConstants();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue, source);
                        value = newValue;
                    }
                    source.SkipField();
                    break;
            }
        }
        // Creates the instance when the message was empty and the caller passed null.
        if ((object)value == null) {
            global::Domain.Pelnevik.PelnevikConstants newValue = new global::Domain.Pelnevik.PelnevikConstants();
            global::ProtoBuf.ProtoReader.NoteObject(newValue, source);
            value = newValue;
        }
        return value;
    }
    
    /// <summary>
    /// PelnevikCurrencyType has no fields and is written as an empty message.
    /// </summary>
    private static void Write(global::Domain.Pelnevik.PelnevikCurrencyType value, global::ProtoBuf.ProtoWriter dest) {
        // Exact-type check only; nothing else is written for PelnevikCurrencyType.
        if ((object)value.GetType() != (object)typeof(global::Domain.Pelnevik.PelnevikCurrencyType)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Pelnevik.PelnevikCurrencyType), value.GetType());
        }
    }
    
    /// <summary>
    /// Skips all fields of a PelnevikCurrencyType message and returns the given or a new instance;
    /// no member is ever set from the data.
    /// </summary>
    private static global::Domain.Pelnevik.PelnevikCurrencyType Read(global::Domain.Pelnevik.PelnevikCurrencyType value, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                default:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.PelnevikCurrencyType newValue = new global::Domain.Pelnevik.PelnevikCurrencyType();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue, source);
                        value = newValue;
                    }
                    source.SkipField();
                    break;
            }
        }
        // Ensures a non-null return for an empty message.
        if ((object)value == null) {
            global::Domain.Pelnevik.PelnevikCurrencyType newValue = new global::Domain.Pelnevik.PelnevikCurrencyType();
            global::ProtoBuf.ProtoReader.NoteObject(newValue, source);
            value = newValue;
        }
        return value;
    }
    
    /// <summary>
    /// PelnevikDataUser has no fields and is written as an empty message.
    /// </summary>
    private static void Write(global::Domain.Pelnevik.PelnevikDataUser value, global::ProtoBuf.ProtoWriter dest) {
        // Exact-type check only; the PelnevikDataUser message body is always empty.
        if ((object)value.GetType() != (object)typeof(global::Domain.Pelnevik.PelnevikDataUser)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Pelnevik.PelnevikDataUser), value.GetType());
        }
    }
    
    /// <summary>
    /// Skips every field of a PelnevikDataUser message and returns the given or a new instance.
    /// </summary>
    private static global::Domain.Pelnevik.PelnevikDataUser Read(global::Domain.Pelnevik.PelnevikDataUser value, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                default:
                    if ((object)value == null) {
                        global::Domain.Pelnevik.PelnevikDataUser newValue = new global::Domain.Pelnevik.PelnevikDataUser();
                        global::ProtoBuf.ProtoReader.NoteObject(newValue, source);
                        value = newValue;
                    }
                    source.SkipField();
                    break;
            }
        }
        // Ensures a non-null PelnevikDataUser when no field was present.
        if ((object)value == null) {
            global::Domain.Pelnevik.PelnevikDataUser newValue = new global::Domain.Pelnevik.PelnevikDataUser();
            global::ProtoBuf.ProtoReader.NoteObject(newValue, source);
            value = newValue;
        }
        return value;
    }
    
    /// <summary>
    /// Writes an Event as fields 1 to 16. Every numeric, boolean and DateTime field is always
    /// emitted, and only Name and HostName are omitted when null.
    /// </summary>
    private static void Write(global::Domain.Pelnevik.Event value, global::ProtoBuf.ProtoWriter dest) {
        if ((object)value.GetType() != (object)typeof(global::Domain.Pelnevik.Event)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Pelnevik.Event), value.GetType());
        }
        // Id and HostId are Int64 varints. Negative values take the full 10-byte varint form,
        // since WriteInt64 does not zigzag-encode.
        long localValue_0 = value.Id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(localValue_0, dest);
        string lvalue_0 = value.Name;
        if (lvalue_0 != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(lvalue_0, dest);
        }
        long localValue_1 = value.HostId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(localValue_1, dest);
        string lvalue_1 = value.HostName;
        if (lvalue_1 != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(lvalue_1, dest);
        }
        // DateTime members are written with the length-delimited wire type because
        // BclHelpers.WriteDateTime emits them as a nested message, not as a single varint. The
        // reader must use the matching BclHelpers call.
        global::System.DateTime localValue_2 = value.CreateTime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.BclHelpers.WriteDateTime(localValue_2, dest);
        // FinishTime uses the same nested DateTime encoding under field 6 and is written even when
        // it holds DateTime's default value.
        global::System.DateTime localValue_3 = value.FinishTime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.BclHelpers.WriteDateTime(localValue_3, dest);
        // Fields 7 to 14 are plain Int32 varints written in order. Each costs one header byte
        // because every field number here is below 16.
        int localValue_4 = value.EventTypeId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(localValue_4, dest);
        int localValue_5 = value.BreedTypeId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(localValue_5, dest);
        int localValue_6 = value.MinLevel;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(localValue_6, dest);
        int localValue_7 = value.MaxLevel;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(localValue_7, dest);
        int localValue_8 = value.ClassTypeId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(localValue_8, dest);
        int localValue_9 = value.SpeciesTypeId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(localValue_9, dest);
        int localValue_10 = value.Entries;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(localValue_10, dest);
        int localValue_11 = value.EntryFee;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(localValue_11, dest);
        // Completed is written as a varint 0 or 1 under field 15, so false is still present on the
        // wire.
        bool localValue_12 = value.Completed;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(localValue_12, dest);
        // Purse is the last field, number 16, and the first whose header needs two bytes: (16 <<
        // 3) | 0 = 128, which encodes as 0x80 0x01.
        long localValue_13 = value.Purse;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(localValue_13, dest);
    }
}
