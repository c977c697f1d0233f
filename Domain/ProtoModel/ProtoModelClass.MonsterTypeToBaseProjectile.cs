/*
 * Reads a MonsterType message, writes and reads a BaseMonster message, and writes a BaseProjectile
 * message, all in protobuf wire format through protobuf-net's ProtoReader and ProtoWriter. Each
 * reader loops over field headers until the reader reports 0, switches on the field number,
 * creates the target instance when the caller passed null, and skips any number it does not
 * handle. Each writer accepts only its exact type, then emits fields in ascending number order,
 * leaving out null strings and null nested objects. Nested messages and list elements go to other
 * Read and Write overloads of this partial class, each wrapped in a StartSubItem and EndSubItem
 * pair.
 */
using Domain.Rpg;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class ProtoModelClass : TypeModel
{
  /// <summary>
  /// Decodes fields 1 to 13 into the given MonsterType, or into a new one when it is null. The
  /// result is the instance that was filled. Scalar fields overwrite their properties. Field 12
  /// appends spell groups to the existing list, if there is one.
  /// </summary>
  private static Domain.Rpg.MonsterType Read(Domain.Rpg.MonsterType monsterType, ProtoBuf.ProtoReader reader)
  {
    // These scratch locals are shared by all cases. Each case assigns them before use, so no value
    // carries over between fields.
    int field;
    int number;
    string text;
    // ReadFieldHeader returns 0 at the end of the current message or sub-item, so the loop reads
    // exactly this MonsterType's bytes. Fields may arrive in any order. If a scalar number
    // repeats, the later value wins.
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          {
            // When the caller passed null, the instance is created on the first field seen and
            // passed to NoteObject before any property is set. Every case repeats this check
            // because any field number can come first in the stream.
            if ((object) monsterType == null)
            {
              Domain.Rpg.MonsterType created = new Domain.Rpg.MonsterType();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monsterType = created;
            }
            // Field 1 is a varint Int32 and is assigned unconditionally, zero included.
            number = reader.ReadInt32();
            monsterType.Id = number;
            continue;
          }
        case 2:
          {
            if ((object) monsterType == null)
            {
              Domain.Rpg.MonsterType created = new Domain.Rpg.MonsterType();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monsterType = created;
            }
            text = reader.ReadString();
            // Name is assigned only when ReadString gives a non-null string. Otherwise a
            // caller-supplied instance keeps its current Name.
            if (text != null)
            {
              monsterType.Name = text;
            }
            continue;
          }
        // Fields 3, 4 and 5 follow the same non-null string rule as field 2. They land in
        // Description, IconUrl and ArtUrl.
        case 3:
          {
            if ((object) monsterType == null)
            {
              Domain.Rpg.MonsterType created = new Domain.Rpg.MonsterType();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monsterType = created;
            }
            text = reader.ReadString();
            if (text != null)
            {
              monsterType.Description = text;
            }
            continue;
          }
        case 4:
          {
            if ((object) monsterType == null)
            {
              Domain.Rpg.MonsterType created = new Domain.Rpg.MonsterType();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monsterType = created;
            }
            text = reader.ReadString();
            if (text != null)
            {
              monsterType.IconUrl = text;
            }
            continue;
          }
        case 5:
          {
            if ((object) monsterType == null)
            {
              Domain.Rpg.MonsterType created = new Domain.Rpg.MonsterType();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monsterType = created;
            }
            text = reader.ReadString();
            if (text != null)
            {
              monsterType.ArtUrl = text;
            }
            continue;
          }
        // Fields 6 to 11 and 13 are plain varint Int32 values copied straight into their
        // properties. No range check is made, so MinLevel and MaxLevel are not compared with each
        // other here.
        case 6:
          {
            if ((object) monsterType == null)
            {
              Domain.Rpg.MonsterType created = new Domain.Rpg.MonsterType();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monsterType = created;
            }
            number = reader.ReadInt32();
            monsterType.MinLevel = number;
            continue;
          }
        case 7:
          {
            if ((object) monsterType == null)
            {
              Domain.Rpg.MonsterType created = new Domain.Rpg.MonsterType();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monsterType = created;
            }
            number = reader.ReadInt32();
            monsterType.MaxLevel = number;
            continue;
          }
        case 8:
          {
            if ((object) monsterType == null)
            {
              Domain.Rpg.MonsterType created = new Domain.Rpg.MonsterType();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monsterType = created;
            }
            number = reader.ReadInt32();
            monsterType.RaceTypeId = number;
            continue;
          }
        case 9:
          {
            if ((object) monsterType == null)
            {
              Domain.Rpg.MonsterType created = new Domain.Rpg.MonsterType();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monsterType = created;
            }
            number = reader.ReadInt32();
            monsterType.CreatureTypeId = number;
            continue;
          }
        case 10:
          {
            if ((object) monsterType == null)
            {
              Domain.Rpg.MonsterType created = new Domain.Rpg.MonsterType();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monsterType = created;
            }
            number = reader.ReadInt32();
            monsterType.MonsterWanderTypeId = number;
            continue;
          }
        case 11:
          {
            if ((object) monsterType == null)
            {
              Domain.Rpg.MonsterType created = new Domain.Rpg.MonsterType();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monsterType = created;
            }
            number = reader.ReadInt32();
            monsterType.SpawnTableId = number;
            continue;
          }
        case 12:
          {
            if ((object) monsterType == null)
            {
              Domain.Rpg.MonsterType created = new Domain.Rpg.MonsterType();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monsterType = created;
            }
            // An existing SpellGroups list is appended to in place. A new List is created only
            // when the property is null. The old reference is kept in original so that afterwards
            // the setter can be called for that new list only.
            System.Collections.Generic.IList<Domain.Rpg.SpellGroup> groups = monsterType.SpellGroups;
            System.Collections.Generic.IList<Domain.Rpg.SpellGroup> original = groups;
            if (groups == null)
            {
              groups = new System.Collections.Generic.List<Domain.Rpg.SpellGroup>();
            }
            // FieldNumber is remembered so that TryReadFieldHeader can consume the next header
            // only if it is field 12 again. This reads a run of adjacent groups in one pass. When
            // a different number follows, that header is left for the outer loop.
            number = reader.FieldNumber;
            do
            {
              // Each group is a length-delimited sub-item. StartSubItem limits the nested Read to
              // that group's bytes, and EndSubItem must get the same token before the next header
              // is read.
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              // Passing null asks the SpellGroup overload for a fresh group for each element,
              // rather than merging into an existing one.
              Domain.Rpg.SpellGroup group = Read((Domain.Rpg.SpellGroup) null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              groups.Add(group);
            }
            while (reader.TryReadFieldHeader(number));
            // Example: SpellGroups is null and three field-12 entries arrive in a row, so a new
            // list of three is built and assigned. If the list already holds two groups, the same
            // input leaves five in that same list and the setter is skipped. A later field 12 that
            // is not adjacent re-enters this case and appends to the list the property then holds.
            original = (object)original == (object)groups ? null : groups;
            if (original != null)
            {
              monsterType.SpellGroups = original;
            }
            continue;
          }
        case 13:
          {
            if ((object) monsterType == null)
            {
              Domain.Rpg.MonsterType created = new Domain.Rpg.MonsterType();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monsterType = created;
            }
            number = reader.ReadInt32();
            monsterType.Version = number;
            continue;
          }
      }
      // This is reached only for field numbers the switch does not handle, because every case ends
      // with continue. The instance is still created here, so a message made only of unknown
      // fields yields an object. SkipField discards the payload according to its wire type.
      if ((object) monsterType == null)
      {
        Domain.Rpg.MonsterType created = new Domain.Rpg.MonsterType();
        ProtoBuf.ProtoReader.NoteObject((object) created, reader);
        monsterType = created;
      }
      reader.SkipField();
    }
    // A message with no fields at all still returns a new MonsterType registered with NoteObject,
    // so the method does not return null when given null.
    if ((object) monsterType == null)
    {
      Domain.Rpg.MonsterType created = new Domain.Rpg.MonsterType();
      ProtoBuf.ProtoReader.NoteObject((object) created, reader);
      monsterType = created;
    }
    return monsterType;
  }


  /// <summary>
  /// Writes fields 1 to 22 in the numbers and wire types that the BaseMonster reader below switches
  /// on. Changing a number, a wire type or the Fixed32 float encoding here has to be matched in
  /// that reader.
  /// </summary>
  private static void Write(Domain.Rpg.BaseMonster monster, ProtoBuf.ProtoWriter writer)
  {
    // Only the exact BaseMonster type is accepted. An instance of any derived class makes
    // ThrowUnexpectedSubtype throw before any field is written.
    if ((object) monster.GetType() != typeof (Domain.Rpg.BaseMonster))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Domain.Rpg.BaseMonster), monster.GetType());
    }
    // One token variable serves every nested write. Each StartSubItem is closed by its EndSubItem
    // before the next sub-item starts, so the nesting stays balanced.
    ProtoBuf.SubItemToken token;
    string id = monster.Id;
    // A null Id or Name is left out entirely. When read back, the target instance keeps whatever
    // value it already had.
    if (id != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(id, writer);
    }
    string name = monster.Name;
    if (name != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(name, writer);
    }
    // Int32 fields 3 to 10 are written as varints even when zero. A negative value such as -1
    // takes ten bytes in the standard varint encoding of int32.
    int monsterTypeId = monster.MonsterTypeId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(monsterTypeId, writer);
    int extraSpawnTableId = monster.ExtraSpawnTableId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(extraSpawnTableId, writer);
    int factionCategoryId = monster.FactionCategoryId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(factionCategoryId, writer);
    int factionId = monster.FactionId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(factionId, writer);
    int locationId = monster.LocationId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(locationId, writer);
    int jobTypeId = monster.JobTypeId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(jobTypeId, writer);
    int level = monster.Level;
    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(level, writer);
    int baseMana = monster.BaseMana;
    ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(baseMana, writer);
    // Floats use Fixed32, which is always four bytes whatever the value. Fields 11, 12, 14 and 15
    // are always written.
    float power = monster.Power;
    ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Fixed32, writer);
    ProtoBuf.ProtoWriter.WriteSingle(power, writer);
    float moveSpeed = monster.MoveSpeed;
    ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Fixed32, writer);
    ProtoBuf.ProtoWriter.WriteSingle(moveSpeed, writer);
    // BclHelpers writes the DateTime as a nested value under wire type String. It is emitted even
    // when it holds the default DateTime.
    System.DateTime lastCombatActionTime = monster.LastCombatActionTime;
    ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
    ProtoBuf.BclHelpers.WriteDateTime(lastCombatActionTime, writer);
    float healthRegenRemainder = monster.HealthRegenRemainder;
    ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Fixed32, writer);
    ProtoBuf.ProtoWriter.WriteSingle(healthRegenRemainder, writer);
    float manaRegenRemainder = monster.ManaRegenRemainder;
    ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Fixed32, writer);
    ProtoBuf.ProtoWriter.WriteSingle(manaRegenRemainder, writer);
    // Each Stat gets its own field-16 header and sub-item, so the list is not packed. An empty
    // list writes nothing, and a null list is skipped. Either way the reader later leaves the
    // target's existing list untouched.
    System.Collections.Generic.IList<Domain.Rpg.Stat> stats = monster.Stats;
    if (stats != null)
    {
      using (System.Collections.Generic.IEnumerator<Domain.Rpg.Stat> iter = stats.GetEnumerator())
        while (iter.MoveNext())
        {
          Domain.Rpg.Stat stat = iter.Current;
          ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);
          token = ProtoBuf.ProtoWriter.StartSubItem((object) stat, writer);
          Write(stat, writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }
    // Quests follow the same pattern as Stats under field 17, one sub-item per element.
    System.Collections.Generic.IList<Domain.Rpg.Quest> quests = monster.Quests;
    if (quests != null)
    {
      using (System.Collections.Generic.IEnumerator<Domain.Rpg.Quest> iter = quests.GetEnumerator())
        while (iter.MoveNext())
        {
          Domain.Rpg.Quest quest = iter.Current;
          ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, writer);
          token = ProtoBuf.ProtoWriter.StartSubItem((object) quest, writer);
          Write(quest, writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }
    // Affinities and MyItems are single nested messages under fields 18 and 19. Each is written
    // only when non-null.
    Domain.Rpg.IAffinitySet affinities = monster.Affinities;
    if ((object) affinities != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, writer);
      token = ProtoBuf.ProtoWriter.StartSubItem((object) affinities, writer);
      Write(affinities, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    Domain.Rpg.Inventory items = monster.MyItems;
    if ((object) items != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, writer);
      token = ProtoBuf.ProtoWriter.StartSubItem((object) items, writer);
      Write(items, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    // Effects are written through the BaseEffect overload. This is why the reader decodes each
    // field-20 element as a BaseEffect and casts it back to MonsterEffect.
    System.Collections.Generic.IList<Domain.Rpg.MonsterEffect> effects = monster.Effects;
    if (effects != null)
    {
      using (System.Collections.Generic.IEnumerator<Domain.Rpg.MonsterEffect> iter = effects.GetEnumerator())
        while (iter.MoveNext())
        {
          Domain.Rpg.MonsterEffect effect = iter.Current;
          ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, writer);
          token = ProtoBuf.ProtoWriter.StartSubItem((object) effect, writer);
          Write((Domain.Rpg.BaseEffect) effect, writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }
    // Spells and SpellTypes close the message as repeated fields 21 and 22, one sub-item per
    // element, in list order.
    System.Collections.Generic.IList<Domain.Rpg.MonsterSpell> spells = monster.Spells;
    if (spells != null)
    {
      using (System.Collections.Generic.IEnumerator<Domain.Rpg.MonsterSpell> iter = spells.GetEnumerator())
        while (iter.MoveNext())
        {
          Domain.Rpg.MonsterSpell spell = iter.Current;
          ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, writer);
          token = ProtoBuf.ProtoWriter.StartSubItem((object) spell, writer);
          Write(spell, writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }
    System.Collections.Generic.IList<Domain.Rpg.SpellType> spellTypes = monster.SpellTypes;
    if (spellTypes != null)
    {
      using (System.Collections.Generic.IEnumerator<Domain.Rpg.SpellType> iter = spellTypes.GetEnumerator())
        while (iter.MoveNext())
        {
          Domain.Rpg.SpellType spellType = iter.Current;
          ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, writer);
          token = ProtoBuf.ProtoWriter.StartSubItem((object) spellType, writer);
          Write(spellType, writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }
  }


  /// <summary>
  /// Mirrors the writer above using the same 22 field numbers. It merges into the given
  /// BaseMonster, or into a new one when it is null, and returns the instance that was filled.
  /// </summary>
  private static Domain.Rpg.BaseMonster Read(Domain.Rpg.BaseMonster monster, ProtoBuf.ProtoReader reader)
  {
    int field;
    string text;
    int number;
    float single;
    System.DateTime time;
    ProtoBuf.SubItemToken token;
    // The loop ends when ReadFieldHeader returns 0 at the end of this message or sub-item. Each
    // case ends with continue to go back for the next header.
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          {
            // The instance is created lazily and registered with NoteObject in whichever case runs
            // first. Every later property assignment can then rely on a non-null monster.
            if ((object) monster == null)
            {
              Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monster = created;
            }
            text = reader.ReadString();
            // Id and Name are replaced only by non-null strings. An absent field or a null string
            // keeps the existing value.
            if (text != null)
            {
              monster.Id = text;
            }
            continue;
          }
        case 2:
          {
            if ((object) monster == null)
            {
              Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monster = created;
            }
            text = reader.ReadString();
            if (text != null)
            {
              monster.Name = text;
            }
            continue;
          }
        case 3:
          {
            if ((object) monster == null)
            {
              Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monster = created;
            }
            // Fields 3 to 10 are varint Int32 values assigned unconditionally, so zero overwrites
            // a previous value.
            number = reader.ReadInt32();
            monster.MonsterTypeId = number;
            continue;
          }
        case 4:
          {
            if ((object) monster == null)
            {
              Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monster = created;
            }
            number = reader.ReadInt32();
            monster.ExtraSpawnTableId = number;
            continue;
          }
        case 5:
          {
            if ((object) monster == null)
            {
              Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monster = created;
            }
            number = reader.ReadInt32();
            monster.FactionCategoryId = number;
            continue;
          }
        case 6:
          {
            if ((object) monster == null)
            {
              Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monster = created;
            }
            number = reader.ReadInt32();
            monster.FactionId = number;
            continue;
          }
        case 7:
          {
            if ((object) monster == null)
            {
              Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monster = created;
            }
            number = reader.ReadInt32();
            monster.LocationId = number;
            continue;
          }
        case 8:
          {
            if ((object) monster == null)
            {
              Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monster = created;
            }
            number = reader.ReadInt32();
            monster.JobTypeId = number;
            continue;
          }
        case 9:
          {
            if ((object) monster == null)
            {
              Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monster = created;
            }
            number = reader.ReadInt32();
            monster.Level = number;
            continue;
          }
        case 10:
          {
            if ((object) monster == null)
            {
              Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monster = created;
            }
            number = reader.ReadInt32();
            monster.BaseMana = number;
            continue;
          }
        case 11:
          {
            if ((object) monster == null)
            {
              Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monster = created;
            }
            // ReadSingle decodes the four-byte Fixed32 value that the writer emits for fields 11,
            // 12, 14 and 15.
            single = reader.ReadSingle();
            monster.Power = single;
            continue;
          }
        case 12:
          {
            if ((object) monster == null)
            {
              Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monster = created;
            }
            single = reader.ReadSingle();
            monster.MoveSpeed = single;
            continue;
          }
        case 13:
          {
            if ((object) monster == null)
            {
              Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monster = created;
            }
            // ReadDateTime consumes the nested value written by BclHelpers.WriteDateTime for field
            // 13.
            time = ProtoBuf.BclHelpers.ReadDateTime(reader);
            monster.LastCombatActionTime = time;
            continue;
          }
        case 14:
          {
            if ((object) monster == null)
            {
              Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monster = created;
            }
            single = reader.ReadSingle();
            monster.HealthRegenRemainder = single;
            continue;
          }
        case 15:
          {
            if ((object) monster == null)
            {
              Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monster = created;
            }
            single = reader.ReadSingle();
            monster.ManaRegenRemainder = single;
            continue;
          }
        case 16:
          {
            if ((object) monster == null)
            {
              Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monster = created;
            }
            // Stats, Quests, Effects, Spells and SpellTypes all append in place. An existing list
            // grows. A null list is replaced by a new List, which is assigned to the property once
            // the run of same-numbered elements ends.
            System.Collections.Generic.IList<Domain.Rpg.Stat> stats = monster.Stats;
            System.Collections.Generic.IList<Domain.Rpg.Stat> originalStats = stats;
            if (stats == null)
            {
              stats = new System.Collections.Generic.List<Domain.Rpg.Stat>();
            }
            // TryReadFieldHeader keeps the loop going only while the next header is field 16
            // again. Stats that are interleaved with other fields are handled by later entries
            // into this case.
            number = reader.FieldNumber;
            do
            {
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Domain.Rpg.Stat stat = Read((Domain.Rpg.Stat) null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              stats.Add(stat);
            }
            while (reader.TryReadFieldHeader(number));
            // Example: Stats is null and two adjacent field-16 entries arrive, so a new list of
            // two is assigned. If Stats already held three entries, the result is five in the same
            // list and the setter is not called.
            originalStats = (object)originalStats == (object)stats ? null : stats;
            if (originalStats != null)
            {
              monster.Stats = originalStats;
            }
            continue;
          }
        case 17:
          {
            if ((object) monster == null)
            {
              Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monster = created;
            }
            System.Collections.Generic.IList<Domain.Rpg.Quest> quests = monster.Quests;
            System.Collections.Generic.IList<Domain.Rpg.Quest> originalQuests = quests;
            if (quests == null)
            {
              quests = new System.Collections.Generic.List<Domain.Rpg.Quest>();
            }
            number = reader.FieldNumber;
            do
            {
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Domain.Rpg.Quest quest = Read((Domain.Rpg.Quest) null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              quests.Add(quest);
            }
            while (reader.TryReadFieldHeader(number));
            originalQuests = (object)originalQuests == (object)quests ? null : quests;
            if (originalQuests != null)
            {
              monster.Quests = originalQuests;
            }
            continue;
          }
        case 18:
          {
            if ((object) monster == null)
            {
              Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monster = created;
            }
            // The current Affinities object is passed to the nested Read so that decoded values go
            // into it. The result is written back only when it is non-null.
            Domain.Rpg.IAffinitySet affinities = monster.Affinities;
            token = ProtoBuf.ProtoReader.StartSubItem(reader);
            affinities = Read(affinities, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            if ((object)affinities != null)
            {
              monster.Affinities = affinities;
            }
            continue;
          }
        case 19:
          {
            if ((object) monster == null)
            {
              Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monster = created;
            }
            // Field 19 follows the same approach as field 18: the current MyItems is handed to the
            // Inventory reader, and a non-null result is stored back.
            Domain.Rpg.Inventory items = monster.MyItems;
            token = ProtoBuf.ProtoReader.StartSubItem(reader);
            items = Read(items, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            if ((object)items != null)
            {
              monster.MyItems = items;
            }
            continue;
          }
        case 20:
          {
            if ((object) monster == null)
            {
              Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monster = created;
            }
            System.Collections.Generic.IList<Domain.Rpg.MonsterEffect> effects = monster.Effects;
            System.Collections.Generic.IList<Domain.Rpg.MonsterEffect> originalEffects = effects;
            if (effects == null)
            {
              effects = new System.Collections.Generic.List<Domain.Rpg.MonsterEffect>();
            }
            number = reader.FieldNumber;
            do
            {
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              // Each effect is decoded by the BaseEffect reader and cast to MonsterEffect. If that
              // reader returns an object of another type, the cast throws InvalidCastException and
              // reading stops.
              Domain.Rpg.MonsterEffect effect = (Domain.Rpg.MonsterEffect) (object) Read((Domain.Rpg.BaseEffect) null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              effects.Add(effect);
            }
            while (reader.TryReadFieldHeader(number));
            originalEffects = (object)originalEffects == (object)effects ? null : effects;
            if (originalEffects != null)
            {
              monster.Effects = originalEffects;
            }
            continue;
          }
        case 21:
          {
            if ((object) monster == null)
            {
              Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monster = created;
            }
            System.Collections.Generic.IList<Domain.Rpg.MonsterSpell> spells = monster.Spells;
            System.Collections.Generic.IList<Domain.Rpg.MonsterSpell> originalSpells = spells;
            if (spells == null)
            {
              spells = new System.Collections.Generic.List<Domain.Rpg.MonsterSpell>();
            }
            number = reader.FieldNumber;
            do
            {
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              // Each spell and each spell type gets a fresh object from its reader, because null
              // is passed in, and is then appended to the list.
              Domain.Rpg.MonsterSpell spell = Read((Domain.Rpg.MonsterSpell) null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              spells.Add(spell);
            }
            while (reader.TryReadFieldHeader(number));
            originalSpells = (object)originalSpells == (object)spells ? null : spells;
            if (originalSpells != null)
            {
              monster.Spells = originalSpells;
            }
            continue;
          }
        case 22:
          {
            if ((object) monster == null)
            {
              Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
              ProtoBuf.ProtoReader.NoteObject((object) created, reader);
              monster = created;
            }
            System.Collections.Generic.IList<Domain.Rpg.SpellType> spellTypes = monster.SpellTypes;
            System.Collections.Generic.IList<Domain.Rpg.SpellType> originalSpellTypes = spellTypes;
            if (spellTypes == null)
            {
              spellTypes = new System.Collections.Generic.List<Domain.Rpg.SpellType>();
            }
            number = reader.FieldNumber;
            do
            {
              token = ProtoBuf.ProtoReader.StartSubItem(reader);
              Domain.Rpg.SpellType spellType = Read((Domain.Rpg.SpellType) null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              spellTypes.Add(spellType);
            }
            while (reader.TryReadFieldHeader(number));
            originalSpellTypes = (object)originalSpellTypes == (object)spellTypes ? null : spellTypes;
            if (originalSpellTypes != null)
            {
              monster.SpellTypes = originalSpellTypes;
            }
            continue;
          }
      }
      // This is reached only for field numbers not in the switch. The instance is still created,
      // then SkipField drops the unknown payload, so unfamiliar fields do not stop reading.
      if ((object) monster == null)
      {
        Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
        ProtoBuf.ProtoReader.NoteObject((object) created, reader);
        monster = created;
      }
      reader.SkipField();
    }
    // A BaseMonster message with no fields returns a new registered instance rather than null.
    if ((object) monster == null)
    {
      Domain.Rpg.BaseMonster created = new Domain.Rpg.BaseMonster();
      ProtoBuf.ProtoReader.NoteObject((object) created, reader);
      monster = created;
    }
    return monster;
  }


  /// <summary>
  /// Writes a BaseProjectile as fields 1 to 8. Its references to world monsters, a spell type and
  /// an effect are each written as full nested messages through their own overloads, not as
  /// identifiers.
  /// </summary>
  private static void Write(Domain.Rpg.BaseProjectile projectile, ProtoBuf.ProtoWriter writer)
  {
    // Only the exact BaseProjectile type is accepted. A derived type makes ThrowUnexpectedSubtype
    // throw before any output.
    if ((object) projectile.GetType() != typeof (Domain.Rpg.BaseProjectile))
    {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Domain.Rpg.BaseProjectile), projectile.GetType());
    }
    ProtoBuf.SubItemToken token;
    string id = projectile.Id;
    if (id != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(id, writer);
    }
    // Fields 2 and 3 hold the two IWorldMonster references. Each is nested only when non-null,
    // using the IWorldMonster overload of Write.
    Domain.Rpg.IWorldMonster attacker = projectile.Attacker;
    if ((object) attacker != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
      token = ProtoBuf.ProtoWriter.StartSubItem((object) attacker, writer);
      Write(attacker, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    Domain.Rpg.IWorldMonster target = projectile.Target;
    if ((object) target != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
      token = ProtoBuf.ProtoWriter.StartSubItem((object) target, writer);
      Write(target, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    // Field 4 nests the SpellType through the same overload used for field 22 of BaseMonster.
    Domain.Rpg.SpellType spell = projectile.Spell;
    if ((object) spell != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
      token = ProtoBuf.ProtoWriter.StartSubItem((object) spell, writer);
      Write(spell, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    // Field 5 writes the SpellEffect through the BaseEffect overload, as monster effects are.
    Domain.Rpg.SpellEffect effect = projectile.Effect;
    if ((object) effect != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
      token = ProtoBuf.ProtoWriter.StartSubItem((object) effect, writer);
      Write((Domain.Rpg.BaseEffect) effect, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    // DeleteTime is always written, as a nested BclHelpers value under wire type String.
    System.DateTime deleteTime = projectile.DeleteTime;
    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
    ProtoBuf.BclHelpers.WriteDateTime(deleteTime, writer);
    // NumTargetsLeft is a varint Int32 and is written even when zero.
    int numTargetsLeft = projectile.NumTargetsLeft;
    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(numTargetsLeft, writer);
    // Each hit gets its own field-8 header and sub-item. A null list writes nothing, and list
    // order is kept.
    System.Collections.Generic.IList<Domain.Rpg.ISpellHit> hits = projectile.Hits;
    if (hits != null)
    {
      using (System.Collections.Generic.IEnumerator<Domain.Rpg.ISpellHit> iter = hits.GetEnumerator())
        while (iter.MoveNext())
        {
          Domain.Rpg.ISpellHit hit = iter.Current;
          ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
          token = ProtoBuf.ProtoWriter.StartSubItem((object) hit, writer);
          Write(hit, writer);
          ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }
  }
}
