/*
 * Serializes and deserializes several game data types with protobuf-net's ProtoWriter and
 * ProtoReader, as part of the ProtoModelClass type model. Each Write method emits an object's
 * members in field-number order. Each Read method consumes field headers until the current message
 * ends, merging values into an object it is given or creating one on first need. Nested objects
 * and list items are bracketed by StartSubItem and EndSubItem on both sides. The overloads call
 * one another to handle those nested types. Where a type has both a Write and a Read here, their
 * field numbers must agree, or values land in the wrong member or are skipped.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Domain.Rpg;

public sealed partial class ProtoModelClass : TypeModel
{	
	/// <summary>
	/// Reads a MoveToZoneData, merging into existingValue when one is given. Fields 1 to 6 are base
	/// members. Field 30147 carries the PelnevikMoveToZoneData subtype, so the returned object may
	/// be of that subtype.
	/// </summary>
	private static global::Domain.Rpg.MoveToZoneData Read(global::Domain.Rpg.MoveToZoneData existingValue, ProtoReader source) {
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, so the loop
		// reads only this MoveToZoneData's fields and then hands control back to the caller.
		while (source.ReadFieldHeader() > 0)
		switch (source.FieldNumber)
			{
				case 1: {
						// The object is made only when a field actually arrives, and NoteObject
						// registers it with the reader at once, before any nested member is read.
						if(existingValue == null) { existingValue = new Domain.Rpg.MoveToZoneData(); ProtoReader.NoteObject(existingValue, source); }
						// The current ch is handed to the nested Read as its starting value
						// instead of a fresh object.
						global::Domain.Rpg.IMonster tmp_1 = existingValue.ch;
						// StartSubItem bounds the reader to this length-prefixed sub-message; the
						// matching EndSubItem with the same token must follow the nested Read so
						// the reader resumes at this message's next field.
						SubItemToken token_1 = ProtoReader.StartSubItem(source);
						global::Domain.Rpg.IMonster tmp_1_res = ProtoModelClass.Read(tmp_1, source);
						ProtoReader.EndSubItem(token_1, source);
						{global::Domain.Rpg.IMonster tmp = tmp_1_res;
						// A null result leaves the previous ch in place instead of clearing it.
						if (tmp != null) existingValue.ch = tmp;}
						break;
				} case 2: {
						if(existingValue == null) { existingValue = new Domain.Rpg.MoveToZoneData(); ProtoReader.NoteObject(existingValue, source); }
						{string tmp = source.ReadString();
						// Null strings are not assigned, so an entrance set earlier survives.
						if (tmp != null) existingValue.entrance = tmp;}
						break;
				} case 3: {
						if(existingValue == null) { existingValue = new Domain.Rpg.MoveToZoneData(); ProtoReader.NoteObject(existingValue, source); }
						// The callback follows the same pattern as ch: the nested Read starts from
						// the current value, inside its own sub-item.
						global::Domain.GameStateObjectDelegate tmp_1 = existingValue.callback;
						SubItemToken token_1 = ProtoReader.StartSubItem(source);
						global::Domain.GameStateObjectDelegate tmp_1_res = ProtoModelClass.Read(tmp_1, source);
						ProtoReader.EndSubItem(token_1, source);
						{global::Domain.GameStateObjectDelegate tmp = tmp_1_res;
						if (tmp != null) existingValue.callback = tmp;}
						break;
				} case 4: {
						if(existingValue == null) { existingValue = new Domain.Rpg.MoveToZoneData(); ProtoReader.NoteObject(existingValue, source); }
						{int tmp = (int)source.ReadInt32();
						existingValue.WorldId = tmp;} // primitive property can't expose direct reference; always reassign
						break;
				} case 5: {
						if(existingValue == null) { existingValue = new Domain.Rpg.MoveToZoneData(); ProtoReader.NoteObject(existingValue, source); }
						{int tmp = (int)source.ReadInt32();
						existingValue.ZoneId = tmp;} // primitive property can't expose direct reference; always reassign
						break;
				} case 6: {
						if(existingValue == null) { existingValue = new Domain.Rpg.MoveToZoneData(); ProtoReader.NoteObject(existingValue, source); }
						// WorldStub uses the same merge pattern as fields 1 and 3.
						global::Domain.Rpg.StubWorldObject tmp_1 = existingValue.WorldStub;
						SubItemToken token_1 = ProtoReader.StartSubItem(source);
						global::Domain.Rpg.StubWorldObject tmp_1_res = ProtoModelClass.Read(tmp_1, source);
						ProtoReader.EndSubItem(token_1, source);
						{global::Domain.Rpg.StubWorldObject tmp = tmp_1_res;
						if (tmp != null) existingValue.WorldStub = tmp;}
						break;
				} case 30147: {
						// Earlier fields may already have built a plain MoveToZoneData. If so, it
						// is swapped for a PelnevikMoveToZoneData and those fields are merged into
						// it, so nothing read so far is lost.
						if(existingValue != null && !(existingValue is global::Domain.Pelnevik.PelnevikMoveToZoneData)) {
							// The new subtype instance is registered with the reader before Merge
							// copies the already-read members into it.
							global::Domain.Pelnevik.PelnevikMoveToZoneData created = new Domain.Pelnevik.PelnevikMoveToZoneData();
							ProtoReader.NoteObject(created, source);
							// The merged object, cast back to the base type, replaces
							// existingValue, so the caller receives the subtype.
							existingValue = (global::Domain.Rpg.MoveToZoneData)global::ProtoBuf.ProtoReader.Merge(source, existingValue, created);
						}
						// When no earlier field arrived, existingValue is still null here, so the
						// nested Read gets nothing to build on and its result becomes the whole
						// object.
						global::Domain.Pelnevik.PelnevikMoveToZoneData tmp_2 = (global::Domain.Pelnevik.PelnevikMoveToZoneData)existingValue;
						SubItemToken token_2 = ProtoReader.StartSubItem(source);
						global::Domain.Pelnevik.PelnevikMoveToZoneData tmp_2_res = ProtoModelClass.Read(tmp_2, source);
						ProtoReader.EndSubItem(token_2, source);
						// Base fields that arrive after this one, such as a later WorldId, are
						// then written into this subtype object.
						existingValue = tmp_2_res;
						break;
				} default: {
						// Unknown field numbers are skipped instead of failing, so data carrying
						// extra fields still reads. The object is created first, so even a message
						// with only unknown fields yields one.
						if(existingValue == null) { existingValue = new Domain.Rpg.MoveToZoneData(); ProtoReader.NoteObject(existingValue, source); }
						source.SkipField();
						break;
				}
			}
		// An empty message leaves existingValue null through the loop. Creating it here gives the
		// caller a default MoveToZoneData instead of null, while an object passed in is returned
		// as is.
		if(existingValue == null) { existingValue = new Domain.Rpg.MoveToZoneData(); ProtoReader.NoteObject(existingValue, source); }
		return existingValue;
	}
	
	/// <summary>
	/// Writes a Quest as fields 1 to 7, the numbers that Read(Quest) switches on.
	/// </summary>
	private static void Write(global::Domain.Rpg.Quest instance, ProtoWriter dest) {
		// Only the exact Quest type may be written; an instance of a subclass throws instead of
		// being written as a plain Quest.
		if((object)instance.GetType() != (object)typeof(global::Domain.Rpg.Quest)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.Quest), instance.GetType());
		{int tmp = instance.Id;
		// Int fields are written even when zero. An Id of 0 still costs a header byte, 1<<3 = 8
		// for field 1 as a varint, plus one value byte.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp, dest);}
		{string tmp = instance.FullId;
		// A null string writes nothing. Reading the data back into an existing Quest therefore
		// keeps that Quest's old FullId.
		if(tmp != null) {ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
		ProtoWriter.WriteString(tmp, dest);}}
		{string tmp = instance.Name;
		if(tmp != null) {ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
		ProtoWriter.WriteString(tmp, dest);}}
		{string tmp = instance.Description;
		if(tmp != null) {ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
		ProtoWriter.WriteString(tmp, dest);}}
		{string tmp = instance.IconUrl;
		if(tmp != null) {ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
		ProtoWriter.WriteString(tmp, dest);}}
		{string tmp = instance.ArtUrl;
		if(tmp != null) {ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
		ProtoWriter.WriteString(tmp, dest);}}
		{int tmp = instance.Version;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp, dest);}
	}
	/// <summary>
	/// Reads a Quest field by field in whatever order the fields arrive. A field repeated in the
	/// data overwrites the earlier value, because each case simply assigns.
	/// </summary>
	private static global::Domain.Rpg.Quest Read(global::Domain.Rpg.Quest existingValue, ProtoReader source) {
		while (source.ReadFieldHeader() > 0)
		switch (source.FieldNumber)
			{
				case 1: {
						// Every case, default included, creates the Quest on demand, so
						// existingValue is non-null after the first header of any kind.
						if(existingValue == null) { existingValue = new Domain.Rpg.Quest(); ProtoReader.NoteObject(existingValue, source); }
						{int tmp = (int)source.ReadInt32();
						existingValue.Id = tmp;} // primitive property can't expose direct reference; always reassign
						break;
				} case 2: {
						if(existingValue == null) { existingValue = new Domain.Rpg.Quest(); ProtoReader.NoteObject(existingValue, source); }
						{string tmp = source.ReadString();
						if (tmp != null) existingValue.FullId = tmp;}
						break;
				} case 3: {
						if(existingValue == null) { existingValue = new Domain.Rpg.Quest(); ProtoReader.NoteObject(existingValue, source); }
						{string tmp = source.ReadString();
						if (tmp != null) existingValue.Name = tmp;}
						break;
				} case 4: {
						if(existingValue == null) { existingValue = new Domain.Rpg.Quest(); ProtoReader.NoteObject(existingValue, source); }
						{string tmp = source.ReadString();
						if (tmp != null) existingValue.Description = tmp;}
						break;
				} case 5: {
						if(existingValue == null) { existingValue = new Domain.Rpg.Quest(); ProtoReader.NoteObject(existingValue, source); }
						{string tmp = source.ReadString();
						if (tmp != null) existingValue.IconUrl = tmp;}
						break;
				} case 6: {
						if(existingValue == null) { existingValue = new Domain.Rpg.Quest(); ProtoReader.NoteObject(existingValue, source); }
						{string tmp = source.ReadString();
						if (tmp != null) existingValue.ArtUrl = tmp;}
						break;
				} case 7: {
						if(existingValue == null) { existingValue = new Domain.Rpg.Quest(); ProtoReader.NoteObject(existingValue, source); }
						{int tmp = (int)source.ReadInt32();
						existingValue.Version = tmp;} // primitive property can't expose direct reference; always reassign
						break;
				} default: {
						if(existingValue == null) { existingValue = new Domain.Rpg.Quest(); ProtoReader.NoteObject(existingValue, source); }
						source.SkipField();
						break;
				}
			}
		// With no fields at all, a new Quest with default members is returned.
		if(existingValue == null) { existingValue = new Domain.Rpg.Quest(); ProtoReader.NoteObject(existingValue, source); }
		return existingValue;
	}
	
	/// <summary>
	/// Writes a RaceType as fields 1 to 8, with SpellGroups as the repeated field 6 between
	/// MonsterTypeId and ArtUrl.
	/// </summary>
	private static void Write(global::Domain.Rpg.RaceType instance, ProtoWriter dest) {
		if((object)instance.GetType() != (object)typeof(global::Domain.Rpg.RaceType)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.RaceType), instance.GetType());
		{int tmp = instance.Id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp, dest);}
		{string tmp = instance.Name;
		if(tmp != null) {ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
		ProtoWriter.WriteString(tmp, dest);}}
		{string tmp = instance.Description;
		if(tmp != null) {ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
		ProtoWriter.WriteString(tmp, dest);}}
		{string tmp = instance.IconUrl;
		if(tmp != null) {ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
		ProtoWriter.WriteString(tmp, dest);}}
		{int tmp = instance.MonsterTypeId;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp, dest);}
		{global::System.Collections.Generic.IList<Domain.Rpg.SpellGroup> tmp = instance.SpellGroups;
		if(tmp != null) {
		global::System.Collections.Generic.IList<Domain.Rpg.SpellGroup> seq = tmp;
			foreach(var tmp2 in seq) {
			// Each SpellGroup gets its own field 6 header and length-delimited sub-message;
			// Read(RaceType) collects consecutive field 6 entries into one list.
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(tmp2, dest);{
			ProtoModelClass.Write(tmp2, dest);}
			ProtoWriter.EndSubItem(token, dest);}}}
		{string tmp = instance.ArtUrl;
		if(tmp != null) {ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
		ProtoWriter.WriteString(tmp, dest);}}
		{int tmp = instance.Version;
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp, dest);}
	}
	/// <summary>
	/// Reads a RaceType. The list under field 6 is gathered in runs; the other cases follow the
	/// Quest pattern.
	/// </summary>
	private static global::Domain.Rpg.RaceType Read(global::Domain.Rpg.RaceType existingValue, ProtoReader source) {
		while (source.ReadFieldHeader() > 0)
		switch (source.FieldNumber)
			{
				case 1: {
						if(existingValue == null) { existingValue = new Domain.Rpg.RaceType(); ProtoReader.NoteObject(existingValue, source); }
						{int tmp = (int)source.ReadInt32();
						existingValue.Id = tmp;} // primitive property can't expose direct reference; always reassign
						break;
				} case 2: {
						if(existingValue == null) { existingValue = new Domain.Rpg.RaceType(); ProtoReader.NoteObject(existingValue, source); }
						{string tmp = source.ReadString();
						if (tmp != null) existingValue.Name = tmp;}
						break;
				} case 3: {
						if(existingValue == null) { existingValue = new Domain.Rpg.RaceType(); ProtoReader.NoteObject(existingValue, source); }
						{string tmp = source.ReadString();
						if (tmp != null) existingValue.Description = tmp;}
						break;
				} case 4: {
						if(existingValue == null) { existingValue = new Domain.Rpg.RaceType(); ProtoReader.NoteObject(existingValue, source); }
						{string tmp = source.ReadString();
						if (tmp != null) existingValue.IconUrl = tmp;}
						break;
				} case 5: {
						if(existingValue == null) { existingValue = new Domain.Rpg.RaceType(); ProtoReader.NoteObject(existingValue, source); }
						{int tmp = (int)source.ReadInt32();
						existingValue.MonsterTypeId = tmp;} // primitive property can't expose direct reference; always reassign
						break;
				} case 6: {
						if(existingValue == null) { existingValue = new Domain.Rpg.RaceType(); ProtoReader.NoteObject(existingValue, source); }
						// The existing list is appended to, not cleared. A new List is made only
						// when SpellGroups is null.
						global::System.Collections.Generic.IList<Domain.Rpg.SpellGroup> tmp = existingValue.SpellGroups;
						global::System.Collections.Generic.IList<Domain.Rpg.SpellGroup> original = tmp;
						if(tmp == null) tmp = new System.Collections.Generic.List<Domain.Rpg.SpellGroup>();
						// readerField holds 6, so the loop keeps consuming headers while the next
						// field is also 6. TryReadFieldHeader leaves any other header unread for
						// the outer switch.
						int readerField = source.FieldNumber;
						do {
						SubItemToken token = ProtoReader.StartSubItem(source);
						// Passing null means no existing entry is merged into; each item read is
						// added to the end of the list.
						tmp.Add(ProtoModelClass.Read((global::Domain.Rpg.SpellGroup)null, source));
						ProtoReader.EndSubItem(token, source);}
						while (source.TryReadFieldHeader(readerField));
						{global::System.Collections.Generic.IList<Domain.Rpg.SpellGroup> obj = tmp;
							// A list that already belonged to the object was filled in place and
							// is not set again; only a newly made list is assigned. Example:
							// fields 6, 6, 8, 6 arrive. The first run adds two items to a new
							// list, which is assigned. The lone later 6 then appends a third item
							// to that same list without reassignment.
							if(System.Object.ReferenceEquals(obj, original)) obj = null;
							if (obj != null) existingValue.SpellGroups = obj;}
						break;
				} case 7: {
						if(existingValue == null) { existingValue = new Domain.Rpg.RaceType(); ProtoReader.NoteObject(existingValue, source); }
						{string tmp = source.ReadString();
						if (tmp != null) existingValue.ArtUrl = tmp;}
						break;
				} case 8: {
						if(existingValue == null) { existingValue = new Domain.Rpg.RaceType(); ProtoReader.NoteObject(existingValue, source); }
						{int tmp = (int)source.ReadInt32();
						existingValue.Version = tmp;} // primitive property can't expose direct reference; always reassign
						break;
				} default: {
						if(existingValue == null) { existingValue = new Domain.Rpg.RaceType(); ProtoReader.NoteObject(existingValue, source); }
						source.SkipField();
						break;
				}
			}
		if(existingValue == null) { existingValue = new Domain.Rpg.RaceType(); ProtoReader.NoteObject(existingValue, source); }
		return existingValue;
	}
	
	/// <summary>
	/// Writes a ReligionType with RaceType's layout minus MonsterTypeId, so SpellGroups is field 5
	/// and ArtUrl and Version shift down to 6 and 7.
	/// </summary>
	private static void Write(global::Domain.Rpg.ReligionType instance, ProtoWriter dest) {
		if((object)instance.GetType() != (object)typeof(global::Domain.Rpg.ReligionType)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.ReligionType), instance.GetType());
		{int tmp = instance.Id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp, dest);}
		{string tmp = instance.Name;
		if(tmp != null) {ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
		ProtoWriter.WriteString(tmp, dest);}}
		{string tmp = instance.Description;
		if(tmp != null) {ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
		ProtoWriter.WriteString(tmp, dest);}}
		{string tmp = instance.IconUrl;
		if(tmp != null) {ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
		ProtoWriter.WriteString(tmp, dest);}}
		{global::System.Collections.Generic.IList<Domain.Rpg.SpellGroup> tmp = instance.SpellGroups;
		if(tmp != null) {
		global::System.Collections.Generic.IList<Domain.Rpg.SpellGroup> seq = tmp;
			foreach(var tmp2 in seq) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(tmp2, dest);{
			ProtoModelClass.Write(tmp2, dest);}
			ProtoWriter.EndSubItem(token, dest);}}}
		{string tmp = instance.ArtUrl;
		if(tmp != null) {ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
		ProtoWriter.WriteString(tmp, dest);}}
		{int tmp = instance.Version;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp, dest);}
	}
	/// <summary>
	/// Reads a ReligionType with its list under field 5. The merge rules are those of
	/// Read(RaceType).
	/// </summary>
	private static global::Domain.Rpg.ReligionType Read(global::Domain.Rpg.ReligionType existingValue, ProtoReader source) {
		while (source.ReadFieldHeader() > 0)
		switch (source.FieldNumber)
			{
				case 1: {
						if(existingValue == null) { existingValue = new Domain.Rpg.ReligionType(); ProtoReader.NoteObject(existingValue, source); }
						{int tmp = (int)source.ReadInt32();
						existingValue.Id = tmp;} // primitive property can't expose direct reference; always reassign
						break;
				} case 2: {
						if(existingValue == null) { existingValue = new Domain.Rpg.ReligionType(); ProtoReader.NoteObject(existingValue, source); }
						{string tmp = source.ReadString();
						if (tmp != null) existingValue.Name = tmp;}
						break;
				} case 3: {
						if(existingValue == null) { existingValue = new Domain.Rpg.ReligionType(); ProtoReader.NoteObject(existingValue, source); }
						{string tmp = source.ReadString();
						if (tmp != null) existingValue.Description = tmp;}
						break;
				} case 4: {
						if(existingValue == null) { existingValue = new Domain.Rpg.ReligionType(); ProtoReader.NoteObject(existingValue, source); }
						{string tmp = source.ReadString();
						if (tmp != null) existingValue.IconUrl = tmp;}
						break;
				} case 5: {
						if(existingValue == null) { existingValue = new Domain.Rpg.ReligionType(); ProtoReader.NoteObject(existingValue, source); }
						global::System.Collections.Generic.IList<Domain.Rpg.SpellGroup> tmp = existingValue.SpellGroups;
						global::System.Collections.Generic.IList<Domain.Rpg.SpellGroup> original = tmp;
						if(tmp == null) tmp = new System.Collections.Generic.List<Domain.Rpg.SpellGroup>();
						// readerField is 5 here, so a run of field 5 headers fills the list in one
						// pass.
						int readerField = source.FieldNumber;
						do {
						SubItemToken token = ProtoReader.StartSubItem(source);
						tmp.Add(ProtoModelClass.Read((global::Domain.Rpg.SpellGroup)null, source));
						ProtoReader.EndSubItem(token, source);}
						while (source.TryReadFieldHeader(readerField));
						{global::System.Collections.Generic.IList<Domain.Rpg.SpellGroup> obj = tmp;
							// As in RaceType, a list the object already owned is not reassigned;
							// only a newly created list is stored.
							if(System.Object.ReferenceEquals(obj, original)) obj = null;
							if (obj != null) existingValue.SpellGroups = obj;}
						break;
				} case 6: {
						if(existingValue == null) { existingValue = new Domain.Rpg.ReligionType(); ProtoReader.NoteObject(existingValue, source); }
						{string tmp = source.ReadString();
						if (tmp != null) existingValue.ArtUrl = tmp;}
						break;
				} case 7: {
						if(existingValue == null) { existingValue = new Domain.Rpg.ReligionType(); ProtoReader.NoteObject(existingValue, source); }
						{int tmp = (int)source.ReadInt32();
						existingValue.Version = tmp;} // primitive property can't expose direct reference; always reassign
						break;
				} default: {
						if(existingValue == null) { existingValue = new Domain.Rpg.ReligionType(); ProtoReader.NoteObject(existingValue, source); }
						source.SkipField();
						break;
				}
			}
		if(existingValue == null) { existingValue = new Domain.Rpg.ReligionType(); ProtoReader.NoteObject(existingValue, source); }
		return existingValue;
	}
	
	/// <summary>
	/// Writes a SpellCategory as six flat fields with no nested objects: Id, four optional strings,
	/// then Version.
	/// </summary>
	private static void Write(global::Domain.Rpg.SpellCategory instance, ProtoWriter dest) {
		if((object)instance.GetType() != (object)typeof(global::Domain.Rpg.SpellCategory)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.SpellCategory), instance.GetType());
		{int tmp = instance.Id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp, dest);}
		{string tmp = instance.Name;
		if(tmp != null) {ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
		ProtoWriter.WriteString(tmp, dest);}}
		{string tmp = instance.Description;
		if(tmp != null) {ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
		ProtoWriter.WriteString(tmp, dest);}}
		{string tmp = instance.IconUrl;
		if(tmp != null) {ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
		ProtoWriter.WriteString(tmp, dest);}}
		{string tmp = instance.ArtUrl;
		if(tmp != null) {ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
		ProtoWriter.WriteString(tmp, dest);}}
		{int tmp = instance.Version;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp, dest);}
	}
	/// <summary>
	/// Reads a SpellCategory. It has no sub-items or lists, so every case is a direct read and
	/// assignment.
	/// </summary>
	private static global::Domain.Rpg.SpellCategory Read(global::Domain.Rpg.SpellCategory existingValue, ProtoReader source) {
		while (source.ReadFieldHeader() > 0)
		switch (source.FieldNumber)
			{
				case 1: {
						if(existingValue == null) { existingValue = new Domain.Rpg.SpellCategory(); ProtoReader.NoteObject(existingValue, source); }
						{int tmp = (int)source.ReadInt32();
						existingValue.Id = tmp;} // primitive property can't expose direct reference; always reassign
						break;
				} case 2: {
						if(existingValue == null) { existingValue = new Domain.Rpg.SpellCategory(); ProtoReader.NoteObject(existingValue, source); }
						{string tmp = source.ReadString();
						if (tmp != null) existingValue.Name = tmp;}
						break;
				} case 3: {
						if(existingValue == null) { existingValue = new Domain.Rpg.SpellCategory(); ProtoReader.NoteObject(existingValue, source); }
						{string tmp = source.ReadString();
						if (tmp != null) existingValue.Description = tmp;}
						break;
				} case 4: {
						if(existingValue == null) { existingValue = new Domain.Rpg.SpellCategory(); ProtoReader.NoteObject(existingValue, source); }
						{string tmp = source.ReadString();
						if (tmp != null) existingValue.IconUrl = tmp;}
						break;
				} case 5: {
						if(existingValue == null) { existingValue = new Domain.Rpg.SpellCategory(); ProtoReader.NoteObject(existingValue, source); }
						{string tmp = source.ReadString();
						if (tmp != null) existingValue.ArtUrl = tmp;}
						break;
				} case 6: {
						if(existingValue == null) { existingValue = new Domain.Rpg.SpellCategory(); ProtoReader.NoteObject(existingValue, source); }
						{int tmp = (int)source.ReadInt32();
						existingValue.Version = tmp;} // primitive property can't expose direct reference; always reassign
						break;
				} default: {
						// As in the other readers, an unknown field still forces creation of the
						// object before it is skipped.
						if(existingValue == null) { existingValue = new Domain.Rpg.SpellCategory(); ProtoReader.NoteObject(existingValue, source); }
						source.SkipField();
						break;
				}
			}
		// A SpellCategory given in is returned unchanged when the message has no fields.
		if(existingValue == null) { existingValue = new Domain.Rpg.SpellCategory(); ProtoReader.NoteObject(existingValue, source); }
		return existingValue;
	}
	
	/// <summary>
	/// Writes a SpellDamageData: two optional monster sub-messages, an int ElementId and five
	/// doubles, in fields 1 to 8.
	/// </summary>
	private static void Write(global::Domain.Rpg.SpellDamageData instance, ProtoWriter dest) {
		if((object)instance.GetType() != (object)typeof(global::Domain.Rpg.SpellDamageData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.SpellDamageData), instance.GetType());
		{global::Domain.Rpg.IMonster tmp = instance.Attacker;
		// Attacker is written through the IMonster overload of Write, inside its own sub-item, and
		// only when it is not null; a null Attacker leaves field 1 out.
		if(tmp != null) {ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
		SubItemToken token = ProtoWriter.StartSubItem(tmp, dest);{
		ProtoModelClass.Write(tmp, dest);}
		ProtoWriter.EndSubItem(token, dest);}}
		{global::Domain.Rpg.IMonster tmp = instance.Victim;
		// Victim follows the same rule under field 2, so a message may carry either monster, both
		// or neither.
		if(tmp != null) {ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
		SubItemToken token = ProtoWriter.StartSubItem(tmp, dest);{
		ProtoModelClass.Write(tmp, dest);}
		ProtoWriter.EndSubItem(token, dest);}}
		{int tmp = instance.ElementId;
		// ElementId is always written as a varint, even when it is zero.
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(tmp, dest);}
		{double tmp = instance.BaseDamage;
		// Each double uses WireType.Fixed64, so it takes a one-byte header plus 8 bytes. For field
		// 4 the header is 4<<3 | 1 = 33, and a BaseDamage of 0.0 is still written.
		ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, dest);
		ProtoWriter.WriteDouble(tmp, dest);}
		{double tmp = instance.WeaponDamageScaling;
		ProtoWriter.WriteFieldHeader(5, WireType.Fixed64, dest);
		ProtoWriter.WriteDouble(tmp, dest);}
		{double tmp = instance.BonusDamageScaling;
		ProtoWriter.WriteFieldHeader(6, WireType.Fixed64, dest);
		ProtoWriter.WriteDouble(tmp, dest);}
		{double tmp = instance.DamageScaling;
		ProtoWriter.WriteFieldHeader(7, WireType.Fixed64, dest);
		ProtoWriter.WriteDouble(tmp, dest);}
		{double tmp = instance.BonusCritPercent;
		// BonusCritPercent, like the other doubles, is written unconditionally, so every
		// SpellDamageData carries all five of fields 4 to 8.
		ProtoWriter.WriteFieldHeader(8, WireType.Fixed64, dest);
		ProtoWriter.WriteDouble(tmp, dest);}
	}
}
