/*
 * Serializers for protobuf-net, one Write and one Read per type, as part of a TypeModel subclass.
 * Each Read loops over field headers until the message ends, dispatches on the field number, and
 * skips any number it does not know. Before applying the first field, and also when the message is
 * empty, it creates the target object if none was passed and registers it with
 * ProtoReader.NoteObject. Each Write emits fields in ascending number order. Reference-typed
 * fields are omitted when null, and numbers and dates are always written. For the base types
 * RpgCurencyType, RpgDataUser, RpgDataUserFull and RpgUser, each subtype travels as a nested
 * message under its own large field number, and reading one upgrades the instance to that subtype.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using Domain;
using Domain.Rpg;
using Domain.Pelnevik;
using Domain.Genrpg;

public sealed partial class ProtoModelClass : TypeModel {
    /// <summary>
    /// Fills a CompletedQuestList, or a new one when a is null, from field 1 (Id), field 2
    /// (LastBackupTime) and repeated field 3 (Data entries); passing an existing instance merges
    /// into it.
    /// </summary>
    private static CompletedQuestList Read(CompletedQuestList a, ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            // The nested tests run from the outside in, so the innermost branch handles every
            // field number other than 1, 2 and 3.
            if (c != 1) {
                if (c != 2) {
                    if (c != 3) {
                        // An unknown field still forces the object into existence, so the method
                        // never returns null once any header has been read.
                        if(a == null) {a = new CompletedQuestList(); ProtoReader.NoteObject(a, b);}
                        b.SkipField();
                        continue;
                    }
                    if (a == null) {a = new CompletedQuestList(); ProtoReader.NoteObject(a, b);}
                    // e keeps the list reference the object held before reading, so the code can
                    // tell later whether a replacement list was created.
                    IList<CompletedQuest> d = a.Data;
                    IList<CompletedQuest> e = d;
                    if (d == null) {
                        d = new List<CompletedQuest>(); // no value was specified - introduce a new object
                    }
                    int f = b.FieldNumber;
                    // Consumes the run of consecutive field-3 entries without going back to the
                    // outer loop; TryReadFieldHeader only advances when the next header carries
                    // the same number.
                    do {
                            IList<CompletedQuest> g = d;
                            SubItemToken h = ProtoReader.StartSubItem(b);
                            // Each element is read with a null target, so every entry becomes a
                            // fresh CompletedQuest rather than being merged into an earlier one.
                            CompletedQuest i = Read((CompletedQuest)null, b);
                            ProtoReader.EndSubItem(h, b);
                            g.Add(i);
                        }
                        while (b.TryReadFieldHeader(f));
                    // When Data already had a list, the items were appended to it in place, e ends
                    // up null and nothing is reassigned; when Data was null, e becomes the new
                    // list and is stored.
                    e = (object)e == (object)d ? null : d;
                    if (e != null) { a.Data = e; }
                    continue;
                }
                if (a == null) {
                    a = new CompletedQuestList();
                    ProtoReader.NoteObject(a, b);
                }
                // BclHelpers reads the DateTime as the nested message that
                // BclHelpers.WriteDateTime produces.
                DateTime j = BclHelpers.ReadDateTime(b);
                a.LastBackupTime = j;
                continue;
            }
            if (a == null) {a = new CompletedQuestList(); ProtoReader.NoteObject(a, b);}
            string k = b.ReadString();
            // A null string leaves any Id already on the object untouched.
            if(k != null) { a.Id = k; }
        }
        if (a == null) { a = new CompletedQuestList(); ProtoReader.NoteObject(a, b); }
        return a;
    }

    /// <summary>
    /// Writes QuestId as field 1 (skipped when null), Date as field 2 and Times as field 3. Any
    /// type derived from CompletedQuest throws, because this type has no subtype mapping.
    /// </summary>
    private static void Write(CompletedQuest a, ProtoWriter b) {
        if (((object)a).GetType() != typeof(CompletedQuest)) {
            ThrowUnexpectedSubtype(typeof(CompletedQuest), ((object)a).GetType());
        }
        string i = a.QuestId; 
        if (i != null){ ProtoWriter.WriteFieldHeader(1, WireType.String, b); ProtoWriter.WriteString(i, b); }
        DateTime j = a.Date;
        // The date goes out with the String (length-delimited) wire type because BclHelpers writes
        // it as a nested message, not as a scalar.
        ProtoWriter.WriteFieldHeader(2, WireType.String, b); 
        BclHelpers.WriteDateTime(j, b);
        int k = a.Times;
        // Times is always written, including 0, so a reader sees an explicit value.
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b); 
        ProtoWriter.WriteInt32(k, b);
    }

    /// <summary>
    /// Mirror of the CompletedQuest writer: field 1 QuestId, field 2 Date, field 3 Times. Other
    /// numbers are skipped.
    /// </summary>
    private static CompletedQuest Read(CompletedQuest a, ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            if (c != 1) {
                if (c != 2) {
                    if (c != 3) {
                        if(a == null) { a = new CompletedQuest(); ProtoReader.NoteObject(a, b); }
                        b.SkipField();
                        continue;
                    }
                    if (a == null) {a = new CompletedQuest(); ProtoReader.NoteObject(a, b);}
                    // Read as a varint, which matches the Variant wire type the writer uses for
                    // field 3.
                    int k = b.ReadInt32();
                    a.Times = k;
                    continue;
                }
                if (a == null) {a = new CompletedQuest(); ProtoReader.NoteObject(a, b);}
                DateTime j = BclHelpers.ReadDateTime(b);
                a.Date = j;
                continue;
            }
            if (a == null) {a = new CompletedQuest(); ProtoReader.NoteObject(a, b);}
            string i = b.ReadString();
            if(i != null) { a.QuestId = i; }
        }
        if (a == null) {a = new CompletedQuest();ProtoReader.NoteObject(a, b);}
        return a;
    }

    /// <summary>
    /// Writes FenceType fields 1 to 7 in order. The four strings are omitted when null, while Id,
    /// Length and Version are always present.
    /// </summary>
    private static void Write(FenceType a, ProtoWriter b) {
        if (((object)a).GetType() != typeof(FenceType)) {
            ThrowUnexpectedSubtype(typeof(FenceType), ((object)a).GetType());
        }
        int i = a.Id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(i, b);
        string j = a.Name;
        if (j != null){ ProtoWriter.WriteFieldHeader(2, WireType.String, b); ProtoWriter.WriteString(j, b); }
        string k = a.Description;
        if (k != null){ ProtoWriter.WriteFieldHeader(3, WireType.String, b); ProtoWriter.WriteString(k, b); }
        string l = a.IconUrl;
        if (l != null){ ProtoWriter.WriteFieldHeader(4, WireType.String, b); ProtoWriter.WriteString(l, b); }
        string m = a.ArtUrl; 
        if (m != null){ ProtoWriter.WriteFieldHeader(5, WireType.String, b); ProtoWriter.WriteString(m, b); }
        float n = a.Length;
        // Length is a float, so it uses Fixed32: four bytes on the wire whatever its value.
        ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, b); 
        ProtoWriter.WriteSingle(n, b);
        int o = a.Version;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, b); 
        ProtoWriter.WriteInt32(o, b);
    }

    /// <summary>
    /// Reads the seven FenceType fields the writer emits. The chain of inequality tests places
    /// field 7 innermost and field 1 at the end of the loop body.
    /// </summary>
    private static FenceType Read(FenceType a, ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            if (c != 1) {
                if (c != 2) {
                    if (c != 3) {
                        if (c != 4) {
                            if (c != 5) {
                                if (c != 6) {
                                    if (c != 7) {
                                        if(a == null) {a = new FenceType(); ProtoReader.NoteObject(a, b);}
                                        b.SkipField();
                                        continue;
                                    }
                                    if (a == null) {a = new FenceType(); ProtoReader.NoteObject(a, b);}
                                    int j = b.ReadInt32();
                                    a.Version = j;
                                    continue;
                                }
                                if (a == null) {a = new FenceType(); ProtoReader.NoteObject(a, b);}
                                // ReadSingle pairs with the Fixed32 encoding used for Length in
                                // the writer.
                                float k = b.ReadSingle();
                                a.Length = k;
                                continue;
                            }
                            if (a == null) {a = new FenceType(); ProtoReader.NoteObject(a, b);}
                            string l = b.ReadString();
                            // Null strings are not assigned, so values already on a passed-in
                            // instance survive.
                            if(l != null) { a.ArtUrl = l; }
                            continue;
                        }
                        if (a == null) {a = new FenceType(); ProtoReader.NoteObject(a, b);}
                        string o = b.ReadString();
                        if(o != null) { a.IconUrl = o; }
                        continue;
                    }
                    if (a == null) {a = new FenceType(); ProtoReader.NoteObject(a, b);}
                    string n = b.ReadString();
                    if(n != null) { a.Description = n; }
                    continue;
                }
                if (a == null) {a = new FenceType(); ProtoReader.NoteObject(a, b);}
                string m = b.ReadString();
                if(m != null) { a.Name = m; }
                continue;
            }
            if (a == null) {a = new FenceType(); ProtoReader.NoteObject(a, b);}
            int i = b.ReadInt32();
            a.Id = i;
        }
        if (a == null) {a = new FenceType(); ProtoReader.NoteObject(a, b);}
        return a;
    }

    /// <summary>
    /// RpgCurencyType writes no fields of its own here. A PelnevikCurrencyType, or any type derived
    /// from it, is written as a nested message under field 31185 by the overload for that subtype.
    /// </summary>
    private static void Write(RpgCurencyType a, ProtoWriter b) {
        if (a is PelnevikCurrencyType){
            ProtoWriter.WriteFieldHeader(31185, WireType.String, b);
            SubItemToken c = ProtoWriter.StartSubItem(null, b);
            Write((PelnevikCurrencyType)a,b);
            ProtoWriter.EndSubItem(c, b);
        } else {
            // A plain RpgCurencyType produces an empty message. Any other derived type throws,
            // because only one subtype has a field number.
            if (((object)a).GetType() != typeof(RpgCurencyType)) {
                ThrowUnexpectedSubtype(typeof(RpgCurencyType), ((object)a).GetType());
            }
        }
    }

    /// <summary>
    /// Returns a plain RpgCurencyType unless field 31185 appears, in which case the result is a
    /// PelnevikCurrencyType. Other fields are skipped.
    /// </summary>
    private static RpgCurencyType Read(RpgCurencyType a, ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            if (c != 31185) {
                if(a == null) {a = new RpgCurencyType(); ProtoReader.NoteObject(a, b);}
                b.SkipField();
                continue;
            }
            // If a base instance already exists, a new subtype object is created and
            // ProtoReader.Merge copies the existing state into it, so earlier data is kept across
            // the type change.
            if(a != null && !(a is PelnevikCurrencyType)) { PelnevikCurrencyType g = new PelnevikCurrencyType(); ProtoReader.NoteObject(g, b); a = (RpgCurencyType)ProtoReader.Merge(b, (object)a, (object)g); }
            // When a was still null, this cast yields null and the nested Read creates the
            // PelnevikCurrencyType itself.
            PelnevikCurrencyType e = (PelnevikCurrencyType)((object)a);
            SubItemToken d = ProtoReader.StartSubItem(b);
            PelnevikCurrencyType f = Read(e, b);
            ProtoReader.EndSubItem(d, b);
            // Later fields and the return value now use the subtype instance.
            a = f;
        }
        if (a == null) {a = new RpgCurencyType();ProtoReader.NoteObject(a, b);}
        return a;
    }

    /// <summary>
    /// Pelnevik is tested before Genrpg. Each subtype is nested under its own field: 29707 for
    /// PelnevikDataUser and 30590 for GenrpgDataUser.
    /// </summary>
    private static void Write(RpgDataUser a, ProtoWriter b) {
        if (a is PelnevikDataUser){
            ProtoWriter.WriteFieldHeader(29707, WireType.String, b);
            SubItemToken c = ProtoWriter.StartSubItem(null, b);
            Write((PelnevikDataUser)a,b);
            ProtoWriter.EndSubItem(c, b);
        } else if (a is GenrpgDataUser){
            ProtoWriter.WriteFieldHeader(30590, WireType.String, b);
            SubItemToken c = ProtoWriter.StartSubItem(null, b);
            Write((GenrpgDataUser)a,b);
            ProtoWriter.EndSubItem(c, b);
        } else {
            // Only an exact RpgDataUser reaches this point without an exception, and it is written
            // as an empty message.
            if (((object)a).GetType() != typeof(RpgDataUser)) {
                ThrowUnexpectedSubtype(typeof(RpgDataUser), ((object)a).GetType());
            }
        }
    }

    /// <summary>
    /// The result type follows the subtype field in the message: 29707 yields PelnevikDataUser,
    /// 30590 yields GenrpgDataUser, and neither yields a plain RpgDataUser.
    /// </summary>
    private static RpgDataUser Read(RpgDataUser a, ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            if (c != 29707) {
                if (c != 30590) {
                    if(a == null) { a = new RpgDataUser(); ProtoReader.NoteObject(a, b);}
                    b.SkipField();
                    continue;
                }
                // An instance that is already a PelnevikDataUser is not a GenrpgDataUser, so it
                // too is converted through Merge when field 30590 arrives.
                if(a != null && !(a is GenrpgDataUser)) { GenrpgDataUser l = new GenrpgDataUser(); ProtoReader.NoteObject(l, b); a = (RpgDataUser)ProtoReader.Merge(b, (object)a, (object)l); }
                GenrpgDataUser i = (GenrpgDataUser)((object)a);
                SubItemToken g = ProtoReader.StartSubItem(b);
                GenrpgDataUser j = Read(i, b);
                ProtoReader.EndSubItem(g, b);
                a = j;
                continue;
            }
            // Same upgrade for PelnevikDataUser; the last subtype field read decides the final type.
            if(a != null && !(a is PelnevikDataUser)) { PelnevikDataUser k = new PelnevikDataUser(); ProtoReader.NoteObject(k, b); a = (RpgDataUser)ProtoReader.Merge(b, (object)a, (object)k); }
            PelnevikDataUser f = (PelnevikDataUser)((object)a);
            SubItemToken d = ProtoReader.StartSubItem(b);
            PelnevikDataUser h = Read(f, b);
            ProtoReader.EndSubItem(d, b);
            a = h;
        }
        // An empty message, or one with only unknown fields, gives a base RpgDataUser, never null.
        if (a == null) {a = new RpgDataUser();ProtoReader.NoteObject(a, b);}
        return a;
    }

    /// <summary>
    /// Same pattern with a single subtype: PelnevikDataUserFull is nested under field 29477, and
    /// any other derived type throws.
    /// </summary>
    private static void Write(RpgDataUserFull a, ProtoWriter b) {
        if (a is PelnevikDataUserFull){
            ProtoWriter.WriteFieldHeader(29477, WireType.String, b);
            SubItemToken c = ProtoWriter.StartSubItem(null, b);
            Write((PelnevikDataUserFull)a,b);
            ProtoWriter.EndSubItem(c, b);
        } else {
            if (((object)a).GetType() != typeof(RpgDataUserFull)) {
                ThrowUnexpectedSubtype(typeof(RpgDataUserFull), ((object)a).GetType());
            }
        }
    }

    /// <summary>
    /// Field 29477 upgrades the result to PelnevikDataUserFull through Merge. Every other field is
    /// skipped.
    /// </summary>
    private static RpgDataUserFull Read(RpgDataUserFull a, ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            if (c != 29477) {
                if(a == null) { a = new RpgDataUserFull(); ProtoReader.NoteObject(a, b);}
                b.SkipField();
                continue;
            }
            // Converts an existing base instance before the nested read, so the subtype Read
            // always gets either null or a PelnevikDataUserFull.
            if(a != null && !(a is PelnevikDataUserFull)) { PelnevikDataUserFull g = new PelnevikDataUserFull(); ProtoReader.NoteObject(g, b); a = (RpgDataUserFull)ProtoReader.Merge(b, (object)a, (object)g); }
            PelnevikDataUserFull f = (PelnevikDataUserFull)((object)a);
            SubItemToken d = ProtoReader.StartSubItem(b);
            PelnevikDataUserFull h = Read(f, b);
            ProtoReader.EndSubItem(d, b);
            a = h;
        }
        if (a == null) {a = new RpgDataUserFull();ProtoReader.NoteObject(a, b);}
        return a;
    }

    /// <summary>
    /// PelnevikUser is nested under field 30102 and GenrpgUser under field 31959. An exact RpgUser
    /// gives an empty message.
    /// </summary>
    private static void Write(RpgUser a, ProtoWriter b) {
        if (a is PelnevikUser){
            ProtoWriter.WriteFieldHeader(30102, WireType.String, b);
            SubItemToken c = ProtoWriter.StartSubItem(null, b);
            Write((PelnevikUser)a,b);
            ProtoWriter.EndSubItem(c, b);
        } else if (a is GenrpgUser){
            ProtoWriter.WriteFieldHeader(31959, WireType.String, b);
            SubItemToken c = ProtoWriter.StartSubItem(null, b);
            Write((GenrpgUser)a,b);
            ProtoWriter.EndSubItem(c, b);
        } else {
            if (((object)a).GetType() != typeof(RpgUser)) {
                ThrowUnexpectedSubtype(typeof(RpgUser), ((object)a).GetType());
            }
        }
    }

    /// <summary>
    /// Follows the same upgrade rules as Read(RpgDataUser), with field numbers 30102 and 31959.
    /// </summary>
    private static RpgUser Read(RpgUser a, ProtoReader b) {
        int c;
        while ((c = b.ReadFieldHeader()) > 0) {
            if (c != 30102) {
                if (c != 31959) {
                    if(a == null) { a = new RpgUser(); ProtoReader.NoteObject(a, b);}
                    b.SkipField();
                    continue;
                }
                // For example, if field 30102 was read first and then 31959, the PelnevikUser is
                // merged into a new GenrpgUser, and that GenrpgUser is returned.
                if(a != null && !(a is GenrpgUser)) { GenrpgUser l = new GenrpgUser(); ProtoReader.NoteObject(l, b); a = (RpgUser)ProtoReader.Merge(b, (object)a, (object)l); }
                GenrpgUser i = (GenrpgUser)((object)a);
                SubItemToken g = ProtoReader.StartSubItem(b);
                GenrpgUser j = Read(i, b);
                ProtoReader.EndSubItem(g, b);
                a = j;
                continue;
            }
            if(a != null && !(a is PelnevikUser)) { PelnevikUser k = new PelnevikUser(); ProtoReader.NoteObject(k, b); a = (RpgUser)ProtoReader.Merge(b, (object)a, (object)k); }
            PelnevikUser f = (PelnevikUser)((object)a);
            SubItemToken d = ProtoReader.StartSubItem(b);
            PelnevikUser h = Read(f, b);
            ProtoReader.EndSubItem(d, b);
            a = h;
        }
        // An empty message still yields a non-null RpgUser.
        if (a == null) {a = new RpgUser();ProtoReader.NoteObject(a, b);}
        return a;
    }

    /// <summary>
    /// Writes RockType fields 1 to 13 in order. The five float scales use Fixed32, and the integers
    /// use varints.
    /// </summary>
    private static void Write(RockType a, ProtoWriter b) {
        if (((object)a).GetType() != typeof(RockType)) {
            ThrowUnexpectedSubtype(typeof(RockType), ((object)a).GetType());
        }
        int i = a.Id; 
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(i, b);
        string j = a.Name;
        // Name, Description, IconUrl and ArtUrl are each emitted only when non-null, so their
        // field numbers can be absent from the output.
        if (j != null){ ProtoWriter.WriteFieldHeader(2, WireType.String, b); ProtoWriter.WriteString(j, b); }
        string k = a.Description;
        if (k != null){ ProtoWriter.WriteFieldHeader(3, WireType.String, b); ProtoWriter.WriteString(k, b); }
        string l = a.IconUrl;
        if (l != null){ ProtoWriter.WriteFieldHeader(4, WireType.String, b); ProtoWriter.WriteString(l, b); }
        string m = a.ArtUrl;
        if (m != null){ ProtoWriter.WriteFieldHeader(5, WireType.String, b); ProtoWriter.WriteString(m, b); }
        float n = a.AmplitudeScale;
        ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, b);
        ProtoWriter.WriteSingle(n, b);
        float o = a.FrequencyScale;
        ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, b);
        ProtoWriter.WriteSingle(o, b);
        float p = a.MinScale;
        ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, b);
        ProtoWriter.WriteSingle(p, b);
        float q = a.MaxScale;
        ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, b);
        ProtoWriter.WriteSingle(q, b);
        float r = a.ChanceScale;
        ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, b);
        ProtoWriter.WriteSingle(r, b);
        int s = a.MaxPerZone;
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
        ProtoWriter.WriteInt32(s, b);
        MyColorF t = a.BaseColor;
        // BaseColor goes out as a nested length-delimited message under field 12 through the
        // MyColorF writer, only when the color is non-null.
        if (t != null){ ProtoWriter.WriteFieldHeader(12, WireType.String, b); SubItemToken c = ProtoWriter.StartSubItem(t, b); Write(t, b); ProtoWriter.EndSubItem(c, b); }
        int u = a.Version;
        // Version is written last and always, even when it is 0.
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, b);
        ProtoWriter.WriteInt32(u, b);
    }
}
