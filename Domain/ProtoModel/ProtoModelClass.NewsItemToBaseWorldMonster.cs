/*
 * Turns NewsItem, TreeType, BaseWorldItem and BaseWorldMonster into protobuf fields and back, and
 * reads WorldSimActionType. Each writer first refuses any runtime type other than the exact one,
 * then writes its fields in rising number order: value types every time, strings and nested
 * records only when non-null, each nested record wrapped in StartSubItem/EndSubItem. Each reader
 * loops over field headers, creates the object the first time a field arrives and registers it
 * with NoteObject, skips unknown numbers, and merges nested records into the values already held.
 * An empty message still reads as a fresh object, so these readers return null only if an overload
 * they call does.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// Writers and readers for the types that the switches, the type table and the container pieces
/// call but no other piece holds: NewsItem, TreeType, BaseWorldItem, BaseWorldMonster, and the
/// reader of WorldSimActionType (its writer is in
/// ProtoModelClass.StubWorldObjectToWorldSimActionType.cs). The field numbers are the
/// ProtoMember numbers of these types' contracts.
/// </summary>
public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Importance and both dates are always written. Id and Message are left out when null.
    /// </summary>
    private static void Write(Domain.Rpg.NewsItem obj, ProtoBuf.ProtoWriter writer) {
        // Only an object whose runtime type is exactly NewsItem gets past this check; any subclass
        // makes ThrowUnexpectedSubtype throw before a byte is written, since this writer knows
        // only NewsItem's five fields.
        if (obj.GetType() != typeof(Domain.Rpg.NewsItem)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.NewsItem), obj.GetType());
        }
        {
            // A null Id writes nothing, so on reading, Id keeps whatever the new NewsItem starts
            // with.
            string value = obj.Id;
            if (value != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // Value-type fields go out even when zero: Importance 0 still costs two bytes, the
            // field-2 header and a single zero varint byte.
            int value = obj.Importance;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            System.DateTime value = obj.CreatedOn;
            // The header says String (length-delimited) because BclHelpers writes a DateTime as a
            // nested record; the reader must use ReadDateTime for fields 3 and 4 to match.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.BclHelpers.WriteDateTime(value, writer);
        }
        {
            System.DateTime value = obj.DestroyOn;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.BclHelpers.WriteDateTime(value, writer);
        }
        {
            string value = obj.Message;
            if (value != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
    }

    private static Domain.Rpg.NewsItem Read(Domain.Rpg.NewsItem obj, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader gives 0 at the end of the current message or sub-item, which ends the
        // loop.
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The object is made only when the first field arrives, and NoteObject registers it
            // with the reader so references to it elsewhere in the stream can resolve to this
            // instance.
            if (obj == null) {
                Domain.Rpg.NewsItem created = new Domain.Rpg.NewsItem();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            switch (field) {
                case 1:
                    {
                        string value = reader.ReadString();
                        // A null string leaves the property as it was rather than clearing it.
                        if (value != null) {
                            obj.Id = value;
                        }
                    }
                    break;
                case 2:
                    obj.Importance = reader.ReadInt32();
                    break;
                case 3:
                    obj.CreatedOn = ProtoBuf.BclHelpers.ReadDateTime(reader);
                    break;
                case 4:
                    obj.DestroyOn = ProtoBuf.BclHelpers.ReadDateTime(reader);
                    break;
                case 5:
                    {
                        string value = reader.ReadString();
                        if (value != null) {
                            obj.Message = value;
                        }
                    }
                    break;
                // Unknown field numbers are skipped, so a stream that carries extra fields still
                // reads.
                default:
                    reader.SkipField();
                    break;
            }
        }
        // A message with no fields still yields a new NewsItem rather than null, so a caller that
        // assigns the result only when it is non-null still gets an object.
        if (obj == null) {
            Domain.Rpg.NewsItem created = new Domain.Rpg.NewsItem();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Numbers, floats and the flag are always written; strings and colours are left out when
    /// null. Floats use Fixed32.
    /// </summary>
    private static void Write(Domain.Rpg.TreeType obj, ProtoBuf.ProtoWriter writer) {
        // As for NewsItem, only the exact type is written; a subclass throws here.
        if (obj.GetType() != typeof(Domain.Rpg.TreeType)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.TreeType), obj.GetType());
        }
        // Field 1 is a varint, written even when Id is 0.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.Id, writer);
        // The four string fields share one helper that leaves a field out when its value is null.
        WriteTreeTypeString(2, obj.Name, writer);
        WriteTreeTypeString(3, obj.Description, writer);
        WriteTreeTypeString(4, obj.IconUrl, writer);
        WriteTreeTypeString(5, obj.ArtUrl, writer);
        // Each float goes through WriteTreeTypeSingle, so every one costs its header plus exactly
        // four bytes whatever its value.
        WriteTreeTypeSingle(6, obj.AmplitudeScale, writer);
        WriteTreeTypeSingle(7, obj.FrequencyScale, writer);
        WriteTreeTypeSingle(8, obj.MinScale, writer);
        WriteTreeTypeSingle(9, obj.MaxScale, writer);
        WriteTreeTypeColor(10, obj.WetColor, writer);
        WriteTreeTypeColor(11, obj.DryColor, writer);
        // NumVariations, IsWaterItem and Version are written every time, like Id.
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.NumVariations, writer);
        WriteTreeTypeSingle(13, obj.ColliderRadius, writer);
        WriteTreeTypeSingle(14, obj.ColliderOffsetX, writer);
        WriteTreeTypeSingle(15, obj.ColliderOffsetZ, writer);
        WriteTreeTypeSingle(16, obj.OffsetHeight, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
        // A bool is a varint holding 0 or 1.
        ProtoBuf.ProtoWriter.WriteBoolean(obj.IsWaterItem, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(obj.Version, writer);
    }

    /// <summary>
    /// Shared by fields 2 to 5; a null value writes neither the header nor the string.
    /// </summary>
    private static void WriteTreeTypeString(int field, string value, ProtoBuf.ProtoWriter writer) {
        if (value != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(field, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(value, writer);
        }
    }

    /// <summary>
    /// Header and payload must agree: a Fixed32 header followed by WriteSingle's four bytes, which
    /// ReadSingle reads back for fields 6 to 9 and 13 to 16.
    /// </summary>
    private static void WriteTreeTypeSingle(int field, float value, ProtoBuf.ProtoWriter writer) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(field, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(value, writer);
    }

    /// <summary>
    /// A colour is a nested record; a null colour writes nothing, so the reader keeps the colour
    /// already held.
    /// </summary>
    private static void WriteTreeTypeColor(int field, Domain.MyColorF value, ProtoBuf.ProtoWriter writer) {
        if (value != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(field, ProtoBuf.WireType.String, writer);
            // The token from StartSubItem must go back to EndSubItem after Write(MyColorF) so the
            // nested record's length is set around exactly its bytes.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// A new TreeType starts from its constructor's defaults, so fields missing from the stream
    /// keep them. The colours merge into the colours already held.
    /// </summary>
    private static Domain.Rpg.TreeType Read(Domain.Rpg.TreeType obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            // Created only on the first field; from then on each case overwrites just the property
            // its field number names.
            if (obj == null) {
                Domain.Rpg.TreeType created = new Domain.Rpg.TreeType();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            switch (field) {
                case 1: obj.Id = reader.ReadInt32(); break;
                case 2: { string value = reader.ReadString(); if (value != null) obj.Name = value; } break;
                case 3: { string value = reader.ReadString(); if (value != null) obj.Description = value; } break;
                case 4: { string value = reader.ReadString(); if (value != null) obj.IconUrl = value; } break;
                case 5: { string value = reader.ReadString(); if (value != null) obj.ArtUrl = value; } break;
                case 6: obj.AmplitudeScale = reader.ReadSingle(); break;
                case 7: obj.FrequencyScale = reader.ReadSingle(); break;
                case 8: obj.MinScale = reader.ReadSingle(); break;
                case 9: obj.MaxScale = reader.ReadSingle(); break;
                case 10:
                    {
                        // Passing the held WetColor into Read merges the incoming fields into it;
                        // when none is held, Read makes a new colour.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        Domain.MyColorF value = Read(obj.WetColor, reader);
                        // EndSubItem closes the nested record before the next header is read, so
                        // the outer loop resumes at the right place.
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if (value != null) obj.WetColor = value;
                    }
                    break;
                case 11:
                    {
                        // Same merge as field 10, into DryColor.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        Domain.MyColorF value = Read(obj.DryColor, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if (value != null) obj.DryColor = value;
                    }
                    break;
                case 12: obj.NumVariations = reader.ReadInt32(); break;
                case 13: obj.ColliderRadius = reader.ReadSingle(); break;
                case 14: obj.ColliderOffsetX = reader.ReadSingle(); break;
                case 15: obj.ColliderOffsetZ = reader.ReadSingle(); break;
                case 16: obj.OffsetHeight = reader.ReadSingle(); break;
                case 17: obj.IsWaterItem = reader.ReadBoolean(); break;
                case 18: obj.Version = reader.ReadInt32(); break;
                default: reader.SkipField(); break;
            }
        }
        // An empty TreeType message still returns a new TreeType.
        if (obj == null) {
            Domain.Rpg.TreeType created = new Domain.Rpg.TreeType();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// The inverse of Write(WorldSimActionType) in ProtoModelClass.StubWorldObjectToWorldSimActionType.cs: fields 1 to 7.
    /// </summary>
    private static Domain.Rpg.WorldSimActionType Read(Domain.Rpg.WorldSimActionType obj, ProtoBuf.ProtoReader reader) {
        // Field numbering here differs from TreeType's: Importance is 5, ArtUrl 6 and Version 7.
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (obj == null) {
                Domain.Rpg.WorldSimActionType created = new Domain.Rpg.WorldSimActionType();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            switch (field) {
                // Each case sets only the property its number names; unread properties keep their
                // current values.
                case 1: obj.Id = reader.ReadInt32(); break;
                case 2: { string value = reader.ReadString(); if (value != null) obj.Name = value; } break;
                case 3: { string value = reader.ReadString(); if (value != null) obj.Description = value; } break;
                case 4: { string value = reader.ReadString(); if (value != null) obj.IconUrl = value; } break;
                case 5: obj.Importance = reader.ReadInt32(); break;
                case 6: { string value = reader.ReadString(); if (value != null) obj.ArtUrl = value; } break;
                case 7: obj.Version = reader.ReadInt32(); break;
                default: reader.SkipField(); break;
            }
        }
        // No fields at all still gives a new WorldSimActionType.
        if (obj == null) {
            Domain.Rpg.WorldSimActionType created = new Domain.Rpg.WorldSimActionType();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Same layout as BaseWorldProjectile: DataObject 1, WorldObject 2 (held as object, so it binds
    /// to the object writer), ArtUrl 3, LastUpdateTime 4 (always written), GenData 5.
    /// </summary>
    private static void Write(Domain.Rpg.BaseWorldItem obj, ProtoBuf.ProtoWriter writer) {
        // Only the exact BaseWorldItem type is written; a subclass throws.
        if (obj.GetType() != typeof(Domain.Rpg.BaseWorldItem)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.BaseWorldItem), obj.GetType());
        }
        // DataObject is written as a nested Item record through Write(Item), and left out when
        // null.
        Domain.Rpg.Item data = obj.DataObject;
        if (data != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(data, writer);
            Write(data, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // WorldObject is typed object here, so Write(object) is the overload chosen for it.
        object worldObject = obj.WorldObject;
        if (worldObject != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(worldObject, writer);
            Write(worldObject, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        string artUrl = obj.ArtUrl;
        if (artUrl != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(artUrl, writer);
        }
        // LastUpdateTime goes out every time, even when it holds DateTime's default value.
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
        ProtoBuf.BclHelpers.WriteDateTime(obj.LastUpdateTime, writer);
        // GenData is the last field, nested through Write(ItemWorldGenData), and left out when
        // null.
        Domain.Rpg.ItemWorldGenData genData = obj.GenData;
        if (genData != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(genData, writer);
            Write(genData, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Nested records merge into the values already held; a null result leaves the property as it
    /// was.
    /// </summary>
    private static Domain.Rpg.BaseWorldItem Read(Domain.Rpg.BaseWorldItem obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The object is created on the first field, as in the other readers.
            if (obj == null) {
                Domain.Rpg.BaseWorldItem created = new Domain.Rpg.BaseWorldItem();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            switch (field) {
                case 1:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The held DataObject is passed in so the incoming fields merge into it;
                        // when it is null, Read makes an Item.
                        Domain.Rpg.Item value = Read(obj.DataObject, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if (value != null) obj.DataObject = value;
                    }
                    break;
                case 2:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Read(object) is given the current WorldObject and its result replaces it
                        // only when non-null.
                        object value = Read(obj.WorldObject, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if (value != null) obj.WorldObject = value;
                    }
                    break;
                case 3: { string value = reader.ReadString(); if (value != null) obj.ArtUrl = value; } break;
                // LastUpdateTime is replaced outright, not merged.
                case 4: obj.LastUpdateTime = ProtoBuf.BclHelpers.ReadDateTime(reader); break;
                case 5:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // GenData merges like DataObject.
                        Domain.Rpg.ItemWorldGenData value = Read(obj.GenData, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if (value != null) obj.GenData = value;
                    }
                    break;
                default: reader.SkipField(); break;
            }
        }
        // An empty message yields a new BaseWorldItem.
        if (obj == null) {
            Domain.Rpg.BaseWorldItem created = new Domain.Rpg.BaseWorldItem();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Same layout as BaseWorldItem. DataObject is held as IMonster, so it binds to the IMonster
    /// writer, as the model does for every IMonster member.
    /// </summary>
    private static void Write(Domain.Rpg.BaseWorldMonster obj, ProtoBuf.ProtoWriter writer) {
        // Only the exact BaseWorldMonster type is written; a subclass throws.
        if (obj.GetType() != typeof(Domain.Rpg.BaseWorldMonster)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.BaseWorldMonster), obj.GetType());
        }
        // The static type IMonster picks Write(IMonster) for field 1, whatever class the monster
        // is.
        Domain.Rpg.IMonster data = obj.DataObject;
        if (data != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(data, writer);
            Write(data, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // WorldObject goes through Write(object), as for BaseWorldItem.
        object worldObject = obj.WorldObject;
        if (worldObject != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(worldObject, writer);
            Write(worldObject, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        string artUrl = obj.ArtUrl;
        if (artUrl != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(artUrl, writer);
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
        ProtoBuf.BclHelpers.WriteDateTime(obj.LastUpdateTime, writer);
        // GenData here is MonsterGenData, nested through its own writer, and left out when null.
        Domain.Rpg.MonsterGenData genData = obj.GenData;
        if (genData != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(genData, writer);
            Write(genData, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }

    private static Domain.Rpg.BaseWorldMonster Read(Domain.Rpg.BaseWorldMonster obj, ProtoBuf.ProtoReader reader) {
        int field;
        // Same loop as the other readers: read headers until the message ends.
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (obj == null) {
                Domain.Rpg.BaseWorldMonster created = new Domain.Rpg.BaseWorldMonster();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            switch (field) {
                case 1:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Read(IMonster) receives the held monster so incoming fields merge into
                        // it.
                        Domain.Rpg.IMonster value = Read(obj.DataObject, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if (value != null) obj.DataObject = value;
                    }
                    break;
                case 2:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // WorldObject is read through Read(object) and kept only when non-null.
                        object value = Read(obj.WorldObject, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if (value != null) obj.WorldObject = value;
                    }
                    break;
                case 3: { string value = reader.ReadString(); if (value != null) obj.ArtUrl = value; } break;
                case 4: obj.LastUpdateTime = ProtoBuf.BclHelpers.ReadDateTime(reader); break;
                case 5:
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // MonsterGenData merges into the GenData already held.
                        Domain.Rpg.MonsterGenData value = Read(obj.GenData, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if (value != null) obj.GenData = value;
                    }
                    break;
                default: reader.SkipField(); break;
            }
        }
        // An empty message still returns a new BaseWorldMonster rather than null.
        if (obj == null) {
            Domain.Rpg.BaseWorldMonster created = new Domain.Rpg.BaseWorldMonster();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
}
