/*
 * Serializes and deserializes a set of Domain types through protobuf-net's low-level ProtoReader
 * and ProtoWriter, as static Read and Write overloads on this TypeModel subclass. For the
 * interface types, Write writes no fields and only compares the runtime type with the declared
 * type. Read for those types creates nothing: it skips every incoming field and returns the
 * instance it was given. Map and MapStub map their properties to fixed field numbers and create
 * the object lazily on the first field read. Result writes a nested header for the first listed
 * subtype that matches, then its own base fields 1 to 7, and nested calls such as Write(obj, dest)
 * go to the overload for that static type.
 */
using ProtoBuf.Meta;

public sealed partial class ProtoModelClass : TypeModel {
    /// <summary>
    /// Consumes the current message without mapping any field, discarding each field with
    /// SkipField. A null target cannot be filled, so ThrowCannotCreateInstance is called as soon as
    /// a field arrives, and again after the loop if the message was empty. Example: a non-null
    /// value with fields 1 and 3 on the wire comes back as the same instance, with both fields
    /// skipped.
    /// </summary>
    private static global::Domain.IDataObject Read(global::Domain.IDataObject value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns the next field number and returns 0 at the end of the current
        // message or sub-item, which ends the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // The check sits inside the loop so a null target is reported on the first field,
            // before the rest of the message is skipped.
            if ((object)value == null)
            {
                ThrowCannotCreateInstance(typeof(global::Domain.IDataObject));
                value = null;
            }
            // SkipField has to run for every header that is read. If a payload were left unread,
            // the next ReadFieldHeader would parse field data as a tag.
            source.SkipField();
        }
        // Covers the empty-message case, where the loop body never runs and the check inside it is
        // never reached.
        if ((object)value == null)
        {
            ThrowCannotCreateInstance(typeof(global::Domain.IDataObject));
            value = null;
        }
        // Returns the caller's instance unchanged; nothing from the stream is stored in it.
        return value;
    }
    /// <summary>
    /// Writes no fields for this type. Its only work is the exact-type comparison, which calls
    /// ThrowUnexpectedSubtype whenever the runtime type differs from the declared one. value must
    /// be non-null, because GetType on a null reference throws NullReferenceException.
    /// </summary>
    private static void Write(global::Domain.IRealtimeGame value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)(((object)value).GetType()) != typeof(global::Domain.IRealtimeGame)) { ThrowUnexpectedSubtype(typeof(global::Domain.IRealtimeGame), ((object)value).GetType()); }
    }
    /// <summary>
    /// Uses the same skip-only read as the IDataObject overload: the incoming instance is returned
    /// as is, with none of its members touched.
    /// </summary>
    private static global::Domain.IRealtimeGame Read(global::Domain.IRealtimeGame value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((object)value == null)
            {
                ThrowCannotCreateInstance(typeof(global::Domain.IRealtimeGame));
                value = null;
            }
            source.SkipField();
        }
        if ((object)value == null)
        {
            ThrowCannotCreateInstance(typeof(global::Domain.IRealtimeGame));
            value = null;
        }
        return value;
    }
    /// <summary>
    /// Type comparison only, with no payload written for IWWW.
    /// </summary>
    private static void Write(global::Domain.IWWW value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)(((object)value).GetType()) != typeof(global::Domain.IWWW)) { ThrowUnexpectedSubtype(typeof(global::Domain.IWWW), ((object)value).GetType()); }
    }
    /// <summary>
    /// Skips every field of an IWWW message and keeps the caller's instance. A null instance is
    /// reported through ThrowCannotCreateInstance.
    /// </summary>
    private static global::Domain.IWWW Read(global::Domain.IWWW value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((object)value == null)
            {
                ThrowCannotCreateInstance(typeof(global::Domain.IWWW));
                value = null;
            }
            source.SkipField();
        }
        if ((object)value == null)
        {
            ThrowCannotCreateInstance(typeof(global::Domain.IWWW));
            value = null;
        }
        return value;
    }
    /// <summary>
    /// Runs the same exact-type check for IWWWFactory, and nothing reaches dest.
    /// </summary>
    private static void Write(global::Domain.IWWWFactory value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)(((object)value).GetType()) != typeof(global::Domain.IWWWFactory)) { ThrowUnexpectedSubtype(typeof(global::Domain.IWWWFactory), ((object)value).GetType()); }
    }
    /// <summary>
    /// Reads an IWWWFactory message by skipping it entirely, so the wire content has no effect on
    /// the returned object.
    /// </summary>
    private static global::Domain.IWWWFactory Read(global::Domain.IWWWFactory value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((object)value == null)
            {
                ThrowCannotCreateInstance(typeof(global::Domain.IWWWFactory));
                value = null;
            }
            source.SkipField();
        }
        if ((object)value == null)
        {
            ThrowCannotCreateInstance(typeof(global::Domain.IWWWFactory));
            value = null;
        }
        return value;
    }
    /// <summary>
    /// Serializes nothing for IStringId beyond the type comparison.
    /// </summary>
    private static void Write(global::Domain.IStringId value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)(((object)value).GetType()) != typeof(global::Domain.IStringId)) { ThrowUnexpectedSubtype(typeof(global::Domain.IStringId), ((object)value).GetType()); }
    }
    /// <summary>
    /// Skip-only reader for IStringId; an empty message with a non-null value simply returns that
    /// value.
    /// </summary>
    private static global::Domain.IStringId Read(global::Domain.IStringId value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((object)value == null)
            {
                ThrowCannotCreateInstance(typeof(global::Domain.IStringId));
                value = null;
            }
            source.SkipField();
        }
        if ((object)value == null)
        {
            ThrowCannotCreateInstance(typeof(global::Domain.IStringId));
            value = null;
        }
        return value;
    }
    /// <summary>
    /// Type check for IId with an empty body on the wire.
    /// </summary>
    private static void Write(global::Domain.IId value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)(((object)value).GetType()) != typeof(global::Domain.IId)) { ThrowUnexpectedSubtype(typeof(global::Domain.IId), ((object)value).GetType()); }
    }
    /// <summary>
    /// Discards each IId field; the result is exactly the value argument whenever it was non-null.
    /// </summary>
    private static global::Domain.IId Read(global::Domain.IId value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((object)value == null)
            {
                ThrowCannotCreateInstance(typeof(global::Domain.IId));
                value = null;
            }
            source.SkipField();
        }
        if ((object)value == null)
        {
            ThrowCannotCreateInstance(typeof(global::Domain.IId));
            value = null;
        }
        return value;
    }
    /// <summary>
    /// Runs the runtime-type comparison for IName and writes no field.
    /// </summary>
    private static void Write(global::Domain.IName value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)(((object)value).GetType()) != typeof(global::Domain.IName)) { ThrowUnexpectedSubtype(typeof(global::Domain.IName), ((object)value).GetType()); }
    }
    /// <summary>
    /// Skips each IName field, and null input is reported instead of creating an instance.
    /// </summary>
    private static global::Domain.IName Read(global::Domain.IName value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((object)value == null)
            {
                ThrowCannotCreateInstance(typeof(global::Domain.IName));
                value = null;
            }
            source.SkipField();
        }
        if ((object)value == null)
        {
            ThrowCannotCreateInstance(typeof(global::Domain.IName));
            value = null;
        }
        return value;
    }
    /// <summary>
    /// Type comparison only for ILongId.
    /// </summary>
    private static void Write(global::Domain.ILongId value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)(((object)value).GetType()) != typeof(global::Domain.ILongId)) { ThrowUnexpectedSubtype(typeof(global::Domain.ILongId), ((object)value).GetType()); }
    }
    /// <summary>
    /// Skip-only reader for ILongId, with the same null handling as the other interface readers.
    /// </summary>
    private static global::Domain.ILongId Read(global::Domain.ILongId value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((object)value == null)
            {
                ThrowCannotCreateInstance(typeof(global::Domain.ILongId));
                value = null;
            }
            source.SkipField();
        }
        if ((object)value == null)
        {
            ThrowCannotCreateInstance(typeof(global::Domain.ILongId));
            value = null;
        }
        return value;
    }
    /// <summary>
    /// Writes nothing for IBackupFile apart from the subtype check.
    /// </summary>
    private static void Write(global::Domain.IBackupFile value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)(((object)value).GetType()) != typeof(global::Domain.IBackupFile)) { ThrowUnexpectedSubtype(typeof(global::Domain.IBackupFile), ((object)value).GetType()); }
    }
    /// <summary>
    /// Skips the IBackupFile message and hands back the caller's object.
    /// </summary>
    private static global::Domain.IBackupFile Read(global::Domain.IBackupFile value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((object)value == null)
            {
                ThrowCannotCreateInstance(typeof(global::Domain.IBackupFile));
                value = null;
            }
            source.SkipField();
        }
        if ((object)value == null)
        {
            ThrowCannotCreateInstance(typeof(global::Domain.IBackupFile));
            value = null;
        }
        return value;
    }
    /// <summary>
    /// Type comparison only for IEntityHelper.
    /// </summary>
    private static void Write(global::Domain.IEntityHelper value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)(((object)value).GetType()) != typeof(global::Domain.IEntityHelper)) { ThrowUnexpectedSubtype(typeof(global::Domain.IEntityHelper), ((object)value).GetType()); }
    }
    /// <summary>
    /// Discards all IEntityHelper fields, keeping the incoming instance.
    /// </summary>
    private static global::Domain.IEntityHelper Read(global::Domain.IEntityHelper value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((object)value == null)
            {
                ThrowCannotCreateInstance(typeof(global::Domain.IEntityHelper));
                value = null;
            }
            source.SkipField();
        }
        if ((object)value == null)
        {
            ThrowCannotCreateInstance(typeof(global::Domain.IEntityHelper));
            value = null;
        }
        return value;
    }
    /// <summary>
    /// No payload for IGameSettings; the check is the method's only effect.
    /// </summary>
    private static void Write(global::Domain.IGameSettings value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)(((object)value).GetType()) != typeof(global::Domain.IGameSettings)) { ThrowUnexpectedSubtype(typeof(global::Domain.IGameSettings), ((object)value).GetType()); }
    }
    /// <summary>
    /// Skips every IGameSettings field, so no setting from the stream reaches the returned object.
    /// </summary>
    private static global::Domain.IGameSettings Read(global::Domain.IGameSettings value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((object)value == null)
            {
                ThrowCannotCreateInstance(typeof(global::Domain.IGameSettings));
                value = null;
            }
            source.SkipField();
        }
        if ((object)value == null)
        {
            ThrowCannotCreateInstance(typeof(global::Domain.IGameSettings));
            value = null;
        }
        return value;
    }
    /// <summary>
    /// Type comparison only for IJsonDictionary.
    /// </summary>
    private static void Write(global::Domain.IJsonDictionary value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)(((object)value).GetType()) != typeof(global::Domain.IJsonDictionary)) { ThrowUnexpectedSubtype(typeof(global::Domain.IJsonDictionary), ((object)value).GetType()); }
    }
    /// <summary>
    /// Skip-only reader for IJsonDictionary; any entries on the wire are discarded.
    /// </summary>
    private static global::Domain.IJsonDictionary Read(global::Domain.IJsonDictionary value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((object)value == null)
            {
                ThrowCannotCreateInstance(typeof(global::Domain.IJsonDictionary));
                value = null;
            }
            source.SkipField();
        }
        if ((object)value == null)
        {
            ThrowCannotCreateInstance(typeof(global::Domain.IJsonDictionary));
            value = null;
        }
        return value;
    }
    /// <summary>
    /// Runs the subtype check for IIndexedGameItem and writes no fields.
    /// </summary>
    private static void Write(global::Domain.IIndexedGameItem value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)(((object)value).GetType()) != typeof(global::Domain.IIndexedGameItem)) { ThrowUnexpectedSubtype(typeof(global::Domain.IIndexedGameItem), ((object)value).GetType()); }
    }
    /// <summary>
    /// Skips each IIndexedGameItem field and returns the given instance.
    /// </summary>
    private static global::Domain.IIndexedGameItem Read(global::Domain.IIndexedGameItem value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((object)value == null)
            {
                ThrowCannotCreateInstance(typeof(global::Domain.IIndexedGameItem));
                value = null;
            }
            source.SkipField();
        }
        if ((object)value == null)
        {
            ThrowCannotCreateInstance(typeof(global::Domain.IIndexedGameItem));
            value = null;
        }
        return value;
    }
    /// <summary>
    /// Type comparison only for INameId.
    /// </summary>
    private static void Write(global::Domain.INameId value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)(((object)value).GetType()) != typeof(global::Domain.INameId)) { ThrowUnexpectedSubtype(typeof(global::Domain.INameId), ((object)value).GetType()); }
    }
    /// <summary>
    /// Discards INameId fields, and ThrowCannotCreateInstance covers a null target.
    /// </summary>
    private static global::Domain.INameId Read(global::Domain.INameId value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((object)value == null)
            {
                ThrowCannotCreateInstance(typeof(global::Domain.INameId));
                value = null;
            }
            source.SkipField();
        }
        if ((object)value == null)
        {
            ThrowCannotCreateInstance(typeof(global::Domain.INameId));
            value = null;
        }
        return value;
    }
    /// <summary>
    /// Writes nothing for ILogItem apart from the type comparison.
    /// </summary>
    private static void Write(global::Domain.ILogItem value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)(((object)value).GetType()) != typeof(global::Domain.ILogItem)) { ThrowUnexpectedSubtype(typeof(global::Domain.ILogItem), ((object)value).GetType()); }
    }
    /// <summary>
    /// Skip-only reader for ILogItem.
    /// </summary>
    private static global::Domain.ILogItem Read(global::Domain.ILogItem value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((object)value == null)
            {
                ThrowCannotCreateInstance(typeof(global::Domain.ILogItem));
                value = null;
            }
            source.SkipField();
        }
        if ((object)value == null)
        {
            ThrowCannotCreateInstance(typeof(global::Domain.ILogItem));
            value = null;
        }
        return value;
    }
    /// <summary>
    /// Type comparison only for IPlayerActionLogItem.
    /// </summary>
    private static void Write(global::Domain.IPlayerActionLogItem value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)(((object)value).GetType()) != typeof(global::Domain.IPlayerActionLogItem)) { ThrowUnexpectedSubtype(typeof(global::Domain.IPlayerActionLogItem), ((object)value).GetType()); }
    }
    /// <summary>
    /// Skips the IPlayerActionLogItem message and returns the caller's instance.
    /// </summary>
    private static global::Domain.IPlayerActionLogItem Read(global::Domain.IPlayerActionLogItem value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((object)value == null)
            {
                ThrowCannotCreateInstance(typeof(global::Domain.IPlayerActionLogItem));
                value = null;
            }
            source.SkipField();
        }
        if ((object)value == null)
        {
            ThrowCannotCreateInstance(typeof(global::Domain.IPlayerActionLogItem));
            value = null;
        }
        return value;
    }
    /// <summary>
    /// Runs the IUserStub type check with no payload.
    /// </summary>
    private static void Write(global::Domain.IUserStub value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)(((object)value).GetType()) != typeof(global::Domain.IUserStub)) { ThrowUnexpectedSubtype(typeof(global::Domain.IUserStub), ((object)value).GetType()); }
    }
    /// <summary>
    /// Skip-only reader for IUserStub.
    /// </summary>
    private static global::Domain.IUserStub Read(global::Domain.IUserStub value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((object)value == null)
            {
                ThrowCannotCreateInstance(typeof(global::Domain.IUserStub));
                value = null;
            }
            source.SkipField();
        }
        if ((object)value == null)
        {
            ThrowCannotCreateInstance(typeof(global::Domain.IUserStub));
            value = null;
        }
        return value;
    }
    /// <summary>
    /// Type comparison only for IResultHandler.
    /// </summary>
    private static void Write(global::Domain.IResultHandler value, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)(((object)value).GetType()) != typeof(global::Domain.IResultHandler)) { ThrowUnexpectedSubtype(typeof(global::Domain.IResultHandler), ((object)value).GetType()); }
    }
    /// <summary>
    /// Skips every IResultHandler field, and null is reported rather than created.
    /// </summary>
    private static global::Domain.IResultHandler Read(global::Domain.IResultHandler value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((object)value == null)
            {
                ThrowCannotCreateInstance(typeof(global::Domain.IResultHandler));
                value = null;
            }
            source.SkipField();
        }
        if ((object)value == null)
        {
            ThrowCannotCreateInstance(typeof(global::Domain.IResultHandler));
            value = null;
        }
        return value;
    }
    /// <summary>
    /// Writes Map fields in ascending order from 1 to 6. The string fields and Tiles are omitted
    /// when null. LastBackupTime, Version and Size are written even at their defaults, so a Version
    /// of 0 still costs a tag byte (4&lt;&lt;3|0 = 32) plus one zero byte.
    /// </summary>
    private static void Write(global::Domain.Map value, global::ProtoBuf.ProtoWriter dest)
    {
        // Exact-type guard: any runtime type other than Map itself goes to ThrowUnexpectedSubtype
        // before a field is written.
        if ((object)(((object)value).GetType()) != typeof(global::Domain.Map)) { ThrowUnexpectedSubtype(typeof(global::Domain.Map), ((object)value).GetType()); }
        { string tmp = value.Id; if(tmp!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(tmp, dest); } }
        { System.DateTime tmp = value.LastBackupTime;
          // The DateTime goes through BclHelpers.WriteDateTime under a length-delimited header, so
          // it is encoded as a nested message rather than a single integer.
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest); ProtoBuf.BclHelpers.WriteDateTime(tmp, dest); }
        { string tmp = value.Name; if(tmp!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(tmp, dest); } }
        { int tmp = value.Version;
          // Version is written unconditionally as a varint. The reader assigns it back without a
          // null check.
          ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
          ProtoBuf.ProtoWriter.WriteInt32(tmp, dest); }
        { int tmp = value.Size;
          // Size follows the same unconditional varint pattern as Version. A negative value takes
          // the ten-byte form WriteInt32 uses for negatives.
          ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
          ProtoBuf.ProtoWriter.WriteInt32(tmp, dest); }
        { System.Collections.Generic.IList<global::Domain.Tile> tmp = value.Tiles; if(tmp!=null) { using (System.Collections.Generic.IEnumerator<global::Domain.Tile> en = ((System.Collections.Generic.ICollection<global::Domain.Tile>)tmp).GetEnumerator()) { while (((bool)(en.MoveNext()))) {
            { global::Domain.Tile obj = en.Current; 
              // Each tile gets its own field-6 header and length-delimited sub-item, so 3 tiles
              // produce three separate field-6 entries rather than one packed block. An empty list
              // writes nothing at all.
              ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
              // StartSubItem reserves the length prefix that EndSubItem fills in once the nested
              // Write has produced the tile's bytes. These three calls must stay paired and in
              // this order.
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
              Write(obj, dest);
              ProtoBuf.ProtoWriter.EndSubItem(token, dest); } }} } }
    }
    /// <summary>
    /// Builds a Map from the current message, or fills the one passed in. Properties absent from
    /// the stream keep whatever the instance already held, so a partial message updates only the
    /// fields it carries.
    /// </summary>
    private static global::Domain.Map Read(global::Domain.Map value, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // The loop runs until ReadFieldHeader reports the end of this message. Each case ends with
        // continue, which returns to the header read.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                // Every case starts by creating the Map if it is still null. The object therefore
                // exists as soon as any field, recognised or not, has been seen.
                case 1:
                    { if((object)(value) == null) { value = new global::Domain.Map();
                      // NoteObject registers the new instance with the reader as soon as it
                      // exists, before any property is assigned, for the reader's reference
                      // tracking.
                      ProtoBuf.ProtoReader.NoteObject(value, source); }
                      { string tmp = source.ReadString(); if(tmp!=null) { value.Id = tmp; } } }
                    // Id keeps its current value when ReadString yields null; otherwise the string
                    // read replaces it.
                    continue;
                case 2:
                    { if((object)(value) == null) { value = new global::Domain.Map();
                      ProtoBuf.ProtoReader.NoteObject(value, source); }
                      { System.DateTime tmp = ProtoBuf.BclHelpers.ReadDateTime(source);
                        // The DateTime from BclHelpers replaces LastBackupTime outright, since a
                        // struct has no null case to guard.
                        value.LastBackupTime = tmp; } }
                    continue;
                case 3:
                    { if((object)(value) == null) { value = new global::Domain.Map();
                      ProtoBuf.ProtoReader.NoteObject(value, source); }
                      { string tmp = source.ReadString(); if(tmp!=null) { value.Name = tmp; } } }
                    continue;
                case 4:
                    { if((object)(value) == null) { value = new global::Domain.Map();
                      ProtoBuf.ProtoReader.NoteObject(value, source); }
                      { int tmp = source.ReadInt32();
                        // Version is overwritten by whatever int the stream carries, including 0.
                        value.Version = tmp; } }
                    continue;
                case 5:
                    { if((object)(value) == null) { value = new global::Domain.Map();
                      ProtoBuf.ProtoReader.NoteObject(value, source); }
                      { int tmp = source.ReadInt32();
                        // Size is overwritten the same way, with no range check on the value read.
                        value.Size = tmp; } }
                    continue;
                // Reads a run of consecutive field-6 entries in one pass, continuing while
                // TryReadFieldHeader finds field 6 next. Tiles are appended to the existing list
                // when there is one, and only a newly created List is assigned back. Example:
                // Tiles already holding 2 plus 3 on the wire ends with 5 in the same list object.
                // A later, separate field-6 run enters this case again and appends more.
                case 6:
                    { if((object)(value) == null) { value = new global::Domain.Map();
                      ProtoBuf.ProtoReader.NoteObject(value, source); }
                      { System.Collections.Generic.IList<global::Domain.Tile> tmp = value.Tiles; System.Collections.Generic.IList<global::Domain.Tile> tmpdest_ = tmp; if((tmp) == null) { tmp = new System.Collections.Generic.List<global::Domain.Tile>(); } int num_ = source.FieldNumber; do { System.Collections.Generic.IList<global::Domain.Tile> tmp_ = tmp; { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source); global::Domain.Tile obj = Read((global::Domain.Tile)null, source); ProtoBuf.ProtoReader.EndSubItem(token, source);tmp_.Add(obj); } } while(source.TryReadFieldHeader(num_)); tmpdest_ = (object)(tmpdest_) == (object)(tmp) ? null : tmp; if((tmpdest_) != null) { value.Tiles = tmpdest_; } } }
                    continue;
                // An unrecognised field number still creates the Map and is then skipped. Such a
                // field neither stops the read nor leaves value null.
                default:
                    if((object)(value) == null) { value = new global::Domain.Map();
                      ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    continue;
            }
        // An empty message still yields a new Map with default property values rather than null.
        if ((object)value == null)
        {
            value = new global::Domain.Map();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes the four MapStub fields in order. Id and Name are omitted when null, while Index and
    /// Size are always written.
    /// </summary>
    private static void Write(global::Domain.MapStub value, global::ProtoBuf.ProtoWriter dest)
    {
        // Only MapStub itself passes; a derived runtime type is reported through
        // ThrowUnexpectedSubtype.
        if ((object)(((object)value).GetType()) != typeof(global::Domain.MapStub)) { ThrowUnexpectedSubtype(typeof(global::Domain.MapStub), ((object)value).GetType()); }
        { string tmp = value.Id; if(tmp!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(tmp, dest); } }
        { int tmp = value.Index;
          // Index is written as a plain varint. For example, 300 becomes the two bytes 0xAC 0x02
          // after the tag.
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
          ProtoBuf.ProtoWriter.WriteInt32(tmp, dest); }
        { string tmp = value.Name; if(tmp!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(tmp, dest); } }
        { int tmp = value.Size;
          // Size is always emitted, even at zero, in the same way as Index.
          ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
          ProtoBuf.ProtoWriter.WriteInt32(tmp, dest); }
    }
    /// <summary>
    /// Builds a MapStub with the same lazy-creation pattern as the Map reader, but with no list
    /// field. Fields missing from the stream leave the current property values in place.
    /// </summary>
    private static global::Domain.MapStub Read(global::Domain.MapStub value, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                // Field numbers match the writer above: 1 Id, 2 Index, 3 Name, 4 Size. Changing
                // one side without the other would put values into the wrong properties.
                case 1:
                    { if((object)(value) == null) { value = new global::Domain.MapStub();
                      ProtoBuf.ProtoReader.NoteObject(value, source); }
                      { string tmp = source.ReadString(); if(tmp!=null) { value.Id = tmp; } } }
                    continue;
                // Index is read as a signed 32-bit varint and assigned directly.
                case 2:
                    { if((object)(value) == null) { value = new global::Domain.MapStub();
                      ProtoBuf.ProtoReader.NoteObject(value, source); }
                      { int tmp = source.ReadInt32();
                        value.Index = tmp; } }
                    continue;
                // As with Id, a null Name from ReadString is not assigned, so the old Name
                // survives.
                case 3:
                    { if((object)(value) == null) { value = new global::Domain.MapStub();
                      ProtoBuf.ProtoReader.NoteObject(value, source); }
                      { string tmp = source.ReadString(); if(tmp!=null) { value.Name = tmp; } } }
                    continue;
                case 4:
                    { if((object)(value) == null) { value = new global::Domain.MapStub();
                      ProtoBuf.ProtoReader.NoteObject(value, source); }
                      { int tmp = source.ReadInt32();
                        value.Size = tmp; } }
                    continue;
                // An unknown field creates the MapStub if needed and is then discarded.
                default:
                    if((object)(value) == null) { value = new global::Domain.MapStub();
                      ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    continue;
            }
        // An empty message still returns a new, default MapStub.
        if ((object)value == null)
        {
            value = new global::Domain.MapStub();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes a Result in protobuf-net's inheritance layout. A recognised subtype is written first
    /// as a nested message under its own field number, then base fields 1 to 7 follow in the outer
    /// message. The as-casts run in the listed order and the first match wins, so a type deriving
    /// from one listed earlier would be written under the earlier number. Example: a StringResult
    /// produces a field-30024 sub-item, then Name, Ok and the remaining base fields.
    /// </summary>
    private static void Write(global::Domain.Result value, global::ProtoBuf.ProtoWriter dest)
    {
        global::Domain.PelnevikCharacterResult subTypeInst_PelnevikCharacterResult = value as global::Domain.PelnevikCharacterResult;
        if (subTypeInst_PelnevikCharacterResult != null)
        {
            // The subtype field numbers lie above base fields 1 to 7, so the two kinds never
            // collide in one message. With wire type 2 the tag is 29690*8+2 = 237522, which needs
            // a three-byte varint.
            ProtoBuf.ProtoWriter.WriteFieldHeader(29690, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_PelnevikCharacterResult = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
            // Overload resolution on the cast variable sends this call to the
            // PelnevikCharacterResult writer, and its output lands inside the sub-item opened
            // above.
            Write(subTypeInst_PelnevikCharacterResult, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token_PelnevikCharacterResult, dest);
        }
        else
        {
            global::Domain.GenrpgGameDataResult subTypeInst_GenrpgGameDataResult = value as global::Domain.GenrpgGameDataResult;
            if (subTypeInst_GenrpgGameDataResult != null)
            {
                // Second candidate, tried only after the PelnevikCharacterResult cast has failed.
                ProtoBuf.ProtoWriter.WriteFieldHeader(29907, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_GenrpgGameDataResult = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                Write(subTypeInst_GenrpgGameDataResult, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token_GenrpgGameDataResult, dest);
            }
            else
            {
                global::Domain.StringResult subTypeInst_StringResult = value as global::Domain.StringResult;
                if (subTypeInst_StringResult != null)
                {
                    // Third candidate: StringResult under field 30024.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(30024, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token_StringResult = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                    Write(subTypeInst_StringResult, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token_StringResult, dest);
                }
                else
                {
                    global::Domain.StubWorldObjectResult subTypeInst_StubWorldObjectResult = value as global::Domain.StubWorldObjectResult;
                    if (subTypeInst_StubWorldObjectResult != null)
                    {
                        // StubWorldObjectResult is checked only after the three earlier casts have
                        // failed.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(30562, ProtoBuf.WireType.String, dest);
                        ProtoBuf.SubItemToken token_StubWorldObjectResult = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                        Write(subTypeInst_StubWorldObjectResult, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(token_StubWorldObjectResult, dest);
                    }
                    else
                    {
                        global::Domain.PelnevikGameDataResult subTypeInst_PelnevikGameDataResult = value as global::Domain.PelnevikGameDataResult;
                        if (subTypeInst_PelnevikGameDataResult != null)
                        {
                            // PelnevikGameDataResult is nested under field 30634.
                            ProtoBuf.ProtoWriter.WriteFieldHeader(30634, ProtoBuf.WireType.String, dest);
                            ProtoBuf.SubItemToken token_PelnevikGameDataResult = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                            Write(subTypeInst_PelnevikGameDataResult, dest);
                            ProtoBuf.ProtoWriter.EndSubItem(token_PelnevikGameDataResult, dest);
                        }
                        else
                        {
                            global::Domain.PelnevikMoveToZoneResult subTypeInst_PelnevikMoveToZoneResult = value as global::Domain.PelnevikMoveToZoneResult;
                            if (subTypeInst_PelnevikMoveToZoneResult != null)
                            {
                                // PelnevikMoveToZoneResult comes before MoveToZoneResult in this
                                // chain.
                                ProtoBuf.ProtoWriter.WriteFieldHeader(30649, ProtoBuf.WireType.String, dest);
                                ProtoBuf.SubItemToken token_PelnevikMoveToZoneResult = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                                Write(subTypeInst_PelnevikMoveToZoneResult, dest);
                                ProtoBuf.ProtoWriter.EndSubItem(token_PelnevikMoveToZoneResult, dest);
                            }
                            else
                            {
                                global::Domain.WorldFullDataResult subTypeInst_WorldFullDataResult = value as global::Domain.WorldFullDataResult;
                                if (subTypeInst_WorldFullDataResult != null)
                                {
                                    // WorldFullDataResult is written under field 31248.
                                    ProtoBuf.ProtoWriter.WriteFieldHeader(31248, ProtoBuf.WireType.String, dest);
                                    ProtoBuf.SubItemToken token_WorldFullDataResult = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                                    Write(subTypeInst_WorldFullDataResult, dest);
                                    ProtoBuf.ProtoWriter.EndSubItem(token_WorldFullDataResult, dest);
                                }
                                else
                                {
                                    global::Domain.MoveToZoneResult subTypeInst_MoveToZoneResult = value as global::Domain.MoveToZoneResult;
                                    if (subTypeInst_MoveToZoneResult != null)
                                    {
                                        // MoveToZoneResult is tried after
                                        // PelnevikMoveToZoneResult.
                                        ProtoBuf.ProtoWriter.WriteFieldHeader(31766, ProtoBuf.WireType.String, dest);
                                        ProtoBuf.SubItemToken token_MoveToZoneResult = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                                        Write(subTypeInst_MoveToZoneResult, dest);
                                        ProtoBuf.ProtoWriter.EndSubItem(token_MoveToZoneResult, dest);
                                    }
                                    else
                                    {
                                        global::Domain.GenrpgCharacterResult subTypeInst_GenrpgCharacterResult = value as global::Domain.GenrpgCharacterResult;
                                        if (subTypeInst_GenrpgCharacterResult != null)
                                        {
                                            // Last listed subtype: GenrpgCharacterResult under
                                            // field 32216.
                                            ProtoBuf.ProtoWriter.WriteFieldHeader(32216, ProtoBuf.WireType.String, dest);
                                            ProtoBuf.SubItemToken token_GenrpgCharacterResult = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                                            Write(subTypeInst_GenrpgCharacterResult, dest);
                                            ProtoBuf.ProtoWriter.EndSubItem(token_GenrpgCharacterResult, dest);
                                        }
                                        else
                                        {
                                            // Reached when no listed subtype matched. A plain
                                            // Result passes, and any other runtime type, such as
                                            // an unlisted subclass, goes to
                                            // ThrowUnexpectedSubtype.
                                            if ((object)(((object)value).GetType()) != typeof(global::Domain.Result)) { ThrowUnexpectedSubtype(typeof(global::Domain.Result), ((object)value).GetType()); }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        { string tmp = value.Name; if(tmp!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(tmp, dest); } }
        { bool tmp = value.Ok;
          // Ok is written even when false, as tag 16 followed by a single 0 byte.
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
          ProtoBuf.ProtoWriter.WriteBoolean(tmp, dest); }
        { System.Object tmp = value.Data; if(tmp!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest); ProtoBuf.SubItemToken token_tmp = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest); Write(tmp, dest); ProtoBuf.ProtoWriter.EndSubItem(token_tmp, dest); } }
        { string tmp = value.Msg; if(tmp!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(tmp, dest); } }
        { int tmp = value.Id;
          // Id is always written as field 5. A negative Id takes the full ten-byte varint that
          // WriteInt32 uses for negative values.
          ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
          ProtoBuf.ProtoWriter.WriteInt32(tmp, dest); }
        { string tmp = value._DataString; if(tmp!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(tmp, dest); } }
        { string tmp = value._DataType; if(tmp!=null) { ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteString(tmp, dest); } }
    }
}
