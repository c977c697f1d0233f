/*
 * Turns protobuf-net wire data into a Domain.GameData object graph and holds placeholder
 * read/write routines for several delegate types and for Domain.IDataObject. The GameData reader
 * walks field headers one at a time: it creates the root object when the first field arrives, sets
 * scalar properties directly, and appends repeated nested messages through the per-type Read
 * overloads of this partial class. Two high field numbers carry subclass data; for those the
 * object read so far is moved into a CombinatGameData or RpgGameData instance before reading
 * continues. The delegate readers accept no fields and need a caller-supplied instance, and every
 * Write routine here emits nothing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Domain;
using ProtoBuf.Meta;
    public sealed partial class ProtoModelClass : TypeModel
    {
        /// <summary>
        /// Reads one GameData message from the reader's current position. If value is non-null,
        /// fields are merged into that existing object; otherwise an object is created when the
        /// first field arrives, or after the loop for an empty message. The return value can be a
        /// different instance from value, because the subtype fields replace the root with a
        /// subclass object.
        /// </summary>
        private static GameData Read(GameData value, ProtoBuf.ProtoReader source)
        {
            // Holds the field number of the header just read; it stays scoped to the whole loop so
            // every case can refer to it.
            int field;
            // Shared by every nested read below: each StartSubItem must be paired with an
            // EndSubItem on the same token before the next nested read starts.
            ProtoBuf.SubItemToken token;
            // ReadFieldHeader returns zero at the end of the current message or sub-item, so the
            // loop ends there. Fields may arrive in any order, and a scalar field that appears
            // twice keeps its last value.
            while ((field = source.ReadFieldHeader()) > 0)
            {
                // Known field numbers are 1 to 39 plus 30312 and 30704; anything else goes to the
                // default branch and is skipped.
                switch (field)
                {
                    // Field 1, the identifier, is a length-prefixed string.
                    case 1:
                        // Each case repeats this lazy creation so the root exists before it is
                        // assigned to. The check comes inside the case and not before the switch
                        // because the subtype cases must not create a plain GameData.
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            // Registers the new instance with the reader so that reference-tracked
                            // data later in the stream can point back to this same object.
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // A null from ReadString leaves the current Id untouched rather than
                        // clearing it, which matters when merging into a caller-supplied object.
                        string id = source.ReadString();
                        if (id != null)
                        {
                            value.Id = id;
                        }
                        break;
                    // Field 2 is a DateTime in the library's BCL encoding, read through BclHelpers
                    // rather than as a raw integer.
                    case 2:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.LastBackupTime = ProtoBuf.BclHelpers.ReadDateTime(source);
                        break;
                    // Fields 3 to 14 are 32-bit integers, each read with ReadInt32 and assigned
                    // straight to its property with no range check.
                    case 3:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.Version = source.ReadInt32();
                        break;
                    case 4:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.UserVersion = source.ReadInt32();
                        break;
                    case 5:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.CharVersion = source.ReadInt32();
                        break;
                    case 6:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.AssetBundleVersion = source.ReadInt32();
                        break;
                    case 7:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // Starting money and tokens are stored exactly as read; a negative value
                        // on the wire would land here unchanged.
                        value.StartMoney = source.ReadInt32();
                        break;
                    case 8:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.StartTokens = source.ReadInt32();
                        break;
                    case 9:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.DailyLoginMaxMoney = source.ReadInt32();
                        break;
                    case 10:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.DailyLoginMaxDays = source.ReadInt32();
                        break;
                    case 11:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.PvELossCoinReward = source.ReadInt32();
                        break;
                    case 12:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.PvEWinCoinReward = source.ReadInt32();
                        break;
                    case 13:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.PvPLossCoinReward = source.ReadInt32();
                        break;
                    case 14:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.PvPWinCoinReward = source.ReadInt32();
                        break;
                    // Fields 15 to 18 are single-precision floats read with ReadSingle, describing
                    // a cell area by start and end percentages on each axis.
                    case 15:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.CellXStartPct = source.ReadSingle();
                        break;
                    case 16:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.CellYStartPct = source.ReadSingle();
                        break;
                    case 17:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.CellXEndPct = source.ReadSingle();
                        break;
                    case 18:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.CellYEndPct = source.ReadSingle();
                        break;
                    // Fields 19 and 20 are integer cell limits per axis, read as plain 32-bit
                    // integers.
                    case 19:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.MaxXCells = source.ReadInt32();
                        break;
                    case 20:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.MaxYCells = source.ReadInt32();
                        break;
                    // Field 21 is a repeated EntityType message. Every repeated case from here to
                    // field 39 uses the same pattern: reuse the existing list if there is one,
                    // otherwise build a new list, then read consecutive elements in one pass.
                    case 21:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // The property's current list is remembered in two variables: oldVal1 may
                        // be swapped for a new list, while newVal1 keeps the original so the two
                        // can be compared afterwards.
                        var oldVal1 = value.EntityTypes;
                        var newVal1 = oldVal1;
                        // Only a missing list is replaced, so data already in an existing list is
                        // kept and new elements are appended after it.
                        if(oldVal1 == null)
                        {
                            oldVal1 = new System.Collections.Generic.List<Domain.EntityType>();
                        }
                        // The field number is captured before the loop because TryReadFieldHeader
                        // needs it to decide whether the next header continues this same repeated
                        // field.
                        int num1 = source.FieldNumber;
                        // A do-while is used because the header for the first element has already
                        // been consumed by the outer loop, so at least one element is always read
                        // here.
                        do
                        {
                            // Each element is a length-delimited nested message; StartSubItem
                            // limits reading to that element's bytes so the nested Read sees its
                            // own end-of-message.
                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Null is passed rather than an existing element, so every wire
                            // element is added as a separate list entry and never merged into an
                            // earlier one.
                            var item1 = Read((Domain.EntityType)null, source);
                            // EndSubItem closes the element's boundary and must be called with the
                            // token from the matching StartSubItem before the next element or
                            // field is read.
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            // A null element returned by the nested reader would still be
                            // appended, so list consumers may need to allow for null entries.
                            oldVal1.Add(item1);
                        } while(source.TryReadFieldHeader(num1));
                        // If the property already had a list, both variables still point to it and
                        // newVal1 becomes null, since elements were added in place. If the
                        // property was null, oldVal1 is the new list, the references differ, and
                        // newVal1 takes that list.
                        newVal1 = ((object)newVal1 == (object)oldVal1) ? null : oldVal1;
                        // The setter is called only when a new list was created. For example, a
                        // null EntityTypes followed by three consecutive field-21 elements ends
                        // with one assignment of a three-item list.
                        if(newVal1 != null)
                        {
                            value.EntityTypes = newVal1;
                        }
                        break;
                    // Field 22 is repeated KeyValue entries appended to ServerSettings. Repeated
                    // keys are not merged or deduplicated here: each wire entry becomes its own
                    // list item, in wire order.
                    case 22:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var oldVal2 = value.ServerSettings;
                        var newVal2 = oldVal2;
                        if(oldVal2 == null)
                        {
                            oldVal2 = new System.Collections.Generic.List<Domain.KeyValue>();
                        }
                        // As in field 21, this number lets TryReadFieldHeader stop the inner loop
                        // at the first header that belongs to a different field.
                        int num2 = source.FieldNumber;
                        do
                        {
                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            var item2 = Read((Domain.KeyValue)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            oldVal2.Add(item2);
                        } while(source.TryReadFieldHeader(num2));
                        // A new ServerSettings list is assigned only if the property was null on
                        // entry; an existing list is extended in place.
                        newVal2 = ((object)newVal2 == (object)oldVal2) ? null : oldVal2;
                        if(newVal2 != null)
                        {
                            value.ServerSettings = newVal2;
                        }
                        break;
                    // Field 23 is a single nested message, not a repeated one, so there is no list
                    // handling and no inner loop.
                    case 23:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // The current Values object is handed to the nested Read, so a second
                        // field-23 block in the stream merges into the same object instead of
                        // replacing it.
                        var oldVal3 = value.Values;
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        var newVal3 = Read(oldVal3, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // The property is set only when the nested reader returns an object; a
                        // null result leaves Values as it was.
                        if(newVal3 != null)
                        {
                            value.Values = newVal3;
                        }
                        break;
                    // Field 24 holds repeated AchievementType messages. A later run of field 24 in
                    // the same stream, after other fields, lands in this case again and extends
                    // the same list.
                    case 24:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var oldVal4 = value.AchievementTypes;
                        var newVal4 = oldVal4;
                        if(oldVal4 == null)
                        {
                            oldVal4 = new System.Collections.Generic.List<Domain.AchievementType>();
                        }
                        int num4 = source.FieldNumber;
                        do
                        {
                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            var item4 = Read((Domain.AchievementType)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            oldVal4.Add(item4);
                        } while(source.TryReadFieldHeader(num4));
                        newVal4 = ((object)newVal4 == (object)oldVal4) ? null : oldVal4;
                        if(newVal4 != null)
                        {
                            value.AchievementTypes = newVal4;
                        }
                        break;
                    // Field 25 holds repeated CurrencyType messages, gathered with the same
                    // reuse-or-create list rule as field 21.
                    case 25:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var oldVal5 = value.CurrencyTypes;
                        var newVal5 = oldVal5;
                        if(oldVal5 == null)
                        {
                            oldVal5 = new System.Collections.Generic.List<Domain.CurrencyType>();
                        }
                        int num5 = source.FieldNumber;
                        do
                        {
                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            var item5 = Read((Domain.CurrencyType)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            oldVal5.Add(item5);
                        } while(source.TryReadFieldHeader(num5));
                        newVal5 = ((object)newVal5 == (object)oldVal5) ? null : oldVal5;
                        if(newVal5 != null)
                        {
                            value.CurrencyTypes = newVal5;
                        }
                        break;
                    // Field 26 holds repeated DataFile messages; consecutive entries are collected
                    // in one pass, and later entries of the same field are appended after them.
                    case 26:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var oldVal6 = value.DataFiles;
                        var newVal6 = oldVal6;
                        if(oldVal6 == null)
                        {
                            oldVal6 = new System.Collections.Generic.List<Domain.DataFile>();
                        }
                        int num6 = source.FieldNumber;
                        do
                        {
                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            var item6 = Read((Domain.DataFile)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            oldVal6.Add(item6);
                        } while(source.TryReadFieldHeader(num6));
                        newVal6 = ((object)newVal6 == (object)oldVal6) ? null : oldVal6;
                        if(newVal6 != null)
                        {
                            value.DataFiles = newVal6;
                        }
                        break;
                    // Field 27 holds repeated LevelData messages, kept in wire order in the Levels
                    // list.
                    case 27:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var oldVal7 = value.Levels;
                        var newVal7 = oldVal7;
                        if(oldVal7 == null)
                        {
                            oldVal7 = new System.Collections.Generic.List<Domain.LevelData>();
                        }
                        int num7 = source.FieldNumber;
                        do
                        {
                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            var item7 = Read((Domain.LevelData)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            oldVal7.Add(item7);
                        } while(source.TryReadFieldHeader(num7));
                        newVal7 = ((object)newVal7 == (object)oldVal7) ? null : oldVal7;
                        if(newVal7 != null)
                        {
                            value.Levels = newVal7;
                        }
                        break;
                    // Field 28 holds repeated MessageType messages. The existing list, if any, is
                    // extended in place and not reassigned.
                    case 28:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var oldVal8 = value.MessageTypes;
                        var newVal8 = oldVal8;
                        if(oldVal8 == null)
                        {
                            oldVal8 = new System.Collections.Generic.List<Domain.MessageType>();
                        }
                        int num8 = source.FieldNumber;
                        do
                        {
                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            var item8 = Read((Domain.MessageType)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            oldVal8.Add(item8);
                        } while(source.TryReadFieldHeader(num8));
                        newVal8 = ((object)newVal8 == (object)oldVal8) ? null : oldVal8;
                        if(newVal8 != null)
                        {
                            value.MessageTypes = newVal8;
                        }
                        break;
                    // Field 29 holds repeated MonetizationItem messages, each read from its own
                    // bounded sub-item.
                    case 29:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var oldVal9 = value.MonetizationItems;
                        var newVal9 = oldVal9;
                        if(oldVal9 == null)
                        {
                            oldVal9 = new System.Collections.Generic.List<Domain.MonetizationItem>();
                        }
                        int num9 = source.FieldNumber;
                        do
                        {
                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            var item9 = Read((Domain.MonetizationItem)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            oldVal9.Add(item9);
                        } while(source.TryReadFieldHeader(num9));
                        newVal9 = ((object)newVal9 == (object)oldVal9) ? null : oldVal9;
                        if(newVal9 != null)
                        {
                            value.MonetizationItems = newVal9;
                        }
                        break;
                    // Field 30 holds repeated RedeemCode messages; duplicates on the wire become
                    // duplicate list entries.
                    case 30:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var oldVal10 = value.RedeemCodes;
                        var newVal10 = oldVal10;
                        if(oldVal10 == null)
                        {
                            oldVal10 = new System.Collections.Generic.List<Domain.RedeemCode>();
                        }
                        int num10 = source.FieldNumber;
                        do
                        {
                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            var item10 = Read((Domain.RedeemCode)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            oldVal10.Add(item10);
                        } while(source.TryReadFieldHeader(num10));
                        newVal10 = ((object)newVal10 == (object)oldVal10) ? null : oldVal10;
                        if(newVal10 != null)
                        {
                            value.RedeemCodes = newVal10;
                        }
                        break;
                    // Field 31 holds repeated ScoreType messages, handled with the same list
                    // pattern as the fields above.
                    case 31:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var oldVal11 = value.ScoreTypes;
                        var newVal11 = oldVal11;
                        if(oldVal11 == null)
                        {
                            oldVal11 = new System.Collections.Generic.List<Domain.ScoreType>();
                        }
                        int num11 = source.FieldNumber;
                        do
                        {
                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            var item11 = Read((Domain.ScoreType)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            oldVal11.Add(item11);
                        } while(source.TryReadFieldHeader(num11));
                        newVal11 = ((object)newVal11 == (object)oldVal11) ? null : oldVal11;
                        if(newVal11 != null)
                        {
                            value.ScoreTypes = newVal11;
                        }
                        break;
                    // Field 32 holds repeated ShopItem messages, added to ShopItems in the order
                    // they arrive.
                    case 32:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var oldVal12 = value.ShopItems;
                        var newVal12 = oldVal12;
                        if(oldVal12 == null)
                        {
                            oldVal12 = new System.Collections.Generic.List<Domain.ShopItem>();
                        }
                        int num12 = source.FieldNumber;
                        do
                        {
                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            var item12 = Read((Domain.ShopItem)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            oldVal12.Add(item12);
                        } while(source.TryReadFieldHeader(num12));
                        newVal12 = ((object)newVal12 == (object)oldVal12) ? null : oldVal12;
                        if(newVal12 != null)
                        {
                            value.ShopItems = newVal12;
                        }
                        break;
                    // Field 33 holds repeated Skin messages; a null Skins property gets a new list
                    // only when at least one element is read.
                    case 33:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var oldVal13 = value.Skins;
                        var newVal13 = oldVal13;
                        if(oldVal13 == null)
                        {
                            oldVal13 = new System.Collections.Generic.List<Domain.Skin>();
                        }
                        int num13 = source.FieldNumber;
                        do
                        {
                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            var item13 = Read((Domain.Skin)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            oldVal13.Add(item13);
                        } while(source.TryReadFieldHeader(num13));
                        newVal13 = ((object)newVal13 == (object)oldVal13) ? null : oldVal13;
                        if(newVal13 != null)
                        {
                            value.Skins = newVal13;
                        }
                        break;
                    // Field 34 holds repeated SpawnTable messages, each read through its own
                    // nested Read overload.
                    case 34:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var oldVal14 = value.SpawnTables;
                        var newVal14 = oldVal14;
                        if(oldVal14 == null)
                        {
                            oldVal14 = new System.Collections.Generic.List<Domain.SpawnTable>();
                        }
                        int num14 = source.FieldNumber;
                        do
                        {
                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            var item14 = Read((Domain.SpawnTable)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            oldVal14.Add(item14);
                        } while(source.TryReadFieldHeader(num14));
                        newVal14 = ((object)newVal14 == (object)oldVal14) ? null : oldVal14;
                        if(newVal14 != null)
                        {
                            value.SpawnTables = newVal14;
                        }
                        break;
                    // Field 35 holds repeated TileType messages, collected with the same
                    // reuse-or-create rule.
                    case 35:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var oldVal15 = value.TileTypes;
                        var newVal15 = oldVal15;
                        if(oldVal15 == null)
                        {
                            oldVal15 = new System.Collections.Generic.List<Domain.TileType>();
                        }
                        int num15 = source.FieldNumber;
                        do
                        {
                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            var item15 = Read((Domain.TileType)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            oldVal15.Add(item15);
                        } while(source.TryReadFieldHeader(num15));
                        newVal15 = ((object)newVal15 == (object)oldVal15) ? null : oldVal15;
                        if(newVal15 != null)
                        {
                            value.TileTypes = newVal15;
                        }
                        break;
                    // Field 36 holds repeated Tutorial messages, appended after any tutorials
                    // already on a caller-supplied object.
                    case 36:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var oldVal16 = value.Tutorials;
                        var newVal16 = oldVal16;
                        if(oldVal16 == null)
                        {
                            oldVal16 = new System.Collections.Generic.List<Domain.Tutorial>();
                        }
                        int num16 = source.FieldNumber;
                        do
                        {
                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            var item16 = Read((Domain.Tutorial)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            oldVal16.Add(item16);
                        } while(source.TryReadFieldHeader(num16));
                        newVal16 = ((object)newVal16 == (object)oldVal16) ? null : oldVal16;
                        if(newVal16 != null)
                        {
                            value.Tutorials = newVal16;
                        }
                        break;
                    // Field 37 holds repeated Local messages that fill the Locals list.
                    case 37:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var oldVal17 = value.Locals;
                        var newVal17 = oldVal17;
                        if(oldVal17 == null)
                        {
                            oldVal17 = new System.Collections.Generic.List<Domain.Local>();
                        }
                        int num17 = source.FieldNumber;
                        do
                        {
                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            var item17 = Read((Domain.Local)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            oldVal17.Add(item17);
                        } while(source.TryReadFieldHeader(num17));
                        newVal17 = ((object)newVal17 == (object)oldVal17) ? null : oldVal17;
                        if(newVal17 != null)
                        {
                            value.Locals = newVal17;
                        }
                        break;
                    // Field 38 holds repeated GlobalRewardType messages, handled with the same
                    // list logic as field 21.
                    case 38:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var oldVal18 = value.GlobalRewardTypes;
                        var newVal18 = oldVal18;
                        if(oldVal18 == null)
                        {
                            oldVal18 = new System.Collections.Generic.List<Domain.GlobalRewardType>();
                        }
                        int num18 = source.FieldNumber;
                        do
                        {
                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            var item18 = Read((Domain.GlobalRewardType)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            oldVal18.Add(item18);
                        } while(source.TryReadFieldHeader(num18));
                        newVal18 = ((object)newVal18 == (object)oldVal18) ? null : oldVal18;
                        if(newVal18 != null)
                        {
                            value.GlobalRewardTypes = newVal18;
                        }
                        break;
                    // Field 39, the last plain field, holds repeated NotificationType messages.
                    case 39:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var oldVal19 = value.NotificationTypes;
                        var newVal19 = oldVal19;
                        if(oldVal19 == null)
                        {
                            oldVal19 = new System.Collections.Generic.List<Domain.NotificationType>();
                        }
                        int num19 = source.FieldNumber;
                        do
                        {
                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                            var item19 = Read((Domain.NotificationType)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            oldVal19.Add(item19);
                        } while(source.TryReadFieldHeader(num19));
                        newVal19 = ((object)newVal19 == (object)oldVal19) ? null : oldVal19;
                        if(newVal19 != null)
                        {
                            value.NotificationTypes = newVal19;
                        }
                        break;
                    // Field 30312 carries the data of the CombinatGameData subclass as a nested
                    // message. No GameData is created first here, so when value is still null the
                    // nested reader receives null.
                    case 30312:
                        // If a plain GameData, or another subclass, was already built from earlier
                        // fields, it cannot simply be cast, so a CombinatGameData is created and
                        // the earlier data is carried over into it.
                        if(value != null && !(value is Domain.Combinat.CombinatGameData))
                        {
                            var combinatData = new Domain.Combinat.CombinatGameData();
                            ProtoBuf.ProtoReader.NoteObject(combinatData, source);
                            // Merge copies what has been read into value so far onto the new
                            // subclass instance, and the result becomes the root, so fields read
                            // before this point are kept.
                            value = (GameData)ProtoBuf.ProtoReader.Merge(source, value, combinatData);
                        }
                        // The subclass fields are bounded as their own sub-item, so they are read
                        // separately from the surrounding GameData fields.
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The cast succeeds because value is null, or is already a
                        // CombinatGameData, or was just replaced by one.
                        var newVal20 = Read((Domain.Combinat.CombinatGameData)value, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // The nested reader's result replaces the root, so later fields in the
                        // outer loop are applied to the subclass instance.
                        value = newVal20;
                        break;
                    // Field 30704 does the same for the RpgGameData subclass: convert the root if
                    // needed, then read the subclass fields from a bounded sub-item.
                    case 30704:
                        if(value != null && !(value is Domain.Rpg.RpgGameData))
                        {
                            var rpgData = new Domain.Rpg.RpgGameData();
                            ProtoBuf.ProtoReader.NoteObject(rpgData, source);
                            // Earlier fields survive the switch of type because Merge copies them
                            // onto the new RpgGameData before it becomes the root.
                            value = (GameData)ProtoBuf.ProtoReader.Merge(source, value, rpgData);
                        }
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The cast is valid for the same reasons as in the field-30312 branch:
                        // value is null, already an RpgGameData, or just converted.
                        var newVal21 = Read((Domain.Rpg.RpgGameData)value, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        value = newVal21;
                        break;
                    // Unknown field numbers still cause the root to be created, so a message that
                    // holds only unrecognised fields still yields a non-null GameData.
                    default:
                        if (value == null)
                        {
                            value = new global::Domain.GameData();
                            ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // SkipField moves past the field using its wire type, so newer data with
                        // extra fields can still be read.
                        source.SkipField();
                        break;
                }
            }
            // Reached with value still null only when the message had no fields at all, so an
            // empty message becomes a new, default GameData.
            if (value == null)
            {
                value = new global::Domain.GameData();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            // The caller must use this return value, because the object may differ from the one
            // passed in after a subtype conversion or lazy creation.
            return value;
        }
        /// <summary>
        /// Writes nothing for VoidDelegate: no fields are emitted, so a serialised value becomes an
        /// empty message.
        /// </summary>
        private static void Write(Domain.VoidDelegate value, ProtoBuf.ProtoWriter dest)
        {
        }
        /// <summary>
        /// The type cannot be created by this reader; it only accepts a caller-supplied instance
        /// and discards any fields on the wire.
        /// </summary>
        private static Domain.VoidDelegate Read(Domain.VoidDelegate value, ProtoBuf.ProtoReader source)
        {
            int field;
            // The loop exists only to consume and skip whatever fields are present, so the reader
            // ends up past this message.
            while ((field = source.ReadFieldHeader()) > 0)
            {
                // The check runs at the first field, so a null value fails before anything is
                // skipped.
                if (value == null) ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.VoidDelegate));
                switch (field)
                {
                    default:
                        source.SkipField();
                        break;
                }
            }
            // Repeated after the loop so that an empty message with a null value also fails
            // instead of returning null.
            if (value == null) ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.VoidDelegate));
            return value;
        }
        /// <summary>
        /// Emits no fields for ObjectDelegate, matching its reader, which ignores all fields.
        /// </summary>
        private static void Write(Domain.ObjectDelegate value, ProtoBuf.ProtoWriter dest)
        {
        }
        /// <summary>
        /// Like the VoidDelegate reader: every field is skipped, and a null value is reported as an
        /// instance that cannot be created.
        /// </summary>
        private static Domain.ObjectDelegate Read(Domain.ObjectDelegate value, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (value == null) ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.ObjectDelegate));
                switch (field)
                {
                    default:
                        source.SkipField();
                        break;
                }
            }
            if (value == null) ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.ObjectDelegate));
            return value;
        }
        /// <summary>
        /// Writes nothing for StringDelegate, so what it stores is never carried through
        /// serialisation.
        /// </summary>
        private static void Write(Domain.StringDelegate value, ProtoBuf.ProtoWriter dest)
        {
        }
        /// <summary>
        /// Skips all fields of a StringDelegate message; a non-null value is returned unchanged,
        /// whether or not the message had fields.
        /// </summary>
        private static Domain.StringDelegate Read(Domain.StringDelegate value, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (value == null) ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.StringDelegate));
                switch (field)
                {
                    default:
                        source.SkipField();
                        break;
                }
            }
            if (value == null) ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.StringDelegate));
            return value;
        }
        /// <summary>
        /// Emits no fields for GameStateObjectDelegate.
        /// </summary>
        private static void Write(Domain.GameStateObjectDelegate value, ProtoBuf.ProtoWriter dest)
        {
        }
        /// <summary>
        /// Same rule as the other delegate readers: the caller must supply the instance, and fields
        /// on the wire are consumed but not applied.
        /// </summary>
        private static Domain.GameStateObjectDelegate Read(Domain.GameStateObjectDelegate value, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (value == null) ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.GameStateObjectDelegate));
                switch (field)
                {
                    default:
                        source.SkipField();
                        break;
                }
            }
            if (value == null) ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.GameStateObjectDelegate));
            return value;
        }
        /// <summary>
        /// Writes nothing for ClientResultCallback.
        /// </summary>
        private static void Write(Domain.ClientResultCallback value, ProtoBuf.ProtoWriter dest)
        {
        }
        /// <summary>
        /// Skips every field of a ClientResultCallback message and throws through
        /// ThrowCannotCreateInstance when no instance was provided.
        /// </summary>
        private static Domain.ClientResultCallback Read(Domain.ClientResultCallback value, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (value == null) ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientResultCallback));
                switch (field)
                {
                    default:
                        source.SkipField();
                        break;
                }
            }
            if (value == null) ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientResultCallback));
            return value;
        }
        /// <summary>
        /// Writes nothing for ClientStringCallback.
        /// </summary>
        private static void Write(Domain.ClientStringCallback value, ProtoBuf.ProtoWriter dest)
        {
        }
        /// <summary>
        /// Skips every field of a ClientStringCallback message; the value passed in comes back
        /// unchanged, and null is rejected at the first field or after the loop.
        /// </summary>
        private static Domain.ClientStringCallback Read(Domain.ClientStringCallback value, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (value == null) ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientStringCallback));
                switch (field)
                {
                    default:
                        source.SkipField();
                        break;
                }
            }
            if (value == null) ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientStringCallback));
            return value;
        }
        /// <summary>
        /// Emits no fields for IDataObject. Value must be non-null, because GetType is called on
        /// it.
        /// </summary>
        private static void Write(Domain.IDataObject value, ProtoBuf.ProtoWriter dest)
        {
            // Any value whose runtime type is not exactly Domain.IDataObject is reported through
            // ThrowUnexpectedSubtype, naming both the expected type and the actual one.
            if(value.GetType() != typeof(Domain.IDataObject)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.IDataObject), value.GetType());
        }
    }
