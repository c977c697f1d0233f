/*
 * Serializes and deserializes a set of effect and type records with protobuf-net's ProtoWriter and
 * ProtoReader, using static Write and Read overloads chosen by parameter type. Read(BaseEffect)
 * reads the base fields. On one of three high field numbers, it turns the value into a
 * SpellEffect, MonsterEffect or ItemEffect and hands the nested sub-item to that type's own Read.
 * Every Read pulls field headers until none are left and creates its instance on the first field,
 * so it returns a non-null result even for an empty sub-item. Every Write requires the object's
 * runtime type to match exactly, then emits its fields in ascending field-number order, wrapping
 * nested items in StartSubItem and EndSubItem.
 */
using System;
using Domain.Rpg;


public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads one BaseEffect message, starting from value, which may be null. It returns the
    /// instance that holds the result, and that instance can be a subtype rather than value itself.
    /// Fields 1, 2 and 3 fill EffectTypeId, Value and EntityId. Fields 30550, 31029 and 31143 carry
    /// an ItemEffect, MonsterEffect or SpellEffect part as a nested sub-item. Callers must keep the
    /// returned reference, because the object can be replaced partway through the read.
    /// </summary>
    private static Domain.Rpg.BaseEffect Read(Domain.Rpg.BaseEffect value, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader yields a positive field number for each field and a value of 0 or less
        // once the current message or sub-item is exhausted, which ends the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int num2;
            float num3;
            ProtoBuf.SubItemToken value3;
            // The nested ifs dispatch on the field number. Any number other than the six handled
            // below falls through to the innermost branch and is skipped.
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 30550)
                        {
                            if (num != 31029)
                            {
                                if (num != 31143)
                                {
                                    // An unrecognised field still forces an instance to exist, so
                                    // a message made only of unknown fields returns an empty
                                    // BaseEffect rather than null.
                                    if (value == null)
                                    {
                                        Domain.Rpg.BaseEffect typedInstance = new Domain.Rpg.BaseEffect();
                                        // Each newly created instance is registered with the
                                        // reader through NoteObject before any of its fields are
                                        // read; every Read in this class follows the same pattern.
                                        ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                                        value = typedInstance;
                                    }
                                    // SkipField consumes the unknown field's payload according to
                                    // its wire type, so the reader stays aligned for the next
                                    // header.
                                    source.SkipField();
                                    continue;
                                }
                                // Field 31143 selects SpellEffect. If base fields were read
                                // earlier, value holds a non-SpellEffect object that must be
                                // replaced. When value is null or already a SpellEffect, this
                                // block is skipped.
                                if (value != null && !(value is Domain.Rpg.SpellEffect))
                                {
                                    ProtoBuf.ProtoReader source2 = source;
                                    Domain.Rpg.BaseEffect baseEffect = value;
                                    Domain.Rpg.SpellEffect typedInstance2 = new Domain.Rpg.SpellEffect();
                                    ProtoBuf.ProtoReader.NoteObject(typedInstance2, source);
                                    // Merge is handed the existing object and the fresh
                                    // SpellEffect, and its return becomes value, so fields already
                                    // read are carried into the new instance. Example: field 1 = 7
                                    // arrives before field 31143, so value is a BaseEffect with
                                    // EffectTypeId 7. After this step value is a SpellEffect that
                                    // still has EffectTypeId 7.
                                    value = (Domain.Rpg.BaseEffect)ProtoBuf.ProtoReader.Merge(source2, baseEffect, typedInstance2);
                                }
                                // The cast holds at this point because value is null, already a
                                // SpellEffect, or was just replaced. A null value stays null, and
                                // the SpellEffect overload then creates the instance.
                                Domain.Rpg.SpellEffect spellEffect = (Domain.Rpg.SpellEffect)value;
                                // StartSubItem bounds the reader to the nested message, so the
                                // inner Read's loop stops at its end. The token must be handed
                                // back to EndSubItem once the inner read is done.
                                value3 = ProtoBuf.ProtoReader.StartSubItem(source);
                                Domain.Rpg.SpellEffect spellEffect2 = Read(spellEffect, source);
                                ProtoBuf.ProtoReader.EndSubItem(value3, source);
                                // The inner result must be assigned back, because the inner Read
                                // creates the instance when it was passed null.
                                value = spellEffect2;
                            }
                            else
                            {
                                // Field 31029 follows the same replace-then-read steps as the
                                // SpellEffect branch, for MonsterEffect.
                                if (value != null && !(value is Domain.Rpg.MonsterEffect))
                                {
                                    ProtoBuf.ProtoReader source3 = source;
                                    Domain.Rpg.BaseEffect baseEffect2 = value;
                                    Domain.Rpg.MonsterEffect typedInstance3 = new Domain.Rpg.MonsterEffect();
                                    ProtoBuf.ProtoReader.NoteObject(typedInstance3, source);
                                    value = (Domain.Rpg.BaseEffect)ProtoBuf.ProtoReader.Merge(source3, baseEffect2, typedInstance3);
                                }
                                Domain.Rpg.MonsterEffect monsterEffect = (Domain.Rpg.MonsterEffect)value;
                                value3 = ProtoBuf.ProtoReader.StartSubItem(source);
                                Domain.Rpg.MonsterEffect monsterEffect2 = Read(monsterEffect, source);
                                ProtoBuf.ProtoReader.EndSubItem(value3, source);
                                value = monsterEffect2;
                            }
                        }
                        else
                        {
                            // Field 30550 follows the same steps for ItemEffect, whose own Read
                            // skips every field of the nested message.
                            if (value != null && !(value is Domain.Rpg.ItemEffect))
                            {
                                ProtoBuf.ProtoReader source4 = source;
                                Domain.Rpg.BaseEffect baseEffect3 = value;
                                Domain.Rpg.ItemEffect typedInstance4 = new Domain.Rpg.ItemEffect();
                                ProtoBuf.ProtoReader.NoteObject(typedInstance4, source);
                                value = (Domain.Rpg.BaseEffect)ProtoBuf.ProtoReader.Merge(source4, baseEffect3, typedInstance4);
                            }
                            Domain.Rpg.ItemEffect itemEffect = (Domain.Rpg.ItemEffect)value;
                            value3 = ProtoBuf.ProtoReader.StartSubItem(source);
                            Domain.Rpg.ItemEffect itemEffect2 = Read(itemEffect, source);
                            ProtoBuf.ProtoReader.EndSubItem(value3, source);
                            value = itemEffect2;
                        }
                    }
                    else
                    {
                        if (value == null)
                        {
                            Domain.Rpg.BaseEffect typedInstance5 = new Domain.Rpg.BaseEffect();
                            ProtoBuf.ProtoReader.NoteObject(typedInstance5, source);
                            value = typedInstance5;
                        }
                        // Field 3 is a varint int32 stored in EntityId. If the field appears
                        // twice, the later value overwrites the earlier one.
                        num2 = source.ReadInt32();
                        value.EntityId = num2;
                    }
                }
                else
                {
                    if (value == null)
                    {
                        Domain.Rpg.BaseEffect typedInstance6 = new Domain.Rpg.BaseEffect();
                        ProtoBuf.ProtoReader.NoteObject(typedInstance6, source);
                        value = typedInstance6;
                    }
                    // Field 2 is a 32-bit float stored in Value.
                    num3 = source.ReadSingle();
                    value.Value = num3;
                }
            }
            else
            {
                if (value == null)
                {
                    Domain.Rpg.BaseEffect typedInstance7 = new Domain.Rpg.BaseEffect();
                    ProtoBuf.ProtoReader.NoteObject(typedInstance7, source);
                    value = typedInstance7;
                }
                // Field 1 is an int32 stored in EffectTypeId.
                num2 = source.ReadInt32();
                value.EffectTypeId = num2;
            }
        }
        // Value is still null here only when the message had no fields at all, and an empty
        // BaseEffect is returned in that case.
        if (value == null)
        {
            Domain.Rpg.BaseEffect typedInstance8 = new Domain.Rpg.BaseEffect();
            ProtoBuf.ProtoReader.NoteObject(typedInstance8, source);
            value = typedInstance8;
        }
        return value;
    }

    /// <summary>
    /// Writes SpellEffect's own fields, using the numbers 501 to 503 that Read(SpellEffect)
    /// expects.
    /// </summary>
    private static void Write(Domain.Rpg.SpellEffect obj, ProtoBuf.ProtoWriter dest)
    {
        // Only an object whose runtime type is exactly SpellEffect is accepted; a derived type
        // makes ThrowUnexpectedSubtype throw. obj must be non-null, because GetType is called on
        // it.
        if (obj.GetType() != typeof(Domain.Rpg.SpellEffect))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.SpellEffect), obj.GetType());
        }
        int id = obj.Id;
        // Numeric fields are written even when zero, so every SpellEffect written here carries all
        // three fields.
        ProtoBuf.ProtoWriter.WriteFieldHeader(501, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(id, dest);
        float duration = obj.Duration;
        // Duration is written as Fixed32 (four bytes), which matches ReadSingle on the read side.
        ProtoBuf.ProtoWriter.WriteFieldHeader(502, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(duration, dest);
        int maxStacks = obj.MaxStacks;
        ProtoBuf.ProtoWriter.WriteFieldHeader(503, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(maxStacks, dest);
    }

    /// <summary>
    /// Reads a SpellEffect sub-item, filling Id (501), Duration (502) and MaxStacks (503). value
    /// may be null or an instance prepared by Read(BaseEffect), and in either case the returned
    /// reference is the one to keep.
    /// </summary>
    private static Domain.Rpg.SpellEffect Read(Domain.Rpg.SpellEffect value, ProtoBuf.ProtoReader source)
    {
        int num;
        // This is the same header loop as in Read(BaseEffect). Inside a sub-item it stops at the
        // boundary that the caller's StartSubItem set up.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 501)
            {
                if (num != 502)
                {
                    if (num != 503)
                    {
                        // Unknown fields are skipped, but they still cause the instance to be
                        // created.
                        if (value == null)
                        {
                            Domain.Rpg.SpellEffect typedInstance = new Domain.Rpg.SpellEffect();
                            ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                            value = typedInstance;
                        }
                        source.SkipField();
                    }
                    else
                    {
                        if (value == null)
                        {
                            Domain.Rpg.SpellEffect typedInstance2 = new Domain.Rpg.SpellEffect();
                            ProtoBuf.ProtoReader.NoteObject(typedInstance2, source);
                            value = typedInstance2;
                        }
                        int num2 = source.ReadInt32();
                        value.MaxStacks = num2;
                    }
                }
                else
                {
                    if (value == null)
                    {
                        Domain.Rpg.SpellEffect typedInstance3 = new Domain.Rpg.SpellEffect();
                        ProtoBuf.ProtoReader.NoteObject(typedInstance3, source);
                        value = typedInstance3;
                    }
                    // Field 502 is read with ReadSingle, the counterpart of the Fixed32 write.
                    float num3 = source.ReadSingle();
                    value.Duration = num3;
                }
            }
            else
            {
                if (value == null)
                {
                    Domain.Rpg.SpellEffect typedInstance4 = new Domain.Rpg.SpellEffect();
                    ProtoBuf.ProtoReader.NoteObject(typedInstance4, source);
                    value = typedInstance4;
                }
                int num2 = source.ReadInt32();
                value.Id = num2;
            }
        }
        // An empty sub-item yields a new SpellEffect with default fields instead of null.
        if (value == null)
        {
            Domain.Rpg.SpellEffect typedInstance5 = new Domain.Rpg.SpellEffect();
            ProtoBuf.ProtoReader.NoteObject(typedInstance5, source);
            value = typedInstance5;
        }
        return value;
    }

    /// <summary>
    /// Writes MonsterEffect's fields: NameId as field 501 only when it is non-null, and EndTime as
    /// field 502 in every case.
    /// </summary>
    private static void Write(Domain.Rpg.MonsterEffect obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(Domain.Rpg.MonsterEffect))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.MonsterEffect), obj.GetType());
        }
        string nameId = obj.NameId;
        // A null NameId is not written, so on read the property keeps whatever the target instance
        // already had.
        if (nameId != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(501, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(nameId, dest);
        }
        DateTime endTime = obj.EndTime;
        // EndTime uses the String wire type because BclHelpers.WriteDateTime encodes a DateTime as
        // a length-delimited nested message. The reader decodes it with BclHelpers.ReadDateTime.
        ProtoBuf.ProtoWriter.WriteFieldHeader(502, ProtoBuf.WireType.String, dest);
        ProtoBuf.BclHelpers.WriteDateTime(endTime, dest);
    }

    /// <summary>
    /// Reads a MonsterEffect sub-item: field 501 sets NameId, field 502 sets EndTime, and anything
    /// else is skipped.
    /// </summary>
    private static Domain.Rpg.MonsterEffect Read(Domain.Rpg.MonsterEffect value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 501)
            {
                if (num != 502)
                {
                    if (value == null)
                    {
                        Domain.Rpg.MonsterEffect typedInstance = new Domain.Rpg.MonsterEffect();
                        ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                        value = typedInstance;
                    }
                    source.SkipField();
                }
                else
                {
                    if (value == null)
                    {
                        Domain.Rpg.MonsterEffect typedInstance2 = new Domain.Rpg.MonsterEffect();
                        ProtoBuf.ProtoReader.NoteObject(typedInstance2, source);
                        value = typedInstance2;
                    }
                    DateTime endTime = ProtoBuf.BclHelpers.ReadDateTime(source);
                    value.EndTime = endTime;
                }
            }
            else
            {
                if (value == null)
                {
                    Domain.Rpg.MonsterEffect typedInstance3 = new Domain.Rpg.MonsterEffect();
                    ProtoBuf.ProtoReader.NoteObject(typedInstance3, source);
                    value = typedInstance3;
                }
                string text = source.ReadString();
                // A null string from the reader leaves the current NameId unchanged rather than
                // clearing it.
                if (text != null)
                {
                    value.NameId = text;
                }
            }
        }
        // As in the other Read overloads, an empty message yields a fresh MonsterEffect instead of
        // null.
        if (value == null)
        {
            Domain.Rpg.MonsterEffect typedInstance4 = new Domain.Rpg.MonsterEffect();
            ProtoBuf.ProtoReader.NoteObject(typedInstance4, source);
            value = typedInstance4;
        }
        return value;
    }

    /// <summary>
    /// ItemEffect has no fields of its own in this model, so after the exact-type check nothing is
    /// written and its sub-item is empty.
    /// </summary>
    private static void Write(Domain.Rpg.ItemEffect obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(Domain.Rpg.ItemEffect))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.ItemEffect), obj.GetType());
        }
    }

    /// <summary>
    /// Reads an ItemEffect sub-item. No field number is recognised, so every field is skipped. The
    /// instance is created on the first field or, for an empty sub-item, after the loop.
    /// </summary>
    private static Domain.Rpg.ItemEffect Read(Domain.Rpg.ItemEffect value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                Domain.Rpg.ItemEffect typedInstance = new Domain.Rpg.ItemEffect();
                ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                value = typedInstance;
            }
            // Each field, whatever its number, is skipped, and the instance is created before the
            // first skip.
            source.SkipField();
        }
        if (value == null)
        {
            Domain.Rpg.ItemEffect typedInstance2 = new Domain.Rpg.ItemEffect();
            ProtoBuf.ProtoReader.NoteObject(typedInstance2, source);
            value = typedInstance2;
        }
        return value;
    }

    /// <summary>
    /// Writes an EffectType as fields 1 to 6. Id and Version are always written as varints; Name,
    /// Description, IconUrl and ArtUrl are written only when non-null.
    /// </summary>
    private static void Write(Domain.Rpg.EffectType obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(Domain.Rpg.EffectType))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.EffectType), obj.GetType());
        }
        int id = obj.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(id, dest);
        string name = obj.Name;
        // A null string is omitted entirely, so on read the field is absent and the property keeps
        // whatever the fresh or passed-in instance had.
        if (name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(name, dest);
        }
        string description = obj.Description;
        if (description != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(description, dest);
        }
        string iconUrl = obj.IconUrl;
        if (iconUrl != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(iconUrl, dest);
        }
        string artUrl = obj.ArtUrl;
        if (artUrl != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(artUrl, dest);
        }
        // Version is written as field 6 even when zero, the same as Id.
        int version = obj.Version;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(version, dest);
    }

    /// <summary>
    /// Reads an EffectType, mapping fields 1 to 6 back to Id, Name, Description, IconUrl, ArtUrl
    /// and Version. A field repeated in the input takes its last value.
    /// </summary>
    private static Domain.Rpg.EffectType Read(Domain.Rpg.EffectType value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int num2;
            string text;
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            if (num != 5)
                            {
                                if (num != 6)
                                {
                                    if (value == null)
                                    {
                                        Domain.Rpg.EffectType typedInstance = new Domain.Rpg.EffectType();
                                        ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                                        value = typedInstance;
                                    }
                                    // Any number outside 1 to 6 is skipped, but it still leaves a
                                    // created instance behind.
                                    source.SkipField();
                                    continue;
                                }
                                if (value == null)
                                {
                                    Domain.Rpg.EffectType typedInstance2 = new Domain.Rpg.EffectType();
                                    ProtoBuf.ProtoReader.NoteObject(typedInstance2, source);
                                    value = typedInstance2;
                                }
                                num2 = source.ReadInt32();
                                value.Version = num2;
                            }
                            else
                            {
                                if (value == null)
                                {
                                    Domain.Rpg.EffectType typedInstance3 = new Domain.Rpg.EffectType();
                                    ProtoBuf.ProtoReader.NoteObject(typedInstance3, source);
                                    value = typedInstance3;
                                }
                                text = source.ReadString();
                                // For each string field, a null result from ReadString leaves the
                                // property as it was.
                                if (text != null)
                                {
                                    value.ArtUrl = text;
                                }
                            }
                        }
                        else
                        {
                            if (value == null)
                            {
                                Domain.Rpg.EffectType typedInstance4 = new Domain.Rpg.EffectType();
                                ProtoBuf.ProtoReader.NoteObject(typedInstance4, source);
                                value = typedInstance4;
                            }
                            text = source.ReadString();
                            if (text != null)
                            {
                                value.IconUrl = text;
                            }
                        }
                    }
                    else
                    {
                        if (value == null)
                        {
                            Domain.Rpg.EffectType typedInstance5 = new Domain.Rpg.EffectType();
                            ProtoBuf.ProtoReader.NoteObject(typedInstance5, source);
                            value = typedInstance5;
                        }
                        text = source.ReadString();
                        if (text != null)
                        {
                            value.Description = text;
                        }
                    }
                }
                else
                {
                    if (value == null)
                    {
                        Domain.Rpg.EffectType typedInstance6 = new Domain.Rpg.EffectType();
                        ProtoBuf.ProtoReader.NoteObject(typedInstance6, source);
                        value = typedInstance6;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        value.Name = text;
                    }
                }
            }
            else
            {
                if (value == null)
                {
                    Domain.Rpg.EffectType typedInstance7 = new Domain.Rpg.EffectType();
                    ProtoBuf.ProtoReader.NoteObject(typedInstance7, source);
                    value = typedInstance7;
                }
                num2 = source.ReadInt32();
                value.Id = num2;
            }
        }
        // A message with no fields yields an empty EffectType.
        if (value == null)
        {
            Domain.Rpg.EffectType typedInstance8 = new Domain.Rpg.EffectType();
            ProtoBuf.ProtoReader.NoteObject(typedInstance8, source);
            value = typedInstance8;
        }
        return value;
    }

    /// <summary>
    /// Writes an ElementType: scalars as fields 1 to 4, 9 and 10, and four lists of WeightedName as
    /// fields 5 to 8. Each list entry becomes its own occurrence of the field, so a three-item list
    /// emits three headers with the same number.
    /// </summary>
    private static void Write(Domain.Rpg.ElementType obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(Domain.Rpg.ElementType))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.ElementType), obj.GetType());
        }
        int id = obj.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(id, dest);
        string name = obj.Name;
        if (name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(name, dest);
        }
        string description = obj.Description;
        if (description != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(description, dest);
        }
        string iconUrl = obj.IconUrl;
        if (iconUrl != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(iconUrl, dest);
        }
        // A null list writes nothing, and so does an empty list. Neither produces a field 5 on the
        // wire, so the reader cannot tell them apart.
        System.Collections.Generic.IList<Domain.WeightedName> projectileArtNames = obj.ProjectileArtNames;
        if (projectileArtNames != null)
        {
            System.Collections.Generic.IList<Domain.WeightedName> list = projectileArtNames;
            // Items are written in list order, and the reader keeps that order by appending.
            foreach (Domain.WeightedName current in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                // StartSubItem opens a length-delimited nested message for this item,
                // Write(WeightedName) fills it, and EndSubItem closes it with the returned token.
                // Each item needs its own start/end pair.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
                Write(current, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        System.Collections.Generic.IList<Domain.WeightedName> onHitArtNames = obj.OnHitArtNames;
        if (onHitArtNames != null)
        {
            System.Collections.Generic.IList<Domain.WeightedName> list2 = onHitArtNames;
            foreach (Domain.WeightedName current2 in list2)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(current2, dest);
                Write(current2, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
            }
        }
        System.Collections.Generic.IList<Domain.WeightedName> spellPrefixes = obj.SpellPrefixes;
        if (spellPrefixes != null)
        {
            System.Collections.Generic.IList<Domain.WeightedName> list3 = spellPrefixes;
            foreach (Domain.WeightedName current3 in list3)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(current3, dest);
                Write(current3, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
            }
        }
        System.Collections.Generic.IList<Domain.WeightedName> spellSuffixes = obj.SpellSuffixes;
        if (spellSuffixes != null)
        {
            System.Collections.Generic.IList<Domain.WeightedName> list4 = spellSuffixes;
            foreach (Domain.WeightedName current4 in list4)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoWriter.StartSubItem(current4, dest);
                Write(current4, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token4, dest);
            }
        }
        string artUrl = obj.ArtUrl;
        if (artUrl != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(artUrl, dest);
        }
        // Version is always written as field 10, zero included.
        int version = obj.Version;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(version, dest);
    }

    /// <summary>
    /// Reads an ElementType. Fields 1 to 4, 9 and 10 set scalars. Fields 5 to 8 add WeightedName
    /// items to ProjectileArtNames, OnHitArtNames, SpellPrefixes and SpellSuffixes respectively.
    /// Unknown fields are skipped, and an empty message yields a new instance.
    /// </summary>
    private static Domain.Rpg.ElementType Read(Domain.Rpg.ElementType value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int num2;
            string text;
            System.Collections.Generic.IList<Domain.WeightedName> listValue;
            int fieldNumber;
            System.Collections.Generic.IList<Domain.WeightedName> list;
            System.Collections.Generic.IList<Domain.WeightedName> list2;
            ProtoBuf.SubItemToken token;
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            if (num != 5)
                            {
                                if (num != 6)
                                {
                                    if (num != 7)
                                    {
                                        if (num != 8)
                                        {
                                            if (num != 9)
                                            {
                                                // Field 10 is Version and field 9 is ArtUrl. The
                                                // list fields 5 to 8 further in all share one
                                                // append-or-create pattern.
                                                if (num != 10)
                                                {
                                                    if (value == null)
                                                    {
                                                        Domain.Rpg.ElementType typedInstance = new Domain.Rpg.ElementType();
                                                        ProtoBuf.ProtoReader.NoteObject(typedInstance, source);
                                                        value = typedInstance;
                                                    }
                                                    source.SkipField();
                                                    continue;
                                                }
                                                if (value == null)
                                                {
                                                    Domain.Rpg.ElementType typedInstance2 = new Domain.Rpg.ElementType();
                                                    ProtoBuf.ProtoReader.NoteObject(typedInstance2, source);
                                                    value = typedInstance2;
                                                }
                                                num2 = source.ReadInt32();
                                                value.Version = num2;
                                            }
                                            else
                                            {
                                                if (value == null)
                                                {
                                                    Domain.Rpg.ElementType typedInstance3 = new Domain.Rpg.ElementType();
                                                    ProtoBuf.ProtoReader.NoteObject(typedInstance3, source);
                                                    value = typedInstance3;
                                                }
                                                text = source.ReadString();
                                                if (text != null)
                                                {
                                                    value.ArtUrl = text;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (value == null)
                                            {
                                                Domain.Rpg.ElementType typedInstance4 = new Domain.Rpg.ElementType();
                                                ProtoBuf.ProtoReader.NoteObject(typedInstance4, source);
                                                value = typedInstance4;
                                            }
                                            // Field 8 is a list field, and list fields are
                                            // appended to, not replaced. The original
                                            // SpellSuffixes reference is kept in list, so the code
                                            // can later tell whether a new list was made.
                                            listValue = value.SpellSuffixes;
                                            list = ((listValue == null) ? null : listValue);
                                            // When the property is null, a new List is created
                                            // here; it is assigned back to the object only at the
                                            // end.
                                            if (listValue == null)
                                            {
                                                listValue = new System.Collections.Generic.List<Domain.WeightedName>();
                                            }
                                            // The current field number is remembered so that
                                            // consecutive entries of the same repeated field are
                                            // read in one pass.
                                            fieldNumber = source.FieldNumber;
                                            // Each pass reads one WeightedName between
                                            // StartSubItem and EndSubItem and appends it.
                                            // TryReadFieldHeader consumes the next header only
                                            // when it has this same number, otherwise leaving it
                                            // for the outer loop. Example: headers 8, 8, 10 give
                                            // two items here and then Version in the outer loop.
                                            do
                                            {
                                                System.Collections.Generic.IList<Domain.WeightedName> list3 = listValue;
                                                token = ProtoBuf.ProtoReader.StartSubItem(source);
                                                // Each item is read starting from null rather than
                                                // from an existing list element.
                                                Domain.WeightedName weightedName = Read((Domain.WeightedName)null, source);
                                                ProtoBuf.ProtoReader.EndSubItem(token, source);
                                                list3.Add(weightedName);
                                            }
                                            while (source.TryReadFieldHeader(fieldNumber));
                                            // Only a newly created list needs assigning. Example:
                                            // if SpellSuffixes was null, then list is null and
                                            // listValue is the new list, so they differ and the
                                            // setter is called. If SpellSuffixes already held two
                                            // items, list and listValue are the same object, the
                                            // new items are added in place and the setter is
                                            // skipped.
                                            list2 = ((list == listValue) ? null : listValue);
                                            if (list2 != null)
                                            {
                                                value.SpellSuffixes = list2;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (value == null)
                                        {
                                            Domain.Rpg.ElementType typedInstance5 = new Domain.Rpg.ElementType();
                                            ProtoBuf.ProtoReader.NoteObject(typedInstance5, source);
                                            value = typedInstance5;
                                        }
                                        // Field 7 follows the same append-or-create steps for
                                        // SpellPrefixes.
                                        listValue = value.SpellPrefixes;
                                        list = ((listValue == null) ? null : listValue);
                                        if (listValue == null)
                                        {
                                            listValue = new System.Collections.Generic.List<Domain.WeightedName>();
                                        }
                                        fieldNumber = source.FieldNumber;
                                        do
                                        {
                                            System.Collections.Generic.IList<Domain.WeightedName> list4 = listValue;
                                            token = ProtoBuf.ProtoReader.StartSubItem(source);
                                            Domain.WeightedName weightedName2 = Read((Domain.WeightedName)null, source);
                                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                                            list4.Add(weightedName2);
                                        }
                                        while (source.TryReadFieldHeader(fieldNumber));
                                        list2 = ((list == listValue) ? null : listValue);
                                        if (list2 != null)
                                        {
                                            value.SpellPrefixes = list2;
                                        }
                                    }
                                }
                                else
                                {
                                    if (value == null)
                                    {
                                        Domain.Rpg.ElementType typedInstance6 = new Domain.Rpg.ElementType();
                                        ProtoBuf.ProtoReader.NoteObject(typedInstance6, source);
                                        value = typedInstance6;
                                    }
                                    // Field 6 follows the same steps for OnHitArtNames, with the
                                    // variable roles swapped: list2 is the working list and
                                    // listValue holds the original reference.
                                    list2 = value.OnHitArtNames;
                                    listValue = ((list2 == null) ? null : list2);
                                    if (list2 == null)
                                    {
                                        list2 = new System.Collections.Generic.List<Domain.WeightedName>();
                                    }
                                    fieldNumber = source.FieldNumber;
                                    do
                                    {
                                        System.Collections.Generic.IList<Domain.WeightedName> list5 = list2;
                                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                                        Domain.WeightedName weightedName3 = Read((Domain.WeightedName)null, source);
                                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                                        list5.Add(weightedName3);
                                    }
                                    while (source.TryReadFieldHeader(fieldNumber));
                                    // list is non-null only when list2 was newly created, so
                                    // OnHitArtNames is set only in that case.
                                    list = ((list2 == listValue) ? null : list2);
                                    if (list != null)
                                    {
                                        value.OnHitArtNames = list;
                                    }
                                }
                            }
                            else
                            {
                                if (value == null)
                                {
                                    Domain.Rpg.ElementType typedInstance7 = new Domain.Rpg.ElementType();
                                    ProtoBuf.ProtoReader.NoteObject(typedInstance7, source);
                                    value = typedInstance7;
                                }
                                // Field 5 follows the same steps for ProjectileArtNames, using the
                                // same swapped variable roles as field 6.
                                list2 = value.ProjectileArtNames;
                                listValue = ((list2 == null) ? null : list2);
                                if (list2 == null)
                                {
                                    list2 = new System.Collections.Generic.List<Domain.WeightedName>();
                                }
                                fieldNumber = source.FieldNumber;
                                do
                                {
                                    System.Collections.Generic.IList<Domain.WeightedName> list6 = list2;
                                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                                    Domain.WeightedName weightedName4 = Read((Domain.WeightedName)null, source);
                                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                                    list6.Add(weightedName4);
                                }
                                while (source.TryReadFieldHeader(fieldNumber));
                                list = ((list2 == listValue) ? null : list2);
                                if (list != null)
                                {
                                    value.ProjectileArtNames = list;
                                }
                            }
                        }
                        else
                        {
                            if (value == null)
                            {
                                Domain.Rpg.ElementType typedInstance8 = new Domain.Rpg.ElementType();
                                ProtoBuf.ProtoReader.NoteObject(typedInstance8, source);
                                value = typedInstance8;
                            }
                            text = source.ReadString();
                            if (text != null)
                            {
                                value.IconUrl = text;
                            }
                        }
                    }
                    else
                    {
                        if (value == null)
                        {
                            Domain.Rpg.ElementType typedInstance9 = new Domain.Rpg.ElementType();
                            ProtoBuf.ProtoReader.NoteObject(typedInstance9, source);
                            value = typedInstance9;
                        }
                        text = source.ReadString();
                        if (text != null)
                        {
                            value.Description = text;
                        }
                    }
                }
                else
                {
                    if (value == null)
                    {
                        Domain.Rpg.ElementType typedInstance10 = new Domain.Rpg.ElementType();
                        ProtoBuf.ProtoReader.NoteObject(typedInstance10, source);
                        value = typedInstance10;
                    }
                    text = source.ReadString();
                    if (text != null)
                    {
                        value.Name = text;
                    }
                }
            }
            else
            {
                if (value == null)
                {
                    Domain.Rpg.ElementType typedInstance11 = new Domain.Rpg.ElementType();
                    ProtoBuf.ProtoReader.NoteObject(typedInstance11, source);
                    value = typedInstance11;
                }
                num2 = source.ReadInt32();
                value.Id = num2;
            }
        }
        // A message with no fields yields a new ElementType.
        if (value == null)
        {
            Domain.Rpg.ElementType typedInstance12 = new Domain.Rpg.ElementType();
            ProtoBuf.ProtoReader.NoteObject(typedInstance12, source);
            value = typedInstance12;
        }
        return value;
    }

    /// <summary>
    /// Writes an AlignmentType: Id and Version always, Name, Description, IconUrl and ArtUrl when
    /// non-null, and one field-6 sub-item for each element of SpellGroups. Fields go out in order 1
    /// to 7.
    /// </summary>
    private static void Write(Domain.Rpg.AlignmentType obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(Domain.Rpg.AlignmentType))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.AlignmentType), obj.GetType());
        }
        int id = obj.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(id, dest);
        string name = obj.Name;
        if (name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(name, dest);
        }
        string description = obj.Description;
        if (description != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(description, dest);
        }
        string iconUrl = obj.IconUrl;
        if (iconUrl != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(iconUrl, dest);
        }
        string artUrl = obj.ArtUrl;
        if (artUrl != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(artUrl, dest);
        }
        System.Collections.Generic.IList<Domain.Rpg.SpellGroup> spellGroups = obj.SpellGroups;
        // A null SpellGroups writes no field 6. Each element is written by the SpellGroup overload
        // inside its own sub-item, in list order.
        if (spellGroups != null)
        {
            System.Collections.Generic.IList<Domain.Rpg.SpellGroup> list = spellGroups;
            foreach (Domain.Rpg.SpellGroup current in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
                Write(current, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Version is written last as field 7, after the groups, and is always present.
        int version = obj.Version;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(version, dest);
    }
}
