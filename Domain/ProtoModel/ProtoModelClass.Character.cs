/*
 * Serializes and deserializes a Character and its two known subtypes in protocol buffer wire
 * format for the ProtoModelClass type model. Write first emits an optional nested block for an
 * RpgCharacter or a CombinatCharacter under field 30546 or 31096, then writes base fields 1 to 22.
 * Each nested record is handed to its own Write overload inside a length-prefixed sub-item. Read
 * accepts headers in any order, creates the Character lazily, and switches it to the subtype that
 * a subtype block names. It appends repeated entries to lists that already exist. Field numbers
 * and wire types in the two methods must stay paired, or one side will skip or misread what the
 * other produced.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using ProtoBuf.Meta;
    /// <summary>Represents a type-model, which specifies the layout and rules to be used when serializing and deserializing a set of types.</summary>
    public sealed partial class ProtoModelClass : TypeModel
    {
        /// <summary>
        /// Encodes character onto writer as a sequence of field records, with no framing of its
        /// own. Each nested object below gets its framing from the StartSubItem and EndSubItem
        /// calls placed around its Write call. character must not be null, because the exact-type
        /// test calls GetType on it. Null strings, null lists and null single sub-messages are left
        /// out. DateTime and int fields are always written, so a Level of 0 still costs two bytes:
        /// header 0x28, then 0x00.
        /// </summary>
        private static void Write(global::Domain.Character character, global::ProtoBuf.ProtoWriter writer)
        {
            // The as-cast tests the runtime type, so an instance of any class deriving from
            // RpgCharacter also takes this branch. RpgCharacter is tested before
            // CombinatCharacter, and because the two tests are chained with else, at most one
            // subtype block is written per object.
            global::Domain.Rpg.RpgCharacter rpgCharacter = character as global::Domain.Rpg.RpgCharacter;
            // Casting to object makes this a plain reference comparison, so no equality operator
            // defined on the domain types is consulted.
            if ((object)rpgCharacter != null)
            {
                // Field 30546 must equal the number Read tests to rebuild an RpgCharacter. The
                // header declares a length-delimited payload. Its tag is 30546 × 8 + 2 = 244370,
                // which needs a three-byte varint because it lies between 16384 and 2097152.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(30546, global::ProtoBuf.WireType.String, writer);
                // Opens the length-prefixed frame that will hold the subtype's own fields; the
                // length becomes known once EndSubItem runs with the returned token. Null is
                // passed as the instance here, whereas the member sub-items further down pass the
                // object being written.
                global::ProtoBuf.SubItemToken t = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                // The argument's static type, RpgCharacter, selects the subtype overload. Passing
                // character itself, typed Character, would resolve back to this method and recurse
                // without end.
                Write((global::Domain.Rpg.RpgCharacter)rpgCharacter, writer);
                // Closes the frame opened above. Every StartSubItem in this method is paired with
                // exactly one EndSubItem on its own token, in nesting order, so that the frames
                // nest properly.
                global::ProtoBuf.ProtoWriter.EndSubItem(t, writer);
            }
            else
            {
                // Reached only when the object is not an RpgCharacter. The same framing as the
                // RpgCharacter block is used, under a different field number.
                global::Domain.Combinat.CombinatCharacter combinatCharacter = character as global::Domain.Combinat.CombinatCharacter;
                if ((object)combinatCharacter != null)
                {
                    // Field 31096 must match the number Read tests for CombinatCharacter. Swapping
                    // it with 30546 on one side only would make Read build the other subtype from
                    // the same bytes.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(31096, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken t = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                    // As in the RpgCharacter block, the argument's declared type selects the
                    // CombinatCharacter overload instead of this method.
                    Write((global::Domain.Combinat.CombinatCharacter)combinatCharacter, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(t, writer);
                }
                else if ((object)(((object)character).GetType()) != (object)typeof(global::Domain.Character))
                {
                    // Throws, naming Character as the expected type together with the object's
                    // actual runtime type. Nothing after this call runs for that object.
                    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Character), ((object)character).GetType());
                }
            }
            {
                // The base fields follow in all three cases, so on the wire a subtype block comes
                // before field 1. Fields go out in ascending order from 1 to 22. Read places each
                // value by its header, not by this order.
                string val = character.Id;
                // A null string is not written at all. On reading, an absent field leaves whatever
                // value the target object already holds, so a null here and an unchanged value
                // look the same to Read.
                if (val != null)
                {
                    // The tag for field 1 with the length-delimited type is 1 × 8 + 2 = 10, a
                    // single byte 0x0A. WriteString then writes the UTF-8 byte length followed by
                    // the bytes.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
                // The string local is reused for each string property. Each property gets its own
                // null check, so a null UserId does not stop Name from being written.
                val = character.UserId;
                if (val != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
                // DateTime is a value type, so this field has no null check. Even the default
                // DateTime produces a field 3 record.
                global::System.DateTime value = character.LastBackupTime;
                // The header is length-delimited because BclHelpers.WriteDateTime emits the value
                // as a small nested record. Read decodes it with BclHelpers.ReadDateTime under the
                // same field number.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.BclHelpers.WriteDateTime(value, writer);
                val = character.Name;
                if (val != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
                // Level is always written as a varint. Example: Level 5 gives the header 5 × 8 + 0
                // = 40, byte 0x28, then the value byte 0x05, two bytes in all. A negative Level is
                // sign-extended by the varint rules and takes ten bytes for the value.
                int value2 = character.Level;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
                // Version is field 6 with the same varint encoding. Read stores it as it arrives,
                // so no version comparison takes place in this pair of methods.
                int value3 = character.Version;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
                // Maps is one nested message, not a list. A null value writes nothing; otherwise a
                // single field 7 frame wraps the output of the MapList overload.
                global::Domain.MapList value4 = character.Maps;
                if (value4 != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                    // Here the object itself is handed to StartSubItem, unlike the subtype frames
                    // at the top, which pass null.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value4, writer);
                    Write(value4, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
                // Repeated field: each achievement becomes its own field 8 record with its own
                // frame, not one record holding the whole list. Example: three achievements
                // produce three field 8 headers and three length prefixes, and Read appends them
                // in the same order. A null list and an empty list both write nothing, so Read
                // cannot tell them apart.
                global::System.Collections.Generic.IList<global::Domain.CompletedAchievement> list = character.Achievements;
                if (list != null)
                {
                    global::System.Collections.Generic.IList<global::Domain.CompletedAchievement> obj = list;
                    using global::System.Collections.Generic.IEnumerator<global::Domain.CompletedAchievement> enumerator = obj.GetEnumerator();
                    global::Domain.CompletedAchievement value5;
                    // Entries are written in the list's enumeration order, and that is the order
                    // in which Read appends them.
                    while (enumerator.MoveNext())
                    {
                        value5 = enumerator.Current;
                        {
                            // The field header is repeated before every element, so field 8 can
                            // appear many times within one message.
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                            global::ProtoBuf.SubItemToken t = global::ProtoBuf.ProtoWriter.StartSubItem(value5, writer);
                            // Each element goes to the CompletedAchievement overload on its own,
                            // inside the frame opened just above it.
                            Write(value5, writer);
                            global::ProtoBuf.ProtoWriter.EndSubItem(t, writer);
                        }
                    }
                }
                // Currencies follow the same repeated pattern under field 9. Only the field number
                // and the element overload differ from the achievements loop.
                global::System.Collections.Generic.IList<global::Domain.CharacterCurrency> list2 = character.Currencies;
                if (list2 != null)
                {
                    global::System.Collections.Generic.IList<global::Domain.CharacterCurrency> obj = list2;
                    using global::System.Collections.Generic.IEnumerator<global::Domain.CharacterCurrency> enumerator = obj.GetEnumerator();
                    global::Domain.CharacterCurrency value6;
                    while (enumerator.MoveNext())
                    {
                        value6 = enumerator.Current;
                        {
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                            global::ProtoBuf.SubItemToken t = global::ProtoBuf.ProtoWriter.StartSubItem(value6, writer);
                            Write(value6, writer);
                            global::ProtoBuf.ProtoWriter.EndSubItem(t, writer);
                        }
                    }
                }
                // MessagesSeen entries use field 10, again with one framed record per element.
                global::System.Collections.Generic.IList<global::Domain.MessageSeen> list3 = character.MessagesSeen;
                if (list3 != null)
                {
                    global::System.Collections.Generic.IList<global::Domain.MessageSeen> obj = list3;
                    using global::System.Collections.Generic.IEnumerator<global::Domain.MessageSeen> enumerator = obj.GetEnumerator();
                    global::Domain.MessageSeen value7;
                    while (enumerator.MoveNext())
                    {
                        value7 = enumerator.Current;
                        {
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                            global::ProtoBuf.SubItemToken t = global::ProtoBuf.ProtoWriter.StartSubItem(value7, writer);
                            Write(value7, writer);
                            global::ProtoBuf.ProtoWriter.EndSubItem(t, writer);
                        }
                    }
                }
                // Items and Tiles hold the same element type, EntityStorage. Field numbers 11 and
                // 12 are the only thing on the wire that keeps the two lists apart, and Read sends
                // each number to its own property.
                global::System.Collections.Generic.IList<global::Domain.EntityStorage> list4 = character.Items;
                if (list4 != null)
                {
                    global::System.Collections.Generic.IList<global::Domain.EntityStorage> obj;
                    global::System.Collections.Generic.IEnumerator<global::Domain.EntityStorage> enumerator;
                    global::Domain.EntityStorage value8;
                    {
                        obj = list4;
                        // This block form of using has the same effect as the using declarations
                        // elsewhere in the method. The enumerator is disposed when the loop ends
                        // or when an exception leaves it.
                        using (enumerator = obj.GetEnumerator())
                        {
                            while (enumerator.MoveNext())
                            {
                                value8 = enumerator.Current;
                                {
                                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                                    global::ProtoBuf.SubItemToken t = global::ProtoBuf.ProtoWriter.StartSubItem(value8, writer);
                                    Write(value8, writer);
                                    global::ProtoBuf.ProtoWriter.EndSubItem(t, writer);
                                }
                            }
                        }
                    }
                }
                // Tiles use the same EntityStorage overload as Items and are distinguished only by
                // field number 12.
                global::System.Collections.Generic.IList<global::Domain.EntityStorage> list5 = character.Tiles;
                if (list5 != null)
                {
                    global::System.Collections.Generic.IList<global::Domain.EntityStorage> obj;
                    global::System.Collections.Generic.IEnumerator<global::Domain.EntityStorage> enumerator;
                    global::Domain.EntityStorage value9;
                    {
                        obj = list5;
                        using (enumerator = obj.GetEnumerator())
                        {
                            while (enumerator.MoveNext())
                            {
                                value9 = enumerator.Current;
                                {
                                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
                                    global::ProtoBuf.SubItemToken t = global::ProtoBuf.ProtoWriter.StartSubItem(value9, writer);
                                    Write(value9, writer);
                                    global::ProtoBuf.ProtoWriter.EndSubItem(t, writer);
                                }
                            }
                        }
                    }
                }
                // Scores are written as field 13 records, one frame per CharacterScore.
                global::System.Collections.Generic.IList<global::Domain.CharacterScore> list6 = character.Scores;
                if (list6 != null)
                {
                    global::System.Collections.Generic.IList<global::Domain.CharacterScore> obj = list6;
                    using global::System.Collections.Generic.IEnumerator<global::Domain.CharacterScore> enumerator = obj.GetEnumerator();
                    global::Domain.CharacterScore value10;
                    while (enumerator.MoveNext())
                    {
                        value10 = enumerator.Current;
                        {
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
                            global::ProtoBuf.SubItemToken t = global::ProtoBuf.ProtoWriter.StartSubItem(value10, writer);
                            Write(value10, writer);
                            global::ProtoBuf.ProtoWriter.EndSubItem(t, writer);
                        }
                    }
                }
                // ShopItemsBought entries are written as field 14 records.
                global::System.Collections.Generic.IList<global::Domain.CharacterShopItem> list7 = character.ShopItemsBought;
                if (list7 != null)
                {
                    global::System.Collections.Generic.IList<global::Domain.CharacterShopItem> obj = list7;
                    using global::System.Collections.Generic.IEnumerator<global::Domain.CharacterShopItem> enumerator = obj.GetEnumerator();
                    global::Domain.CharacterShopItem value11;
                    while (enumerator.MoveNext())
                    {
                        value11 = enumerator.Current;
                        {
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
                            global::ProtoBuf.SubItemToken t = global::ProtoBuf.ProtoWriter.StartSubItem(value11, writer);
                            Write(value11, writer);
                            global::ProtoBuf.ProtoWriter.EndSubItem(t, writer);
                        }
                    }
                }
                // Skins use field 15, the last field number whose length-delimited tag fits in one
                // byte: 15 × 8 + 2 = 122.
                global::System.Collections.Generic.IList<global::Domain.CharacterSkin> list8 = character.Skins;
                if (list8 != null)
                {
                    global::System.Collections.Generic.IList<global::Domain.CharacterSkin> obj = list8;
                    using global::System.Collections.Generic.IEnumerator<global::Domain.CharacterSkin> enumerator = obj.GetEnumerator();
                    global::Domain.CharacterSkin value12;
                    while (enumerator.MoveNext())
                    {
                        value12 = enumerator.Current;
                        {
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
                            global::ProtoBuf.SubItemToken t = global::ProtoBuf.ProtoWriter.StartSubItem(value12, writer);
                            Write(value12, writer);
                            global::ProtoBuf.ProtoWriter.EndSubItem(t, writer);
                        }
                    }
                }
                // From field 16 onward, tags need two varint bytes. 16 × 8 + 2 = 130 encodes as
                // 0x82 0x01, so each tutorial entry carries one more header byte than the entries
                // of the lists above.
                global::System.Collections.Generic.IList<global::Domain.CharacterTutorial> list9 = character.Tutorials;
                if (list9 != null)
                {
                    global::System.Collections.Generic.IList<global::Domain.CharacterTutorial> obj = list9;
                    using global::System.Collections.Generic.IEnumerator<global::Domain.CharacterTutorial> enumerator = obj.GetEnumerator();
                    global::Domain.CharacterTutorial value13;
                    while (enumerator.MoveNext())
                    {
                        value13 = enumerator.Current;
                        {
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
                            global::ProtoBuf.SubItemToken t = global::ProtoBuf.ProtoWriter.StartSubItem(value13, writer);
                            Write(value13, writer);
                            global::ProtoBuf.ProtoWriter.EndSubItem(t, writer);
                        }
                    }
                }
                // CurrentSkinId is field 17 and is always written. Its varint tag is 17 × 8 = 136,
                // which takes two bytes, so a skin id of 0 still adds three bytes to the message.
                int value14 = character.CurrentSkinId;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value14, writer);
                // LastPvEWin is written unconditionally, like LastBackupTime, as a nested DateTime
                // record under field 18.
                global::System.DateTime value15 = character.LastPvEWin;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.BclHelpers.WriteDateTime(value15, writer);
                // CurrentGames entries go to the BaseGameStub overload, one field 19 record each.
                global::System.Collections.Generic.IList<global::Domain.BaseGameStub> list10 = character.CurrentGames;
                if (list10 != null)
                {
                    global::System.Collections.Generic.IList<global::Domain.BaseGameStub> obj = list10;
                    using global::System.Collections.Generic.IEnumerator<global::Domain.BaseGameStub> enumerator = obj.GetEnumerator();
                    global::Domain.BaseGameStub value16;
                    while (enumerator.MoveNext())
                    {
                        value16 = enumerator.Current;
                        {
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, writer);
                            global::ProtoBuf.SubItemToken t = global::ProtoBuf.ProtoWriter.StartSubItem(value16, writer);
                            Write(value16, writer);
                            global::ProtoBuf.ProtoWriter.EndSubItem(t, writer);
                        }
                    }
                }
                // Requests go out as field 20 records, one frame per GameRequest.
                global::System.Collections.Generic.IList<global::Domain.GameRequest> list11 = character.Requests;
                if (list11 != null)
                {
                    global::System.Collections.Generic.IList<global::Domain.GameRequest> obj = list11;
                    using global::System.Collections.Generic.IEnumerator<global::Domain.GameRequest> enumerator = obj.GetEnumerator();
                    global::Domain.GameRequest value17;
                    while (enumerator.MoveNext())
                    {
                        value17 = enumerator.Current;
                        {
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, writer);
                            global::ProtoBuf.SubItemToken t = global::ProtoBuf.ProtoWriter.StartSubItem(value17, writer);
                            Write(value17, writer);
                            global::ProtoBuf.ProtoWriter.EndSubItem(t, writer);
                        }
                    }
                }
                // GlobalRewardsGiven is a single BitList message under field 21. Like Maps, it is
                // skipped when null.
                global::Domain.BitList value18 = character.GlobalRewardsGiven;
                if (value18 != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value18, writer);
                    Write(value18, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
                // CharacterNotifications is the last base field, number 22. Its tag, 22 × 8 + 2 =
                // 178, encodes as 0xB2 0x01.
                global::System.Collections.Generic.IList<global::Domain.CharacterNotification> list12 = character.CharacterNotifications;
                if (list12 != null)
                {
                    global::System.Collections.Generic.IList<global::Domain.CharacterNotification> obj = list12;
                    using global::System.Collections.Generic.IEnumerator<global::Domain.CharacterNotification> enumerator = obj.GetEnumerator();
                    global::Domain.CharacterNotification value19;
                    while (enumerator.MoveNext())
                    {
                        value19 = enumerator.Current;
                        {
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, writer);
                            global::ProtoBuf.SubItemToken t = global::ProtoBuf.ProtoWriter.StartSubItem(value19, writer);
                            Write(value19, writer);
                            global::ProtoBuf.ProtoWriter.EndSubItem(t, writer);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Decodes fields from reader into character, or into a new object when character is null,
        /// and returns the result. The returned reference can differ from the argument, because a
        /// subtype block replaces a plain Character with an RpgCharacter or CombinatCharacter;
        /// callers must use the return value. Values already on a passed-in object survive unless
        /// the stream carries their field, and lists the object already has are extended rather
        /// than replaced.
        /// </summary>
        private static global::Domain.Character Read(global::Domain.Character character, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader yields the next field number, or zero once the current frame or the
            // input is exhausted. Protobuf field numbers start at 1, so the test against zero is
            // the loop's normal exit. Fields may arrive in any order and any number of times.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // Locals such as text, value and value2 are declared at the level where several
                // branches share them, and each use overwrites them.
                string text;
                // The nested tests peel off one field number at a time: 1 through 22, then 30546
                // and 31096. A header that matches none of them reaches the innermost branch,
                // which skips it. Adding a field means adding a test here and a matching record in
                // Write.
                if (num != 1)
                {
                    if (num != 2)
                    {
                        global::System.DateTime value;
                        if (num != 3)
                        {
                            if (num != 4)
                            {
                                int value2;
                                if (num != 5)
                                {
                                    if (num != 6)
                                    {
                                        global::ProtoBuf.SubItemToken token;
                                        global::Domain.MapList value3;
                                        if (num != 7)
                                        {
                                            global::System.Collections.Generic.IList<global::Domain.CompletedAchievement> obj;
                                            global::System.Collections.Generic.IList<global::Domain.CompletedAchievement> list;
                                            if (num != 8)
                                            {
                                                global::System.Collections.Generic.IList<global::Domain.CharacterCurrency> obj2;
                                                global::System.Collections.Generic.IList<global::Domain.CharacterCurrency> list2;
                                                if (num != 9)
                                                {
                                                    global::System.Collections.Generic.IList<global::Domain.MessageSeen> obj3;
                                                    global::System.Collections.Generic.IList<global::Domain.MessageSeen> list3;
                                                    if (num != 10)
                                                    {
                                                        global::System.Collections.Generic.IList<global::Domain.EntityStorage> obj4;
                                                        global::System.Collections.Generic.IList<global::Domain.EntityStorage> list4;
                                                        if (num != 11)
                                                        {
                                                            global::System.Collections.Generic.IList<global::Domain.EntityStorage> obj5;
                                                            global::System.Collections.Generic.IList<global::Domain.EntityStorage> list5;
                                                            if (num != 12)
                                                            {
                                                                global::System.Collections.Generic.IList<global::Domain.CharacterScore> obj6;
                                                                global::System.Collections.Generic.IList<global::Domain.CharacterScore> list6;
                                                                if (num != 13)
                                                                {
                                                                    global::System.Collections.Generic.IList<global::Domain.CharacterShopItem> obj7;
                                                                    global::System.Collections.Generic.IList<global::Domain.CharacterShopItem> list7;
                                                                    if (num != 14)
                                                                    {
                                                                        global::System.Collections.Generic.IList<global::Domain.CharacterSkin> obj8;
                                                                        global::System.Collections.Generic.IList<global::Domain.CharacterSkin> list8;
                                                                        if (num != 15)
                                                                        {
                                                                            global::System.Collections.Generic.IList<global::Domain.CharacterTutorial> obj9;
                                                                            global::System.Collections.Generic.IList<global::Domain.CharacterTutorial> list9;
                                                                            if (num != 16)
                                                                            {
                                                                                if (num != 17)
                                                                                {
                                                                                    if (num != 18)
                                                                                    {
                                                                                        global::System.Collections.Generic.IList<global::Domain.BaseGameStub> obj10;
                                                                                        global::System.Collections.Generic.IList<global::Domain.BaseGameStub> list10;
                                                                                        if (num != 19)
                                                                                        {
                                                                                            global::System.Collections.Generic.IList<global::Domain.GameRequest> obj11;
                                                                                            global::System.Collections.Generic.IList<global::Domain.GameRequest> list11;
                                                                                            if (num != 20)
                                                                                            {
                                                                                                global::System.Collections.Generic.IList<global::Domain.CharacterNotification> obj12;
                                                                                                global::System.Collections.Generic.IList<global::Domain.CharacterNotification> list12;
                                                                                                if (num != 21)
                                                                                                {
                                                                                                    if (num != 22)
                                                                                                    {
                                                                                                        if (num != 30546)
                                                                                                        {
                                                                                                            if (num != 31096)
                                                                                                            {
                                                                                                                // Unknown field: the object is created as in every
                                                                                                                // other branch, and then the payload is discarded.
                                                                                                                if (character == null)
                                                                                                                {
                                                                                                                    character = new global::Domain.Character();
                                                                                                                    // The new object is registered with the reader right
                                                                                                                    // after construction, before any data is stored on
                                                                                                                    // it. Every creation path in this method does the
                                                                                                                    // same.
                                                                                                                    global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
                                                                                                                }
                                                                                                                // SkipField consumes the payload according to its
                                                                                                                // wire type, so the next ReadFieldHeader starts on a
                                                                                                                // real header. Leaving the payload unread would make
                                                                                                                // the loop parse payload bytes as headers.
                                                                                                                reader.SkipField();
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                // CombinatCharacter block. If an object already
                                                                                                                // exists but is not a CombinatCharacter, for example
                                                                                                                // a plain Character passed in by the caller or built
                                                                                                                // from earlier fields, it is replaced by a new
                                                                                                                // CombinatCharacter that carries its state. Write
                                                                                                                // puts the subtype block first, so when Read starts
                                                                                                                // from null on Write's output, character is still
                                                                                                                // null here and no replacement happens.
                                                                                                                if ((object)character != null && (object)(((object)character as global::Domain.Combinat.CombinatCharacter)) == null)
                                                                                                                {
                                                                                                                    // The replacement instance is registered with the
                                                                                                                    // reader before it receives any data, in line with
                                                                                                                    // the other creation paths.
                                                                                                                    global::Domain.Combinat.CombinatCharacter mergeTarget = new global::Domain.Combinat.CombinatCharacter();
                                                                                                                    global::ProtoBuf.ProtoReader.NoteObject((object)mergeTarget, reader);
                                                                                                                    // Merge carries what the existing object holds into
                                                                                                                    // mergeTarget through the model. Its result, cast
                                                                                                                    // back to Character, becomes character, and the old
                                                                                                                    // instance is no longer used by this method.
                                                                                                                    character = (global::Domain.Character)global::ProtoBuf.ProtoReader.Merge(reader, (object)character, (object)mergeTarget);
                                                                                                                }
                                                                                                                // This cast cannot fail: character is now null, an
                                                                                                                // existing CombinatCharacter, or the merged one.
                                                                                                                // When it is null, null is handed to the subtype
                                                                                                                // overload, and that overload's result supplies the
                                                                                                                // object.
                                                                                                                global::Domain.Combinat.CombinatCharacter val = (global::Domain.Combinat.CombinatCharacter)((object)character);
                                                                                                                // The subtype's fields sit in their own
                                                                                                                // length-prefixed frame. StartSubItem limits the
                                                                                                                // inner Read to that frame, so its field loop stops
                                                                                                                // at the frame's end and does not consume the outer
                                                                                                                // base fields.
                                                                                                                token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                                                                                                global::Domain.Combinat.CombinatCharacter combinatCharacter = Read(val, reader);
                                                                                                                // Must run before any further outer header is read,
                                                                                                                // so the reader returns to the enclosing message's
                                                                                                                // bounds.
                                                                                                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                                                                                // The subtype result replaces character, so base
                                                                                                                // fields read after this point are stored on the
                                                                                                                // subtype instance.
                                                                                                                character = combinatCharacter;
                                                                                                            }
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            // RpgCharacter block, handled like the
                                                                                                            // CombinatCharacter block. If a block of the other
                                                                                                            // subtype follows later, the current object is
                                                                                                            // merged again into a new instance of that kind, so
                                                                                                            // the last subtype block decides the final type.
                                                                                                            if ((object)character != null && (object)(((object)character as global::Domain.Rpg.RpgCharacter)) == null)
                                                                                                            {
                                                                                                                global::Domain.Rpg.RpgCharacter mergeTarget = new global::Domain.Rpg.RpgCharacter();
                                                                                                                // As before, the RpgCharacter replacement is
                                                                                                                // registered before Merge fills it.
                                                                                                                global::ProtoBuf.ProtoReader.NoteObject((object)mergeTarget, reader);
                                                                                                                character = (global::Domain.Character)global::ProtoBuf.ProtoReader.Merge(reader, (object)character, (object)mergeTarget);
                                                                                                            }
                                                                                                            // The cast is safe for the same reason as in the
                                                                                                            // CombinatCharacter branch.
                                                                                                            global::Domain.Rpg.RpgCharacter val = (global::Domain.Rpg.RpgCharacter)((object)character);
                                                                                                            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                                                                                            // The RpgCharacter overload reads within the frame
                                                                                                            // opened just above and returns the instance to
                                                                                                            // keep.
                                                                                                            global::Domain.Rpg.RpgCharacter character2 = Read(val, reader);
                                                                                                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                                                                            character = character2;
                                                                                                        }
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        // Field 22, CharacterNotifications. The pattern here
                                                                                                        // repeats for every repeated field below: make sure
                                                                                                        // the object exists, pick a target list, read one
                                                                                                        // run of entries, and attach the list if it is new.
                                                                                                        if (character == null)
                                                                                                        {
                                                                                                            character = new global::Domain.Character();
                                                                                                            global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
                                                                                                        }
                                                                                                        // obj12 is the list that entries will be added to,
                                                                                                        // while list12 keeps the property's original
                                                                                                        // reference. When the property is null, a new List
                                                                                                        // is made that is not yet attached to character.
                                                                                                        obj12 = character.CharacterNotifications;
                                                                                                        list12 = obj12;
                                                                                                        if (obj12 == null)
                                                                                                        {
                                                                                                            obj12 = new global::System.Collections.Generic.List<global::Domain.CharacterNotification>();
                                                                                                        }
                                                                                                        // The current header's field number is kept so that
                                                                                                        // TryReadFieldHeader consumes a further header only
                                                                                                        // if it carries this same number. A header with a
                                                                                                        // different number is left for the outer loop.
                                                                                                        num = reader.FieldNumber;
                                                                                                        // A do-while is used because the outer loop has
                                                                                                        // already read the first header. Each pass reads
                                                                                                        // exactly one framed entry.
                                                                                                        do
                                                                                                        {
                                                                                                            global::System.Collections.Generic.IList<global::Domain.CharacterNotification> list13 = obj12;
                                                                                                            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                                                                                            // Each entry is decoded from null, so the overload's
                                                                                                            // return value is the element, and no element object
                                                                                                            // is reused between entries.
                                                                                                            global::Domain.CharacterNotification item = Read((global::Domain.CharacterNotification)null, reader);
                                                                                                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                                                                            // Entries are appended in wire order, after any
                                                                                                            // items the list already held.
                                                                                                            list13.Add(item);
                                                                                                        }
                                                                                                        while (reader.TryReadFieldHeader(num));
                                                                                                        // If the entries went into the list the property
                                                                                                        // already held, nothing needs assigning and list12
                                                                                                        // becomes null; only a newly created list is stored
                                                                                                        // back. Example: an existing list of 2 notifications
                                                                                                        // plus 3 incoming entries leaves that same list with
                                                                                                        // 5 items. A null property plus 3 entries gives a
                                                                                                        // new list of 3 that is set on character.
                                                                                                        list12 = (((object)list12 == (object)obj12) ? null : obj12);
                                                                                                        if (list12 != null)
                                                                                                        {
                                                                                                            // Attaches the new list. If field 22 appears again
                                                                                                            // later in the message, the next run reads the
                                                                                                            // property again and, when it returns this list,
                                                                                                            // appends to it.
                                                                                                            character.CharacterNotifications = list12;
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    // Field 21. The existing BitList, possibly null, is
                                                                                                    // passed to the overload so it can read into that
                                                                                                    // object. The overload's result is what gets kept.
                                                                                                    if (character == null)
                                                                                                    {
                                                                                                        character = new global::Domain.Character();
                                                                                                        global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
                                                                                                    }
                                                                                                    global::Domain.BitList value4 = character.GlobalRewardsGiven;
                                                                                                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                                                                                    // The BitList overload decodes only within the frame
                                                                                                    // opened on the line above.
                                                                                                    global::Domain.BitList value5 = Read(value4, reader);
                                                                                                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                                                                    // A null result leaves the property unchanged. A
                                                                                                    // non-null result is stored, whether it is the same
                                                                                                    // object or a new one.
                                                                                                    if (value5 != null)
                                                                                                    {
                                                                                                        character.GlobalRewardsGiven = value5;
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                // Field 20, Requests, follows the notifications
                                                                                                // pattern: reuse or create the list, read the
                                                                                                // consecutive field 20 entries, then attach the list
                                                                                                // if it is new.
                                                                                                if (character == null)
                                                                                                {
                                                                                                    character = new global::Domain.Character();
                                                                                                    global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
                                                                                                }
                                                                                                obj11 = character.Requests;
                                                                                                list11 = obj11;
                                                                                                if (obj11 == null)
                                                                                                {
                                                                                                    obj11 = new global::System.Collections.Generic.List<global::Domain.GameRequest>();
                                                                                                }
                                                                                                // Runs of field 20 separated by other fields are
                                                                                                // handled across several passes of the outer loop,
                                                                                                // one batch per run.
                                                                                                num = reader.FieldNumber;
                                                                                                do
                                                                                                {
                                                                                                    global::System.Collections.Generic.IList<global::Domain.GameRequest> list13 = obj11;
                                                                                                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                                                                                    global::Domain.GameRequest item = Read((global::Domain.GameRequest)null, reader);
                                                                                                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                                                                    list13.Add(item);
                                                                                                }
                                                                                                while (reader.TryReadFieldHeader(num));
                                                                                                // The same reference test applies here: only a
                                                                                                // freshly created list is assigned to Requests.
                                                                                                list11 = (((object)list11 == (object)obj11) ? null : obj11);
                                                                                                if (list11 != null)
                                                                                                {
                                                                                                    character.Requests = list11;
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // Field 19, CurrentGames, is decoded entry by entry
                                                                                            // through the BaseGameStub overload, with the same
                                                                                            // batching.
                                                                                            if (character == null)
                                                                                            {
                                                                                                character = new global::Domain.Character();
                                                                                                global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
                                                                                            }
                                                                                            obj10 = character.CurrentGames;
                                                                                            list10 = obj10;
                                                                                            if (obj10 == null)
                                                                                            {
                                                                                                obj10 = new global::System.Collections.Generic.List<global::Domain.BaseGameStub>();
                                                                                            }
                                                                                            num = reader.FieldNumber;
                                                                                            do
                                                                                            {
                                                                                                global::System.Collections.Generic.IList<global::Domain.BaseGameStub> list13 = obj10;
                                                                                                token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                                                                                global::Domain.BaseGameStub item = Read((global::Domain.BaseGameStub)null, reader);
                                                                                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                                                                list13.Add(item);
                                                                                            }
                                                                                            while (reader.TryReadFieldHeader(num));
                                                                                            // A list obtained from the property is extended in
                                                                                            // place, so other holders of that list see the new
                                                                                            // games too.
                                                                                            list10 = (((object)list10 == (object)obj10) ? null : obj10);
                                                                                            if (list10 != null)
                                                                                            {
                                                                                                character.CurrentGames = list10;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // Field 18, LastPvEWin. The DateTime is read and
                                                                                        // assigned unconditionally, so a later field 18
                                                                                        // record overwrites an earlier one.
                                                                                        if (character == null)
                                                                                        {
                                                                                            character = new global::Domain.Character();
                                                                                            global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
                                                                                        }
                                                                                        value = global::ProtoBuf.BclHelpers.ReadDateTime(reader);
                                                                                        character.LastPvEWin = value;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Field 17, CurrentSkinId. If the field repeats, the
                                                                                    // last value wins, as with the other scalar fields.
                                                                                    if (character == null)
                                                                                    {
                                                                                        character = new global::Domain.Character();
                                                                                        global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
                                                                                    }
                                                                                    value2 = reader.ReadInt32();
                                                                                    character.CurrentSkinId = value2;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                // Field 16, Tutorials, uses the repeated-field
                                                                                // pattern with CharacterTutorial elements.
                                                                                if (character == null)
                                                                                {
                                                                                    character = new global::Domain.Character();
                                                                                    global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
                                                                                }
                                                                                obj9 = character.Tutorials;
                                                                                list9 = obj9;
                                                                                if (obj9 == null)
                                                                                {
                                                                                    obj9 = new global::System.Collections.Generic.List<global::Domain.CharacterTutorial>();
                                                                                }
                                                                                num = reader.FieldNumber;
                                                                                do
                                                                                {
                                                                                    global::System.Collections.Generic.IList<global::Domain.CharacterTutorial> list13 = obj9;
                                                                                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                                                                    global::Domain.CharacterTutorial item = Read((global::Domain.CharacterTutorial)null, reader);
                                                                                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                                                    list13.Add(item);
                                                                                }
                                                                                while (reader.TryReadFieldHeader(num));
                                                                                // Only a list created in this branch is assigned to
                                                                                // Tutorials; an existing list has already received
                                                                                // the entries.
                                                                                list9 = (((object)list9 == (object)obj9) ? null : obj9);
                                                                                if (list9 != null)
                                                                                {
                                                                                    character.Tutorials = list9;
                                                                                }
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // Field 15, Skins. Entries are decoded one at a time
                                                                            // through the CharacterSkin overload and appended.
                                                                            if (character == null)
                                                                            {
                                                                                character = new global::Domain.Character();
                                                                                global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
                                                                            }
                                                                            obj8 = character.Skins;
                                                                            list8 = obj8;
                                                                            if (obj8 == null)
                                                                            {
                                                                                obj8 = new global::System.Collections.Generic.List<global::Domain.CharacterSkin>();
                                                                            }
                                                                            num = reader.FieldNumber;
                                                                            do
                                                                            {
                                                                                global::System.Collections.Generic.IList<global::Domain.CharacterSkin> list13 = obj8;
                                                                                token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                                                                global::Domain.CharacterSkin item = Read((global::Domain.CharacterSkin)null, reader);
                                                                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                                                list13.Add(item);
                                                                            }
                                                                            while (reader.TryReadFieldHeader(num));
                                                                            list8 = (((object)list8 == (object)obj8) ? null : obj8);
                                                                            if (list8 != null)
                                                                            {
                                                                                character.Skins = list8;
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // Field 14, ShopItemsBought. Incoming entries are
                                                                        // appended, so items already on a passed-in object
                                                                        // are kept alongside the new ones.
                                                                        if (character == null)
                                                                        {
                                                                            character = new global::Domain.Character();
                                                                            global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
                                                                        }
                                                                        obj7 = character.ShopItemsBought;
                                                                        list7 = obj7;
                                                                        if (obj7 == null)
                                                                        {
                                                                            obj7 = new global::System.Collections.Generic.List<global::Domain.CharacterShopItem>();
                                                                        }
                                                                        num = reader.FieldNumber;
                                                                        do
                                                                        {
                                                                            global::System.Collections.Generic.IList<global::Domain.CharacterShopItem> list13 = obj7;
                                                                            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                                                            global::Domain.CharacterShopItem item = Read((global::Domain.CharacterShopItem)null, reader);
                                                                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                                            list13.Add(item);
                                                                        }
                                                                        while (reader.TryReadFieldHeader(num));
                                                                        list7 = (((object)list7 == (object)obj7) ? null : obj7);
                                                                        if (list7 != null)
                                                                        {
                                                                            character.ShopItemsBought = list7;
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Field 13, Scores, handled with the same
                                                                    // reuse-or-create list logic.
                                                                    if (character == null)
                                                                    {
                                                                        character = new global::Domain.Character();
                                                                        global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
                                                                    }
                                                                    obj6 = character.Scores;
                                                                    list6 = obj6;
                                                                    if (obj6 == null)
                                                                    {
                                                                        obj6 = new global::System.Collections.Generic.List<global::Domain.CharacterScore>();
                                                                    }
                                                                    num = reader.FieldNumber;
                                                                    do
                                                                    {
                                                                        global::System.Collections.Generic.IList<global::Domain.CharacterScore> list13 = obj6;
                                                                        token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                                                        global::Domain.CharacterScore item = Read((global::Domain.CharacterScore)null, reader);
                                                                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                                        list13.Add(item);
                                                                    }
                                                                    while (reader.TryReadFieldHeader(num));
                                                                    list6 = (((object)list6 == (object)obj6) ? null : obj6);
                                                                    if (list6 != null)
                                                                    {
                                                                        character.Scores = list6;
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Field 12 lands in Tiles and field 11 in Items,
                                                                // even though both decode EntityStorage. Swapping
                                                                // the numbers on only one side would swap the
                                                                // contents of the two lists.
                                                                if (character == null)
                                                                {
                                                                    character = new global::Domain.Character();
                                                                    global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
                                                                }
                                                                obj5 = character.Tiles;
                                                                list5 = obj5;
                                                                if (obj5 == null)
                                                                {
                                                                    obj5 = new global::System.Collections.Generic.List<global::Domain.EntityStorage>();
                                                                }
                                                                num = reader.FieldNumber;
                                                                do
                                                                {
                                                                    global::System.Collections.Generic.IList<global::Domain.EntityStorage> list13 = obj5;
                                                                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                                                    global::Domain.EntityStorage item = Read((global::Domain.EntityStorage)null, reader);
                                                                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                                    list13.Add(item);
                                                                }
                                                                while (reader.TryReadFieldHeader(num));
                                                                list5 = (((object)list5 == (object)obj5) ? null : obj5);
                                                                if (list5 != null)
                                                                {
                                                                    character.Tiles = list5;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Field 11, Items. The entries go through the same
                                                            // EntityStorage overload as Tiles, and the property
                                                            // they are added to is chosen by this branch.
                                                            if (character == null)
                                                            {
                                                                character = new global::Domain.Character();
                                                                global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
                                                            }
                                                            obj4 = character.Items;
                                                            list4 = obj4;
                                                            if (obj4 == null)
                                                            {
                                                                obj4 = new global::System.Collections.Generic.List<global::Domain.EntityStorage>();
                                                            }
                                                            num = reader.FieldNumber;
                                                            do
                                                            {
                                                                global::System.Collections.Generic.IList<global::Domain.EntityStorage> list13 = obj4;
                                                                token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                                                global::Domain.EntityStorage item = Read((global::Domain.EntityStorage)null, reader);
                                                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                                list13.Add(item);
                                                            }
                                                            while (reader.TryReadFieldHeader(num));
                                                            list4 = (((object)list4 == (object)obj4) ? null : obj4);
                                                            if (list4 != null)
                                                            {
                                                                character.Items = list4;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Field 10, MessagesSeen, read as one run of
                                                        // consecutive field 10 entries per pass.
                                                        if (character == null)
                                                        {
                                                            character = new global::Domain.Character();
                                                            global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
                                                        }
                                                        obj3 = character.MessagesSeen;
                                                        list3 = obj3;
                                                        if (obj3 == null)
                                                        {
                                                            obj3 = new global::System.Collections.Generic.List<global::Domain.MessageSeen>();
                                                        }
                                                        num = reader.FieldNumber;
                                                        do
                                                        {
                                                            global::System.Collections.Generic.IList<global::Domain.MessageSeen> list13 = obj3;
                                                            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                                            global::Domain.MessageSeen item = Read((global::Domain.MessageSeen)null, reader);
                                                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                            list13.Add(item);
                                                        }
                                                        while (reader.TryReadFieldHeader(num));
                                                        list3 = (((object)list3 == (object)obj3) ? null : obj3);
                                                        if (list3 != null)
                                                        {
                                                            character.MessagesSeen = list3;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Field 9, Currencies, handled with the same
                                                    // reuse-or-create list logic.
                                                    if (character == null)
                                                    {
                                                        character = new global::Domain.Character();
                                                        global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
                                                    }
                                                    obj2 = character.Currencies;
                                                    list2 = obj2;
                                                    if (obj2 == null)
                                                    {
                                                        obj2 = new global::System.Collections.Generic.List<global::Domain.CharacterCurrency>();
                                                    }
                                                    num = reader.FieldNumber;
                                                    do
                                                    {
                                                        global::System.Collections.Generic.IList<global::Domain.CharacterCurrency> list13 = obj2;
                                                        token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                                        global::Domain.CharacterCurrency item = Read((global::Domain.CharacterCurrency)null, reader);
                                                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                        list13.Add(item);
                                                    }
                                                    while (reader.TryReadFieldHeader(num));
                                                    list2 = (((object)list2 == (object)obj2) ? null : obj2);
                                                    if (list2 != null)
                                                    {
                                                        character.Currencies = list2;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Field 8, Achievements. Example: a stream holding
                                                // three field 8 records in a row is consumed in a
                                                // single pass of the do-while, adding three
                                                // CompletedAchievement items.
                                                if (character == null)
                                                {
                                                    character = new global::Domain.Character();
                                                    global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
                                                }
                                                obj = character.Achievements;
                                                list = obj;
                                                if (obj == null)
                                                {
                                                    obj = new global::System.Collections.Generic.List<global::Domain.CompletedAchievement>();
                                                }
                                                num = reader.FieldNumber;
                                                do
                                                {
                                                    global::System.Collections.Generic.IList<global::Domain.CompletedAchievement> list13 = obj;
                                                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                                    global::Domain.CompletedAchievement item = Read((global::Domain.CompletedAchievement)null, reader);
                                                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                                    list13.Add(item);
                                                }
                                                while (reader.TryReadFieldHeader(num));
                                                list = (((object)list == (object)obj) ? null : obj);
                                                if (list != null)
                                                {
                                                    character.Achievements = list;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Field 7, Maps. The data is read into the existing
                                            // MapList when one is present, and the property is
                                            // assigned only when the overload returns a non-null
                                            // value.
                                            if (character == null)
                                            {
                                                character = new global::Domain.Character();
                                                global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
                                            }
                                            global::Domain.MapList value6 = character.Maps;
                                            token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                            // The existing Maps value is passed in, so the MapList
                                            // overload decides whether to fill that object or
                                            // return another.
                                            global::Domain.MapList maps = Read(value6, reader);
                                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                            value3 = maps;
                                            if (value3 != null)
                                            {
                                                character.Maps = value3;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Field 6, Version. It is stored as read, with no check
                                        // against any other value.
                                        if (character == null)
                                        {
                                            character = new global::Domain.Character();
                                            global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
                                        }
                                        value2 = reader.ReadInt32();
                                        character.Version = value2;
                                    }
                                }
                                else
                                {
                                    // Field 5, Level. ReadInt32 takes the varint written by
                                    // WriteInt32, so the example value 5 comes back from the bytes
                                    // 0x28 0x05.
                                    if (character == null)
                                    {
                                        character = new global::Domain.Character();
                                        global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
                                    }
                                    value2 = reader.ReadInt32();
                                    character.Level = value2;
                                }
                            }
                            else
                            {
                                // Field 4, Name. A null string from ReadString is not stored, so
                                // the previous Name stays.
                                if (character == null)
                                {
                                    character = new global::Domain.Character();
                                    global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
                                }
                                text = reader.ReadString();
                                if (text != null)
                                {
                                    character.Name = text;
                                }
                            }
                        }
                        else
                        {
                            // Field 3, LastBackupTime, is decoded by BclHelpers.ReadDateTime from
                            // the nested record that Write produced.
                            if (character == null)
                            {
                                character = new global::Domain.Character();
                                global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
                            }
                            value = global::ProtoBuf.BclHelpers.ReadDateTime(reader);
                            character.LastBackupTime = value;
                        }
                    }
                    else
                    {
                        // Field 2, UserId, is assigned only when ReadString returns a non-null
                        // value.
                        if (character == null)
                        {
                            character = new global::Domain.Character();
                            global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
                        }
                        text = reader.ReadString();
                        if (text != null)
                        {
                            character.UserId = text;
                        }
                    }
                }
                else
                {
                    // Field 1, Id, is handled the same way as the other string fields: it is set
                    // only for a non-null string.
                    if (character == null)
                    {
                        character = new global::Domain.Character();
                        global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
                    }
                    text = reader.ReadString();
                    if (text != null)
                    {
                        character.Id = text;
                    }
                }
            }
            // An empty message, or a subtype overload that returned null, still ends with a
            // Character here, so the method never returns null.
            if (character == null)
            {
                character = new global::Domain.Character();
                global::ProtoBuf.ProtoReader.NoteObject((object)character, reader);
            }
            // Returns the possibly replaced object: a subtype instance when a subtype block was
            // read, and otherwise the argument or the instance created in this method.
            return character;
        }
    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
