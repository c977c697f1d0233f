/*
 * Serializes one RpgGameData object by hand into a protobuf-net stream, as one of several static
 * Write overloads that each handle one type. It first checks the runtime type. For the two known
 * subtypes it emits a length-delimited sub-message whose body comes from that subtype's own
 * overload, and an object that passes neither test and is not exactly RpgGameData throws. It then
 * emits thirty-three list properties in fixed order as fields 501 to 533, each element as its own
 * length-delimited sub-message written by the overload for the element's type. One writer is
 * shared throughout, so every StartSubItem must be closed by its matching EndSubItem before the
 * next field header.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class ProtoModelClass : TypeModel
{
    /// <summary>
    /// Writes the fields of value at the writer's current position. As the subtype branches show, a
    /// caller opens the enclosing sub-item before calling a Write overload and closes it
    /// afterwards. A null value fails both type tests and reaches value.GetType() in the fallback
    /// check, which throws NullReferenceException before anything is written.
    /// </summary>
    private static void Write(Domain.Rpg.RpgGameData value, global::ProtoBuf.ProtoWriter writer)
    {
        // The as-cast runs once, ahead of the is test, so the branch below can pass a reference
        // already typed as the subtype. For any other runtime type it is null and is not used.
        var pelnevikData = value as Domain.Pelnevik.PelnevikGameData;
        // The subtype part is written before any base field, so a reader meets it first and can
        // create the derived object before the shared lists are filled in. Only one subtype branch
        // runs, and because the Pelnevik test comes first it wins for any type that would pass both
        // tests.
        if (value is Domain.Pelnevik.PelnevikGameData)
        {
            // Field 31669 marks Pelnevik data. With wire type String (length-delimited) the tag is
            // 31669 * 8 + 2 = 253354, which is above 16383 and so takes three varint bytes. The
            // reading side dispatches on this number, so it must stay fixed for this subtype.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(31669, global::ProtoBuf.WireType.String, writer);
            // Opens the length-delimited body of the subtype field. The returned token goes to
            // EndSubItem on this same writer once the subtype's fields are out, and no other
            // sub-item may be left open in between.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
            // pelnevikData has static type PelnevikGameData, so the call binds to the overload for
            // that type. Passing value here would re-enter this method and recurse without end.
            Write(pelnevikData, writer);
            // Closes the subtype body. The base fields that follow are written at the outer level,
            // outside the subtype message.
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        else
        {
            // When neither subtype matches, the else-if below accepts only an object whose runtime
            // type is exactly RpgGameData. Any other class derived from RpgGameData throws through
            // ThrowUnexpectedSubtype before this method has written any header.
            var genrpgData = value as Domain.Genrpg.GenrpgGameData;
            if (value is Domain.Genrpg.GenrpgGameData)
            {
                // Field 32115 marks Genrpg data, and its tag is 32115 * 8 + 2 = 256922, which also
                // takes three varint bytes. This branch is reached only after the Pelnevik test
                // has failed.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(32115, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                // The same binding rule as the Pelnevik branch applies: genrpgData must keep its
                // subtype static type, or the call re-enters this method.
                Write(genrpgData, writer);
                // Pairs with the token from the StartSubItem two lines above, just as the Pelnevik
                // branch does.
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            else if (value.GetType() != typeof(Domain.Rpg.RpgGameData)) TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.RpgGameData), value.GetType());
        }
        // From here the base fields follow, one block per list property, in ascending field order
        // from 501 to 533. Each property is read once into a local. A null list writes nothing,
        // and so does an empty one, so the bytes are the same for both and a reader cannot tell
        // them apart.
        global::System.Collections.Generic.IList<Domain.Rpg.AlignmentType> alignmentTypes = value.AlignmentTypes;
        if (alignmentTypes != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.AlignmentType> list = alignmentTypes;
            foreach (Domain.Rpg.AlignmentType item in list)
            {
                // Each element gets its own header, so the list becomes a repeated, non-packed
                // message field: three alignment types produce field 501 three times. The tag is
                // 501 * 8 + 2 = 4010, which takes two varint bytes, as does every tag up to 533
                // (533 * 8 + 2 = 4266, below 16384).
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(501, global::ProtoBuf.WireType.String, writer);
                // Unlike the subtype branches, these calls pass the element itself to
                // StartSubItem. The element's fields are then written inside that sub-item.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                // Overload resolution uses the static type of item, which is the declared element
                // type of the list. A Write overload that accepts AlignmentType has to exist for
                // this call to compile.
                Write(item, writer);
                // Takes the token from this same element's StartSubItem, so each element's body is
                // closed before the next element's header is written.
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // ArmorTypes is field 502. Its block follows the AlignmentTypes pattern and differs only
        // in property, element type and field number.
        global::System.Collections.Generic.IList<Domain.Rpg.ArmorType> armorTypes = value.ArmorTypes;
        if (armorTypes != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.ArmorType> list = armorTypes;
            foreach (Domain.Rpg.ArmorType item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(502, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // BridgeTypes is field 503. No block writes anything for a list with no elements, so an
        // object whose lists are all null or empty produces only its subtype field, if it has one.
        global::System.Collections.Generic.IList<Domain.Rpg.BridgeType> bridgeTypes = value.BridgeTypes;
        if (bridgeTypes != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.BridgeType> list = bridgeTypes;
            foreach (Domain.Rpg.BridgeType item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(503, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // FenceTypes is field 504. Elements go out in the order the list's enumerator yields them,
        // and a reader that appends repeated fields rebuilds them in that order.
        global::System.Collections.Generic.IList<Domain.Rpg.FenceType> fenceTypes = value.FenceTypes;
        if (fenceTypes != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.FenceType> list = fenceTypes;
            foreach (Domain.Rpg.FenceType item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(504, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // CreatureTypes is field 505. Each list has one fixed number in declaration order.
        // Inserting a new list must therefore use a new number rather than shift the later ones,
        // or data already written would be read into the wrong lists.
        global::System.Collections.Generic.IList<Domain.Rpg.CreatureType> creatureTypes = value.CreatureTypes;
        if (creatureTypes != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.CreatureType> list = creatureTypes;
            foreach (Domain.Rpg.CreatureType item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(505, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // FactionCategories is field 506. A category object that appears twice in the list is
        // written twice, as two separate sub-messages, because nothing here tracks objects already
        // written.
        global::System.Collections.Generic.IList<Domain.Rpg.FactionCategory> factionCategories = value.FactionCategories;
        if (factionCategories != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.FactionCategory> list = factionCategories;
            foreach (Domain.Rpg.FactionCategory item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(506, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // FactionStubs is field 507. Any sub-item that an element's overload opens nests inside
        // this element's token and must close before the EndSubItem below runs.
        global::System.Collections.Generic.IList<Domain.Rpg.FactionStub> factionStubs = value.FactionStubs;
        if (factionStubs != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.FactionStub> list = factionStubs;
            foreach (Domain.Rpg.FactionStub item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(507, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::System.Collections.Generic.IList<Domain.Rpg.JobType> jobTypes = value.JobTypes;
        if (jobTypes != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.JobType> list = jobTypes;
            foreach (Domain.Rpg.JobType item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(508, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::System.Collections.Generic.IList<Domain.Rpg.MonsterType> monsterTypes = value.MonsterTypes;
        if (monsterTypes != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.MonsterType> list = monsterTypes;
            foreach (Domain.Rpg.MonsterType item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(509, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // MonsterWanderTypes is field 510. Protobuf reserves field numbers 19000 to 19999, and
        // both the 501 to 533 range and the subtype numbers 31669 and 32115 stay clear of that
        // band.
        global::System.Collections.Generic.IList<Domain.Rpg.MonsterWanderType> monsterWanderTypes = value.MonsterWanderTypes;
        if (monsterWanderTypes != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.MonsterWanderType> list = monsterWanderTypes;
            foreach (Domain.Rpg.MonsterWanderType item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(510, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // NameLists is field 511, and its element type sits directly in Domain rather than
        // Domain.Rpg. The bytes depend only on the field number and the element's Write overload,
        // not on the namespace.
        global::System.Collections.Generic.IList<Domain.NameList> nameLists = value.NameLists;
        if (nameLists != null)
        {
            global::System.Collections.Generic.IList<Domain.NameList> list = nameLists;
            foreach (Domain.NameList item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(511, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::System.Collections.Generic.IList<Domain.Rpg.RaceType> raceTypes = value.RaceTypes;
        if (raceTypes != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.RaceType> list = raceTypes;
            foreach (Domain.Rpg.RaceType item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(512, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::System.Collections.Generic.IList<Domain.Rpg.ReligionType> religionTypes = value.ReligionTypes;
        if (religionTypes != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.ReligionType> list = religionTypes;
            foreach (Domain.Rpg.ReligionType item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(513, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::System.Collections.Generic.IList<Domain.Rpg.StatType> statTypes = value.StatTypes;
        if (statTypes != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.StatType> list = statTypes;
            foreach (Domain.Rpg.StatType item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(514, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // DerivedStats is field 515, right after StatTypes at 514. Block order sets only the order
        // in the stream, because each field carries its own number.
        global::System.Collections.Generic.IList<Domain.Rpg.DerivedStat> derivedStats = value.DerivedStats;
        if (derivedStats != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.DerivedStat> list = derivedStats;
            foreach (Domain.Rpg.DerivedStat item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(515, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::System.Collections.Generic.IList<Domain.Rpg.EffectType> effectTypes = value.EffectTypes;
        if (effectTypes != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.EffectType> list = effectTypes;
            foreach (Domain.Rpg.EffectType item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(516, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::System.Collections.Generic.IList<Domain.Rpg.ElementType> elementTypes = value.ElementTypes;
        if (elementTypes != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.ElementType> list = elementTypes;
            foreach (Domain.Rpg.ElementType item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(517, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // SpellCategories, SpellTargets and SpellTypes take 518, 519 and 520 in that order. The
        // numbers, not the position of the blocks, tie each list to its property on the reading
        // side.
        global::System.Collections.Generic.IList<Domain.Rpg.SpellCategory> spellCategories = value.SpellCategories;
        if (spellCategories != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.SpellCategory> list = spellCategories;
            foreach (Domain.Rpg.SpellCategory item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(518, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::System.Collections.Generic.IList<Domain.Rpg.SpellTarget> spellTargets = value.SpellTargets;
        if (spellTargets != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.SpellTarget> list = spellTargets;
            foreach (Domain.Rpg.SpellTarget item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(519, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::System.Collections.Generic.IList<Domain.Rpg.SpellType> spellTypes = value.SpellTypes;
        if (spellTypes != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.SpellType> list = spellTypes;
            foreach (Domain.Rpg.SpellType item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(520, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::System.Collections.Generic.IList<Domain.Rpg.EquipSlot> equipSlots = value.EquipSlots;
        if (equipSlots != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.EquipSlot> list = equipSlots;
            foreach (Domain.Rpg.EquipSlot item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(521, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // ItemTypes is field 522. Tags stay two bytes up to field 2047 (2047 * 8 + 2 = 16378), so
        // lists added after 533 keep the same header cost until that point.
        global::System.Collections.Generic.IList<Domain.Rpg.ItemType> itemTypes = value.ItemTypes;
        if (itemTypes != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.ItemType> list = itemTypes;
            foreach (Domain.Rpg.ItemType item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(522, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::System.Collections.Generic.IList<Domain.Rpg.ItemCategory> itemCategories = value.ItemCategories;
        if (itemCategories != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.ItemCategory> list = itemCategories;
            foreach (Domain.Rpg.ItemCategory item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(523, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Recipes is field 524. As in every block, the getter is read once, so even a getter that
        // builds a fresh list on each call runs only once per write.
        global::System.Collections.Generic.IList<Domain.Rpg.Recipe> recipes = value.Recipes;
        if (recipes != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.Recipe> list = recipes;
            foreach (Domain.Rpg.Recipe item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(524, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::System.Collections.Generic.IList<Domain.Rpg.Quest> quests = value.Quests;
        if (quests != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.Quest> list = quests;
            foreach (Domain.Rpg.Quest item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(525, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::System.Collections.Generic.IList<Domain.Rpg.WorldSimActionType> worldSimActionTypes = value.WorldSimActionTypes;
        if (worldSimActionTypes != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.WorldSimActionType> list = worldSimActionTypes;
            foreach (Domain.Rpg.WorldSimActionType item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(526, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // WorldStubs is field 527 and, like FactionStubs at 507, goes through the overload for its
        // own element type. Each of the thirty-three element types needs an accessible Write
        // overload for its call to compile.
        global::System.Collections.Generic.IList<Domain.Rpg.WorldStub> worldStubs = value.WorldStubs;
        if (worldStubs != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.WorldStub> list = worldStubs;
            foreach (Domain.Rpg.WorldStub item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(527, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::System.Collections.Generic.IList<Domain.Rpg.ZoneType> zoneTypes = value.ZoneTypes;
        if (zoneTypes != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.ZoneType> list = zoneTypes;
            foreach (Domain.Rpg.ZoneType item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(528, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::System.Collections.Generic.IList<Domain.Rpg.LocationType> locationTypes = value.LocationTypes;
        if (locationTypes != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.LocationType> list = locationTypes;
            foreach (Domain.Rpg.LocationType item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(529, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::System.Collections.Generic.IList<Domain.Rpg.PlantType> plantTypes = value.PlantTypes;
        if (plantTypes != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.PlantType> list = plantTypes;
            foreach (Domain.Rpg.PlantType item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(530, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::System.Collections.Generic.IList<Domain.Rpg.RockType> rockTypes = value.RockTypes;
        if (rockTypes != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.RockType> list = rockTypes;
            foreach (Domain.Rpg.RockType item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(531, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::System.Collections.Generic.IList<Domain.Rpg.TreeType> treeTypes = value.TreeTypes;
        if (treeTypes != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.TreeType> list = treeTypes;
            foreach (Domain.Rpg.TreeType item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(532, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // TextureTypes at 533 is the last field. Nothing follows it, because a protobuf message
        // has no end marker: its extent comes from the enclosing length prefix or from the end of
        // the stream.
        global::System.Collections.Generic.IList<Domain.Rpg.TextureType> textureTypes = value.TextureTypes;
        if (textureTypes != null)
        {
            global::System.Collections.Generic.IList<Domain.Rpg.TextureType> list = textureTypes;
            foreach (Domain.Rpg.TextureType item in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(533, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
    }
}
