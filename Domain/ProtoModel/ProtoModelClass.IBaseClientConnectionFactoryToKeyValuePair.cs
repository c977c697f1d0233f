/*
 * Serializes a fixed set of types to and from protobuf wire format, one static Write and Read
 * overload per type inside the ProtoModelClass type model. Enum writers emit field 1 as a varint
 * using fixed wire numbers, and the matching readers map those numbers back, rejecting any other
 * number. Interface and PatcherUtils writers emit no fields and only check the exact runtime type,
 * while their readers skip every field. The KeyValuePair overloads nest a WorldSimActionList as a
 * length-delimited sub-item and hand it to that type's own overload. GetKeyImpl answers
 * type-to-key lookups from the knownTypes map.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using ProtoBuf;
using Domain.Patcher;
using static Domain.LocalTrace;
using static Domain.TileType;
using Domain.ClientServer;
using Domain.Rpg;

public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// No fields are known for this interface, so every field in the message is skipped and the
    /// caller's instance is returned unchanged; because an interface cannot be constructed, a null
    /// instance is reported through ThrowCannotCreateInstance instead of being created.
    /// </summary>
    private static Domain.ClientServer.IBaseClientConnectionFactory Read(Domain.ClientServer.IBaseClientConnectionFactory value, ProtoBuf.ProtoReader source)
    {
        
        int num;
        // ReadFieldHeader returns 0 once the current message or sub-item is used up, so the loop
        // consumes exactly this object's fields and stops at its end.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if(value == null) {
                ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.IBaseClientConnectionFactory));
                value = null;
            }
            source.SkipField();
        }
        // This second check covers an empty message, where the loop body never runs and the null
        // check inside it is never reached.
        if(value == null) {
            ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.IBaseClientConnectionFactory));
            value = null;
        }
        return value;
    }
    /// <summary>
    /// Nothing is written for this interface. The check requires the runtime type to equal the
    /// declared type exactly, so any concrete class implementing it ends in ThrowUnexpectedSubtype
    /// rather than being written as an empty message.
    /// </summary>
    private static void Write(Domain.ClientServer.ICommandResultClient value, ProtoBuf.ProtoWriter dest)
    {
        
        if(value.GetType() != typeof(Domain.ClientServer.ICommandResultClient)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.ClientServer.ICommandResultClient), value.GetType());
    }
    /// <summary>
    /// Same pattern as the IBaseClientConnectionFactory reader: fields are skipped, and a missing
    /// instance cannot be created because the declared type is an interface.
    /// </summary>
    private static Domain.ClientServer.ICommandResultClient Read(Domain.ClientServer.ICommandResultClient value, ProtoBuf.ProtoReader source)
    {
        
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if(value == null) {
                ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.ICommandResultClient));
                value = null;
            }
            source.SkipField();
        }
        if(value == null) {
            ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.ICommandResultClient));
            value = null;
        }
        return value;
    }
    /// <summary>
    /// The enum travels as field 1, varint, using fixed numbers load=0, save=1, field=2. These must
    /// stay in step with the Read overload below, since each side maps members by its own switch
    /// rather than by the enum's numeric value. A value outside the three named members, for
    /// example (LoadSaveAction)5, goes to ThrowEnumException.
    /// </summary>
    private static void Write(Domain.ClientServer.LoadSaveAction value, ProtoBuf.ProtoWriter dest)
    {
        
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (value)
        {
            
            case Domain.ClientServer.LoadSaveAction.load:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            
            case Domain.ClientServer.LoadSaveAction.save:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            
            case Domain.ClientServer.LoadSaveAction.field:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
        }
    }
    /// <summary>
    /// Only the varint payload is read here: ReadInt32 consumes the value of the field whose header
    /// the caller has already read. The incoming value parameter is not used.
    /// </summary>
    private static Domain.ClientServer.LoadSaveAction Read(Domain.ClientServer.LoadSaveAction value, ProtoBuf.ProtoReader source)
    {
        
        Domain.ClientServer.LoadSaveAction result = default(Domain.ClientServer.LoadSaveAction);
        int num = source.ReadInt32();
        switch (num)
        {
            
            case (int)0:
                result = Domain.ClientServer.LoadSaveAction.load;
                break;
            
            case (int)1:
                result = Domain.ClientServer.LoadSaveAction.save;
                break;
            
            case (int)2:
                result = Domain.ClientServer.LoadSaveAction.field;
                break;
            
            default:
                // Any number other than 0, 1 or 2, such as 3 from a newer sender, is rejected here
                // rather than being cast to an undefined member.
                source.ThrowEnumException(typeof(Domain.ClientServer.LoadSaveAction), num);
                break;
        }
        return result;
    }
    /// <summary>
    /// Like the ICommandResultClient writer, this writes no fields and only rejects values whose
    /// runtime type differs from the declared type.
    /// </summary>
    private static void Write(Domain.ClientServer.ILoadSaveObject value, ProtoBuf.ProtoWriter dest)
    {
        
        if(value.GetType() != typeof(Domain.ClientServer.ILoadSaveObject)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.ClientServer.ILoadSaveObject), value.GetType());
    }
    /// <summary>
    /// Skips all fields; with no supplied instance it cannot build one, so null leads to
    /// ThrowCannotCreateInstance both inside the loop and after an empty message.
    /// </summary>
    private static Domain.ClientServer.ILoadSaveObject Read(Domain.ClientServer.ILoadSaveObject value, ProtoBuf.ProtoReader source)
    {
        
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if(value == null) {
                ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.ILoadSaveObject));
                value = null;
            }
            source.SkipField();
        }
        if(value == null) {
            ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.ILoadSaveObject));
            value = null;
        }
        return value;
    }
    /// <summary>
    /// Wire numbers 0 to 3 follow the member order unity, iOS x86, iOS ARM, Android; the Read
    /// overload below uses the same table.
    /// </summary>
    private static void Write(Domain.Patcher.ClientPlatform value, ProtoBuf.ProtoWriter dest)
    {
        
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (value)
        {
            
            case Domain.Patcher.ClientPlatform.pbPlatformWord_unity:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            
            case Domain.Patcher.ClientPlatform.pbIOSx86:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            
            case Domain.Patcher.ClientPlatform.pbIOSArm:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            
            case Domain.Patcher.ClientPlatform.pbAndroidDevice:
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
        }
    }
    /// <summary>
    /// Reverses the table above, so 2 read from the wire becomes pbIOSArm, and anything outside 0
    /// to 3 is rejected.
    /// </summary>
    private static Domain.Patcher.ClientPlatform Read(Domain.Patcher.ClientPlatform value, ProtoBuf.ProtoReader source)
    {
        
        Domain.Patcher.ClientPlatform result = default(Domain.Patcher.ClientPlatform);
        int num = source.ReadInt32();
        switch (num)
        {
            
            case (int)0:
                result = Domain.Patcher.ClientPlatform.pbPlatformWord_unity;
                break;
            
            case (int)1:
                result = Domain.Patcher.ClientPlatform.pbIOSx86;
                break;
            
            case (int)2:
                result = Domain.Patcher.ClientPlatform.pbIOSArm;
                break;
            
            case (int)3:
                result = Domain.Patcher.ClientPlatform.pbAndroidDevice;
                break;
            
            default:
                source.ThrowEnumException(typeof(Domain.Patcher.ClientPlatform), num);
                break;
        }
        return result;
    }
    /// <summary>
    /// No members are serialized; only an object whose runtime type is exactly PatcherUtils passes
    /// the check, and a subclass is rejected.
    /// </summary>
    private static void Write(Domain.Patcher.PatcherUtils value, ProtoBuf.ProtoWriter dest)
    {
        
        if(value.GetType() != typeof(Domain.Patcher.PatcherUtils)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Patcher.PatcherUtils), value.GetType());
    }
    /// <summary>
    /// Unlike the interface readers, this one constructs a PatcherUtils when the caller supplies
    /// none. NoteObject records the new instance with the reader for its object tracking before any
    /// field is processed.
    /// </summary>
    private static Domain.Patcher.PatcherUtils Read(Domain.Patcher.PatcherUtils value, ProtoBuf.ProtoReader source)
    {
        
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if(value == null) {
                Domain.Patcher.PatcherUtils newItem = new Domain.Patcher.PatcherUtils();
                ProtoBuf.ProtoReader.NoteObject(newItem, source);
                value = newItem;
            }
            source.SkipField();
        }
        // An empty message still yields a fresh instance, so this method does not return null.
        if(value == null) {
            Domain.Patcher.PatcherUtils newItem = new Domain.Patcher.PatcherUtils();
            ProtoBuf.ProtoReader.NoteObject(newItem, source);
            value = newItem;
        }
        return value;
    }
    /// <summary>
    /// ErrorLevel is mapped Debug=0, Error=1, Important=2, Critical=3, the same table the Read
    /// overload below uses.
    /// </summary>
    private static void Write(Domain.LocalTrace.ErrorLevel value, ProtoBuf.ProtoWriter dest)
    {
        
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (value)
        {
            
            case Domain.LocalTrace.ErrorLevel.Debug:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            
            case Domain.LocalTrace.ErrorLevel.Error:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            
            case Domain.LocalTrace.ErrorLevel.Important:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            
            case Domain.LocalTrace.ErrorLevel.Critical:
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
        }
    }
    private static Domain.LocalTrace.ErrorLevel Read(Domain.LocalTrace.ErrorLevel value, ProtoBuf.ProtoReader source)
    {
        
        Domain.LocalTrace.ErrorLevel result = default(Domain.LocalTrace.ErrorLevel);
        int num = source.ReadInt32();
        switch (num)
        {
            
            case (int)0:
                result = Domain.LocalTrace.ErrorLevel.Debug;
                break;
            
            case (int)1:
                result = Domain.LocalTrace.ErrorLevel.Error;
                break;
            
            case (int)2:
                result = Domain.LocalTrace.ErrorLevel.Important;
                break;
            
            case (int)3:
                result = Domain.LocalTrace.ErrorLevel.Critical;
                break;
            
            default:
                source.ThrowEnumException(typeof(Domain.LocalTrace.ErrorLevel), num);
                break;
        }
        return result;
    }
    /// <summary>
    /// The wire numbers here are not contiguous: gNoSo=0, gBacg=1, gObj=6, gObjT=7. Numbers 2 to 5
    /// have no member, so a reader meeting, for example, 4 throws.
    /// </summary>
    private static void Write(Domain.TileType.MapLayer value, ProtoBuf.ProtoWriter dest)
    {
        
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (value)
        {
            
            case Domain.TileType.MapLayer.gNoSo:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            
            case Domain.TileType.MapLayer.gBacg:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            
            case Domain.TileType.MapLayer.gObj:
                ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                break;
            
            case Domain.TileType.MapLayer.gObjT:
                ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                break;
            
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
        }
    }
    /// <summary>
    /// Mirrors the writer's gapped table; result only leaves its default through one of the four
    /// listed cases.
    /// </summary>
    private static Domain.TileType.MapLayer Read(Domain.TileType.MapLayer value, ProtoBuf.ProtoReader source)
    {
        
        Domain.TileType.MapLayer result = default(Domain.TileType.MapLayer);
        int num = source.ReadInt32();
        switch (num)
        {
            
            case (int)0:
                result = Domain.TileType.MapLayer.gNoSo;
                break;
            
            case (int)1:
                result = Domain.TileType.MapLayer.gBacg;
                break;
            
            case (int)6:
                result = Domain.TileType.MapLayer.gObj;
                break;
            
            case (int)7:
                result = Domain.TileType.MapLayer.gObjT;
                break;
            
            default:
                source.ThrowEnumException(typeof(Domain.TileType.MapLayer), num);
                break;
        }
        return result;
    }
    /// <summary>
    /// The pair is written as a two-field message: the key as field 1, a length-delimited string,
    /// and the value as field 2, a nested message. A null key or value is simply omitted, and the
    /// reader then keeps whatever key or value it started with.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<System.String, Domain.Rpg.WorldSimActionList> value, ProtoBuf.ProtoWriter dest)
    {
        if (value.Key != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value.Key, dest);
        }
        if (value.Value != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            // StartSubItem and EndSubItem bracket the nested message so that its length prefix
            // covers exactly what the WorldSimActionList overload of Write emits between them.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value.Value, dest);
            Write(value.Value, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
    }
    /// <summary>
    /// Starts from the incoming pair's key and value so that fields missing from the stream keep
    /// them. Because KeyValuePair is immutable, a new pair is built at the end instead of the
    /// incoming one being modified.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<System.String, Domain.Rpg.WorldSimActionList> Read(System.Collections.Generic.KeyValuePair<System.String, Domain.Rpg.WorldSimActionList> value, ProtoBuf.ProtoReader source)
    {
        string k = value.Key;
        Domain.Rpg.WorldSimActionList v = value.Value;
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        string tmpK = source.ReadString();
                        // A null string from the reader leaves the previous key in place instead
                        // of clearing it.
                        if (tmpK != null) k = tmpK;
                    }
                    break;
                case 2:
                    {
                        // The existing value is passed in so the nested Read can fill that
                        // instance rather than always creating a new one; the sub-item token
                        // limits that read to the nested message's bytes.
                        Domain.Rpg.WorldSimActionList tmpV = v;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        Domain.Rpg.WorldSimActionList newV = Read(tmpV, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // A null result keeps the earlier value.
                        if (newV != null) v = newV;
                    }
                    break;
                // Field numbers other than 1 and 2 are skipped, so extra fields in the pair
                // message do not stop the read.
                default:
                    source.SkipField();
                    break;
            }
        }
        return new System.Collections.Generic.KeyValuePair<System.String, Domain.Rpg.WorldSimActionList>(k, v);
    }
    /// <summary>
    /// Returns the integer key stored in knownTypes for the given type, or -1 when the type has no
    /// entry.
    /// </summary>
    protected override int GetKeyImpl(Type type)
    {
        int result;
        if (knownTypes.TryGetValue(type, out result)) return result;
        return -1;
    }
}
