/*
 * Serializes and deserializes creature types, zone affinities, derived stats and affinity sets to
 * and from the protobuf wire format, and writes base effects together with their known subtypes.
 * Each type has a static Write that emits its fields in ascending field-number order into a
 * ProtoWriter. Each Read loops over field headers from a ProtoReader and dispatches on the field
 * number. Nested objects and list elements go through the matching Write or Read overload, chosen
 * by static type, between a StartSubItem and EndSubItem pair. The only state shared between calls
 * is the writer or reader passed in, so those tokens must be balanced.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel; 

    #region Domain.Rpg.CreatureType
            public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel {
        
        /// <summary>
        /// Writes the creature type's fields 1 through 15 in order. Integers are always emitted,
        /// and strings and lists only when non-null. A null obj throws NullReferenceException at
        /// the GetType call, so callers must pass an instance.
        /// </summary>
        static void Write(Domain.Rpg.CreatureType obj, ProtoBuf.ProtoWriter dest) {
            // The check is for an exact type match, so an instance of a class derived from
            // CreatureType is rejected through ThrowUnexpectedSubtype instead of being written
            // with only the base fields.
            if(((object)obj).GetType() != typeof(Domain.Rpg.CreatureType)) {ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.CreatureType), ((object)obj).GetType());}
            int val;
            val = obj.Id;
            // Id is written even when it is 0, as a varint. For example, Id 150 becomes the header
            // byte 0x08 followed by 0x96 0x01.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            string val1;
            val1 = obj.Name;
            // A null Name writes no field 2 at all, so Read never assigns Name and the value from
            // the constructor stays. An empty string is still written as a zero-length field.
            if(val1 != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val1, dest);
            }
            string val3;
            val3 = obj.Description;
            if(val3 != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val3, dest);
            }
            string val5;
            val5 = obj.IconUrl;
            if(val5 != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val5, dest);
            }
            int val7;
            val7 = obj.MonsterTypeId;
            // MonsterTypeId, like Id, is written unconditionally as field 5.
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val7, dest);
            System.Collections.Generic.IList<Domain.Rpg.SpellGroup> val9;
            val9 = obj.SpellGroups;
            // Both a null list and an empty list produce no field 6 bytes, so after a round trip
            // Read cannot tell the two apart.
            if(val9 != null) {
                System.Collections.Generic.IList<Domain.Rpg.SpellGroup> tmp11 = val9;
                using(System.Collections.Generic.IEnumerator<Domain.Rpg.SpellGroup> en12 = tmp11.GetEnumerator()) {
                    while(en12.MoveNext()) {
                        Domain.Rpg.SpellGroup ser13;
                        ser13 = en12.Current;
                        // Each element gets its own field-6 header with the length-delimited wire
                        // type, so the list is a run of repeated fields. Three spell groups
                        // produce three separate field-6 entries.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken tok15;
                        // The token from StartSubItem must be handed to the matching EndSubItem
                        // after the nested Write, so that the element's length prefix covers
                        // exactly its bytes. An unbalanced pair corrupts the rest of the output.
                        tok15 = ProtoBuf.ProtoWriter.StartSubItem(ser13, dest);
                        // The overload is picked by the static type SpellGroup, which keeps this
                        // call from recursing into the CreatureType Write.
                        Write(ser13, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(tok15, dest);
                    }
                }
            }
            System.Collections.Generic.IList<Domain.Rpg.CreatureZoneAffinity> val17;
            val17 = obj.ZoneAffinities;
            if(val17 != null) {
                System.Collections.Generic.IList<Domain.Rpg.CreatureZoneAffinity> tmp19 = val17;
                using(System.Collections.Generic.IEnumerator<Domain.Rpg.CreatureZoneAffinity> en20 = tmp19.GetEnumerator()) {
                    while(en20.MoveNext()) {
                        Domain.Rpg.CreatureZoneAffinity ser21;
                        ser21 = en20.Current;
                        // Zone affinities are written as field 7 through the CreatureZoneAffinity
                        // overload below, which itself throws on a null element because it calls
                        // GetType.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken tok23;
                        tok23 = ProtoBuf.ProtoWriter.StartSubItem(ser21, dest);
                        Write(ser21, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(tok23, dest);
                    }
                }
            }
            System.Collections.Generic.IList<Domain.Rpg.CreatureFood> val25;
            val25 = obj.FoodSources;
            if(val25 != null) {
                System.Collections.Generic.IList<Domain.Rpg.CreatureFood> tmp27 = val25;
                using(System.Collections.Generic.IEnumerator<Domain.Rpg.CreatureFood> en28 = tmp27.GetEnumerator()) {
                    while(en28.MoveNext()) {
                        Domain.Rpg.CreatureFood ser29;
                        ser29 = en28.Current;
                        // Food sources follow the same repeated sub-message pattern under field 8.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken tok31;
                        tok31 = ProtoBuf.ProtoWriter.StartSubItem(ser29, dest);
                        Write(ser29, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(tok31, dest);
                    }
                }
            }
            System.Collections.Generic.IList<Domain.WeightedName> val33;
            val33 = obj.PrefixNames;
            if(val33 != null) {
                System.Collections.Generic.IList<Domain.WeightedName> tmp35 = val33;
                using(System.Collections.Generic.IEnumerator<Domain.WeightedName> en36 = tmp35.GetEnumerator()) {
                    while(en36.MoveNext()) {
                        Domain.WeightedName ser37;
                        ser37 = en36.Current;
                        // Prefix names, suffix names, double-name suffixes and alternate names all
                        // share the WeightedName element type. Only their field numbers 9, 10, 11
                        // and 13 keep them apart when read back.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken tok39;
                        tok39 = ProtoBuf.ProtoWriter.StartSubItem(ser37, dest);
                        Write(ser37, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(tok39, dest);
                    }
                }
            }
            System.Collections.Generic.IList<Domain.WeightedName> val41;
            val41 = obj.SuffixNames;
            if(val41 != null) {
                System.Collections.Generic.IList<Domain.WeightedName> tmp43 = val41;
                using(System.Collections.Generic.IEnumerator<Domain.WeightedName> en44 = tmp43.GetEnumerator()) {
                    while(en44.MoveNext()) {
                        Domain.WeightedName ser45;
                        ser45 = en44.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken tok47;
                        tok47 = ProtoBuf.ProtoWriter.StartSubItem(ser45, dest);
                        Write(ser45, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(tok47, dest);
                    }
                }
            }
            System.Collections.Generic.IList<Domain.WeightedName> val49;
            val49 = obj.DoubleNameSuffixes;
            if(val49 != null) {
                System.Collections.Generic.IList<Domain.WeightedName> tmp51 = val49;
                using(System.Collections.Generic.IEnumerator<Domain.WeightedName> en52 = tmp51.GetEnumerator()) {
                    while(en52.MoveNext()) {
                        Domain.WeightedName ser53;
                        ser53 = en52.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken tok55;
                        tok55 = ProtoBuf.ProtoWriter.StartSubItem(ser53, dest);
                        Write(ser53, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(tok55, dest);
                    }
                }
            }
            string val57;
            val57 = obj.SharedNameList;
            if(val57 != null) {
                // SharedNameList is a single string at field 12, placed between the WeightedName
                // lists in field-number order.
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val57, dest);
            }
            System.Collections.Generic.IList<Domain.WeightedName> val59;
            val59 = obj.AlternateNames;
            if(val59 != null) {
                System.Collections.Generic.IList<Domain.WeightedName> tmp61 = val59;
                using(System.Collections.Generic.IEnumerator<Domain.WeightedName> en62 = tmp61.GetEnumerator()) {
                    while(en62.MoveNext()) {
                        Domain.WeightedName ser63;
                        ser63 = en62.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken tok65;
                        tok65 = ProtoBuf.ProtoWriter.StartSubItem(ser63, dest);
                        Write(ser63, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(tok65, dest);
                    }
                }
            }
            string val67;
            val67 = obj.ArtUrl;
            if(val67 != null) {
                // ArtUrl, field 14, is skipped when null, like the other strings.
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val67, dest);
            }
            int val69;
            val69 = obj.Version;
            // Version is the last field and is always written, including 0.
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val69, dest);
        }
        
        /// <summary>
        /// obj may be null or an existing instance to merge into. The method returns that same
        /// instance, or a new one created on the first field. The loop ends when ReadFieldHeader
        /// returns 0, at the end of the stream or of the enclosing sub-item.
        /// </summary>
        static Domain.Rpg.CreatureType Read(Domain.Rpg.CreatureType obj, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber) {
                    case 1:
                        // Every case repeats this lazy creation, so whichever field arrives first
                        // creates the instance. NoteObject registers it with the reader before any
                        // property is set.
                        if(obj == null) {
                            obj=new Domain.Rpg.CreatureType();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        int val;
                        val = source.ReadInt32();
                        // Scalar fields overwrite the property, so if field 1 appears twice, the
                        // last value wins.
                        obj.Id=val;
                        break;
                    case 2:
                        if(obj == null) {
                            obj=new Domain.Rpg.CreatureType();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        string val1;
                        val1 = source.ReadString();
                        // The property is assigned only for a non-null string, which leaves an
                        // existing Name untouched otherwise.
                        if(val1 != null) {
                            obj.Name=val1;
                        }
                        break;
                    case 3:
                        if(obj == null) {
                            obj=new Domain.Rpg.CreatureType();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        string val3;
                        val3 = source.ReadString();
                        if(val3 != null) {
                            obj.Description=val3;
                        }
                        break;
                    case 4:
                        if(obj == null) {
                            obj=new Domain.Rpg.CreatureType();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        string val5;
                        val5 = source.ReadString();
                        if(val5 != null) {
                            obj.IconUrl=val5;
                        }
                        break;
                    case 5:
                        if(obj == null) {
                            obj=new Domain.Rpg.CreatureType();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        int val7;
                        val7 = source.ReadInt32();
                        obj.MonsterTypeId=val7;
                        break;
                    case 6:
                        if(obj == null) {
                            obj=new Domain.Rpg.CreatureType();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        System.Collections.Generic.IList<Domain.Rpg.SpellGroup> val9;
                        // An existing SpellGroups list is reused, and its current items are kept.
                        val9 = obj.SpellGroups;
                        System.Collections.Generic.IList<Domain.Rpg.SpellGroup> origVal10;
                        origVal10 = val9;
                        // A new List is built only when the property was null.
                        if(val9==null) {val9=new System.Collections.Generic.List<Domain.Rpg.SpellGroup>();} int cnt11;
                        // The current field number is captured so that the do loop keeps reading
                        // elements only while the following headers carry the same number.
                        cnt11 = source.FieldNumber;
                        do {
                            {
                                System.Collections.Generic.IList<Domain.Rpg.SpellGroup> tmp12 = val9;
                                ProtoBuf.SubItemToken tok13;
                                // StartSubItem confines the reader to this element's bytes, so the
                                // nested Read's header loop stops at the element's end instead of
                                // running into the parent's fields.
                                tok13 = ProtoBuf.ProtoReader.StartSubItem(source);
                                Domain.Rpg.SpellGroup tmp14;
                                // Passing null makes each element a fresh SpellGroup rather than a
                                // merge into an earlier one.
                                tmp14 = Read((Domain.Rpg.SpellGroup)null, source);
                                ProtoBuf.ProtoReader.EndSubItem(tok13, source);
                                tmp12.Add(tmp14);
                            }
                        } while(source.TryReadFieldHeader(cnt11));
                        // When the property already held a list, the items were appended in place
                        // and the setter is skipped. Only a newly created list is assigned. For
                        // example, with SpellGroups null, two field-6 entries produce a new list
                        // of 2 that is assigned. A later field-6 entry after field 7 re-enters
                        // this case and appends a third item to that same list without reassigning
                        // it.
                        val9=(val9==origVal10) ? null : val9;
                        if(val9!=null) {
                            obj.SpellGroups=val9;
                        }
                        break;
                    case 7:
                        if(obj == null) {
                            obj=new Domain.Rpg.CreatureType();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        System.Collections.Generic.IList<Domain.Rpg.CreatureZoneAffinity> val15;
                        // Zone affinities are merged the same way: appended to an existing list,
                        // or assigned as a new list.
                        val15 = obj.ZoneAffinities;
                        System.Collections.Generic.IList<Domain.Rpg.CreatureZoneAffinity> origVal16;
                        origVal16 = val15;
                        if(val15==null) {val15=new System.Collections.Generic.List<Domain.Rpg.CreatureZoneAffinity>();} int cnt17;
                        cnt17 = source.FieldNumber;
                        do {
                            {
                                System.Collections.Generic.IList<Domain.Rpg.CreatureZoneAffinity> tmp18 = val15;
                                ProtoBuf.SubItemToken tok19;
                                tok19 = ProtoBuf.ProtoReader.StartSubItem(source);
                                Domain.Rpg.CreatureZoneAffinity tmp20;
                                // Each element comes from the CreatureZoneAffinity Read below,
                                // which returns a default instance even for an empty sub-message.
                                tmp20 = Read((Domain.Rpg.CreatureZoneAffinity)null, source);
                                ProtoBuf.ProtoReader.EndSubItem(tok19, source);
                                tmp18.Add(tmp20);
                            }
                        } while(source.TryReadFieldHeader(cnt17));
                        // The property is assigned only if the list was created here, as for
                        // SpellGroups.
                        val15=(val15==origVal16) ? null : val15;
                        if(val15!=null) {
                            obj.ZoneAffinities=val15;
                        }
                        break;
                    case 8:
                        if(obj == null) {
                            obj=new Domain.Rpg.CreatureType();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        System.Collections.Generic.IList<Domain.Rpg.CreatureFood> val21;
                        // Food sources reuse the same merge pattern under field 8.
                        val21 = obj.FoodSources;
                        System.Collections.Generic.IList<Domain.Rpg.CreatureFood> origVal22;
                        origVal22 = val21;
                        if(val21==null) {val21=new System.Collections.Generic.List<Domain.Rpg.CreatureFood>();} int cnt23;
                        cnt23 = source.FieldNumber;
                        do {
                            {
                                System.Collections.Generic.IList<Domain.Rpg.CreatureFood> tmp24 = val21;
                                ProtoBuf.SubItemToken tok25;
                                tok25 = ProtoBuf.ProtoReader.StartSubItem(source);
                                Domain.Rpg.CreatureFood tmp26;
                                tmp26 = Read((Domain.Rpg.CreatureFood)null, source);
                                ProtoBuf.ProtoReader.EndSubItem(tok25, source);
                                tmp24.Add(tmp26);
                            }
                        } while(source.TryReadFieldHeader(cnt23));
                        val21=(val21==origVal22) ? null : val21;
                        if(val21!=null) {
                            obj.FoodSources=val21;
                        }
                        break;
                    case 9:
                        if(obj == null) {
                            obj=new Domain.Rpg.CreatureType();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        System.Collections.Generic.IList<Domain.WeightedName> val27;
                        // Prefix names are read with the WeightedName overload and merged into any
                        // existing list.
                        val27 = obj.PrefixNames;
                        System.Collections.Generic.IList<Domain.WeightedName> origVal28;
                        origVal28 = val27;
                        if(val27==null) {val27=new System.Collections.Generic.List<Domain.WeightedName>();} int cnt29;
                        cnt29 = source.FieldNumber;
                        do {
                            {
                                System.Collections.Generic.IList<Domain.WeightedName> tmp30 = val27;
                                ProtoBuf.SubItemToken tok31;
                                tok31 = ProtoBuf.ProtoReader.StartSubItem(source);
                                Domain.WeightedName tmp32;
                                tmp32 = Read((Domain.WeightedName)null, source);
                                ProtoBuf.ProtoReader.EndSubItem(tok31, source);
                                tmp30.Add(tmp32);
                            }
                        } while(source.TryReadFieldHeader(cnt29));
                        val27=(val27==origVal28) ? null : val27;
                        if(val27!=null) {
                            obj.PrefixNames=val27;
                        }
                        break;
                    case 10:
                        if(obj == null) {
                            obj=new Domain.Rpg.CreatureType();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        System.Collections.Generic.IList<Domain.WeightedName> val33;
                        // Suffix names are handled identically under field 10, into their own
                        // list.
                        val33 = obj.SuffixNames;
                        System.Collections.Generic.IList<Domain.WeightedName> origVal34;
                        origVal34 = val33;
                        if(val33==null) {val33=new System.Collections.Generic.List<Domain.WeightedName>();} int cnt35;
                        cnt35 = source.FieldNumber;
                        do {
                            {
                                System.Collections.Generic.IList<Domain.WeightedName> tmp36 = val33;
                                ProtoBuf.SubItemToken tok37;
                                tok37 = ProtoBuf.ProtoReader.StartSubItem(source);
                                Domain.WeightedName tmp38;
                                tmp38 = Read((Domain.WeightedName)null, source);
                                ProtoBuf.ProtoReader.EndSubItem(tok37, source);
                                tmp36.Add(tmp38);
                            }
                        } while(source.TryReadFieldHeader(cnt35));
                        val33=(val33==origVal34) ? null : val33;
                        if(val33!=null) {
                            obj.SuffixNames=val33;
                        }
                        break;
                    case 11:
                        if(obj == null) {
                            obj=new Domain.Rpg.CreatureType();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        System.Collections.Generic.IList<Domain.WeightedName> val39;
                        // Double-name suffixes are handled under field 11.
                        val39 = obj.DoubleNameSuffixes;
                        System.Collections.Generic.IList<Domain.WeightedName> origVal40;
                        origVal40 = val39;
                        if(val39==null) {val39=new System.Collections.Generic.List<Domain.WeightedName>();} int cnt41;
                        cnt41 = source.FieldNumber;
                        do {
                            {
                                System.Collections.Generic.IList<Domain.WeightedName> tmp42 = val39;
                                ProtoBuf.SubItemToken tok43;
                                tok43 = ProtoBuf.ProtoReader.StartSubItem(source);
                                Domain.WeightedName tmp44;
                                tmp44 = Read((Domain.WeightedName)null, source);
                                ProtoBuf.ProtoReader.EndSubItem(tok43, source);
                                tmp42.Add(tmp44);
                            }
                        } while(source.TryReadFieldHeader(cnt41));
                        val39=(val39==origVal40) ? null : val39;
                        if(val39!=null) {
                            obj.DoubleNameSuffixes=val39;
                        }
                        break;
                    case 12:
                        if(obj == null) {
                            obj=new Domain.Rpg.CreatureType();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        string val45;
                        val45 = source.ReadString();
                        if(val45 != null) {
                            // SharedNameList is assigned only for a non-null string, and a
                            // repeated field 12 replaces the earlier value.
                            obj.SharedNameList=val45;
                        }
                        break;
                    case 13:
                        if(obj == null) {
                            obj=new Domain.Rpg.CreatureType();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        System.Collections.Generic.IList<Domain.WeightedName> val46;
                        // Alternate names use field 13 and merge like the other WeightedName
                        // lists.
                        val46 = obj.AlternateNames;
                        System.Collections.Generic.IList<Domain.WeightedName> origVal47;
                        origVal47 = val46;
                        if(val46==null) {val46=new System.Collections.Generic.List<Domain.WeightedName>();} int cnt48;
                        cnt48 = source.FieldNumber;
                        do {
                            {
                                System.Collections.Generic.IList<Domain.WeightedName> tmp49 = val46;
                                ProtoBuf.SubItemToken tok50;
                                tok50 = ProtoBuf.ProtoReader.StartSubItem(source);
                                Domain.WeightedName tmp51;
                                tmp51 = Read((Domain.WeightedName)null, source);
                                ProtoBuf.ProtoReader.EndSubItem(tok50, source);
                                tmp49.Add(tmp51);
                            }
                        } while(source.TryReadFieldHeader(cnt48));
                        val46=(val46==origVal47) ? null : val46;
                        if(val46!=null) {
                            obj.AlternateNames=val46;
                        }
                        break;
                    case 14:
                        if(obj == null) {
                            obj=new Domain.Rpg.CreatureType();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        string val52;
                        val52 = source.ReadString();
                        if(val52 != null) {
                            // ArtUrl follows the same non-null assignment rule.
                            obj.ArtUrl=val52;
                        }
                        break;
                    case 15:
                        if(obj == null) {
                            obj=new Domain.Rpg.CreatureType();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        int val53;
                        val53 = source.ReadInt32();
                        // Version is overwritten on each occurrence of field 15.
                        obj.Version=val53;
                        break;
                    // Unknown field numbers still create the instance, and SkipField then discards
                    // their payload according to its wire type, so newer data with extra fields
                    // can still be read.
                    default:
                        if(obj == null) {
                            obj=new Domain.Rpg.CreatureType();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        source.SkipField();
                        break;
                }
            // An empty message, or one containing no fields, still yields a default CreatureType,
            // so the method never returns null.
            if(obj == null) {
                obj=new Domain.Rpg.CreatureType();
                ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }
        #endregion // Domain.Rpg.CreatureType

                #region Domain.Rpg.CreatureZoneAffinity
        /// <summary>
        /// Writes the zone type id as a varint at field 1 and the affinity as a 32-bit float at
        /// field 2. Both are always written, and a null obj throws at GetType.
        /// </summary>
        static void Write(Domain.Rpg.CreatureZoneAffinity obj, ProtoBuf.ProtoWriter dest) {
            // Exact-type check: a derived class is rejected instead of being partly written.
            if(((object)obj).GetType() != typeof(Domain.Rpg.CreatureZoneAffinity)) {ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.CreatureZoneAffinity), ((object)obj).GetType());}
            int val;
            val = obj.ZoneTypeId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            float val1;
            val1 = obj.Affinity;
            // Fixed32 stores the float as 4 little-endian bytes whatever its value, so 0.5 and
            // 1000.25 take the same space.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(val1, dest);
        }
        
        /// <summary>
        /// Reads into obj or a new instance, with later occurrences of a field overwriting earlier
        /// ones.
        /// </summary>
        static Domain.Rpg.CreatureZoneAffinity Read(Domain.Rpg.CreatureZoneAffinity obj, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber) {
                    case 1:
                        if(obj == null) {
                            obj=new Domain.Rpg.CreatureZoneAffinity();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        int val;
                        val = source.ReadInt32();
                        // Field 1 sets ZoneTypeId directly, with no range check.
                        obj.ZoneTypeId=val;
                        break;
                    case 2:
                        if(obj == null) {
                            obj=new Domain.Rpg.CreatureZoneAffinity();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        float val1;
                        // ReadSingle expects the Fixed32 encoding that the matching Write emits
                        // for field 2.
                        val1 = source.ReadSingle();
                        obj.Affinity=val1;
                        break;
                    default:
                        if(obj == null) {
                            obj=new Domain.Rpg.CreatureZoneAffinity();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        // Unrecognized fields are skipped rather than treated as an error.
                        source.SkipField();
                        break;
                }
            // An empty sub-message yields a default-constructed affinity rather than null, so the
            // list in the CreatureType Read never receives a null element from here.
            if(obj == null) {
                obj=new Domain.Rpg.CreatureZoneAffinity();
                ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }
        #endregion // Domain.Rpg.CreatureZoneAffinity

                #region Domain.Rpg.DerivedStat
        /// <summary>
        /// Writes the source stat id, the target stat id and the float points as fields 1, 2 and 3.
        /// All three are written even when zero.
        /// </summary>
        static void Write(Domain.Rpg.DerivedStat obj, ProtoBuf.ProtoWriter dest) {
            // An exact DerivedStat type is required, and null throws at GetType.
            if(((object)obj).GetType() != typeof(Domain.Rpg.DerivedStat)) {ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.DerivedStat), ((object)obj).GetType());}
            int val;
            val = obj.FromStatTypeId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            int val1;
            val1 = obj.ToStatTypeId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
            float val2;
            val2 = obj.Points;
            // Points is written as a 4-byte Fixed32 float.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(val2, dest);
        }
        
        /// <summary>
        /// Reads the three fields into obj or a new instance. A missing field leaves the property
        /// at its constructed value.
        /// </summary>
        static Domain.Rpg.DerivedStat Read(Domain.Rpg.DerivedStat obj, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber) {
                    case 1:
                        if(obj == null) {
                            obj=new Domain.Rpg.DerivedStat();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        int val;
                        val = source.ReadInt32();
                        // FromStatTypeId is set from field 1.
                        obj.FromStatTypeId=val;
                        break;
                    case 2:
                        if(obj == null) {
                            obj=new Domain.Rpg.DerivedStat();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        int val1;
                        val1 = source.ReadInt32();
                        // ToStatTypeId is set from field 2, and nothing here compares it with
                        // FromStatTypeId.
                        obj.ToStatTypeId=val1;
                        break;
                    case 3:
                        if(obj == null) {
                            obj=new Domain.Rpg.DerivedStat();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        float val2;
                        val2 = source.ReadSingle();
                        // Points is read back as a Single from field 3.
                        obj.Points=val2;
                        break;
                    default:
                        if(obj == null) {
                            obj=new Domain.Rpg.DerivedStat();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        // Any other field is skipped.
                        source.SkipField();
                        break;
                }
            // An empty message gives a default DerivedStat.
            if(obj == null) {
                obj=new Domain.Rpg.DerivedStat();
                ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }
        #endregion // Domain.Rpg.DerivedStat

                #region Domain.Rpg.AffinitySet
        /// <summary>
        /// The only content is the _affinities list, written as repeated field 1. A null or empty
        /// list produces a zero-length message.
        /// </summary>
        static void Write(Domain.Rpg.AffinitySet obj, ProtoBuf.ProtoWriter dest) {
            // Exact-type check: a subclass of AffinitySet throws here.
            if(((object)obj).GetType() != typeof(Domain.Rpg.AffinitySet)) {ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.AffinitySet), ((object)obj).GetType());}
            System.Collections.Generic.IList<Domain.Rpg.Affinity> val;
            val = obj._affinities;
            if(val != null) {
                System.Collections.Generic.IList<Domain.Rpg.Affinity> tmp1 = val;
                using(System.Collections.Generic.IEnumerator<Domain.Rpg.Affinity> en2 = tmp1.GetEnumerator()) {
                    while(en2.MoveNext()) {
                        Domain.Rpg.Affinity ser3;
                        ser3 = en2.Current;
                        // Each Affinity element gets its own field-1 header and length-prefixed
                        // sub-message.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken tok5;
                        tok5 = ProtoBuf.ProtoWriter.StartSubItem(ser3, dest);
                        // This call goes to the Affinity overload, which is selected by static
                        // type.
                        Write(ser3, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(tok5, dest);
                    }
                }
            }
        }
        
        /// <summary>
        /// Rebuilds the _affinities list by writing the field directly, without going through any
        /// property.
        /// </summary>
        static Domain.Rpg.AffinitySet Read(Domain.Rpg.AffinitySet obj, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber) {
                    case 1:
                        if(obj == null) {
                            obj=new Domain.Rpg.AffinitySet();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        System.Collections.Generic.IList<Domain.Rpg.Affinity> val;
                        // Existing entries in _affinities are kept, and new ones are appended
                        // after them.
                        val = obj._affinities;
                        System.Collections.Generic.IList<Domain.Rpg.Affinity> origVal;
                        origVal = val;
                        // A list is created only when the field was null.
                        if(val==null) {val=new System.Collections.Generic.List<Domain.Rpg.Affinity>();} int cnt;
                        // The field number is captured so that consecutive field-1 headers are
                        // read in one pass.
                        cnt = source.FieldNumber;
                        do {
                            {
                                System.Collections.Generic.IList<Domain.Rpg.Affinity> tmp0 = val;
                                ProtoBuf.SubItemToken tok1;
                                tok1 = ProtoBuf.ProtoReader.StartSubItem(source);
                                Domain.Rpg.Affinity tmp2;
                                // Each element is read as a fresh Affinity inside its own sub-item
                                // bounds.
                                tmp2 = Read((Domain.Rpg.Affinity)null, source);
                                ProtoBuf.ProtoReader.EndSubItem(tok1, source);
                                tmp0.Add(tmp2);
                            }
                        } while(source.TryReadFieldHeader(cnt));
                        // The field is reassigned only when the list was created here. An existing
                        // list was already filled in place.
                        val=(val==origVal) ? null : val;
                        if(val!=null) {
                            obj._affinities=val;
                        }
                        break;
                    default:
                        if(obj == null) {
                            obj=new Domain.Rpg.AffinitySet();
                            ProtoBuf.ProtoReader.NoteObject(obj, source);
                        }
                        // Unknown fields are skipped.
                        source.SkipField();
                        break;
                }
            // With no fields at all, a default AffinitySet is returned, and its _affinities stays
            // as its constructor left it.
            if(obj == null) {
                obj=new Domain.Rpg.AffinitySet();
                ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }
        #endregion // Domain.Rpg.AffinitySet

                #region Domain.Rpg.BaseEffect
        /// <summary>
        /// Writes a base effect, first as a nested block for its known subtype, if any, and then
        /// with the base fields 1 to 3 in the same message. A plain BaseEffect gets only the base
        /// fields.
        /// </summary>
        static void Write(Domain.Rpg.BaseEffect obj, ProtoBuf.ProtoWriter dest) {
            Domain.Rpg.ItemEffect tmpitemEffectVal;
            tmpitemEffectVal = (obj as Domain.Rpg.ItemEffect);
            // The subtypes are tried in the order ItemEffect, MonsterEffect, SpellEffect, and the
            // first successful as-cast wins. Only one subtype block is ever written.
            if((obj as Domain.Rpg.ItemEffect) != null) {
                // The subtype block sits under its own large field number with the
                // length-delimited wire type, so a reader can recognize which subtype follows.
                ProtoBuf.ProtoWriter.WriteFieldHeader(30550, ProtoBuf.WireType.String, dest);
                // StartSubItem is called with null instead of the object, unlike the list elements
                // in the other Write methods.
                ProtoBuf.SubItemToken tok=ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                // This calls the ItemEffect overload, which is selected by the static type of the
                // cast variable, so it does not re-enter this BaseEffect method.
                Write(tmpitemEffectVal, dest);
            // The token must be closed here, before the base fields, so that they land in the
            // outer message rather than inside the subtype block.
            ProtoBuf.ProtoWriter.EndSubItem(tok, dest);}
            else {
            Domain.Rpg.MonsterEffect tmpmonsterEffectVal;
            tmpmonsterEffectVal = (obj as Domain.Rpg.MonsterEffect);
            if((obj as Domain.Rpg.MonsterEffect) != null) {
                // MonsterEffect is checked only after ItemEffect failed, and is written under its
                // own field number.
                ProtoBuf.ProtoWriter.WriteFieldHeader(31029, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken tok1=ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                Write(tmpmonsterEffectVal, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tok1, dest);}
            else {
            Domain.Rpg.SpellEffect tmpspellEffectVal;
            tmpspellEffectVal = (obj as Domain.Rpg.SpellEffect);
            if((obj as Domain.Rpg.SpellEffect) != null) {
                // SpellEffect is the last subtype tried.
                ProtoBuf.ProtoWriter.WriteFieldHeader(31143, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken tok2=ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                Write(tmpspellEffectVal, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tok2, dest);}
            else {
            // This line is reached only when no subtype cast succeeded. An exact BaseEffect
            // passes, and any other derived class throws. A null obj also ends here and throws
            // NullReferenceException at GetType.
            if(((object)obj).GetType() != typeof(Domain.Rpg.BaseEffect)) {ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.BaseEffect), ((object)obj).GetType());}
            }
            }
            }
            // The base fields follow the subtype block for every instance, so a reader meets the
            // subtype field before fields 1 to 3.
            int val;
            val = obj.EffectTypeId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // EffectTypeId is always written as a varint, even when 0.
            ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            float val1;
            val1 = obj.Value;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
            // Value is a 4-byte Fixed32 float at field 2.
            ProtoBuf.ProtoWriter.WriteSingle(val1, dest);
            int val2;
            val2 = obj.EntityId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            // EntityId is always written last, at field 3.
            ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
        }
    }
                #endregion // Domain.Rpg.BaseEffect
            
