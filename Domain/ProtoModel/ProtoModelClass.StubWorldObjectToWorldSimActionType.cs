/*
 * Hand-written protobuf-net serializers for three Rpg types, plus the writer for a fourth, all
 * kept inside a custom TypeModel. Each Write method rejects derived types and then emits every
 * field in a fixed order under a fixed field number and wire type. Each Read method merges fields
 * from the stream into an existing instance, or creates one the first time it sees any field,
 * skipping unknown numbers. WorldSimActionList nests WorldSimAction, so its Write and Read call
 * the WorldSimAction overloads inside length-prefixed sub-items. Field numbers and wire types must
 * match exactly between each Write and its Read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Serializes a StubWorldObject as twenty fields numbered 1 to 20, in ascending order. Every
    /// float, bool and DateTime is written even when it holds its default, so a reader always sees
    /// those fields. Only TargetId can be absent, when it is null. Renumbering a field or changing
    /// its wire type breaks streams written by the old layout, because Read matches on these
    /// numbers.
    /// </summary>
    private static void Write(Domain.Rpg.StubWorldObject obj, ProtoBuf.ProtoWriter writer) {
        // The exact type is compared, not assignability, so a subclass instance is rejected before
        // any bytes reach the writer rather than being written as the base type with its extra
        // state lost.
        if (obj.GetType() != typeof(Domain.Rpg.StubWorldObject)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.StubWorldObject), obj.GetType());
        }
        {
            // A float uses Fixed32, so every float field costs four value bytes plus its header.
            // For field 1 the header is (1 << 3) | 5 = 13, which fits in one byte.
            float value = obj.X;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(value, writer);
        }
        {
            float value = obj.Z;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(value, writer);
        }
        {
            float value = obj.Rot;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(value, writer);
        }
        {
            float value = obj.Speed;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(value, writer);
        }
        {
            float value = obj.StartX;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(value, writer);
        }
        {
            float value = obj.StartZ;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(value, writer);
        }
        {
            // A bool goes out as a Variant, one value byte holding 0 or 1. The header for field 7
            // is (7 << 3) | 0 = 56.
            bool value = obj.StartedCombat;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
        }
        {
            bool value = obj.StartedAttacking;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
        }
        {
            float value = obj.CombatStartX;
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(value, writer);
        }
        {
            float value = obj.CombatStartZ;
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(value, writer);
        }
        {
            float value = obj.CombatStartRot;
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(value, writer);
        }
        {
            // HaveTargetPos is written whatever TargetX and TargetZ hold, and those two are also
            // always written, so all three reach the stream independently of each other.
            bool value = obj.HaveTargetPos;
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
        }
        {
            float value = obj.TargetX;
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(value, writer);
        }
        {
            float value = obj.TargetZ;
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(value, writer);
        }
        {
            bool value = obj.EverUpdated;
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
        }
        {
            // A null string is skipped entirely rather than written as empty. On read the field is
            // then missing, and TargetId keeps whatever the instance already held.
            string value = obj.TargetId;
            if (value != null) {
                // Field numbers from 16 up need a two-byte header: (16 << 3) | 2 = 130, which
                // exceeds 127 and so takes two varint bytes. Fields 17 to 20 pay the same extra
                // byte.
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // BclHelpers writes the DateTime as a nested, length-prefixed message, which is why
            // the header uses the String wire type instead of Fixed64 or Variant.
            System.DateTime value = obj.LastCombatActionTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, writer);
            ProtoBuf.BclHelpers.WriteDateTime(value, writer);
        }
        {
            // The two regen remainders are written as plain floats, so any fractional carry they
            // hold survives a round trip bit-for-bit.
            float value = obj.HealthRegenRemainder;
            ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(value, writer);
        }
        {
            float value = obj.ManaRegenRemainder;
            ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(value, writer);
        }
        {
            // Field 20 is the last one written. A field added to the class is not serialized until
            // it gets its own block here, a matching case in Read, and a new unused number.
            float value = obj.CurrSpeed;
            ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(value, writer);
        }
    }
    /// <summary>
    /// Reads fields until the current message or sub-item ends, merging them into obj. When obj is
    /// non-null, only fields present in the stream are overwritten, and the rest keep their values.
    /// When obj is null, a new instance is created, so the result is never null. A field that
    /// appears twice is applied twice, and the later value wins.
    /// </summary>
    private static Domain.Rpg.StubWorldObject Read(Domain.Rpg.StubWorldObject obj, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns zero at the end of the enclosing message, so this loop stops at
        // the sub-item boundary when nested and at end of stream at the top level.
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch(field){
                case 1:
                    {
                        // The instance is created lazily, on the first field of any number. Every
                        // case repeats this check because any field can arrive first.
                        if (obj == null) {
                            Domain.Rpg.StubWorldObject created = new Domain.Rpg.StubWorldObject();
                            // The new instance is registered with the reader before any field is
                            // set and before it is returned.
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // ReadSingle consumes the four Fixed32 bytes that Write produced for field
                        // 1.
                        float value = reader.ReadSingle();
                        obj.X = value;
                    }
                    break;
                case 2:
                    {
                        if (obj == null) {
                            Domain.Rpg.StubWorldObject created = new Domain.Rpg.StubWorldObject();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        float value = reader.ReadSingle();
                        obj.Z = value;
                    }
                    break;
                case 3:
                    {
                        if (obj == null) {
                            Domain.Rpg.StubWorldObject created = new Domain.Rpg.StubWorldObject();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        float value = reader.ReadSingle();
                        obj.Rot = value;
                    }
                    break;
                case 4:
                    {
                        if (obj == null) {
                            Domain.Rpg.StubWorldObject created = new Domain.Rpg.StubWorldObject();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        float value = reader.ReadSingle();
                        obj.Speed = value;
                    }
                    break;
                case 5:
                    {
                        if (obj == null) {
                            Domain.Rpg.StubWorldObject created = new Domain.Rpg.StubWorldObject();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        float value = reader.ReadSingle();
                        obj.StartX = value;
                    }
                    break;
                case 6:
                    {
                        if (obj == null) {
                            Domain.Rpg.StubWorldObject created = new Domain.Rpg.StubWorldObject();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        float value = reader.ReadSingle();
                        obj.StartZ = value;
                    }
                    break;
                case 7:
                    {
                        if (obj == null) {
                            Domain.Rpg.StubWorldObject created = new Domain.Rpg.StubWorldObject();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // ReadBoolean takes the Variant written for field 7. Any non-zero value
                        // reads as true.
                        bool value = reader.ReadBoolean();
                        obj.StartedCombat = value;
                    }
                    break;
                case 8:
                    {
                        if (obj == null) {
                            Domain.Rpg.StubWorldObject created = new Domain.Rpg.StubWorldObject();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        bool value = reader.ReadBoolean();
                        obj.StartedAttacking = value;
                    }
                    break;
                case 9:
                    {
                        if (obj == null) {
                            Domain.Rpg.StubWorldObject created = new Domain.Rpg.StubWorldObject();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        float value = reader.ReadSingle();
                        obj.CombatStartX = value;
                    }
                    break;
                case 10:
                    {
                        if (obj == null) {
                            Domain.Rpg.StubWorldObject created = new Domain.Rpg.StubWorldObject();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        float value = reader.ReadSingle();
                        obj.CombatStartZ = value;
                    }
                    break;
                case 11:
                    {
                        if (obj == null) {
                            Domain.Rpg.StubWorldObject created = new Domain.Rpg.StubWorldObject();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        float value = reader.ReadSingle();
                        obj.CombatStartRot = value;
                    }
                    break;
                case 12:
                    {
                        if (obj == null) {
                            Domain.Rpg.StubWorldObject created = new Domain.Rpg.StubWorldObject();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        bool value = reader.ReadBoolean();
                        obj.HaveTargetPos = value;
                    }
                    break;
                case 13:
                    {
                        if (obj == null) {
                            Domain.Rpg.StubWorldObject created = new Domain.Rpg.StubWorldObject();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        float value = reader.ReadSingle();
                        obj.TargetX = value;
                    }
                    break;
                case 14:
                    {
                        if (obj == null) {
                            Domain.Rpg.StubWorldObject created = new Domain.Rpg.StubWorldObject();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        float value = reader.ReadSingle();
                        obj.TargetZ = value;
                    }
                    break;
                case 15:
                    {
                        if (obj == null) {
                            Domain.Rpg.StubWorldObject created = new Domain.Rpg.StubWorldObject();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        bool value = reader.ReadBoolean();
                        obj.EverUpdated = value;
                    }
                    break;
                case 16:
                    {
                        if (obj == null) {
                            Domain.Rpg.StubWorldObject created = new Domain.Rpg.StubWorldObject();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // ReadString yields a string for a present field. The null test keeps
                        // TargetId from being cleared, matching the writer, which never writes a
                        // null.
                        string value = reader.ReadString();
                        if (value != null) {
                            obj.TargetId = value;
                        }
                    }
                    break;
                case 17:
                    {
                        if (obj == null) {
                            Domain.Rpg.StubWorldObject created = new Domain.Rpg.StubWorldObject();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Reads back the nested length-prefixed DateTime written by
                        // BclHelpers.WriteDateTime for field 17.
                        System.DateTime value = ProtoBuf.BclHelpers.ReadDateTime(reader);
                        obj.LastCombatActionTime = value;
                    }
                    break;
                case 18:
                    {
                        if (obj == null) {
                            Domain.Rpg.StubWorldObject created = new Domain.Rpg.StubWorldObject();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        float value = reader.ReadSingle();
                        obj.HealthRegenRemainder = value;
                    }
                    break;
                case 19:
                    {
                        if (obj == null) {
                            Domain.Rpg.StubWorldObject created = new Domain.Rpg.StubWorldObject();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        float value = reader.ReadSingle();
                        obj.ManaRegenRemainder = value;
                    }
                    break;
                case 20:
                    {
                        if (obj == null) {
                            Domain.Rpg.StubWorldObject created = new Domain.Rpg.StubWorldObject();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        float value = reader.ReadSingle();
                        obj.CurrSpeed = value;
                    }
                    break;
                // Unknown field numbers still trigger creation, so a message made only of unknown
                // fields yields a default instance rather than null.
                default:
                    if (obj == null) {
                        Domain.Rpg.StubWorldObject created = new Domain.Rpg.StubWorldObject();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // SkipField moves past the unknown value using its wire type, so extra fields
                    // from a newer writer do not stop the loop.
                    reader.SkipField();
                    break;
            }
        }
        // Reached when the stream has no fields at all, for example a zero-length sub-item. A
        // fresh default instance is created and registered so the caller never gets null.
        if (obj == null) {
            Domain.Rpg.StubWorldObject created = new Domain.Rpg.StubWorldObject();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        // The returned reference is the caller's obj when one was passed in, otherwise the
        // instance created above.
        return obj;
    }
    /// <summary>
    /// Serializes a WorldSimAction as fourteen fields. The three strings are skipped when null, and
    /// every int and the DateTime are always written. WorldSimActionList calls this for each list
    /// element, inside a sub-item it has already opened, so this method writes only the fields
    /// themselves and no length or end marker.
    /// </summary>
    private static void Write(Domain.Rpg.WorldSimAction obj, ProtoBuf.ProtoWriter writer) {
        // As with the other writers, a subclass is refused before anything is written, which also
        // keeps a list element of a derived type from being silently truncated.
        if (obj.GetType() != typeof(Domain.Rpg.WorldSimAction)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.WorldSimAction), obj.GetType());
        }
        {
            // UserId, CharacterId and CharacterName are each omitted when null. The reader then
            // leaves them at the value set by the WorldSimAction constructor, because Read always
            // starts from a new instance for list elements.
            string value = obj.UserId;
            if (value != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.CharacterId;
            if (value != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // Ints are Variant-encoded, so size depends on value. 5 takes one byte, and 300 takes
            // two (0xAC 0x02). A negative int32 such as -1 is sign-extended to ten bytes under
            // standard protobuf encoding.
            int value = obj.CharacterLevel;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            string value = obj.CharacterName;
            if (value != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // The action type is carried as a raw int, with no check here that it matches any
            // WorldSimActionType Id.
            int value = obj.WorldSimActionTypeId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = obj.EntityTypeId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = obj.EntityKey;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = obj.Quantity;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = obj.ActionLevel;
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            // ActionTime uses the same nested DateTime encoding as field 17 of StubWorldObject,
            // under field number 10.
            System.DateTime value = obj.ActionTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
            ProtoBuf.BclHelpers.WriteDateTime(value, writer);
        }
        {
            // WorldId and ZoneId are stored on each action as well as on the enclosing list. Both
            // copies are written independently, and nothing here makes them agree.
            int value = obj.WorldId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = obj.ZoneId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = obj.FactionId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            // Field 14 is the last one written. The reader has matching cases 1 to 14, and
            // anything higher is skipped.
            int value = obj.LocationId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
    }
    /// <summary>
    /// Mirrors the WorldSimAction writer: fields 1 to 14 merge into obj, which is created on the
    /// first field seen. Called with a null obj from the list reader, so each element comes back as
    /// a new instance.
    /// </summary>
    private static Domain.Rpg.WorldSimAction Read(Domain.Rpg.WorldSimAction obj, ProtoBuf.ProtoReader reader) {
        int field;
        // Inside a list element, the end of the sub-item opened by the list reader makes
        // ReadFieldHeader return zero, so this loop stops at the element boundary.
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch(field){
                case 1:
                    {
                        if (obj == null) {
                            Domain.Rpg.WorldSimAction created = new Domain.Rpg.WorldSimAction();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // A present UserId is assigned only when ReadString returns non-null.
                        // CharacterId and CharacterName below follow the same rule.
                        string value = reader.ReadString();
                        if (value != null) {
                            obj.UserId = value;
                        }
                    }
                    break;
                case 2:
                    {
                        if (obj == null) {
                            Domain.Rpg.WorldSimAction created = new Domain.Rpg.WorldSimAction();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        string value = reader.ReadString();
                        if (value != null) {
                            obj.CharacterId = value;
                        }
                    }
                    break;
                case 3:
                    {
                        if (obj == null) {
                            Domain.Rpg.WorldSimAction created = new Domain.Rpg.WorldSimAction();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // ReadInt32 reverses the Variant encoding, so the ten-byte form of a
                        // negative level comes back as the original negative int.
                        int value = reader.ReadInt32();
                        obj.CharacterLevel = value;
                    }
                    break;
                case 4:
                    {
                        if (obj == null) {
                            Domain.Rpg.WorldSimAction created = new Domain.Rpg.WorldSimAction();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        string value = reader.ReadString();
                        if (value != null) {
                            obj.CharacterName = value;
                        }
                    }
                    break;
                case 5:
                    {
                        if (obj == null) {
                            Domain.Rpg.WorldSimAction created = new Domain.Rpg.WorldSimAction();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.WorldSimActionTypeId = value;
                    }
                    break;
                case 6:
                    {
                        if (obj == null) {
                            Domain.Rpg.WorldSimAction created = new Domain.Rpg.WorldSimAction();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.EntityTypeId = value;
                    }
                    break;
                case 7:
                    {
                        if (obj == null) {
                            Domain.Rpg.WorldSimAction created = new Domain.Rpg.WorldSimAction();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.EntityKey = value;
                    }
                    break;
                case 8:
                    {
                        if (obj == null) {
                            Domain.Rpg.WorldSimAction created = new Domain.Rpg.WorldSimAction();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.Quantity = value;
                    }
                    break;
                case 9:
                    {
                        if (obj == null) {
                            Domain.Rpg.WorldSimAction created = new Domain.Rpg.WorldSimAction();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.ActionLevel = value;
                    }
                    break;
                case 10:
                    {
                        if (obj == null) {
                            Domain.Rpg.WorldSimAction created = new Domain.Rpg.WorldSimAction();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // ActionTime is restored from its nested DateTime message.
                        System.DateTime value = ProtoBuf.BclHelpers.ReadDateTime(reader);
                        obj.ActionTime = value;
                    }
                    break;
                case 11:
                    {
                        if (obj == null) {
                            Domain.Rpg.WorldSimAction created = new Domain.Rpg.WorldSimAction();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.WorldId = value;
                    }
                    break;
                case 12:
                    {
                        if (obj == null) {
                            Domain.Rpg.WorldSimAction created = new Domain.Rpg.WorldSimAction();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.ZoneId = value;
                    }
                    break;
                case 13:
                    {
                        if (obj == null) {
                            Domain.Rpg.WorldSimAction created = new Domain.Rpg.WorldSimAction();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.FactionId = value;
                    }
                    break;
                case 14:
                    {
                        if (obj == null) {
                            Domain.Rpg.WorldSimAction created = new Domain.Rpg.WorldSimAction();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.LocationId = value;
                    }
                    break;
                // Unknown fields, including any number above 14, are skipped after ensuring an
                // instance exists.
                default:
                    if (obj == null) {
                        Domain.Rpg.WorldSimAction created = new Domain.Rpg.WorldSimAction();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.SkipField();
                    break;
            }
        }
        // An element written with no fields at all still yields a default WorldSimAction, so the
        // list reader never adds a null.
        if (obj == null) {
            Domain.Rpg.WorldSimAction created = new Domain.Rpg.WorldSimAction();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a WorldSimActionList: five scalar fields, then each element of Data as a repeated
    /// field 6. WorldId, ZoneId, IsDirty and LastBackupTime are always written, and Id only when
    /// non-null.
    /// </summary>
    private static void Write(Domain.Rpg.WorldSimActionList obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(Domain.Rpg.WorldSimActionList)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.WorldSimActionList), obj.GetType());
        }
        {
            int value = obj.WorldId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = obj.ZoneId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            // IsDirty is serialized like any other bool, so its value is saved with the list and
            // restored on read.
            bool value = obj.IsDirty;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
        }
        {
            string value = obj.Id;
            if (value != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // LastBackupTime is written with the same BclHelpers nested encoding used for the
            // other DateTime fields.
            System.DateTime value = obj.LastBackupTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.BclHelpers.WriteDateTime(value, writer);
        }
        {
            // A null Data writes nothing, and so does an empty one. Both give a stream with no
            // field 6, and on read Data then stays whatever the constructor set.
            System.Collections.Generic.IList<Domain.Rpg.WorldSimAction> value = obj.Data;
            if (value != null) {
                System.Collections.Generic.IList<Domain.Rpg.WorldSimAction> items = value;
                // Each element gets its own field-6 header. This is the non-packed repeated form,
                // so three elements give three separate headers, each followed by its own
                // length-prefixed body.
                foreach (Domain.Rpg.WorldSimAction item in items) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                    // StartSubItem reserves the length prefix for this element, and EndSubItem,
                    // after the nested Write, fills it in. The three calls must stay paired in
                    // this order, or the length and the element bytes disagree.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    // Resolves to the WorldSimAction overload above, which throws for a derived
                    // element before writing any of its fields.
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
    /// <summary>
    /// Merges a WorldSimActionList from the stream. Scalars overwrite, and elements of field 6 are
    /// appended to Data rather than replacing it, so reading into a list that already holds items
    /// keeps those items. As in the other readers, the result is never null.
    /// </summary>
    private static Domain.Rpg.WorldSimActionList Read(Domain.Rpg.WorldSimActionList obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch(field){
                case 1:
                    {
                        if (obj == null) {
                            Domain.Rpg.WorldSimActionList created = new Domain.Rpg.WorldSimActionList();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.WorldId = value;
                    }
                    break;
                case 2:
                    {
                        if (obj == null) {
                            Domain.Rpg.WorldSimActionList created = new Domain.Rpg.WorldSimActionList();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int value = reader.ReadInt32();
                        obj.ZoneId = value;
                    }
                    break;
                case 3:
                    {
                        if (obj == null) {
                            Domain.Rpg.WorldSimActionList created = new Domain.Rpg.WorldSimActionList();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        bool value = reader.ReadBoolean();
                        obj.IsDirty = value;
                    }
                    break;
                case 4:
                    {
                        if (obj == null) {
                            Domain.Rpg.WorldSimActionList created = new Domain.Rpg.WorldSimActionList();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Id is overwritten only by a non-null string, so a stream without field 4
                        // leaves the existing Id alone.
                        string value = reader.ReadString();
                        if (value != null) {
                            obj.Id = value;
                        }
                    }
                    break;
                case 5:
                    {
                        if (obj == null) {
                            Domain.Rpg.WorldSimActionList created = new Domain.Rpg.WorldSimActionList();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        System.DateTime value = ProtoBuf.BclHelpers.ReadDateTime(reader);
                        obj.LastBackupTime = value;
                    }
                    break;
                case 6:
                    {
                        if (obj == null) {
                            Domain.Rpg.WorldSimActionList created = new Domain.Rpg.WorldSimActionList();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // The current Data is kept in two variables: list receives the elements,
                        // and assigned remembers the original reference so the code can later tell
                        // whether a new list was made.
                        System.Collections.Generic.IList<Domain.Rpg.WorldSimAction> list = obj.Data;
                        System.Collections.Generic.IList<Domain.Rpg.WorldSimAction> assigned = list;
                        // A new List is built only when Data is null. Otherwise elements are added
                        // straight into the existing list instance.
                        if (list == null) {
                            list = new System.Collections.Generic.List<Domain.Rpg.WorldSimAction>();
                        }
                        // Consecutive field-6 entries are read in one pass. For three elements in
                        // a row the body runs three times, and after the third, TryReadFieldHeader
                        // finds another field number or the end and returns false.
                        do {
                            System.Collections.Generic.IList<Domain.Rpg.WorldSimAction> target = list;
                            // Each element is bracketed by StartSubItem and EndSubItem so the
                            // nested Read stops at the element's length and the outer stream
                            // resumes right after it.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing null makes the element reader build a new WorldSimAction
                            // each time instead of merging into a shared one.
                            Domain.Rpg.WorldSimAction item = Read((Domain.Rpg.WorldSimAction)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            target.Add(item);
                        } while (reader.TryReadFieldHeader(field));
                        // If elements were added into the existing list, nothing needs assigning,
                        // so assigned becomes null. If a new list was created because Data was
                        // null, assigned becomes that list. For example, null Data plus three
                        // elements gives a new three-item list, while a two-item Data plus three
                        // elements gives the same instance with five items.
                        assigned = ((object)assigned == (object)list ? null : list);
                        if (assigned != null) {
                            // The setter is called only when Data was null. A later run of field 6
                            // in the same message then finds this list already set and appends to
                            // it, so runs separated by other fields end up in one list.
                            obj.Data = assigned;
                        }
                    }
                    break;
                default:
                    if (obj == null) {
                        Domain.Rpg.WorldSimActionList created = new Domain.Rpg.WorldSimActionList();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.SkipField();
                    break;
            }
        }
        // A stream with no fields gives a default WorldSimActionList instead of null.
        if (obj == null) {
            Domain.Rpg.WorldSimActionList created = new Domain.Rpg.WorldSimActionList();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a WorldSimActionType as seven fields. Id, Importance and Version are always
    /// written as Variant ints, and Name, Description, IconUrl and ArtUrl only when non-null.
    /// </summary>
    private static void Write(Domain.Rpg.WorldSimActionType obj, ProtoBuf.ProtoWriter writer) {
        // As in the other writers, only the exact type is accepted, and a subclass is refused
        // before anything is written.
        if (obj.GetType() != typeof(Domain.Rpg.WorldSimActionType)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.WorldSimActionType), obj.GetType());
        }
        {
            // Id goes out as field 1 even when it is zero, so a zero Id still appears on the wire.
            int value = obj.Id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            // Each of the four strings is omitted when null, so a reader sees no field for it
            // rather than an empty string.
            string value = obj.Name;
            if (value != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.Description;
            if (value != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.IconUrl;
            if (value != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // Importance is a Variant int, so a negative value costs ten bytes, while values from
            // 0 to 127 cost one.
            int value = obj.Importance;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            string value = obj.ArtUrl;
            if (value != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // Version is the last field, number 7, written unconditionally like Id and Importance.
            int value = obj.Version;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
    }
}
