/*
 * Reads the top-level game configuration message and the field-less AnimalFlags message for a
 * protobuf-net type model. The PelnevikGameData reader walks field headers one at a time. It sends
 * each tag either to a scalar setter or to a loop that reads adjacent length-delimited
 * sub-messages through the matching per-type Read overload and appends them to a list. Every
 * branch first creates the target object and registers it with the reader if none was supplied, so
 * the instance exists before any nested read. AnimalFlags carries no fields: its writer only
 * checks the runtime type, and its reader discards whatever arrives.
 */
using System.Collections.Generic;
using Domain.Pelnevik;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelClass : TypeModel
{
	/// <summary>
	/// Fills a PelnevikGameData from the reader, merging into the given instance when one is passed.
	/// Fields are matched only by number, so the tags 1001 to 1030 must stay fixed for existing
	/// data to keep loading. The result is never null: an empty message yields a fresh default
	/// instance.
	/// </summary>
	private static PelnevikGameData Read(PelnevikGameData value, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader gives 0 at the end of the current message or sub-item, which ends the
		// loop. Tags may arrive in any order, and a tag seen twice is handled again, so for
		// scalars the last value wins and for lists the entries accumulate.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1001:
				{
					// The instance is created on the first field rather than up front, so a
					// caller-supplied object is kept and merged into. NoteObject registers a new
					// object with the reader at once, before any nested sub-message is read.
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// Merging appends to the existing list instead of replacing it: with two
					// BreedTypes already present and three 1001 entries in the stream, the
					// property ends up holding five.
					List<BreedType> items = value.BreedTypes;
					// Remembers the list the property held, so that after reading the code can
					// tell whether a new list had to be made.
					List<BreedType> assigned = items;
					if (items == null)
					{
						items = new List<BreedType>();
					}
					// Captured once, because the loop below reads further headers and must keep
					// comparing against this same tag.
					int repeatedField = reader.FieldNumber;
					// TryReadFieldHeader consumes the next header only when it carries the same
					// tag, so a run of adjacent entries is read here in one go and any other tag
					// is left for the outer switch. Entries of this tag that are not adjacent
					// still land in the same list, through a later pass of this case.
					do
					{
						// Each element is a length-delimited sub-message. StartSubItem limits the
						// reader to that element's bytes so the nested Read stops at its end, and
						// EndSubItem restores the outer limit, so the two calls must stay paired
						// around every element.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Passing null makes the nested reader build a new element each time
						// rather than merge into an earlier one.
						BreedType item = Read((BreedType)null, reader);
						ProtoReader.EndSubItem(token, reader);
						// Elements are added in stream order, so list positions follow the order
						// in which the entries were written.
						items.Add(item);
					}
					while (reader.TryReadFieldHeader(repeatedField));
					// Becomes null when the property's own list was filled in place, so the setter
					// below runs only when a fresh list was built because the property was null.
					assigned = ((assigned == items) ? null : items);
					if (assigned != null)
					{
						value.BreedTypes = assigned;
					}
					break;
				}
				case 1002:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// Same read-and-append handling as tag 1001, here through an IList property;
					// when the property is null, a List<EventType> is created and assigned.
					IList<EventType> items = value.EventTypes;
					IList<EventType> assigned = items;
					if (items == null)
					{
						items = new List<EventType>();
					}
					int repeatedField = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						EventType item = Read((EventType)null, reader);
						ProtoReader.EndSubItem(token, reader);
						items.Add(item);
					}
					while (reader.TryReadFieldHeader(repeatedField));
					assigned = ((assigned == items) ? null : items);
					if (assigned != null)
					{
						value.EventTypes = assigned;
					}
					break;
				}
				case 1003:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					IList<ClassType> items = value.ClassTypes;
					IList<ClassType> assigned = items;
					if (items == null)
					{
						items = new List<ClassType>();
					}
					int repeatedField = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						ClassType item = Read((ClassType)null, reader);
						ProtoReader.EndSubItem(token, reader);
						items.Add(item);
					}
					while (reader.TryReadFieldHeader(repeatedField));
					assigned = ((assigned == items) ? null : items);
					if (assigned != null)
					{
						value.ClassTypes = assigned;
					}
					break;
				}
				case 1004:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					IList<AnimalColorType> items = value.AnimalColorTypes;
					IList<AnimalColorType> assigned = items;
					if (items == null)
					{
						items = new List<AnimalColorType>();
					}
					int repeatedField = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						AnimalColorType item = Read((AnimalColorType)null, reader);
						ProtoReader.EndSubItem(token, reader);
						items.Add(item);
					}
					while (reader.TryReadFieldHeader(repeatedField));
					assigned = ((assigned == items) ? null : items);
					if (assigned != null)
					{
						value.AnimalColorTypes = assigned;
					}
					break;
				}
				case 1005:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					IList<AnimalTexture> items = value.AnimalTextures;
					IList<AnimalTexture> assigned = items;
					if (items == null)
					{
						items = new List<AnimalTexture>();
					}
					int repeatedField = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						AnimalTexture item = Read((AnimalTexture)null, reader);
						ProtoReader.EndSubItem(token, reader);
						items.Add(item);
					}
					while (reader.TryReadFieldHeader(repeatedField));
					assigned = ((assigned == items) ? null : items);
					if (assigned != null)
					{
						value.AnimalTextures = assigned;
					}
					break;
				}
				case 1006:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					IList<AnimalLayerType> items = value.AnimalLayerTypes;
					IList<AnimalLayerType> assigned = items;
					if (items == null)
					{
						items = new List<AnimalLayerType>();
					}
					int repeatedField = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						AnimalLayerType item = Read((AnimalLayerType)null, reader);
						ProtoReader.EndSubItem(token, reader);
						items.Add(item);
					}
					while (reader.TryReadFieldHeader(repeatedField));
					assigned = ((assigned == items) ? null : items);
					if (assigned != null)
					{
						value.AnimalLayerTypes = assigned;
					}
					break;
				}
				case 1007:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					IList<AnimalSkinType> items = value.AnimalSkinTypes;
					IList<AnimalSkinType> assigned = items;
					if (items == null)
					{
						items = new List<AnimalSkinType>();
					}
					int repeatedField = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						AnimalSkinType item = Read((AnimalSkinType)null, reader);
						ProtoReader.EndSubItem(token, reader);
						items.Add(item);
					}
					while (reader.TryReadFieldHeader(repeatedField));
					assigned = ((assigned == items) ? null : items);
					if (assigned != null)
					{
						value.AnimalSkinTypes = assigned;
					}
					break;
				}
				case 1008:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					IList<AnimalStatType> items = value.AnimalStatTypes;
					IList<AnimalStatType> assigned = items;
					if (items == null)
					{
						items = new List<AnimalStatType>();
					}
					int repeatedField = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						AnimalStatType item = Read((AnimalStatType)null, reader);
						ProtoReader.EndSubItem(token, reader);
						items.Add(item);
					}
					while (reader.TryReadFieldHeader(repeatedField));
					assigned = ((assigned == items) ? null : items);
					if (assigned != null)
					{
						value.AnimalStatTypes = assigned;
					}
					break;
				}
				case 1009:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					IList<AnimalMeshType> items = value.AnimalMeshTypes;
					IList<AnimalMeshType> assigned = items;
					if (items == null)
					{
						items = new List<AnimalMeshType>();
					}
					int repeatedField = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						AnimalMeshType item = Read((AnimalMeshType)null, reader);
						ProtoReader.EndSubItem(token, reader);
						items.Add(item);
					}
					while (reader.TryReadFieldHeader(repeatedField));
					assigned = ((assigned == items) ? null : items);
					if (assigned != null)
					{
						value.AnimalMeshTypes = assigned;
					}
					break;
				}
				case 1010:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					IList<AnimalTrainType> items = value.AnimalTrainTypes;
					IList<AnimalTrainType> assigned = items;
					if (items == null)
					{
						items = new List<AnimalTrainType>();
					}
					int repeatedField = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						AnimalTrainType item = Read((AnimalTrainType)null, reader);
						ProtoReader.EndSubItem(token, reader);
						items.Add(item);
					}
					while (reader.TryReadFieldHeader(repeatedField));
					assigned = ((assigned == items) ? null : items);
					if (assigned != null)
					{
						value.AnimalTrainTypes = assigned;
					}
					break;
				}
				case 1011:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					IList<EventGroupType> items = value.EventGroupTypes;
					IList<EventGroupType> assigned = items;
					if (items == null)
					{
						items = new List<EventGroupType>();
					}
					int repeatedField = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						EventGroupType item = Read((EventGroupType)null, reader);
						ProtoReader.EndSubItem(token, reader);
						items.Add(item);
					}
					while (reader.TryReadFieldHeader(repeatedField));
					assigned = ((assigned == items) ? null : items);
					if (assigned != null)
					{
						value.EventGroupTypes = assigned;
					}
					break;
				}
				case 1012:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					IList<SpeciesType> items = value.SpeciesTypes;
					IList<SpeciesType> assigned = items;
					if (items == null)
					{
						items = new List<SpeciesType>();
					}
					int repeatedField = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						SpeciesType item = Read((SpeciesType)null, reader);
						ProtoReader.EndSubItem(token, reader);
						items.Add(item);
					}
					while (reader.TryReadFieldHeader(repeatedField));
					assigned = ((assigned == items) ? null : items);
					if (assigned != null)
					{
						value.SpeciesTypes = assigned;
					}
					break;
				}
				case 1013:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// Scalar tags set the property directly, with no merging and no range check
					// here: a later occurrence of 1013 in the same stream replaces an earlier one.
					value.RandomBreedingSkinChance = reader.ReadSingle();
					break;
				}
				case 1014:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// TrainsPerDay and the other int settings are read as 32-bit integers, while
					// the energy settings at 1021 and 1022 are read as 16-bit values.
					value.TrainsPerDay = reader.ReadInt32();
					break;
				}
				case 1015:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.TurnsPerYear = reader.ReadInt32();
					break;
				}
				case 1016:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.SubscriberExtraTrains = reader.ReadInt32();
					break;
				}
				case 1017:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.SubscriberTrainBonusPercent = reader.ReadSingle();
					break;
				}
				case 1018:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.BaseTrainAmount = reader.ReadSingle();
					break;
				}
				case 1019:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.SubscriberTrainingEnergyCostReduction = reader.ReadInt32();
					break;
				}
				case 1020:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.SubscriberEventingEnergyCostReduction = reader.ReadInt32();
					break;
				}
				case 1021:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// Read with ReadInt16, so this field and EnergyRegenPerTurn hold short values,
					// unlike the other integer settings.
					value.MaxAnimalEnergy = reader.ReadInt16();
					break;
				}
				case 1022:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.EnergyRegenPerTurn = reader.ReadInt16();
					break;
				}
				case 1023:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.BreedingStatRangePercent = reader.ReadSingle();
					break;
				}
				case 1024:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.BreedingParentStatPercent = reader.ReadSingle();
					break;
				}
				case 1025:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.BreedingParentOnlyStatChance = reader.ReadSingle();
					break;
				}
				case 1026:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.BreedingParentOnlyStatOtherParentContribution = reader.ReadSingle();
					break;
				}
				case 1027:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.BreedingFoundationStatBonusPercent = reader.ReadSingle();
					break;
				}
				case 1028:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					value.BreedingMaleChance = reader.ReadSingle();
					break;
				}
				case 1029:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// CoreAnimalList is a List<Animal>, like BreedTypes, and follows the same
					// append-or-create handling as the other repeated tags.
					List<Animal> items = value.CoreAnimalList;
					List<Animal> assigned = items;
					if (items == null)
					{
						items = new List<Animal>();
					}
					int repeatedField = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						Animal item = Read((Animal)null, reader);
						ProtoReader.EndSubItem(token, reader);
						items.Add(item);
					}
					while (reader.TryReadFieldHeader(repeatedField));
					assigned = ((assigned == items) ? null : items);
					if (assigned != null)
					{
						value.CoreAnimalList = assigned;
					}
					break;
				}
				case 1030:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// 1030 is the highest tag handled by name; any other tag number falls through
					// to the default branch below.
					value.MaxFreeAnimals = reader.ReadInt32();
					break;
				}
				default:
				{
					if (value == null)
					{
						PelnevikGameData created = new PelnevikGameData();
						ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// Unknown tags are skipped whole, so a stream carrying fields this reader does
					// not know still loads. An object is created first even here, so a message
					// made only of unknown fields still returns an instance.
					reader.SkipField();
					break;
				}
			}
		}
		// Reached with value still null only when the caller passed null and the message held no
		// field header at all.
		if (value == null)
		{
			PelnevikGameData created = new PelnevikGameData();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// Only the exact AnimalFlags type is accepted; a derived instance throws through
	/// ThrowUnexpectedSubtype. Nothing is written after the check, so the encoded body of an
	/// AnimalFlags is always empty.
	/// </summary>
	private static void Write(AnimalFlags value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(AnimalFlags))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(AnimalFlags), value.GetType());
		}
	}
	/// <summary>
	/// Consumes and discards every field of the message, so any data present is dropped. The result
	/// is the caller's object unchanged, or a new registered instance when none was passed.
	/// </summary>
	private static AnimalFlags Read(AnimalFlags value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			// Creation stays inside the loop so the instance is registered with the reader before
			// the first field is skipped, matching the order used by the other readers.
			if (value == null)
			{
				AnimalFlags animalFlags = new AnimalFlags();
				ProtoReader.NoteObject(animalFlags, reader);
				value = animalFlags;
			}
			// SkipField moves past one field of any wire type, including a nested message, so the
			// next header read starts at the right place.
			reader.SkipField();
		}
		// Covers the empty sub-message, which is what the matching Write produces, since it emits
		// no fields.
		if (value == null)
		{
			AnimalFlags animalFlags2 = new AnimalFlags();
			ProtoReader.NoteObject(animalFlags2, reader);
			value = animalFlags2;
		}
		return value;
	}
}
