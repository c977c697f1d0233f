/*
 * Reads and writes an RPG character stub, terrain, constants and friend types over a protobuf-net
 * stream. For the two base types that have subtypes, each subtype travels as a length-delimited
 * sub-message under its own field number. Read switches on that number to build or convert the
 * instance, then hands the sub-message to the subtype's own Read. GenTerrain and RpgConstants
 * carry no fields here: their Write only checks the runtime type, and their Read skips every field
 * it meets. Each Read creates a default instance and registers it with the reader when obj is
 * still null at the point it is needed.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Loops over field headers until ReadFieldHeader returns zero or less, so an empty message
    /// still yields a new RpgCharacterStub. Field 31772 marks the Pelnevik subtype and 32476 the
    /// Genrpg subtype; any other number is skipped.
    /// </summary>
    private static global::Domain.Rpg.RpgCharacterStub Read(global::Domain.Rpg.RpgCharacterStub obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber)
            {
                case 31772:
                {
                    // An existing instance of another type is replaced by a new
                    // PelnevikCharacterStub combined with it through ProtoReader.Merge. A null obj
                    // skips this block, so the cast yields null and the subtype's Read receives
                    // null.
                    if (obj != null && !(obj is global::Domain.Pelnevik.PelnevikCharacterStub))
                    {
                        var created = new global::Domain.Pelnevik.PelnevikCharacterStub();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = (global::Domain.Rpg.RpgCharacterStub)global::ProtoBuf.ProtoReader.Merge(source, obj, created);
                    }
                    var tmp = (global::Domain.Pelnevik.PelnevikCharacterStub)obj;
                    // StartSubItem and EndSubItem bracket the nested Read so that it stops at the
                    // end of the sub-message instead of consuming the outer fields.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    obj = Read(tmp, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    break;
                }
                
                case 32476:
                {
                    // Same conversion as the Pelnevik case, here for the Genrpg subtype under
                    // field 32476.
                    if (obj != null && !(obj is global::Domain.Genrpg.GenrpgCharacterStub))
                    {
                        var created = new global::Domain.Genrpg.GenrpgCharacterStub();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = (global::Domain.Rpg.RpgCharacterStub)global::ProtoBuf.ProtoReader.Merge(source, obj, created);
                    }
                    var tmp = (global::Domain.Genrpg.GenrpgCharacterStub)obj;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    obj = Read(tmp, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    break;
                }
                
                default:
                {
                    // The base type is created here only when an unknown field arrives, so a later
                    // subtype field still finds a base instance to convert.
                    if (obj == null)
                    {
                        obj = new global::Domain.Rpg.RpgCharacterStub();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        // Covers a message with no fields at all, in which case the loop body never ran.
        if (obj == null)
        {
            obj = new global::Domain.Rpg.RpgCharacterStub();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return (global::Domain.Rpg.RpgCharacterStub)obj;
    }

    /// <summary>
    /// GenTerrain has no subtypes or fields here, so writing emits nothing, and any derived runtime
    /// type is rejected through ThrowUnexpectedSubtype.
    /// </summary>
    private static void Write(global::Domain.Rpg.GenTerrain obj, ProtoBuf.ProtoWriter dest) {
         Type expected = typeof(global::Domain.Rpg.GenTerrain);
         if(obj.GetType() != expected) TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.GenTerrain), obj.GetType());
    }

    /// <summary>
    /// Every field is skipped, so the result is always a default GenTerrain or the obj passed in.
    /// </summary>
    private static global::Domain.Rpg.GenTerrain Read(global::Domain.Rpg.GenTerrain obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber)
            {
                default:
                {
                    if (obj == null)
                    {
                        obj = new global::Domain.Rpg.GenTerrain();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if (obj == null)
        {
            obj = new global::Domain.Rpg.GenTerrain();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return (global::Domain.Rpg.GenTerrain)obj;
    }

    /// <summary>
    /// Like GenTerrain, this accepts only the exact RpgConstants type and writes no fields.
    /// </summary>
    private static void Write(global::Domain.Rpg.RpgConstants obj, ProtoBuf.ProtoWriter dest) {
         Type expected = typeof(global::Domain.Rpg.RpgConstants);
         if(obj.GetType() != expected) TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.RpgConstants), obj.GetType());
    }

    /// <summary>
    /// Same shape as the GenTerrain Read: unknown fields are skipped, and a default RpgConstants is
    /// returned when obj was null.
    /// </summary>
    private static global::Domain.Rpg.RpgConstants Read(global::Domain.Rpg.RpgConstants obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber)
            {
                default:
                {
                    if (obj == null)
                    {
                        obj = new global::Domain.Rpg.RpgConstants();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        if (obj == null)
        {
            obj = new global::Domain.Rpg.RpgConstants();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return (global::Domain.Rpg.RpgConstants)obj;
    }

    /// <summary>
    /// Tests the subtypes in order and returns after the first match. For a GenrpgFriend it writes
    /// header 29217 with wire type String, then that object's fields inside a sub-item, and
    /// Read(RpgFriend) maps 29217 back to GenrpgFriend.
    /// </summary>
    private static void Write(global::Domain.Rpg.RpgFriend obj, ProtoBuf.ProtoWriter dest) {
         global::Domain.Genrpg.GenrpgFriend cast = obj as global::Domain.Genrpg.GenrpgFriend;
         if(obj is global::Domain.Genrpg.GenrpgFriend) { ProtoWriter.WriteFieldHeader(29217, WireType.String, dest);
         ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(null, dest);
         Write(cast, dest);
         ProtoWriter.EndSubItem(token, dest); return; };
         global::Domain.Pelnevik.PelnevikFriend pelnevikCast = obj as global::Domain.Pelnevik.PelnevikFriend;
         // Tag 30968 must match the PelnevikFriend case in Read(RpgFriend).
         if(obj is global::Domain.Pelnevik.PelnevikFriend) { ProtoWriter.WriteFieldHeader(30968, WireType.String, dest);
         ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(null, dest);
         Write(pelnevikCast, dest);
         ProtoWriter.EndSubItem(token, dest); return; };
         // Reached only when obj is neither subtype; it must then be exactly RpgFriend, and
         // nothing further is written for it.
         Type expected = typeof(global::Domain.Rpg.RpgFriend);
         if(obj.GetType() != expected) TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.RpgFriend), obj.GetType());
    }

    /// <summary>
    /// Mirrors Write(RpgFriend): field 29217 yields a GenrpgFriend and 30968 a PelnevikFriend,
    /// while other numbers are skipped. A message with no fields returns a plain RpgFriend.
    /// </summary>
    private static global::Domain.Rpg.RpgFriend Read(global::Domain.Rpg.RpgFriend obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber)
            {
                case 29217:
                {
                    // An RpgFriend already built, for example by an earlier unknown field, is
                    // turned into a GenrpgFriend via Merge before the nested read.
                    if (obj != null && !(obj is global::Domain.Genrpg.GenrpgFriend))
                    {
                        var created = new global::Domain.Genrpg.GenrpgFriend();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = (global::Domain.Rpg.RpgFriend)global::ProtoBuf.ProtoReader.Merge(source, obj, created);
                    }
                    var tmp = (global::Domain.Genrpg.GenrpgFriend)obj;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    obj = Read(tmp, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    break;
                }
                
                case 30968:
                {
                    // Same conversion as the GenrpgFriend case, here producing a PelnevikFriend.
                    if (obj != null && !(obj is global::Domain.Pelnevik.PelnevikFriend))
                    {
                        var created = new global::Domain.Pelnevik.PelnevikFriend();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = (global::Domain.Rpg.RpgFriend)global::ProtoBuf.ProtoReader.Merge(source, obj, created);
                    }
                    var tmp = (global::Domain.Pelnevik.PelnevikFriend)obj;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    obj = Read(tmp, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    break;
                }
                
                default:
                {
                    if (obj == null)
                    {
                        obj = new global::Domain.Rpg.RpgFriend();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        // Guarantees a non-null RpgFriend for an empty message.
        if (obj == null)
        {
            obj = new global::Domain.Rpg.RpgFriend();
            global::ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return (global::Domain.Rpg.RpgFriend)obj;
    }
}
