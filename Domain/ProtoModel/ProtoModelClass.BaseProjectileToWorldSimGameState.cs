/*
 * Converts RPG domain objects (projectiles, spell types, worlds and world-simulation state) to and
 * from the protobuf wire format, as static overloads on a protobuf-net TypeModel. Each Read walks
 * field headers from a ProtoReader and creates its target only when needed. It fills properties by
 * field number and hands each nested message to the Read overload for its static type, between
 * StartSubItem and EndSubItem. Each Write emits headers and values with the same field numbers and
 * wire types its Read expects, so the two sides of a type must change together. The overloads call
 * each other through one shared ProtoReader or ProtoWriter, which carries position, nesting and
 * object tracking across the whole object graph.
 */
using System;
using System.Collections.Generic;
using Domain;
using Domain.Rpg;
public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel {

    /// <summary>
    /// Fills a BaseProjectile from the current message and returns the instance actually filled. It
    /// merges into the passed instance when that is non-null and otherwise creates one. Fields 1 to
    /// 8 map to Id, Attacker, Target, Spell, Effect, DeleteTime, NumTargetsLeft and Hits. Any other
    /// number falls to the default case and is skipped, so data with extra fields still loads.
    /// </summary>
    private static BaseProjectile Read(Domain.Rpg.BaseProjectile value, ProtoBuf.ProtoReader source) {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop; any positive number selects the property to fill.
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    // The instance is created on the first field seen, not up front, so a
                    // caller-supplied object is reused. NoteObject registers the new object with
                    // the reader so that reference-tracked data can resolve to it.
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.BaseProjectile();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    string tmp36 = source.ReadString();
                    // A null string leaves the existing Id untouched instead of clearing it.
                    if(tmp36 != null) value.Id = tmp36;
                    break;
                }
                case 2: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.BaseProjectile();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // The current Attacker is passed into the nested Read so the stream's fields
                    // are merged into the existing object rather than replacing it. StartSubItem
                    // limits the reader to the nested message's length, and EndSubItem returns to
                    // the enclosing message.
                    global::Domain.Rpg.IWorldMonster tmp41 = value.Attacker;
                    ProtoBuf.SubItemToken tmp42 = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::Domain.Rpg.IWorldMonster tmp43 = Read(tmp41, source);
                    ProtoBuf.ProtoReader.EndSubItem(tmp42, source);
                    global::Domain.Rpg.IWorldMonster tmp44 = tmp43;
                    // Only a non-null result is assigned, so reading this field never clears the
                    // property.
                    if(tmp44 != null) value.Attacker = tmp44;
                    break;
                }
                case 3: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.BaseProjectile();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    global::Domain.Rpg.IWorldMonster tmp45 = value.Target;
                    ProtoBuf.SubItemToken tmp46 = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::Domain.Rpg.IWorldMonster tmp47 = Read(tmp45, source);
                    ProtoBuf.ProtoReader.EndSubItem(tmp46, source);
                    global::Domain.Rpg.IWorldMonster tmp48 = tmp47;
                    if(tmp48 != null) value.Target = tmp48;
                    break;
                }
                case 4: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.BaseProjectile();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // Spell goes through the SpellType overload further down, which merges into
                    // the current Spell when one is set.
                    global::Domain.Rpg.SpellType tmp55 = value.Spell;
                    ProtoBuf.SubItemToken tmp56 = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::Domain.Rpg.SpellType tmp57 = Read(tmp55, source);
                    ProtoBuf.ProtoReader.EndSubItem(tmp56, source);
                    global::Domain.Rpg.SpellType tmp58 = tmp57;
                    if(tmp58 != null) value.Spell = tmp58;
                    break;
                }
                case 5: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.BaseProjectile();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    global::Domain.Rpg.SpellEffect tmp65 = value.Effect;
                    ProtoBuf.SubItemToken tmp66 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The effect is read through the BaseEffect overload, so the cast back to
                    // SpellEffect throws InvalidCastException if that overload returns an object
                    // that is not a SpellEffect.
                    global::Domain.Rpg.SpellEffect tmp67 = (global::Domain.Rpg.SpellEffect)Read((global::Domain.Rpg.BaseEffect)tmp65, source);
                    ProtoBuf.ProtoReader.EndSubItem(tmp66, source);
                    global::Domain.Rpg.SpellEffect tmp68 = tmp67;
                    if(tmp68 != null) value.Effect = tmp68;
                    break;
                }
                case 6: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.BaseProjectile();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // BclHelpers decodes the DateTime from its own nested encoding. Unlike the
                    // strings and sub-objects, the result is assigned unconditionally.
                    System.DateTime tmp72 = ProtoBuf.BclHelpers.ReadDateTime(source);
                    value.DeleteTime = tmp72;
                    break;
                }
                case 7: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.BaseProjectile();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    int tmp77 = source.ReadInt32();
                    value.NumTargetsLeft = tmp77;
                    break;
                }
                case 8: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.BaseProjectile();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // tmp81 remembers the list the object already held. If Hits was null a new
                    // List is built; otherwise hits are appended to the existing list in place.
                    IList<Domain.Rpg.ISpellHit> tmp79 = value.Hits;
                    IList<Domain.Rpg.ISpellHit> tmp81 = tmp79;
                    if(tmp79 == null) {
                        tmp79 = new List<Domain.Rpg.ISpellHit>();
                    }
                    // FieldNumber is the number of the header just consumed (8). It is kept so the
                    // loop continues only while the following headers repeat that number.
                    int tmp80 = source.FieldNumber;
                    // Elements are not packed: each hit has its own header and length-delimited
                    // body. The do-while first reads the element whose header the switch already
                    // consumed. TryReadFieldHeader then consumes the next header only when it
                    // carries the same number, and leaves any other header for the outer loop.
                    do {
                        IList<Domain.Rpg.ISpellHit> tmp82 = tmp79;
                        ProtoBuf.SubItemToken tmp84 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each hit is read starting from null, so every list entry is a new object
                        // rather than a merge into an existing one.
                        global::Domain.Rpg.ISpellHit tmp85 = Read((global::Domain.Rpg.ISpellHit)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp84, source);
                        tmp82.Add(tmp85);
                    } while (source.TryReadFieldHeader(tmp80));
                    // The setter runs only when a new list was built. Example: Hits null with two
                    // hits in the stream gives a new two-item list assigned to Hits. Hits holding
                    // one item with two in the stream leaves that same list holding three items,
                    // and the setter is not called. If field 8 appears again later in the message,
                    // this case runs again and appends to whatever Hits then holds.
                    IList<Domain.Rpg.ISpellHit> tmp86 = tmp81 == (object)tmp79 ? null : tmp79;
                    if(tmp86 != null) value.Hits = tmp86;
                    break;
                }
                default: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.BaseProjectile();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // Unknown field numbers are skipped according to their wire type. The instance
                    // is still created, so a message carrying only unknown fields still returns an
                    // object.
                    source.SkipField();
                    break;
                }
            }
        }
        // An empty message leaves value null after the loop, so a default instance is created
        // here; this method never returns null.
        if(ReferenceEquals(value, null)) {
            value = new global::Domain.Rpg.BaseProjectile();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes a SpellType as fields 1 to 19 in ascending order, mirroring the SpellType Read below.
    /// </summary>
    private static void Write(global::Domain.Rpg.SpellType value, ProtoBuf.ProtoWriter dest) {
        // Only the exact SpellType is accepted. A derived instance is rejected through
        // ThrowUnexpectedSubtype rather than written with this type's fields only.
        if(value.GetType() != typeof(Domain.Rpg.SpellType)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.SpellType), value.GetType());
        }
        // Int fields use the Variant wire type and are written even when zero. Every int and float
        // field is therefore always present in the output; only null strings and a null Effects
        // list are omitted.
        int tmp0 = value.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
        string tmp1 = value.Name;
        // A null Name writes nothing, and Read then leaves the property at whatever the target
        // object already holds.
        if(tmp1 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp1, dest);
        }
        string tmp2 = value.Description;
        if(tmp2 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp2, dest);
        }
        string tmp3 = value.IconUrl;
        if(tmp3 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp3, dest);
        }
        int tmp4 = value.ElementTypeId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tmp4, dest);
        int tmp5 = value.SpellCategoryId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
        string tmp6 = value.AttackArtUrl;
        if(tmp6 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp6, dest);
        }
        string tmp7 = value.HitArtUrl;
        if(tmp7 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp7, dest);
        }
        // Floats use Fixed32, four bytes each, matching ReadSingle on the reading side. Changing
        // the wire type on only one side would make the stream unreadable.
        float tmp8 = value.ProjectileTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(tmp8, dest);
        float tmp9 = value.ProjectileSpeed;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(tmp9, dest);
        int tmp10 = value.ProjectileCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tmp10, dest);
        int tmp11 = value.NumTargets;
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tmp11, dest);
        float tmp12 = value.ManaPercentCost;
        ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(tmp12, dest);
        float tmp13 = value.CooldownTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(tmp13, dest);
        float tmp14 = value.WeaponDamageScaling;
        ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(tmp14, dest);
        float tmp15 = value.BonusDamageScaling;
        ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(tmp15, dest);
        // Each effect is written as its own field-17 entry rather than as a packed array. An empty
        // list writes nothing, so on reading it cannot be told apart from a null list.
        IList<Domain.Rpg.SpellEffect> tmp16 = value.Effects;
        if(tmp16 != null) {
            IList<Domain.Rpg.SpellEffect> tmp17 = tmp16;
            foreach(Domain.Rpg.SpellEffect tmp18 in tmp17) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken tmp19 = ProtoBuf.ProtoWriter.StartSubItem(tmp18, dest);
                // Effects are written through the BaseEffect overload, the same overload Read uses
                // for field 17.
                Write((global::Domain.Rpg.BaseEffect)tmp18, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tmp19, dest);
            }
        }
        string tmp20 = value.ArtUrl;
        if(tmp20 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmp20, dest);
        }
        int tmp21 = value.Version;
        ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tmp21, dest);
    }
    /// <summary>
    /// Fills a SpellType field by field, merging into the passed instance when non-null. Fields
    /// absent from the stream keep their current values, and the result is never null.
    /// </summary>
    private static SpellType Read(Domain.Rpg.SpellType value, ProtoBuf.ProtoReader source) {
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
                case 1: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.SpellType();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // Int32 and float fields are assigned unconditionally, so a zero present in
                    // the stream overwrites an existing value.
                    int tmp220 = source.ReadInt32();
                    value.Id = tmp220;
                    break;
                }
                case 2: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.SpellType();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    string tmp223 = source.ReadString();
                    if(tmp223 != null) value.Name = tmp223;
                    break;
                }
                case 3: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.SpellType();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    string tmp227 = source.ReadString();
                    if(tmp227 != null) value.Description = tmp227;
                    break;
                }
                case 4: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.SpellType();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    string tmp231 = source.ReadString();
                    if(tmp231 != null) value.IconUrl = tmp231;
                    break;
                }
                case 5: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.SpellType();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    int tmp235 = source.ReadInt32();
                    value.ElementTypeId = tmp235;
                    break;
                }
                case 6: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.SpellType();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    int tmp239 = source.ReadInt32();
                    value.SpellCategoryId = tmp239;
                    break;
                }
                case 7: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.SpellType();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    string tmp243 = source.ReadString();
                    if(tmp243 != null) value.AttackArtUrl = tmp243;
                    break;
                }
                case 8: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.SpellType();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    string tmp247 = source.ReadString();
                    if(tmp247 != null) value.HitArtUrl = tmp247;
                    break;
                }
                case 9: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.SpellType();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    float tmp251 = source.ReadSingle();
                    value.ProjectileTime = tmp251;
                    break;
                }
                case 10: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.SpellType();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    float tmp253 = source.ReadSingle();
                    value.ProjectileSpeed = tmp253;
                    break;
                }
                case 11: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.SpellType();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    int tmp257 = source.ReadInt32();
                    value.ProjectileCount = tmp257;
                    break;
                }
                case 12: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.SpellType();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    int tmp260 = source.ReadInt32();
                    value.NumTargets = tmp260;
                    break;
                }
                case 13: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.SpellType();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    float tmp263 = source.ReadSingle();
                    value.ManaPercentCost = tmp263;
                    break;
                }
                case 14: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.SpellType();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    float tmp265 = source.ReadSingle();
                    value.CooldownTime = tmp265;
                    break;
                }
                case 15: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.SpellType();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    float tmp263 = source.ReadSingle();
                    value.WeaponDamageScaling = tmp263;
                    break;
                }
                case 16: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.SpellType();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    float tmp257 = source.ReadSingle();
                    value.BonusDamageScaling = tmp257;
                    break;
                }
                case 17: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.SpellType();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // Follows the same append-or-replace pattern as Hits above. Effects are
                    // appended to an existing list in place, and the setter is called only when
                    // Effects was null and a new List had to be built.
                    IList<Domain.Rpg.SpellEffect> tmp269 = value.Effects;
                    IList<Domain.Rpg.SpellEffect> tmp271 = tmp269;
                    if(tmp269 == null) {
                        tmp269 = new List<Domain.Rpg.SpellEffect>();
                    }
                    int tmp270 = source.FieldNumber;
                    do {
                        IList<Domain.Rpg.SpellEffect> tmp272 = tmp269;
                        ProtoBuf.SubItemToken tmp274 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each effect is read from null through the BaseEffect overload and cast
                        // to SpellEffect; the cast throws InvalidCastException if the result is
                        // some other BaseEffect.
                        global::Domain.Rpg.SpellEffect tmp275 = (global::Domain.Rpg.SpellEffect)Read((global::Domain.Rpg.BaseEffect)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp274, source);
                        tmp272.Add(tmp275);
                    } while (source.TryReadFieldHeader(tmp270));
                    IList<Domain.Rpg.SpellEffect> tmp276 = tmp271 == (object)tmp269 ? null : tmp269;
                    if(tmp276 != null) value.Effects = tmp276;
                    break;
                }
                case 18: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.SpellType();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    string tmp77 = source.ReadString();
                    if(tmp77 != null) value.ArtUrl = tmp77;
                    break;
                }
                case 19: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.SpellType();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    int tmp281 = source.ReadInt32();
                    value.Version = tmp281;
                    break;
                }
                default: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.SpellType();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        // As in the projectile reader, an empty message still yields a new SpellType rather than
        // null.
        if(ReferenceEquals(value, null)) {
            value = new global::Domain.Rpg.SpellType();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes a World using fields 501 to 505 for LastSaveTime, Factions, News, Quests and Zones.
    /// Null collections are omitted, and each element is written as its own length-delimited entry.
    /// </summary>
    private static void Write(global::Domain.Rpg.World value, ProtoBuf.ProtoWriter dest) {
        if(value.GetType() != typeof(Domain.Rpg.World)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.World), value.GetType());
        }
        // LastSaveTime is always written. The String wire type marks a length-delimited body,
        // which BclHelpers fills with its DateTime encoding.
        System.DateTime tmp501 = value.LastSaveTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(501, ProtoBuf.WireType.String, dest);
        ProtoBuf.BclHelpers.WriteDateTime(tmp501, dest);
        IList<Domain.Rpg.Faction> tmp502 = value.Factions;
        if(tmp502 != null) {
            IList<Domain.Rpg.Faction> tmp503 = tmp502;
            foreach(Domain.Rpg.Faction tmp504 in tmp503) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(502, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken tmp505 = ProtoBuf.ProtoWriter.StartSubItem(tmp504, dest);
                // Factions are written through the FactionStub overload, so only what that writer
                // emits is stored. Read restores them through the same overload and casts the
                // result back to Faction.
                Write((global::Domain.Rpg.FactionStub)tmp504, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tmp505, dest);
            }
        }
        IList<Domain.Rpg.NewsItem> tmp506 = value.News;
        if(tmp506 != null) {
            IList<Domain.Rpg.NewsItem> tmp507 = tmp506;
            foreach(Domain.Rpg.NewsItem tmp508 in tmp507) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(503, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken tmp509 = ProtoBuf.ProtoWriter.StartSubItem(tmp508, dest);
                // News items and quests use their own Write overloads, each inside its own
                // sub-item so the reader can tell where one item ends and the next begins.
                Write(tmp508, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tmp509, dest);
            }
        }
        IList<Domain.Rpg.Quest> tmp510 = value.Quests;
        if(tmp510 != null) {
            IList<Domain.Rpg.Quest> tmp511 = tmp510;
            foreach(Domain.Rpg.Quest tmp512 in tmp511) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(504, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken tmp513 = ProtoBuf.ProtoWriter.StartSubItem(tmp512, dest);
                Write(tmp512, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tmp513, dest);
            }
        }
        IList<Domain.Rpg.ZoneStub> tmp514 = value.Zones;
        if(tmp514 != null) {
            IList<Domain.Rpg.ZoneStub> tmp515 = tmp514;
            foreach(Domain.Rpg.ZoneStub tmp516 in tmp515) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(505, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken tmp517 = ProtoBuf.ProtoWriter.StartSubItem(tmp516, dest);
                Write(tmp516, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tmp517, dest);
            }
        }
    }
    /// <summary>
    /// Fills a World from fields 501 to 505, merging into the passed instance when non-null. Each
    /// repeated field appends to an existing list, or assigns a newly built list when the property
    /// is null.
    /// </summary>
    private static World Read(Domain.Rpg.World value, ProtoBuf.ProtoReader source) {
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
                // Field 501 holds LastSaveTime; fields 502 to 505 are the repeated collections,
                // and any other number is skipped.
                case 501: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.World();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    System.DateTime tmp633 = ProtoBuf.BclHelpers.ReadDateTime(source);
                    value.LastSaveTime = tmp633;
                    break;
                }
                case 502: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.World();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    IList<Domain.Rpg.Faction> tmp639 = value.Factions;
                    IList<Domain.Rpg.Faction> tmp641 = tmp639;
                    if(tmp639 == null) {
                        tmp639 = new List<Domain.Rpg.Faction>();
                    }
                    int tmp640 = source.FieldNumber;
                    do {
                        IList<Domain.Rpg.Faction> tmp642 = tmp639;
                        ProtoBuf.SubItemToken tmp644 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Factions are read from null through the FactionStub overload and cast to
                        // Faction, so a returned object that is not a Faction makes the cast throw
                        // InvalidCastException.
                        global::Domain.Rpg.Faction tmp645 = (global::Domain.Rpg.Faction)Read((global::Domain.Rpg.FactionStub)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp644, source);
                        tmp642.Add(tmp645);
                    } while (source.TryReadFieldHeader(tmp640));
                    // Example: with Factions null, three consecutive field-502 entries build a new
                    // three-item list, which is then assigned. With an existing list, the three
                    // items are appended to it and the setter is not called.
                    IList<Domain.Rpg.Faction> tmp646 = tmp641 == (object)tmp639 ? null : tmp639;
                    if(tmp646 != null) value.Factions = tmp646;
                    break;
                }
                case 503: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.World();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    IList<Domain.Rpg.NewsItem> tmp647 = value.News;
                    IList<Domain.Rpg.NewsItem> tmp649 = tmp647;
                    if(tmp647 == null) {
                        tmp647 = new List<Domain.Rpg.NewsItem>();
                    }
                    int tmp648 = source.FieldNumber;
                    do {
                        IList<Domain.Rpg.NewsItem> tmp650 = tmp647;
                        ProtoBuf.SubItemToken tmp652 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each news item, quest and zone is read starting from null, so list
                        // entries are always new objects rather than merges into existing ones.
                        global::Domain.Rpg.NewsItem tmp653 = Read((global::Domain.Rpg.NewsItem)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp652, source);
                        tmp650.Add(tmp653);
                    } while (source.TryReadFieldHeader(tmp648));
                    IList<Domain.Rpg.NewsItem> tmp654 = tmp649 == (object)tmp647 ? null : tmp647;
                    if(tmp654 != null) value.News = tmp654;
                    break;
                }
                case 504: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.World();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    IList<Domain.Rpg.Quest> tmp655 = value.Quests;
                    IList<Domain.Rpg.Quest> tmp657 = tmp655;
                    if(tmp655 == null) {
                        tmp655 = new List<Domain.Rpg.Quest>();
                    }
                    int tmp656 = source.FieldNumber;
                    do {
                        IList<Domain.Rpg.Quest> tmp658 = tmp655;
                        ProtoBuf.SubItemToken tmp660 = ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Domain.Rpg.Quest tmp661 = Read((global::Domain.Rpg.Quest)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp660, source);
                        tmp658.Add(tmp661);
                    } while (source.TryReadFieldHeader(tmp656));
                    IList<Domain.Rpg.Quest> tmp662 = tmp657 == (object)tmp655 ? null : tmp655;
                    if(tmp662 != null) value.Quests = tmp662;
                    break;
                }
                case 505: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.World();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    IList<Domain.Rpg.ZoneStub> tmp663 = value.Zones;
                    IList<Domain.Rpg.ZoneStub> tmp665 = tmp663;
                    if(tmp663 == null) {
                        tmp663 = new List<Domain.Rpg.ZoneStub>();
                    }
                    int tmp664 = source.FieldNumber;
                    do {
                        IList<Domain.Rpg.ZoneStub> tmp666 = tmp663;
                        ProtoBuf.SubItemToken tmp668 = ProtoBuf.ProtoReader.StartSubItem(source);
                        global::Domain.Rpg.ZoneStub tmp669 = Read((global::Domain.Rpg.ZoneStub)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmp668, source);
                        tmp666.Add(tmp669);
                    } while (source.TryReadFieldHeader(tmp664));
                    IList<Domain.Rpg.ZoneStub> tmp670 = tmp665 == (object)tmp663 ? null : tmp663;
                    if(tmp670 != null) value.Zones = tmp670;
                    break;
                }
                default: {
                    if(ReferenceEquals(value, null)) {
                        value = new global::Domain.Rpg.World();
                        ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    source.SkipField();
                    break;
                }
            }
        }
        // An empty World message still produces a new World rather than null.
        if(ReferenceEquals(value, null)) {
            value = new global::Domain.Rpg.World();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes a WorldSimGameState. Field 501 repeats once per FullWorld in worlds, and field 502
    /// repeats once per entry of the actions dictionary, in the dictionary's enumeration order.
    /// </summary>
    private static void Write(global::Domain.Rpg.WorldSimGameState value, ProtoBuf.ProtoWriter dest) {
        if(value.GetType() != typeof(Domain.Rpg.WorldSimGameState)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.WorldSimGameState), value.GetType());
        }
        // A null worlds or actions member writes no entries for its field.
        IList<Domain.Rpg.FullWorld> tmp501 = value.worlds;
        if(tmp501 != null) {
            IList<Domain.Rpg.FullWorld> tmp502 = tmp501;
            foreach(Domain.Rpg.FullWorld tmp503 in tmp502) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(501, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken tmp504 = ProtoBuf.ProtoWriter.StartSubItem(tmp503, dest);
                Write(tmp503, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tmp504, dest);
            }
        }
        IDictionary<string, Domain.Rpg.WorldSimActionList> tmp505 = value.actions;
        if(tmp505 != null) {
            IDictionary<string, Domain.Rpg.WorldSimActionList> tmp506 = tmp505;
            foreach(System.Collections.Generic.KeyValuePair<string, Domain.Rpg.WorldSimActionList> tmp507 in tmp506) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(502, ProtoBuf.WireType.String, dest);
                // Each dictionary entry is a KeyValuePair struct, and null is passed as the
                // sub-item's instance. The entry's key and WorldSimActionList are written inside
                // the sub-item by the KeyValuePair overload.
                ProtoBuf.SubItemToken tmp508 = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                Write(tmp507, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tmp508, dest);
            }
        }
    }
}
