/*
 * Converts several Rpg domain types to and from protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader. Each Write overload first rejects any runtime subtype of its
 * declared type. It then emits each field as a numbered header plus value, and nested objects go
 * inside StartSubItem/EndSubItem blocks handled by the matching overload. Each Read overload loops
 * over field headers, dispatches on the field number, creates its instance lazily, skips unknown
 * numbers and never returns null. A Write and its Read must agree on field numbers and wire types,
 * because stored or transmitted data depends on both sides matching.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class ProtoModelClass : TypeModel {
	/// <summary>
	/// Fills obj from the current message, or a new SpellDamageData when obj is null, and returns
	/// it. ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, and
	/// that ends the loop. Fields absent from the stream keep whatever value obj already held, so
	/// passing an existing instance merges the stream into it.
	/// </summary>
	private static global::Domain.Rpg.SpellDamageData Read(global::Domain.Rpg.SpellDamageData obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			// value holds the monster returned by the nested read in cases 1 and 2, and is checked
			// before it is stored.
			global::Domain.Rpg.IMonster value;
			// item is reset to obj on every pass, so each case works on the instance created so
			// far; once created, obj and item stay the same object.
			Domain.Rpg.SpellDamageData item = obj;
			
			switch (num)
			{
				case 1:
				{
					// The instance is created at the first field of any number, so an empty
					// message instead reaches the fallback after the loop. NoteObject registers
					// the new instance with the reader before any field is applied to it.
					if (obj == null)
					{
						global::Domain.Rpg.SpellDamageData created = new global::Domain.Rpg.SpellDamageData();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					// The current Attacker is passed into the IMonster overload so an existing
					// monster can be filled in place; when it is null, that overload receives
					// null.
					global::Domain.Rpg.IMonster attacker = item.Attacker;
					// StartSubItem limits the reader to this length-prefixed sub-message, so the
					// nested loop stops at its end. EndSubItem must get the same token to restore
					// the outer limit; without it the rest of this message would be read from the
					// wrong position.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::Domain.Rpg.IMonster readAttacker = ProtoModelClass.Read(attacker, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					value = readAttacker;
					// A null result leaves the existing Attacker in place instead of clearing it.
					if (value != null)
					{
						item.Attacker = value;
					}
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellDamageData created = new global::Domain.Rpg.SpellDamageData();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					// Victim follows the same merge-in-place pattern as Attacker, under field 2.
					global::Domain.Rpg.IMonster victim = item.Victim;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::Domain.Rpg.IMonster readVictim = ProtoModelClass.Read(victim, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					value = readVictim;
					if (value != null)
					{
						item.Victim = value;
					}
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellDamageData created = new global::Domain.Rpg.SpellDamageData();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					// ElementId is a varint 32-bit integer. If field 3 appears twice, the later
					// value wins, since each occurrence simply assigns.
					int elementId = reader.ReadInt32();
					item.ElementId = elementId;
					break;
				}
				case 4:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellDamageData created = new global::Domain.Rpg.SpellDamageData();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					// Fields 4 to 8 are doubles read as 8-byte values and assigned directly. No
					// null guard is needed because double is a value type.
					double baseDamage = reader.ReadDouble();
					item.BaseDamage = baseDamage;
					break;
				}
				case 5:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellDamageData created = new global::Domain.Rpg.SpellDamageData();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					double weaponDamageScaling = reader.ReadDouble();
					item.WeaponDamageScaling = weaponDamageScaling;
					break;
				}
				case 6:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellDamageData created = new global::Domain.Rpg.SpellDamageData();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					double bonusDamageScaling = reader.ReadDouble();
					item.BonusDamageScaling = bonusDamageScaling;
					break;
				}
				case 7:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellDamageData created = new global::Domain.Rpg.SpellDamageData();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					double damageScaling = reader.ReadDouble();
					item.DamageScaling = damageScaling;
					break;
				}
				case 8:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellDamageData created = new global::Domain.Rpg.SpellDamageData();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					double bonusCritPercent = reader.ReadDouble();
					item.BonusCritPercent = bonusCritPercent;
					break;
				}
				default:
				{
					// Unknown field numbers still cause the instance to be created, so a message
					// holding only unknown fields yields a fresh object.
					if (obj == null)
					{
						global::Domain.Rpg.SpellDamageData created = new global::Domain.Rpg.SpellDamageData();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					// SkipField discards the payload according to its wire type so the next header
					// is read from the right position; streams carrying extra field numbers
					// therefore still load.
					reader.SkipField();
					break;
				}
			}
		}
		// Reached only when the message had no fields and no instance was passed in, which
		// guarantees a non-null return.
		if (obj == null)
		{
			global::Domain.Rpg.SpellDamageData created = new global::Domain.Rpg.SpellDamageData();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes Id as field 1 and Group as nested field 2, leaving out each one that is null. The
	/// exact-type check runs first, so a subclass of SpellGenData throws instead of being written
	/// with only these fields.
	/// </summary>
	private static void Write(global::Domain.Rpg.SpellGenData obj, global::ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::Domain.Rpg.SpellGenData))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.SpellGenData), obj.GetType());
		}
		string id = obj.Id;
		if (id != null)
		{
			// WireType.String marks a length-delimited value; the string is written with its
			// length prefix after the header.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(id, writer);
		}
		global::Domain.Rpg.SpellGroup group = obj.Group;
		if (group != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			// StartSubItem opens a length-prefixed block for the nested SpellGroup, whose overload
			// writes its four fields; EndSubItem completes the block, so the two calls must stay
			// paired around the nested write.
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(group, writer);
			ProtoModelClass.Write(group, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
	}
	/// <summary>
	/// Uses the same lazy-create-then-apply loop as the other Read overloads: field 1 is the string
	/// Id and field 2 is a nested SpellGroup merged into the current Group.
	/// </summary>
	private static global::Domain.Rpg.SpellGenData Read(global::Domain.Rpg.SpellGenData obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			global::Domain.Rpg.SpellGenData item = obj;
			switch (num)
			{
				case 1:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellGenData created = new global::Domain.Rpg.SpellGenData();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					string id = reader.ReadString();
					if (id != null)
					{
						item.Id = id;
					}
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellGenData created = new global::Domain.Rpg.SpellGenData();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					// The existing Group is handed to the SpellGroup Read, which fills it in place
					// when it is non-null. That Read never returns null, so Group is always set
					// once field 2 appears.
					global::Domain.Rpg.SpellGroup group = item.Group;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::Domain.Rpg.SpellGroup spellGroup = ProtoModelClass.Read(group, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					global::Domain.Rpg.SpellGroup spellGroup2 = spellGroup;
					if (spellGroup2 != null)
					{
						item.Group = spellGroup2;
					}
					break;
				}
				default:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellGenData created = new global::Domain.Rpg.SpellGenData();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					reader.SkipField();
					break;
				}
			}
		}
		if (obj == null)
		{
			global::Domain.Rpg.SpellGenData created = new global::Domain.Rpg.SpellGenData();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes all four fields unconditionally because each is a value type, so a zero Power or id
	/// is still emitted. Example: Power 1.5 with ElementTypeId 2 gives a field 1 Fixed32 header
	/// with four float bytes, then a field 2 varint 2, then fields 3 and 4.
	/// </summary>
	private static void Write(global::Domain.Rpg.SpellGroup obj, global::ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::Domain.Rpg.SpellGroup))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.SpellGroup), obj.GetType());
		}
		float power = obj.Power;
		// Fixed32 stores the float in exactly four bytes, matching ReadSingle in the Read overload
		// below.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
		global::ProtoBuf.ProtoWriter.WriteSingle(power, writer);
		int elementTypeId = obj.ElementTypeId;
		// Variant is protobuf-net's name for the varint wire type. Small non-negative ids take one
		// byte, but a negative int32 encoded this way takes ten.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(elementTypeId, writer);
		int spellCategoryId = obj.SpellCategoryId;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(spellCategoryId, writer);
		int spellTargetId = obj.SpellTargetId;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(spellTargetId, writer);
	}
	/// <summary>
	/// Returns obj with fields 1 to 4 applied. The header numbers match the SpellGroup Write above,
	/// so renumbering either side breaks round trips with existing data.
	/// </summary>
	private static global::Domain.Rpg.SpellGroup Read(global::Domain.Rpg.SpellGroup obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			global::Domain.Rpg.SpellGroup item = obj;
			switch (num)
			{
				case 1:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellGroup created = new global::Domain.Rpg.SpellGroup();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					// Power is read as a four-byte float to mirror the Fixed32 write.
					float power = reader.ReadSingle();
					item.Power = power;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellGroup created = new global::Domain.Rpg.SpellGroup();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					int elementTypeId = reader.ReadInt32();
					item.ElementTypeId = elementTypeId;
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellGroup created = new global::Domain.Rpg.SpellGroup();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					int spellCategoryId = reader.ReadInt32();
					item.SpellCategoryId = spellCategoryId;
					break;
				}
				case 4:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellGroup created = new global::Domain.Rpg.SpellGroup();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					int spellTargetId = reader.ReadInt32();
					item.SpellTargetId = spellTargetId;
					break;
				}
				default:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellGroup created = new global::Domain.Rpg.SpellGroup();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					reader.SkipField();
					break;
				}
			}
		}
		if (obj == null)
		{
			global::Domain.Rpg.SpellGroup created = new global::Domain.Rpg.SpellGroup();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// MonsterId is left out when null, but LastHitTime and NumHits are always written, including
	/// the default DateTime and a zero count.
	/// </summary>
	private static void Write(global::Domain.Rpg.SpellHit obj, global::ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::Domain.Rpg.SpellHit))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.SpellHit), obj.GetType());
		}
		string monsterId = obj.MonsterId;
		if (monsterId != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(monsterId, writer);
		}
		DateTime lastHitTime = obj.LastHitTime;
		// The DateTime goes out under a length-delimited header and is encoded by BclHelpers, so
		// the Read side must decode it with BclHelpers.ReadDateTime rather than a plain integer
		// read.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
		global::ProtoBuf.BclHelpers.WriteDateTime(lastHitTime, writer);
		int numHits = obj.NumHits;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(numHits, writer);
	}
	/// <summary>
	/// Applies MonsterId, LastHitTime and NumHits as they arrive; a null string from the reader
	/// leaves the current MonsterId in place.
	/// </summary>
	private static global::Domain.Rpg.SpellHit Read(global::Domain.Rpg.SpellHit obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			global::Domain.Rpg.SpellHit item = obj;
			switch (num)
			{
				case 1:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellHit created = new global::Domain.Rpg.SpellHit();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					string monsterId = reader.ReadString();
					if (monsterId != null)
					{
						item.MonsterId = monsterId;
					}
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellHit created = new global::Domain.Rpg.SpellHit();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					// Decodes the value written by BclHelpers.WriteDateTime in the matching Write.
					DateTime lastHitTime = global::ProtoBuf.BclHelpers.ReadDateTime(reader);
					item.LastHitTime = lastHitTime;
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellHit created = new global::Domain.Rpg.SpellHit();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					// NumHits is assigned rather than added to, so reading into an existing
					// SpellHit replaces its count.
					int numHits = reader.ReadInt32();
					item.NumHits = numHits;
					break;
				}
				default:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellHit created = new global::Domain.Rpg.SpellHit();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					reader.SkipField();
					break;
				}
			}
		}
		if (obj == null)
		{
			global::Domain.Rpg.SpellHit created = new global::Domain.Rpg.SpellHit();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes the scalar fields, then each WeightedName of PrefixSpellNames and SuffixSpellNames as
	/// its own field 5 or 6 entry, then ArtUrl and Version. Stream order follows this method, but
	/// Read dispatches by number and does not depend on that order.
	/// </summary>
	private static void Write(global::Domain.Rpg.SpellTarget obj, global::ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::Domain.Rpg.SpellTarget))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.SpellTarget), obj.GetType());
		}
		int id = obj.Id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
		string name = obj.Name;
		if (name != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(name, writer);
		}
		string description = obj.Description;
		if (description != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(description, writer);
		}
		string iconUrl = obj.IconUrl;
		if (iconUrl != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(iconUrl, writer);
		}
		IList<global::Domain.WeightedName> list = obj.PrefixSpellNames;
		if (list != null)
		{
			// Each element gets its own header and length-prefixed block rather than one packed
			// block, which is the layout the do-while loop in Read expects. An empty list and a
			// null list produce the same output.
			foreach (global::Domain.WeightedName current in list)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
				ProtoModelClass.Write(current, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		IList<global::Domain.WeightedName> list2 = obj.SuffixSpellNames;
		if (list2 != null)
		{
			foreach (global::Domain.WeightedName current2 in list2)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current2, writer);
				ProtoModelClass.Write(current2, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		string artUrl = obj.ArtUrl;
		if (artUrl != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(artUrl, writer);
		}
		int version = obj.Version;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(version, writer);
	}
	/// <summary>
	/// Each known case ends with continue, and any unmatched field number falls out of the switch
	/// to the code after it. That code creates the instance if needed and skips the field, which
	/// gives the same result as a default case.
	/// </summary>
	private static global::Domain.Rpg.SpellTarget Read(global::Domain.Rpg.SpellTarget obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			global::Domain.Rpg.SpellTarget item = obj;
			switch (num)
			{
				case 1:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellTarget created = new global::Domain.Rpg.SpellTarget();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					int id = reader.ReadInt32();
					item.Id = id;
					continue;
				}
				case 2:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellTarget created = new global::Domain.Rpg.SpellTarget();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					string name = reader.ReadString();
					if (name != null)
					{
						item.Name = name;
					}
					continue;
				}
				case 3:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellTarget created = new global::Domain.Rpg.SpellTarget();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					string description = reader.ReadString();
					if (description != null)
					{
						item.Description = description;
					}
					continue;
				}
				case 4:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellTarget created = new global::Domain.Rpg.SpellTarget();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					string iconUrl = reader.ReadString();
					if (iconUrl != null)
					{
						item.IconUrl = iconUrl;
					}
					continue;
				}
				case 5:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellTarget created = new global::Domain.Rpg.SpellTarget();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					// An existing list is reused, so incoming elements are appended to what
					// PrefixSpellNames already holds; a new List is made only when the property is
					// null.
					IList<global::Domain.WeightedName> names = item.PrefixSpellNames;
					IList<global::Domain.WeightedName> original = names;
					if (names == null)
					{
						names = new List<global::Domain.WeightedName>();
					}
					// FieldNumber is captured so TryReadFieldHeader can check whether the next
					// header is field 5 again. It consumes the header only on a match, so
					// consecutive entries are read here and any other field is left for the outer
					// loop. Example: headers 5, 5, 6 read two prefix names here, then the outer
					// loop sees 6.
					int fieldNumber = reader.FieldNumber;
					do
					{
						IList<global::Domain.WeightedName> target = names;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// null is passed, so each element is read into a new WeightedName instead
						// of being merged with an existing one.
						global::Domain.WeightedName weightedName = ProtoModelClass.Read((global::Domain.WeightedName)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(weightedName);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					// If the list is the one already on the property, elements were appended in
					// place and the setter is skipped; only a newly created list is assigned back.
					// Example: headers 5, 6, 5 enter this case twice, and the second pass appends
					// to the list stored by the first.
					original = ((original == names) ? null : names);
					IList<global::Domain.WeightedName> list = original;
					if (list != null)
					{
						item.PrefixSpellNames = list;
					}
					continue;
				}
				case 6:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellTarget created = new global::Domain.Rpg.SpellTarget();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					// SuffixSpellNames uses the same append-or-create logic under field 6.
					IList<global::Domain.WeightedName> names = item.SuffixSpellNames;
					IList<global::Domain.WeightedName> original = names;
					if (names == null)
					{
						names = new List<global::Domain.WeightedName>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						IList<global::Domain.WeightedName> target = names;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						global::Domain.WeightedName weightedName2 = ProtoModelClass.Read((global::Domain.WeightedName)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						target.Add(weightedName2);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					original = ((original == names) ? null : names);
					IList<global::Domain.WeightedName> list2 = original;
					if (list2 != null)
					{
						item.SuffixSpellNames = list2;
					}
					continue;
				}
				case 7:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellTarget created = new global::Domain.Rpg.SpellTarget();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					string artUrl = reader.ReadString();
					if (artUrl != null)
					{
						item.ArtUrl = artUrl;
					}
					continue;
				}
				case 8:
				{
					if (obj == null)
					{
						global::Domain.Rpg.SpellTarget created = new global::Domain.Rpg.SpellTarget();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					int version = reader.ReadInt32();
					item.Version = version;
					continue;
				}
			}
			// Reached only for field numbers outside 1 to 8, since every known case continues the
			// loop.
			if (obj == null)
			{
				global::Domain.Rpg.SpellTarget created = new global::Domain.Rpg.SpellTarget();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.SkipField();
		}
		if (obj == null)
		{
			global::Domain.Rpg.SpellTarget created = new global::Domain.Rpg.SpellTarget();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Id and Version are always written, while string fields 2 to 5 are written only when
	/// non-null. A StatType with only Id set therefore produces just fields 1 and 6.
	/// </summary>
	private static void Write(global::Domain.Rpg.StatType obj, global::ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::Domain.Rpg.StatType))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.StatType), obj.GetType());
		}
		int id = obj.Id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
		string name = obj.Name;
		if (name != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(name, writer);
		}
		string description = obj.Description;
		if (description != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(description, writer);
		}
		string iconUrl = obj.IconUrl;
		if (iconUrl != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(iconUrl, writer);
		}
		string artUrl = obj.ArtUrl;
		if (artUrl != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(artUrl, writer);
		}
		int version = obj.Version;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(version, writer);
	}
	/// <summary>
	/// Mirrors the StatType Write, with ints for fields 1 and 6 and strings for fields 2 to 5; a
	/// null string leaves the existing value in place.
	/// </summary>
	private static global::Domain.Rpg.StatType Read(global::Domain.Rpg.StatType obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			global::Domain.Rpg.StatType item = obj;
			switch (num)
			{
				case 1:
				{
					if (obj == null)
					{
						global::Domain.Rpg.StatType created = new global::Domain.Rpg.StatType();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					int id = reader.ReadInt32();
					item.Id = id;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						global::Domain.Rpg.StatType created = new global::Domain.Rpg.StatType();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					string name = reader.ReadString();
					if (name != null)
					{
						item.Name = name;
					}
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						global::Domain.Rpg.StatType created = new global::Domain.Rpg.StatType();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					string description = reader.ReadString();
					if (description != null)
					{
						item.Description = description;
					}
					break;
				}
				case 4:
				{
					if (obj == null)
					{
						global::Domain.Rpg.StatType created = new global::Domain.Rpg.StatType();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					string iconUrl = reader.ReadString();
					if (iconUrl != null)
					{
						item.IconUrl = iconUrl;
					}
					break;
				}
				case 5:
				{
					if (obj == null)
					{
						global::Domain.Rpg.StatType created = new global::Domain.Rpg.StatType();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					string artUrl = reader.ReadString();
					if (artUrl != null)
					{
						item.ArtUrl = artUrl;
					}
					break;
				}
				case 6:
				{
					if (obj == null)
					{
						global::Domain.Rpg.StatType created = new global::Domain.Rpg.StatType();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					int version = reader.ReadInt32();
					item.Version = version;
					break;
				}
				default:
				{
					if (obj == null)
					{
						global::Domain.Rpg.StatType created = new global::Domain.Rpg.StatType();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					reader.SkipField();
					break;
				}
			}
		}
		if (obj == null)
		{
			global::Domain.Rpg.StatType created = new global::Domain.Rpg.StatType();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Performs only the exact-type check and writes no fields, so an SV is encoded as an empty
	/// message.
	/// </summary>
	private static void Write(global::Domain.Rpg.SV obj, global::ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::Domain.Rpg.SV))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.SV), obj.GetType());
		}
	}
	/// <summary>
	/// Every field found is skipped, so any content is discarded and the caller gets the passed-in
	/// SV unchanged or a new one. An SV is created at the first field or after the loop, so null is
	/// never returned.
	/// </summary>
	private static global::Domain.Rpg.SV Read(global::Domain.Rpg.SV obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				global::Domain.Rpg.SV created = new global::Domain.Rpg.SV();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.SkipField();
		}
		if (obj == null)
		{
			global::Domain.Rpg.SV created = new global::Domain.Rpg.SV();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes StatTypeId as an int32 and Base, Scale, Curr and Max as int64 varints, all
	/// unconditionally. Example: StatTypeId 3 and Base 100 with zeros elsewhere still emits five
	/// headers, and each zero value takes one byte.
	/// </summary>
	private static void Write(global::Domain.Rpg.Stat obj, global::ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::Domain.Rpg.Stat))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.Stat), obj.GetType());
		}
		int statTypeId = obj.StatTypeId;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(statTypeId, writer);
		// @base escapes the C# keyword base so it can serve as a local name.
		long @base = obj.Base;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(@base, writer);
		long scale = obj.Scale;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(scale, writer);
		long curr = obj.Curr;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(curr, writer);
		long max = obj.Max;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(max, writer);
	}
	/// <summary>
	/// Assigns each field as it arrives. A stream without field 4 leaves Curr at whatever obj held,
	/// or at whatever a new Stat starts with.
	/// </summary>
	private static global::Domain.Rpg.Stat Read(global::Domain.Rpg.Stat obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			global::Domain.Rpg.Stat item = obj;
			switch (num)
			{
				case 1:
				{
					if (obj == null)
					{
						global::Domain.Rpg.Stat created = new global::Domain.Rpg.Stat();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					int statTypeId = reader.ReadInt32();
					item.StatTypeId = statTypeId;
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						global::Domain.Rpg.Stat created = new global::Domain.Rpg.Stat();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					// Base, Scale, Curr and Max are read with ReadInt64, matching the 64-bit width
					// used by the Write overload.
					long @base = reader.ReadInt64();
					item.Base = @base;
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						global::Domain.Rpg.Stat created = new global::Domain.Rpg.Stat();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					long scale = reader.ReadInt64();
					item.Scale = scale;
					break;
				}
				case 4:
				{
					if (obj == null)
					{
						global::Domain.Rpg.Stat created = new global::Domain.Rpg.Stat();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					long curr = reader.ReadInt64();
					item.Curr = curr;
					break;
				}
				case 5:
				{
					if (obj == null)
					{
						global::Domain.Rpg.Stat created = new global::Domain.Rpg.Stat();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					long max = reader.ReadInt64();
					item.Max = max;
					break;
				}
				default:
				{
					if (obj == null)
					{
						global::Domain.Rpg.Stat created = new global::Domain.Rpg.Stat();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						item = created;
						obj = created;
					}
					reader.SkipField();
					break;
				}
			}
		}
		if (obj == null)
		{
			global::Domain.Rpg.Stat created = new global::Domain.Rpg.Stat();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
}
