/*
 * Converts FactionStub, JobType and LineGenParameters to and from protobuf wire format with
 * protobuf-net's low-level ProtoWriter and ProtoReader, and writes MoveToZoneData. Each Write
 * emits a type's members as numbered fields and calls other Write overloads in this partial class
 * for nested objects, wrapping each one in a length-prefixed sub-item. Each Read loops over field
 * headers until its sub-item ends, creates its object only when the first field arrives, and
 * registers it with NoteObject. When an instance is passed in, Read fills that instance instead of
 * a new one. FactionStub and MoveToZoneData each write one known subtype under a high field number
 * ahead of the base fields, and any other derived type throws.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using ProtoBuf;
using ProtoBuf.Meta;
using Domain;
using Domain.Rpg;

  public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes a FactionStub as fields 1 to 13, preceded by field 30725 when the object is really a
    /// Faction. Int fields are written on every call, while strings, lists and nested objects are
    /// written only when non-null.
    /// </summary>
    private static void Write(FactionStub obj, ProtoWriter writer) {
      Faction faction = obj as Faction;
      SubItemToken token;
      // The Faction part goes out before any base field, so the matching Read meets field 30725
      // first and can switch to a Faction instance before the base fields are assigned.
      if (obj is Faction) {
        // With wire type String (2), the tag is 30725 << 3 | 2 = 245802, which takes three varint
        // bytes, against one byte for fields 1 to 15.
        ProtoWriter.WriteFieldHeader(30725, WireType.String, writer);
        token = ProtoWriter.StartSubItem(null, writer);
        Write(faction, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      else if (obj.GetType() != typeof(FactionStub)) {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FactionStub), obj.GetType());
      }
      // Int fields are written even when zero. Id = 5, for example, becomes tag byte 8 ((1 << 3) |
      // Variant 0) followed by byte 5.
      int id = obj.Id;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(id, writer);
      string name = obj.Name;
      // A null string is left out entirely. On read, the property then keeps whatever value the
      // target object already had.
      if (name != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(name, writer);
      }
      string shortName = obj.ShortName;
      if (shortName != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        ProtoWriter.WriteString(shortName, writer);
      }
      string description = obj.Description;
      if (description != null) {
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        ProtoWriter.WriteString(description, writer);
      }
      string iconUrl = obj.IconUrl;
      if (iconUrl != null) {
        ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
        ProtoWriter.WriteString(iconUrl, writer);
      }
      int baseItemId = obj.BaseItemId;
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
      ProtoWriter.WriteInt32(baseItemId, writer);
      int factionCategoryId = obj.FactionCategoryId;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
      ProtoWriter.WriteInt32(factionCategoryId, writer);
      // Each race gets its own field-8 header and sub-item, so the list is a repeated, unpacked
      // field. A null list and an empty list both write nothing, and a reader cannot tell them
      // apart.
      IList<AllowedFactionRace> allowedRaces = obj.AllowedRaces;
      if (allowedRaces != null) {
        IList<AllowedFactionRace> races = allowedRaces;
        foreach (AllowedFactionRace race in races) {
          ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
          token = ProtoWriter.StartSubItem(race, writer);
          Write(race, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      IList<SpellGroup> spellGroups = obj.SpellGroups;
      if (spellGroups != null) {
        IList<SpellGroup> groups = spellGroups;
        foreach (SpellGroup group in groups) {
          ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
          token = ProtoWriter.StartSubItem(group, writer);
          Write(group, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      // Affinities is nested as one length-delimited sub-item under field 10, written only when
      // present.
      AffinitySet affinities = obj.Affinities;
      if (affinities != null) {
        ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
        token = ProtoWriter.StartSubItem(affinities, writer);
        Write(affinities, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      int itemSpawnTableId = obj.ItemSpawnTableId;
      ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
      ProtoWriter.WriteInt32(itemSpawnTableId, writer);
      string artUrl = obj.ArtUrl;
      if (artUrl != null) {
        ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
        ProtoWriter.WriteString(artUrl, writer);
      }
      int version = obj.Version;
      ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
      ProtoWriter.WriteInt32(version, writer);
    }
    /// <summary>
    /// Reads a FactionStub or a Faction from the current sub-item. It fills obj when one is passed
    /// in, and otherwise creates the object on the first field it meets. The result can be a
    /// different instance from obj when the stream carries the Faction subtype.
    /// </summary>
    private static Domain.Rpg.FactionStub Read(Domain.Rpg.FactionStub obj, ProtoReader reader) {
      int field;
      // ReadFieldHeader returns 0 at the end of the enclosing sub-item or stream, which ends the
      // loop. Fields may arrive in any order, and a repeated scalar field overwrites the earlier
      // value.
      while ((field = reader.ReadFieldHeader()) > 0) {
        int intValue;
        if (field == 1) {
          // Creation waits until a field arrives so that field 30725 can supply a Faction instead
          // of a plain stub. Every branch repeats this check because any field may come first.
          if (obj == null) {
            Domain.Rpg.FactionStub created = new FactionStub();
            // NoteObject registers the new instance with the reader, so reference tracking in
            // protobuf-net can resolve it.
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          intValue = reader.ReadInt32();
          obj.Id = intValue;
          continue;
        }
        string text;
        if (field == 2) {
          if (obj == null) {
            Domain.Rpg.FactionStub created = new FactionStub();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          text = reader.ReadString();
          // A null string from the reader never clears a value that is already set.
          if (text != null) {
            obj.Name = text;
          }
          continue;
        }
        if (field == 3) {
          if (obj == null) {
            Domain.Rpg.FactionStub created = new FactionStub();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          text = reader.ReadString();
          if (text != null) {
            obj.ShortName = text;
          }
          continue;
        }
        if (field == 4) {
          if (obj == null) {
            Domain.Rpg.FactionStub created = new FactionStub();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          text = reader.ReadString();
          if (text != null) {
            obj.Description = text;
          }
          continue;
        }
        if (field == 5) {
          if (obj == null) {
            Domain.Rpg.FactionStub created = new FactionStub();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          text = reader.ReadString();
          if (text != null) {
            obj.IconUrl = text;
          }
          continue;
        }
        if (field == 6) {
          if (obj == null) {
            Domain.Rpg.FactionStub created = new FactionStub();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          intValue = reader.ReadInt32();
          obj.BaseItemId = intValue;
          continue;
        }
        if (field == 7) {
          if (obj == null) {
            Domain.Rpg.FactionStub created = new FactionStub();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          intValue = reader.ReadInt32();
          obj.FactionCategoryId = intValue;
          continue;
        }
        IList<AllowedFactionRace> races, oldRaces;
        SubItemToken token;
        if (field == 8) {
          if (obj == null) {
            Domain.Rpg.FactionStub created = new FactionStub();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          // New races are appended to any existing list instead of replacing it, so reading into a
          // populated object merges the collections.
          races = obj.AllowedRaces;
          oldRaces = races;
          if (races == null) {
            races = new List<AllowedFactionRace>();
          }
          intValue = reader.FieldNumber;
          // The do/while reads the first element under the header already consumed, then keeps
          // going while TryReadFieldHeader finds the same field number next. Three consecutive
          // field-8 entries are therefore read in one pass.
          do {
            IList<AllowedFactionRace> list = races;
            token = ProtoReader.StartSubItem(reader);
            Domain.Rpg.AllowedFactionRace item = Read((Domain.Rpg.AllowedFactionRace)null, reader);
            ProtoReader.EndSubItem(token, reader);
            list.Add(item);
          } while (reader.TryReadFieldHeader(intValue));
          // The reference comparison is true only when a new list was created above. That list is
          // then assigned back, while an existing list was already changed in place and needs no
          // assignment.
          oldRaces = (object)oldRaces == (object)races ? null : races;
          if (oldRaces != null) {
            obj.AllowedRaces = oldRaces;
          }
          continue;
        }
        if (field == 9) {
          if (obj == null) {
            Domain.Rpg.FactionStub created = new FactionStub();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          IList<SpellGroup> groups = obj.SpellGroups;
          IList<SpellGroup> oldGroups = groups;
          if (groups == null) {
            groups = new List<SpellGroup>();
          }
          intValue = reader.FieldNumber;
          do {
            IList<SpellGroup> list = groups;
            token = ProtoReader.StartSubItem(reader);
            Domain.Rpg.SpellGroup item = Read((Domain.Rpg.SpellGroup)null, reader);
            ProtoReader.EndSubItem(token, reader);
            list.Add(item);
          } while (reader.TryReadFieldHeader(intValue));
          oldGroups = (object)oldGroups == (object)groups ? null : groups;
          if (oldGroups != null) {
            obj.SpellGroups = oldGroups;
          }
          continue;
        }
        if (field == 10) {
          if (obj == null) {
            Domain.Rpg.FactionStub created = new FactionStub();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          // The current Affinities instance is passed to the nested Read, so incoming values merge
          // into it. The property is replaced only if the nested Read returns a non-null result.
          AffinitySet current = obj.Affinities;
          token = ProtoReader.StartSubItem(reader);
          Domain.Rpg.AffinitySet result = Read(current, reader);
          ProtoReader.EndSubItem(token, reader);
          Domain.Rpg.AffinitySet affinities = result;
          if (affinities != null) {
            obj.Affinities = affinities;
          }
          continue;
        }
        if (field == 11) {
          if (obj == null) {
            Domain.Rpg.FactionStub created = new FactionStub();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          intValue = reader.ReadInt32();
          obj.ItemSpawnTableId = intValue;
          continue;
        }
        if (field == 12) {
          if (obj == null) {
            Domain.Rpg.FactionStub created = new FactionStub();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          text = reader.ReadString();
          if (text != null) {
            obj.ArtUrl = text;
          }
          continue;
        }
        if (field == 13) {
          if (obj == null) {
            Domain.Rpg.FactionStub created = new FactionStub();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          intValue = reader.ReadInt32();
          obj.Version = intValue;
          continue;
        }
        // Field 30725 holds the Faction part. Because Write emits it first, obj is usually still
        // null here. The nested Read then creates the Faction, and later fields 1 to 13 are set on
        // that Faction.
        if (field == 30725) {
          // A plain stub that already exists, either passed in or built from base fields seen
          // earlier, is upgraded. A new Faction is created, and ProtoReader.Merge copies the
          // stub's values into it so that nothing read so far is lost.
          if (obj != null && !(obj is Faction)) {
            ProtoReader mergeReader = reader;
            Domain.Rpg.FactionStub stub = obj;
            Faction faction = new Faction();
            ProtoReader.NoteObject(faction, reader);
            obj = (Domain.Rpg.FactionStub)(object)ProtoReader.Merge(mergeReader, stub, faction);
          }
          // asFaction may be null at this point. In that case the nested Read(Faction) creates the
          // instance itself.
          Faction asFaction = (Faction)(object)obj;
          token = ProtoReader.StartSubItem(reader);
          Domain.Rpg.Faction readFaction = Read(asFaction, reader);
          ProtoReader.EndSubItem(token, reader);
          // obj now refers to the Faction, so the base fields that follow are assigned to the
          // subtype instance.
          obj = readFaction;
          continue;
        }
        // An unknown field still forces creation of the object, and SkipField then discards its
        // payload according to its wire type. This lets newer writers add fields that this reader
        // ignores.
        if (obj == null) {
          Domain.Rpg.FactionStub created = new FactionStub();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        reader.SkipField();
      }
      // An empty sub-item, with no fields at all, still yields a new default FactionStub, so
      // callers never get null back.
      if (obj == null) {
        Domain.Rpg.FactionStub created = new FactionStub();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      }
      return obj;
    }
    /// <summary>
    /// Writes a JobType as fields 1 to 8. Id, MonsterWanderTypeId and Version are written on every
    /// call, while the strings and SpellGroups are written only when non-null.
    /// </summary>
    private static void Write(JobType obj, ProtoWriter writer) {
      // JobType has no known subtype here, so any derived instance throws instead of being written
      // as its base type.
      if (obj.GetType() != typeof(JobType)) {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(JobType), obj.GetType());
      }
      int id = obj.Id;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(id, writer);
      string name = obj.Name;
      if (name != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(name, writer);
      }
      string description = obj.Description;
      if (description != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        ProtoWriter.WriteString(description, writer);
      }
      string iconUrl = obj.IconUrl;
      if (iconUrl != null) {
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        ProtoWriter.WriteString(iconUrl, writer);
      }
      int monsterWanderTypeId = obj.MonsterWanderTypeId;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoWriter.WriteInt32(monsterWanderTypeId, writer);
      // Each SpellGroup is written as its own field-6 sub-item, using the same Write(SpellGroup)
      // as the FactionStub writer.
      IList<SpellGroup> spellGroups = obj.SpellGroups;
      if (spellGroups != null) {
        IList<SpellGroup> groups = spellGroups;
        foreach (SpellGroup group in groups) {
          ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(group, writer);
          Write(group, writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      string artUrl = obj.ArtUrl;
      if (artUrl != null) {
        ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
        ProtoWriter.WriteString(artUrl, writer);
      }
      int version = obj.Version;
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
      ProtoWriter.WriteInt32(version, writer);
    }
    /// <summary>
    /// Reads a JobType using the same lazy-creation and merge rules as the FactionStub reader,
    /// without any subtype switch.
    /// </summary>
    private static Domain.Rpg.JobType Read(Domain.Rpg.JobType obj, ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
        int intValue;
        if (field == 1) {
          if (obj == null) {
            Domain.Rpg.JobType created = new JobType();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          intValue = reader.ReadInt32();
          obj.Id = intValue;
          continue;
        }
        string text;
        if (field == 2) {
          if (obj == null) {
            Domain.Rpg.JobType created = new JobType();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          text = reader.ReadString();
          if (text != null) {
            obj.Name = text;
          }
          continue;
        }
        if (field == 3) {
          if (obj == null) {
            Domain.Rpg.JobType created = new JobType();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          text = reader.ReadString();
          if (text != null) {
            obj.Description = text;
          }
          continue;
        }
        if (field == 4) {
          if (obj == null) {
            Domain.Rpg.JobType created = new JobType();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          text = reader.ReadString();
          if (text != null) {
            obj.IconUrl = text;
          }
          continue;
        }
        if (field == 5) {
          if (obj == null) {
            Domain.Rpg.JobType created = new JobType();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          intValue = reader.ReadInt32();
          obj.MonsterWanderTypeId = intValue;
          continue;
        }
        if (field == 6) {
          if (obj == null) {
            Domain.Rpg.JobType created = new JobType();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          // New SpellGroups are appended to an existing list, and a new list is assigned only when
          // the property was null.
          IList<SpellGroup> groups = obj.SpellGroups;
          IList<SpellGroup> oldGroups = groups;
          if (groups == null) {
            groups = new List<SpellGroup>();
          }
          intValue = reader.FieldNumber;
          do {
            IList<SpellGroup> list = groups;
            ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
            Domain.Rpg.SpellGroup item = Read((Domain.Rpg.SpellGroup)null, reader);
            ProtoReader.EndSubItem(token, reader);
            list.Add(item);
          } while (reader.TryReadFieldHeader(intValue));
          oldGroups = (object)oldGroups == (object)groups ? null : groups;
          if (oldGroups != null) {
            obj.SpellGroups = oldGroups;
          }
          continue;
        }
        if (field == 7) {
          if (obj == null) {
            Domain.Rpg.JobType created = new JobType();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          text = reader.ReadString();
          if (text != null) {
            obj.ArtUrl = text;
          }
          continue;
        }
        if (field == 8) {
          if (obj == null) {
            Domain.Rpg.JobType created = new JobType();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          intValue = reader.ReadInt32();
          obj.Version = intValue;
          continue;
        }
        // Unknown fields are skipped, but they still cause the object to be created.
        if (obj == null) {
          Domain.Rpg.JobType created = new JobType();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        reader.SkipField();
      }
      // An empty sub-item returns a default JobType, never null.
      if (obj == null) {
        Domain.Rpg.JobType created = new JobType();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      }
      return obj;
    }
    /// <summary>
    /// Writes every LineGenParameters member unconditionally, because none of them is a reference
    /// type. Int members use varint encoding and float members use fixed 4-byte encoding.
    /// </summary>
    private static void Write(LineGenParameters obj, ProtoWriter writer) {
      if (obj.GetType() != typeof(LineGenParameters)) {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LineGenParameters), obj.GetType());
      }
      // As a varint, a small non-negative int such as 3 takes one byte. A negative Int32 is
      // sign-extended to 64 bits and takes ten bytes.
      int widthSize = obj.WidthSize;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(widthSize, writer);
      int minWidthSize = obj.MinWidthSize;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(minWidthSize, writer);
      int maxWidthSize = obj.MaxWidthSize;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(maxWidthSize, writer);
      int widthSizeChangeAmount = obj.WidthSizeChangeAmount;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteInt32(widthSizeChangeAmount, writer);
      float widthSizeChangeChance = obj.WidthSizeChangeChance;
      // Fixed32 (wire type 5) stores the float as 4 little-endian IEEE bytes. A chance of 0.5 is
      // therefore tag byte 45 ((5 << 3) | 5) plus four data bytes.
      ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
      ProtoWriter.WriteSingle(widthSizeChangeChance, writer);
      float widthPosShiftChance = obj.WidthPosShiftChance;
      ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
      ProtoWriter.WriteSingle(widthPosShiftChance, writer);
      int widthPosShiftSize = obj.WidthPosShiftSize;
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
      ProtoWriter.WriteInt32(widthPosShiftSize, writer);
      int initialNoPosShiftLength = obj.InitialNoPosShiftLength;
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
      ProtoWriter.WriteInt32(initialNoPosShiftLength, writer);
      float maxWidthPosDrift = obj.MaxWidthPosDrift;
      ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, writer);
      ProtoWriter.WriteSingle(maxWidthPosDrift, writer);
      int seed = obj.Seed;
      ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
      ProtoWriter.WriteInt32(seed, writer);
      int xRadius = obj.XRadius;
      ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
      ProtoWriter.WriteInt32(xRadius, writer);
      int yRadius = obj.YRadius;
      ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
      ProtoWriter.WriteInt32(yRadius, writer);
      float linePathNoiseScale = obj.LinePathNoiseScale;
      ProtoWriter.WriteFieldHeader(13, WireType.Fixed32, writer);
      ProtoWriter.WriteSingle(linePathNoiseScale, writer);
    }
    /// <summary>
    /// Reads LineGenParameters by matching each field number to its member. Members whose fields
    /// are absent keep their default or existing values.
    /// </summary>
    private static Domain.Rpg.LineGenParameters Read(Domain.Rpg.LineGenParameters obj, ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
        int intValue;
        if (field == 1) {
          if (obj == null) {
            Domain.Rpg.LineGenParameters created = new LineGenParameters();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          intValue = reader.ReadInt32();
          obj.WidthSize = intValue;
          continue;
        }
        if (field == 2) {
          if (obj == null) {
            Domain.Rpg.LineGenParameters created = new LineGenParameters();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          intValue = reader.ReadInt32();
          obj.MinWidthSize = intValue;
          continue;
        }
        if (field == 3) {
          if (obj == null) {
            Domain.Rpg.LineGenParameters created = new LineGenParameters();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          intValue = reader.ReadInt32();
          obj.MaxWidthSize = intValue;
          continue;
        }
        if (field == 4) {
          if (obj == null) {
            Domain.Rpg.LineGenParameters created = new LineGenParameters();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          intValue = reader.ReadInt32();
          obj.WidthSizeChangeAmount = intValue;
          continue;
        }
        // ReadSingle reads the fields written as Fixed32 (5, 6, 9 and 13). The remaining numbered
        // fields are read as Int32 varints.
        float floatValue;
        if (field == 5) {
          if (obj == null) {
            Domain.Rpg.LineGenParameters created = new LineGenParameters();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          floatValue = reader.ReadSingle();
          obj.WidthSizeChangeChance = floatValue;
          continue;
        }
        if (field == 6) {
          if (obj == null) {
            Domain.Rpg.LineGenParameters created = new LineGenParameters();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          floatValue = reader.ReadSingle();
          obj.WidthPosShiftChance = floatValue;
          continue;
        }
        if (field == 7) {
          if (obj == null) {
            Domain.Rpg.LineGenParameters created = new LineGenParameters();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          intValue = reader.ReadInt32();
          obj.WidthPosShiftSize = intValue;
          continue;
        }
        if (field == 8) {
          if (obj == null) {
            Domain.Rpg.LineGenParameters created = new LineGenParameters();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          intValue = reader.ReadInt32();
          obj.InitialNoPosShiftLength = intValue;
          continue;
        }
        if (field == 9) {
          if (obj == null) {
            Domain.Rpg.LineGenParameters created = new LineGenParameters();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          floatValue = reader.ReadSingle();
          obj.MaxWidthPosDrift = floatValue;
          continue;
        }
        if (field == 10) {
          if (obj == null) {
            Domain.Rpg.LineGenParameters created = new LineGenParameters();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          intValue = reader.ReadInt32();
          obj.Seed = intValue;
          continue;
        }
        if (field == 11) {
          if (obj == null) {
            Domain.Rpg.LineGenParameters created = new LineGenParameters();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          intValue = reader.ReadInt32();
          obj.XRadius = intValue;
          continue;
        }
        if (field == 12) {
          if (obj == null) {
            Domain.Rpg.LineGenParameters created = new LineGenParameters();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          intValue = reader.ReadInt32();
          obj.YRadius = intValue;
          continue;
        }
        if (field == 13) {
          if (obj == null) {
            Domain.Rpg.LineGenParameters created = new LineGenParameters();
            ProtoReader.NoteObject(created, reader);
            obj = created;
          }
          floatValue = reader.ReadSingle();
          obj.LinePathNoiseScale = floatValue;
          continue;
        }
        // Skipped unknown fields still lead to a non-null result.
        if (obj == null) {
          Domain.Rpg.LineGenParameters created = new LineGenParameters();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        reader.SkipField();
      }
      // An empty sub-item yields new LineGenParameters with default member values.
      if (obj == null) {
        Domain.Rpg.LineGenParameters created = new LineGenParameters();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      }
      return obj;
    }

    /// <summary>
    /// Writes MoveToZoneData as fields 1 to 6, preceded by field 30147 for the
    /// PelnevikMoveToZoneData subtype.
    /// </summary>
    private static void Write(Domain.Rpg.MoveToZoneData obj, ProtoWriter writer) {
      Domain.Pelnevik.PelnevikMoveToZoneData pelnevikData = obj as Domain.Pelnevik.PelnevikMoveToZoneData;
      SubItemToken token;
      // The PelnevikMoveToZoneData subtype is written first under field 30147, before the base
      // fields, on the same pattern as Faction. Any other derived type throws.
      if (obj is Domain.Pelnevik.PelnevikMoveToZoneData) {
        ProtoWriter.WriteFieldHeader(30147, WireType.String, writer);
        // As with the Faction header, the subtype's sub-item is opened with a null instance, while
        // the nested members below pass their own object.
        token = ProtoWriter.StartSubItem(null, writer);
        Write(pelnevikData, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      else if (obj.GetType() != typeof(MoveToZoneData)) {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MoveToZoneData), obj.GetType());
      }
      // ch is written through the Write overload for IMonster as a sub-item under field 1, and is
      // left out when null.
      IMonster monster = obj.ch;
      if (monster != null) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        token = ProtoWriter.StartSubItem(monster, writer);
        Write(monster, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      string entrance = obj.entrance;
      if (entrance != null) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(entrance, writer);
      }
      // callback is nested as a sub-item under field 3 only when non-null.
      GameStateObjectDelegate callback = obj.callback;
      if (callback != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        token = ProtoWriter.StartSubItem(callback, writer);
        Write(callback, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      // WorldId and ZoneId are written on every call, even when zero. The nullable WorldStub
      // follows as a sub-item under field 6.
      int worldId = obj.WorldId;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteInt32(worldId, writer);
      int zoneId = obj.ZoneId;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoWriter.WriteInt32(zoneId, writer);
      StubWorldObject worldStub = obj.WorldStub;
      if (worldStub != null) {
        ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
        token = ProtoWriter.StartSubItem(worldStub, writer);
        Write(worldStub, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
  }
