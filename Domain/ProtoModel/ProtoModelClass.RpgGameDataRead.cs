/*
 * Reads an RpgGameData message from a protobuf-net ProtoReader into a new or existing instance. A
 * loop takes one field header at a time. Fields 501 to 533 each hold a repeated list of nested
 * messages: each run of entries is decoded by the Read overload for its element type and appended
 * to the matching list property. Fields 31669 and 32115 carry subtype data, and may turn the
 * instance into a PelnevikGameData or a GenrpgGameData before the subtype reader continues on it.
 * Unknown fields are skipped, and the method returns a non-null object even when the input holds
 * no fields.
 */
using Domain.Rpg;
using System.Collections.Generic;
using Domain;
using Domain.Pelnevik;
using Domain.Genrpg;

public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes fields until the reader reports the end of the current message, then returns the
    /// populated object. x may be null; in that case an RpgGameData is created when the first field
    /// arrives, or at the very end. Passing an existing instance merges into it, so its lists keep
    /// their earlier items. Callers must use the return value rather than the argument, because x
    /// can be swapped for a subtype instance while reading.
    /// </summary>
    private static Domain.Rpg.RpgGameData Read(global::Domain.Rpg.RpgGameData x, ProtoBuf.ProtoReader source)
    {
        // field holds the number of the header just read. Every case below must leave the reader
        // just past that field's data, or the next header read would start in the middle of a
        // value.
        int field;
        // ReadFieldHeader yields the next field number, or zero at the end of the message or of
        // the enclosing sub-item's bounds, which ends the loop. Fields may arrive in any order and
        // may repeat, so each case works whatever was read before it.
        while ((field = source.ReadFieldHeader()) > 0)
        switch (field)
        {
    // Field 501 fills AlignmentTypes. The steps here are shared by every field from 501 to 533:
    // make sure x exists, take its current list, read a run of consecutive entries with this field
    // number, and store the list back only if a new one had to be created.
    case 501:
        {
            // x is created lazily on the first field seen. NoteObject registers the new instance
            // with the reader right after construction, before any nested entry is read into it.
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            // tmp is the list being filled. obj keeps the original reference so the code can tell
            // afterwards whether a new list was made.
            System.Collections.Generic.IList<global::Domain.Rpg.AlignmentType> tmp = x.AlignmentTypes;
            System.Collections.Generic.IList<global::Domain.Rpg.AlignmentType> obj = tmp;
            // A null property gets a fresh List. Otherwise new entries are appended to the
            // existing list, so items already in it before the read are kept.
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.AlignmentType>();
            }
            // num holds 501 here, so the loop below keeps consuming entries while the next header
            // has that same number.
            int num = source.FieldNumber;
            do
            {
                // Each entry is a length-delimited sub-message. StartSubItem limits the reader to
                // that entry, and EndSubItem with the same token moves past its end. The two calls
                // must always be paired, in this order, around the element read.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                // The AlignmentType overload is given a null target, so it builds a new element
                // for each entry rather than reusing one.
                global::Domain.Rpg.AlignmentType item = Read((global::Domain.Rpg.AlignmentType)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                // Items are appended in wire order with no duplicate check, so two identical
                // entries produce two list items.
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            // If tmp is still the original list, obj becomes null and the setter is skipped; only
            // a newly created list is assigned. Example: AlignmentTypes is null and three entries
            // arrive, so a new list of 3 is assigned. If AlignmentTypes already held 2 items, the
            // same list now holds 5 and the setter is not called.
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                // Reached only when AlignmentTypes was null on entry, so the property now refers
                // to the list built above.
                x.AlignmentTypes = (obj);
            }
        }
        break;
    // Field 502 fills ArmorTypes with the same steps. If 502 appears again later, after other
    // fields, this case runs again and appends to the list stored the first time, because tmp
    // starts from x.ArmorTypes.
    case 502:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.ArmorType> tmp = x.ArmorTypes;
            System.Collections.Generic.IList<global::Domain.Rpg.ArmorType> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.ArmorType>();
            }
            // TryReadFieldHeader consumes the next header only when it equals num. A different
            // number, or the end of the message, is left for the outer while loop, so no header is
            // lost between the two loops.
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.ArmorType item = Read((global::Domain.Rpg.ArmorType)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.ArmorTypes = (obj);
            }
        }
        break;
    // Field 503 fills BridgeTypes; each entry is decoded by the BridgeType overload.
    case 503:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.BridgeType> tmp = x.BridgeTypes;
            System.Collections.Generic.IList<global::Domain.Rpg.BridgeType> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.BridgeType>();
            }
            // As in the other list fields, the first entry's header was already consumed by the
            // outer loop. That is why a do-while is used: at least one entry is read before the
            // header test.
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.BridgeType item = Read((global::Domain.Rpg.BridgeType)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.BridgeTypes = (obj);
            }
        }
        break;
    // Field 504 fills FenceTypes with the same create, append and conditional-assign steps.
    case 504:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.FenceType> tmp = x.FenceTypes;
            System.Collections.Generic.IList<global::Domain.Rpg.FenceType> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.FenceType>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.FenceType item = Read((global::Domain.Rpg.FenceType)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.FenceTypes = (obj);
            }
        }
        break;
    // Field 505 fills CreatureTypes; entries are decoded one per sub-item by the CreatureType
    // overload.
    case 505:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.CreatureType> tmp = x.CreatureTypes;
            System.Collections.Generic.IList<global::Domain.Rpg.CreatureType> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.CreatureType>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.CreatureType item = Read((global::Domain.Rpg.CreatureType)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.CreatureTypes = (obj);
            }
        }
        break;
    // Field 506 fills FactionCategories.
    case 506:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.FactionCategory> tmp = x.FactionCategories;
            System.Collections.Generic.IList<global::Domain.Rpg.FactionCategory> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.FactionCategory>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.FactionCategory item = Read((global::Domain.Rpg.FactionCategory)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.FactionCategories = (obj);
            }
        }
        break;
    // Field 507 fills FactionStubs. Its element reader gets a null target each time, like every
    // list case here.
    case 507:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.FactionStub> tmp = x.FactionStubs;
            System.Collections.Generic.IList<global::Domain.Rpg.FactionStub> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.FactionStub>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.FactionStub item = Read((global::Domain.Rpg.FactionStub)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.FactionStubs = (obj);
            }
        }
        break;
    // Field 508 fills JobTypes.
    case 508:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.JobType> tmp = x.JobTypes;
            System.Collections.Generic.IList<global::Domain.Rpg.JobType> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.JobType>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.JobType item = Read((global::Domain.Rpg.JobType)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.JobTypes = (obj);
            }
        }
        break;
    // Field 509 fills MonsterTypes.
    case 509:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.MonsterType> tmp = x.MonsterTypes;
            System.Collections.Generic.IList<global::Domain.Rpg.MonsterType> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.MonsterType>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.MonsterType item = Read((global::Domain.Rpg.MonsterType)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.MonsterTypes = (obj);
            }
        }
        break;
    // Field 510 fills MonsterWanderTypes, a list separate from MonsterTypes with its own field
    // number.
    case 510:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.MonsterWanderType> tmp = x.MonsterWanderTypes;
            System.Collections.Generic.IList<global::Domain.Rpg.MonsterWanderType> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.MonsterWanderType>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.MonsterWanderType item = Read((global::Domain.Rpg.MonsterWanderType)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.MonsterWanderTypes = (obj);
            }
        }
        break;
    // Field 511 fills NameLists. Its element type is Domain.NameList, outside the Domain.Rpg
    // namespace, and is decoded by its own Read overload in the same way.
    case 511:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.NameList> tmp = x.NameLists;
            System.Collections.Generic.IList<global::Domain.NameList> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.NameList>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.NameList item = Read((global::Domain.NameList)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.NameLists = (obj);
            }
        }
        break;
    // Field 512 fills RaceTypes.
    case 512:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.RaceType> tmp = x.RaceTypes;
            System.Collections.Generic.IList<global::Domain.Rpg.RaceType> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.RaceType>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.RaceType item = Read((global::Domain.Rpg.RaceType)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.RaceTypes = (obj);
            }
        }
        break;
    // Field 513 fills ReligionTypes.
    case 513:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.ReligionType> tmp = x.ReligionTypes;
            System.Collections.Generic.IList<global::Domain.Rpg.ReligionType> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.ReligionType>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.ReligionType item = Read((global::Domain.Rpg.ReligionType)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.ReligionTypes = (obj);
            }
        }
        break;
    // Field 514 fills StatTypes.
    case 514:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.StatType> tmp = x.StatTypes;
            System.Collections.Generic.IList<global::Domain.Rpg.StatType> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.StatType>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.StatType item = Read((global::Domain.Rpg.StatType)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.StatTypes = (obj);
            }
        }
        break;
    // Field 515 fills DerivedStats, kept as a list separate from StatTypes.
    case 515:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.DerivedStat> tmp = x.DerivedStats;
            System.Collections.Generic.IList<global::Domain.Rpg.DerivedStat> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.DerivedStat>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.DerivedStat item = Read((global::Domain.Rpg.DerivedStat)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.DerivedStats = (obj);
            }
        }
        break;
    // Field 516 fills EffectTypes.
    case 516:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.EffectType> tmp = x.EffectTypes;
            System.Collections.Generic.IList<global::Domain.Rpg.EffectType> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.EffectType>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.EffectType item = Read((global::Domain.Rpg.EffectType)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.EffectTypes = (obj);
            }
        }
        break;
    // Field 517 fills ElementTypes.
    case 517:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.ElementType> tmp = x.ElementTypes;
            System.Collections.Generic.IList<global::Domain.Rpg.ElementType> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.ElementType>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.ElementType item = Read((global::Domain.Rpg.ElementType)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.ElementTypes = (obj);
            }
        }
        break;
    // Field 518 fills SpellCategories.
    case 518:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.SpellCategory> tmp = x.SpellCategories;
            System.Collections.Generic.IList<global::Domain.Rpg.SpellCategory> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.SpellCategory>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.SpellCategory item = Read((global::Domain.Rpg.SpellCategory)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.SpellCategories = (obj);
            }
        }
        break;
    // Field 519 fills SpellTargets.
    case 519:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.SpellTarget> tmp = x.SpellTargets;
            System.Collections.Generic.IList<global::Domain.Rpg.SpellTarget> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.SpellTarget>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.SpellTarget item = Read((global::Domain.Rpg.SpellTarget)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.SpellTargets = (obj);
            }
        }
        break;
    // Field 520 fills SpellTypes.
    case 520:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.SpellType> tmp = x.SpellTypes;
            System.Collections.Generic.IList<global::Domain.Rpg.SpellType> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.SpellType>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.SpellType item = Read((global::Domain.Rpg.SpellType)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.SpellTypes = (obj);
            }
        }
        break;
    // Field 521 fills EquipSlots.
    case 521:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.EquipSlot> tmp = x.EquipSlots;
            System.Collections.Generic.IList<global::Domain.Rpg.EquipSlot> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.EquipSlot>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.EquipSlot item = Read((global::Domain.Rpg.EquipSlot)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.EquipSlots = (obj);
            }
        }
        break;
    // Field 522 fills ItemTypes.
    case 522:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.ItemType> tmp = x.ItemTypes;
            System.Collections.Generic.IList<global::Domain.Rpg.ItemType> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.ItemType>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.ItemType item = Read((global::Domain.Rpg.ItemType)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.ItemTypes = (obj);
            }
        }
        break;
    // Field 523 fills ItemCategories.
    case 523:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.ItemCategory> tmp = x.ItemCategories;
            System.Collections.Generic.IList<global::Domain.Rpg.ItemCategory> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.ItemCategory>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.ItemCategory item = Read((global::Domain.Rpg.ItemCategory)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.ItemCategories = (obj);
            }
        }
        break;
    // Field 524 fills Recipes.
    case 524:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.Recipe> tmp = x.Recipes;
            System.Collections.Generic.IList<global::Domain.Rpg.Recipe> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.Recipe>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.Recipe item = Read((global::Domain.Rpg.Recipe)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.Recipes = (obj);
            }
        }
        break;
    // Field 525 fills Quests.
    case 525:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.Quest> tmp = x.Quests;
            System.Collections.Generic.IList<global::Domain.Rpg.Quest> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.Quest>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.Quest item = Read((global::Domain.Rpg.Quest)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.Quests = (obj);
            }
        }
        break;
    // Field 526 fills WorldSimActionTypes.
    case 526:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.WorldSimActionType> tmp = x.WorldSimActionTypes;
            System.Collections.Generic.IList<global::Domain.Rpg.WorldSimActionType> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.WorldSimActionType>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.WorldSimActionType item = Read((global::Domain.Rpg.WorldSimActionType)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.WorldSimActionTypes = (obj);
            }
        }
        break;
    // Field 527 fills WorldStubs.
    case 527:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.WorldStub> tmp = x.WorldStubs;
            System.Collections.Generic.IList<global::Domain.Rpg.WorldStub> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.WorldStub>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.WorldStub item = Read((global::Domain.Rpg.WorldStub)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.WorldStubs = (obj);
            }
        }
        break;
    // Field 528 fills ZoneTypes.
    case 528:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.ZoneType> tmp = x.ZoneTypes;
            System.Collections.Generic.IList<global::Domain.Rpg.ZoneType> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.ZoneType>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.ZoneType item = Read((global::Domain.Rpg.ZoneType)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.ZoneTypes = (obj);
            }
        }
        break;
    // Field 529 fills LocationTypes.
    case 529:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.LocationType> tmp = x.LocationTypes;
            System.Collections.Generic.IList<global::Domain.Rpg.LocationType> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.LocationType>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.LocationType item = Read((global::Domain.Rpg.LocationType)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.LocationTypes = (obj);
            }
        }
        break;
    // Field 530 fills PlantTypes.
    case 530:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.PlantType> tmp = x.PlantTypes;
            System.Collections.Generic.IList<global::Domain.Rpg.PlantType> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.PlantType>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.PlantType item = Read((global::Domain.Rpg.PlantType)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.PlantTypes = (obj);
            }
        }
        break;
    // Field 531 fills RockTypes.
    case 531:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.RockType> tmp = x.RockTypes;
            System.Collections.Generic.IList<global::Domain.Rpg.RockType> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.RockType>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.RockType item = Read((global::Domain.Rpg.RockType)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.RockTypes = (obj);
            }
        }
        break;
    // Field 532 fills TreeTypes.
    case 532:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.TreeType> tmp = x.TreeTypes;
            System.Collections.Generic.IList<global::Domain.Rpg.TreeType> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.TreeType>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.TreeType item = Read((global::Domain.Rpg.TreeType)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.TreeTypes = (obj);
            }
        }
        break;
    // Field 533 fills TextureTypes, the last of the list fields. Adding a new list field means
    // adding another case with the same steps and a field number not used above.
    case 533:
        {
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            System.Collections.Generic.IList<global::Domain.Rpg.TextureType> tmp = x.TextureTypes;
            System.Collections.Generic.IList<global::Domain.Rpg.TextureType> obj = tmp;
            if (tmp == null)
            {
                tmp = new System.Collections.Generic.List<global::Domain.Rpg.TextureType>();
            }
            int num = source.FieldNumber;
            do
            {
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Domain.Rpg.TextureType item = Read((global::Domain.Rpg.TextureType)null, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                tmp.Add(item);
            }
            while (source.TryReadFieldHeader(num));
            obj = (object)obj != tmp ? tmp : null;
            if (obj != null)
            {
                x.TextureTypes = (obj);
            }
        }
        break;
    // Field 31669 carries the data of the PelnevikGameData subtype as a nested message. When base
    // fields have already been read into a plain RpgGameData, that instance has to become a
    // PelnevikGameData, because an existing object cannot change its type.
    case 31669:
        {
            // Applies only when a base object already exists and is not yet the subtype. A null x
            // is left alone so the subtype reader can create the instance itself.
            if (x != null && !(x is global::Domain.Pelnevik.PelnevikGameData))
            {
                global::Domain.Pelnevik.PelnevikGameData ovalue = new global::Domain.Pelnevik.PelnevikGameData();
                // The new subtype object is registered with the reader before Merge fills it, in
                // the same way as each fresh RpgGameData above.
                ProtoBuf.ProtoReader.NoteObject(ovalue, source);
                // Merge carries the fields read so far from x into ovalue and returns it, so x now
                // refers to the subtype instance and keeps the base lists. Example: field 501
                // arrives first and creates a plain RpgGameData with its AlignmentTypes; then
                // 31669 arrives and x becomes a PelnevikGameData holding those same alignment
                // entries.
                x = (global::Domain.Rpg.RpgGameData)global::ProtoBuf.ProtoReader.Merge(source, x, ovalue);
            }
            // Here x is either null or already a PelnevikGameData, so the cast cannot fail. When x
            // is null, the subtype reader receives null.
            global::Domain.Pelnevik.PelnevikGameData tmp4 = (global::Domain.Pelnevik.PelnevikGameData)x;
            // The subtype data is a nested message, bounded by its own sub-item token like the
            // list entries.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            // The PelnevikGameData overload reads into tmp4 when it is an existing instance, or is
            // handed null when no base field came first.
            global::Domain.Pelnevik.PelnevikGameData tmp5 = Read(tmp4, source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            // x now points at the subtype result. Any base field read afterwards, such as 502, is
            // appended to this instance, since the result is still an RpgGameData.
            x = tmp5;
        }
        break;
    // Field 32115 follows the same rules as 31669 but for GenrpgGameData. If x is already a
    // PelnevikGameData, it fails the type test below and is merged into a new GenrpgGameData as
    // well.
    case 32115:
        {
            // Same test as for 31669, but against GenrpgGameData. A null x is passed through
            // unchanged.
            if (x != null && !(x is global::Domain.Genrpg.GenrpgGameData))
            {
                global::Domain.Genrpg.GenrpgGameData ovalue = new global::Domain.Genrpg.GenrpgGameData();
                // Registers the new GenrpgGameData with the reader before the data already read is
                // merged into it.
                ProtoBuf.ProtoReader.NoteObject(ovalue, source);
                x = (global::Domain.Rpg.RpgGameData)global::ProtoBuf.ProtoReader.Merge(source, x, ovalue);
            }
            // After the branch above, x is null or a GenrpgGameData, so this cast holds.
            global::Domain.Genrpg.GenrpgGameData tmp6 = (global::Domain.Genrpg.GenrpgGameData)x;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            // The GenrpgGameData overload reads the nested subtype message inside the token's
            // bounds.
            global::Domain.Genrpg.GenrpgGameData tmp7 = Read(tmp6, source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            // Replaces x with the subtype result, so later base fields go into the GenrpgGameData
            // instance.
            x = tmp7;
        }
        break;
            // Any field number not listed above lands here.
            default:
            // An object is still created on an unknown field, so a message made only of unknown
            // fields yields an RpgGameData, not null.
            if (x == null)
            {
                x = new Domain.Rpg.RpgGameData();
                ProtoBuf.ProtoReader.NoteObject(x, source);
            }
            // SkipField discards the value according to its wire type, which keeps the reader
            // aligned on the next header.
            source.SkipField();
            break;
        }
        // Reached after the loop. A message with no fields, read with a null x, still has x null
        // here. This final check, together with the lazy creation in every case, means the method
        // never returns null.
        if (x == null)
        {
            x = new Domain.Rpg.RpgGameData();
            ProtoBuf.ProtoReader.NoteObject(x, source);
        }
        // Returns the possibly replaced instance, which may be the caller's original object, a new
        // RpgGameData or one of the two subtypes.
        return x;
        }
}
