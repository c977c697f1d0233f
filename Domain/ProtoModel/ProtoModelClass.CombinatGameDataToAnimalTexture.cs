/*
 * Converts the combinat game types and several animal catalog types to and from protocol buffers,
 * using protobuf-net's ProtoWriter and ProtoReader through static Write and Read overloads on
 * ProtoModelClass. A Write method first checks the exact runtime type, then writes field headers
 * and values in ascending field number. Nested items are framed between StartSubItem and
 * EndSubItem, and their bodies are passed to base-type overloads. A Read method loops over field
 * headers until none remain, creates the instance when the first field arrives, and skips unknown
 * field numbers. Repeated fields are appended to an existing list but replace an array.
 */
using System;
using Domain;
using Domain.Combinat;
using Domain.Pelnevik;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelClass : TypeModel {
	/// <summary>
	/// Writes the three scalar fields unconditionally, so a zero is still put on the wire. Field
	/// 501 with wire type Variant gives the tag (501 &lt;&lt; 3) | 0 = 4008, which takes two varint
	/// bytes.
	/// </summary>
	private static void Write(CombinatGameData instance, ProtoWriter dest) {
		// The exact type is compared, not assignability, so a subclass instance goes to
		// ThrowUnexpectedSubtype instead of losing its extra fields. A null instance fails here on
		// GetType, so callers must pass an object.
		if(instance.GetType() != typeof(Domain.Combinat.CombinatGameData)) ThrowUnexpectedSubtype(typeof(Domain.Combinat.CombinatGameData), instance.GetType());
		int num = instance.PiecesPlacedForMaxReward;
		ProtoWriter.WriteFieldHeader(501, WireType.Variant, dest);
		// As a protobuf int32 varint, 300 takes two bytes, while any negative value is
		// sign-extended and takes ten.
		ProtoWriter.WriteInt32(num, dest);
		// A null list writes nothing, and so does an empty one. When read back, both leave
		// CombinatBaseDatas at whatever the constructor set.
		if(instance.CombinatBaseDatas != null) {
			System.Collections.Generic.IList<Domain.Combinat.CombinatBaseData> CombinatBaseDatas = instance.CombinatBaseDatas;
			foreach(Domain.Combinat.CombinatBaseData item in CombinatBaseDatas) {
				// Each element gets its own 502 header and a length-delimited body (wire type 2,
				// tag 4018), so the list is written unpacked, one entry per item.
				ProtoWriter.WriteFieldHeader(502, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		if(instance.CombinatAIs != null) {
			System.Collections.Generic.IList<Domain.Combinat.CombinatAI> CombinatAIs = instance.CombinatAIs;
			foreach(Domain.Combinat.CombinatAI item in CombinatAIs) {
				ProtoWriter.WriteFieldHeader(503, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				// The AI items are written through the CombinatBaseData overload. Their bodies
				// therefore use the base type's layout, and the reader in case 503 casts the
				// result back to CombinatAI.
				Write((Domain.Combinat.CombinatBaseData)item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		int num2 = instance.StartHealth;
		ProtoWriter.WriteFieldHeader(504, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num2, dest);
		int num3 = instance.StartDamage;
		ProtoWriter.WriteFieldHeader(505, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num3, dest);
	}
	/// <summary>
	/// Fields may come in any order, and a repeated scalar field leaves its last value. If instance
	/// is null, a new object is made on the first field and handed to ProtoReader.NoteObject before
	/// its fields are set.
	/// </summary>
	private static Domain.Combinat.CombinatGameData Read(Domain.Combinat.CombinatGameData instance, ProtoReader source) {
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the message or of the current sub-item, which
		// ends the loop.
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
				case 501:
					if(instance == null) ProtoReader.NoteObject(instance = new Domain.Combinat.CombinatGameData(), source);
					int num = source.ReadInt32();
					instance.PiecesPlacedForMaxReward = num;
					break;
				case 502:
				if(instance == null) ProtoReader.NoteObject(instance = new Domain.Combinat.CombinatGameData(), source);
					{
						// The list already on the instance is kept in list so that afterwards the
						// code can tell whether a replacement was made. Items read here are added
						// after any entries the instance already holds.
						System.Collections.Generic.IList<Domain.Combinat.CombinatBaseData> CombinatBaseDatas = instance.CombinatBaseDatas;
						System.Collections.Generic.IList<Domain.Combinat.CombinatBaseData> list = CombinatBaseDatas;
						if(CombinatBaseDatas == null) CombinatBaseDatas = new System.Collections.Generic.List<Domain.Combinat.CombinatBaseData>();
						// The header just consumed is remembered, so TryReadFieldHeader below
						// reads only further 502 headers that follow directly. Any other field
						// ends the do-loop and goes back to the outer switch.
						fieldNumber = source.FieldNumber;
						do {
							System.Collections.Generic.IList<Domain.Combinat.CombinatBaseData> list2 = CombinatBaseDatas;
							SubItemToken token = ProtoReader.StartSubItem(source);
							Domain.Combinat.CombinatBaseData item = Read((Domain.Combinat.CombinatBaseData)null, source);
							ProtoReader.EndSubItem(token, source);
							list2.Add(item);
						} while(source.TryReadFieldHeader(fieldNumber));
						// The property is assigned only when a new list had to be created, that
						// is, when the instance had null. An existing list was filled in place.
						if(list != CombinatBaseDatas) instance.CombinatBaseDatas = CombinatBaseDatas;
					}
					break;
				case 503:
				if(instance == null) ProtoReader.NoteObject(instance = new Domain.Combinat.CombinatGameData(), source);
					{
						System.Collections.Generic.IList<Domain.Combinat.CombinatAI> CombinatAIs = instance.CombinatAIs;
						System.Collections.Generic.IList<Domain.Combinat.CombinatAI> list = CombinatAIs;
						if(CombinatAIs == null) CombinatAIs = new System.Collections.Generic.List<Domain.Combinat.CombinatAI>();
						fieldNumber = source.FieldNumber;
						do {
							System.Collections.Generic.IList<Domain.Combinat.CombinatAI> list2 = CombinatAIs;
							SubItemToken token = ProtoReader.StartSubItem(source);
							// Items are read through the CombinatBaseData overload and cast. If
							// that overload returns an object that is not a CombinatAI, the cast
							// throws InvalidCastException.
							Domain.Combinat.CombinatAI item = (Domain.Combinat.CombinatAI)Read((Domain.Combinat.CombinatBaseData)null, source);
							ProtoReader.EndSubItem(token, source);
							list2.Add(item);
						} while(source.TryReadFieldHeader(fieldNumber));
						if(list != CombinatAIs) instance.CombinatAIs = CombinatAIs;
					}
					break;
				case 504:
				if(instance == null) ProtoReader.NoteObject(instance = new Domain.Combinat.CombinatGameData(), source);
					int num2 = source.ReadInt32();
					instance.StartHealth = num2;
					break;
				case 505:
				if(instance == null) ProtoReader.NoteObject(instance = new Domain.Combinat.CombinatGameData(), source);
					int num3 = source.ReadInt32();
					instance.StartDamage = num3;
					break;
				// Unknown field numbers are skipped rather than rejected, so data that carries
				// extra fields still reads.
				default:
					if(instance == null) ProtoReader.NoteObject(instance = new Domain.Combinat.CombinatGameData(), source);
					source.SkipField();
					break;
			}
		}
		// Reached when the message had no fields at all. The method never returns null.
		if(instance == null) ProtoReader.NoteObject(instance = new Domain.Combinat.CombinatGameData(), source);
		return instance;
	}
	/// <summary>
	/// Level is written even when it is 0, as field 501, varint.
	/// </summary>
	private static void Write(CombinatMove instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(Domain.Combinat.CombinatMove)) ThrowUnexpectedSubtype(typeof(Domain.Combinat.CombinatMove), instance.GetType());
		int num = instance.Level;
		ProtoWriter.WriteFieldHeader(501, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num, dest);
	}
	private static Domain.Combinat.CombinatMove Read(Domain.Combinat.CombinatMove instance, ProtoReader source) {
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
				case 501:
					if(instance == null) ProtoReader.NoteObject(instance = new Domain.Combinat.CombinatMove(), source);
					int num = source.ReadInt32();
					instance.Level = num;
					break;
				default:
					if(instance == null) ProtoReader.NoteObject(instance = new Domain.Combinat.CombinatMove(), source);
					source.SkipField();
					break;
			}
		}
		if(instance == null) ProtoReader.NoteObject(instance = new Domain.Combinat.CombinatMove(), source);
		return instance;
	}
	/// <summary>
	/// Upgrades is a double written as Fixed64, which is always 8 bytes. Combined is a bool written
	/// as a one-byte varint (0 or 1) under field 502.
	/// </summary>
	private static void Write(CombinatPiece instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(Domain.Combinat.CombinatPiece)) ThrowUnexpectedSubtype(typeof(Domain.Combinat.CombinatPiece), instance.GetType());
		double num = instance.Upgrades;
		ProtoWriter.WriteFieldHeader(501, WireType.Fixed64, dest);
		ProtoWriter.WriteDouble(num, dest);
		bool flag = instance.Combined;
		ProtoWriter.WriteFieldHeader(502, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(flag, dest);
	}
	private static Domain.Combinat.CombinatPiece Read(Domain.Combinat.CombinatPiece instance, ProtoReader source) {
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
				case 501:
					if(instance == null) ProtoReader.NoteObject(instance = new Domain.Combinat.CombinatPiece(), source);
					double num = source.ReadDouble();
					instance.Upgrades = num;
					break;
				case 502:
				if(instance == null) ProtoReader.NoteObject(instance = new Domain.Combinat.CombinatPiece(), source);
					bool flag = source.ReadBoolean();
					instance.Combined = flag;
					break;
				default:
					if(instance == null) ProtoReader.NoteObject(instance = new Domain.Combinat.CombinatPiece(), source);
					source.SkipField();
					break;
			}
		}
		if(instance == null) ProtoReader.NoteObject(instance = new Domain.Combinat.CombinatPiece(), source);
		return instance;
	}
	/// <summary>
	/// Both piece arrays are written unpacked. Each non-null element gets its own header and
	/// sub-item whose body is written by the BasePiece overload.
	/// </summary>
	private static void Write(CombinatTeam instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(Domain.Combinat.CombinatTeam)) ThrowUnexpectedSubtype(typeof(Domain.Combinat.CombinatTeam), instance.GetType());
		if(instance.NextPieces != null) {
			Domain.Combinat.CombinatPiece[] NextPieces = instance.NextPieces;
			Domain.Combinat.CombinatPiece[] array = NextPieces;
			foreach(Domain.Combinat.CombinatPiece item in array) {
				// Null slots are dropped, so [a, null, b] writes two entries and reads back as a
				// two-slot array [a, b]. Positions after a gap shift down.
				if(item == null) continue;
				ProtoWriter.WriteFieldHeader(501, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write((Domain.BasePiece)item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		// The same scheme as NextPieces, but under field 502.
		if(instance.PrevNextPieces != null) {
			Domain.Combinat.CombinatPiece[] PrevNextPieces = instance.PrevNextPieces;
			Domain.Combinat.CombinatPiece[] array2 = PrevNextPieces;
			foreach(Domain.Combinat.CombinatPiece item2 in array2) {
				if(item2 == null) continue;
				ProtoWriter.WriteFieldHeader(502, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item2, dest);
				Write((Domain.BasePiece)item2, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		// PiecesPlacedPower is written last and unconditionally, as field 503, varint.
		int num = instance.PiecesPlacedPower;
		ProtoWriter.WriteFieldHeader(503, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num, dest);
	}
	/// <summary>
	/// Each of the two array fields is rebuilt from the entries read in one run of headers. The
	/// last run read sets the property.
	/// </summary>
	private static Domain.Combinat.CombinatTeam Read(Domain.Combinat.CombinatTeam instance, ProtoReader source) {
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
				case 501:
				if(instance == null) ProtoReader.NoteObject(instance = new Domain.Combinat.CombinatTeam(), source);
					{
						// The local starts at null instead of the instance's array, so num below
						// is 0 and only the read items go into the new array.
						Domain.Combinat.CombinatPiece[] NextPieces = null;
						System.Collections.Generic.List<Domain.Combinat.CombinatPiece> list = new System.Collections.Generic.List<Domain.Combinat.CombinatPiece>();
						fieldNumber = source.FieldNumber;
						do {
							SubItemToken token = ProtoReader.StartSubItem(source);
							// Pieces are read through the BasePiece overload and cast to
							// CombinatPiece. A non-CombinatPiece result throws
							// InvalidCastException.
							Domain.Combinat.CombinatPiece item = (Domain.Combinat.CombinatPiece)Read((Domain.BasePiece)null, source);
							ProtoReader.EndSubItem(token, source);
							list.Add(item);
						} while(source.TryReadFieldHeader(fieldNumber));
						// The read replaces the slots the constructor set (protobuf-net's
						// OverwriteList), since the wire carries every queued piece: 3 read give
						// 3 slots, not 6.
						int num = ((NextPieces != null) ? NextPieces.Length : 0);
						// The array has num + list.Count slots, with any existing pieces first.
						// Since num is 0 here, five pieces read give exactly five slots.
						Domain.Combinat.CombinatPiece[] array = new Domain.Combinat.CombinatPiece[num + list.Count];
						if(num != 0) {
							NextPieces.CopyTo(array, 0);
						}
						list.CopyTo(array, num);
						instance.NextPieces = array;
					}
					break;
				case 502:
				if(instance == null) ProtoReader.NoteObject(instance = new Domain.Combinat.CombinatTeam(), source);
					{
						Domain.Combinat.CombinatPiece[] PrevNextPieces = null;
						System.Collections.Generic.List<Domain.Combinat.CombinatPiece> list = new System.Collections.Generic.List<Domain.Combinat.CombinatPiece>();
						fieldNumber = source.FieldNumber;
						do {
							SubItemToken token = ProtoReader.StartSubItem(source);
							Domain.Combinat.CombinatPiece item = (Domain.Combinat.CombinatPiece)Read((Domain.BasePiece)null, source);
							ProtoReader.EndSubItem(token, source);
							list.Add(item);
						} while(source.TryReadFieldHeader(fieldNumber));
						// PrevNextPieces was set to null just above, so num is 0 and the array
						// holds only the pieces just read.
						int num = ((PrevNextPieces != null) ? PrevNextPieces.Length : 0);
						Domain.Combinat.CombinatPiece[] array = new Domain.Combinat.CombinatPiece[num + list.Count];
						if(num != 0) {
							PrevNextPieces.CopyTo(array, 0);
						}
						list.CopyTo(array, num);
						instance.PrevNextPieces = array;
					}
					break;
				case 503:
					if(instance == null) ProtoReader.NoteObject(instance = new Domain.Combinat.CombinatTeam(), source);
					int num3 = source.ReadInt32();
					instance.PiecesPlacedPower = num3;
					break;
				default:
					if(instance == null) ProtoReader.NoteObject(instance = new Domain.Combinat.CombinatTeam(), source);
					source.SkipField();
					break;
			}
		}
		if(instance == null) ProtoReader.NoteObject(instance = new Domain.Combinat.CombinatTeam(), source);
		return instance;
	}
	/// <summary>
	/// CombinatTurn has no serialized fields, so only the type check runs and the sub-item body is
	/// empty.
	/// </summary>
	private static void Write(CombinatTurn instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(Domain.Combinat.CombinatTurn)) ThrowUnexpectedSubtype(typeof(Domain.Combinat.CombinatTurn), instance.GetType());
	}
	/// <summary>
	/// Every field number reaches default and is skipped. The result is a fresh CombinatTurn, or
	/// the one passed in, left unchanged.
	/// </summary>
	private static Domain.Combinat.CombinatTurn Read(Domain.Combinat.CombinatTurn instance, ProtoReader source) {
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
				default:
					if(instance == null) ProtoReader.NoteObject(instance = new Domain.Combinat.CombinatTurn(), source);
					source.SkipField();
					break;
			}
		}
		if(instance == null) ProtoReader.NoteObject(instance = new Domain.Combinat.CombinatTurn(), source);
		return instance;
	}
	/// <summary>
	/// Id and Version are always written. The four strings are written only when they are non-null,
	/// with length-delimited wire type 2.
	/// </summary>
	private static void Write(AnimalColorType instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(AnimalColorType)) ThrowUnexpectedSubtype(typeof(AnimalColorType), instance.GetType());
		int num = instance.Id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num, dest);
		// An empty string is not null, so it is written as a zero-length field and reads back as
		// an empty string.
		if(instance.Name != null) {
			string name = instance.Name;
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(name, dest);
		}
		if(instance.Description != null) {
			string description = instance.Description;
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(description, dest);
		}
		if(instance.IconUrl != null) {
			string iconUrl = instance.IconUrl;
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(iconUrl, dest);
		}
		if(instance.ArtUrl != null) {
			string artUrl = instance.ArtUrl;
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(artUrl, dest);
		}
		int version = instance.Version;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt32(version, dest);
	}
	/// <summary>
	/// A string field absent from the input leaves its property at the constructor default. Id and
	/// Version become 0 only if the constructor sets them that way.
	/// </summary>
	private static AnimalColorType Read(AnimalColorType instance, ProtoReader source) {
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
				case 1:
					if(instance == null) ProtoReader.NoteObject(instance = new AnimalColorType(), source);
					int id = source.ReadInt32();
					instance.Id = id;
					break;
				case 2:
					if(instance == null) ProtoReader.NoteObject(instance = new AnimalColorType(), source);
					string name = source.ReadString();
					// The null check keeps the existing property value if the reader yields null.
					if(name != null) instance.Name = name;
					break;
				case 3:
					if(instance == null) ProtoReader.NoteObject(instance = new AnimalColorType(), source);
					string description = source.ReadString();
					if(description != null) instance.Description = description;
					break;
				case 4:
					if(instance == null) ProtoReader.NoteObject(instance = new AnimalColorType(), source);
					string iconUrl = source.ReadString();
					if(iconUrl != null) instance.IconUrl = iconUrl;
					break;
				case 5:
					if(instance == null) ProtoReader.NoteObject(instance = new AnimalColorType(), source);
					string artUrl = source.ReadString();
					if(artUrl != null) instance.ArtUrl = artUrl;
					break;
				case 6:
					if(instance == null) ProtoReader.NoteObject(instance = new AnimalColorType(), source);
					int version = source.ReadInt32();
					instance.Version = version;
					break;
				default:
					if(instance == null) ProtoReader.NoteObject(instance = new AnimalColorType(), source);
					source.SkipField();
					break;
			}
		}
		if(instance == null) ProtoReader.NoteObject(instance = new AnimalColorType(), source);
		return instance;
	}
	/// <summary>
	/// Both ids are written unconditionally as int32 varints, under fields 1 and 2.
	/// </summary>
	private static void Write(AnimalLayer instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(AnimalLayer)) ThrowUnexpectedSubtype(typeof(AnimalLayer), instance.GetType());
		int animalLayerTypeId = instance.AnimalLayerTypeId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(animalLayerTypeId, dest);
		int animalTexturesId = instance.AnimalTexturesId;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(animalTexturesId, dest);
	}
	/// <summary>
	/// Missing fields keep the constructor defaults. A field that appears more than once keeps its
	/// last value.
	/// </summary>
	private static AnimalLayer Read(AnimalLayer instance, ProtoReader source) {
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
				case 1:
					if(instance == null) ProtoReader.NoteObject(instance = new AnimalLayer(), source);
					int animalLayerTypeId = source.ReadInt32();
					instance.AnimalLayerTypeId = animalLayerTypeId;
					break;
				case 2:
					if(instance == null) ProtoReader.NoteObject(instance = new AnimalLayer(), source);
					int animalTexturesId = source.ReadInt32();
					instance.AnimalTexturesId = animalTexturesId;
					break;
				default:
					if(instance == null) ProtoReader.NoteObject(instance = new AnimalLayer(), source);
					source.SkipField();
					break;
			}
		}
		if(instance == null) ProtoReader.NoteObject(instance = new AnimalLayer(), source);
		return instance;
	}
	private static void Write(AnimalSuitability instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(AnimalSuitability)) ThrowUnexpectedSubtype(typeof(AnimalSuitability), instance.GetType());
		int breedEventSuitabilityId = instance.BreedEventSuitabilityId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(breedEventSuitabilityId, dest);
		float suitabilityAmount = instance.SuitabilityAmount;
		// Fixed32 stores the float's 4 IEEE-754 bytes, so the value reads back bit for bit, NaN
		// included.
		ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(suitabilityAmount, dest);
	}
	/// <summary>
	/// Reads the two fields in any order and skips all others.
	/// </summary>
	private static AnimalSuitability Read(AnimalSuitability instance, ProtoReader source) {
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
				case 1:
					if(instance == null) ProtoReader.NoteObject(instance = new AnimalSuitability(), source);
					int breedEventSuitabilityId = source.ReadInt32();
					instance.BreedEventSuitabilityId = breedEventSuitabilityId;
					break;
				case 2:
					if(instance == null) ProtoReader.NoteObject(instance = new AnimalSuitability(), source);
					float suitabilityAmount = source.ReadSingle();
					instance.SuitabilityAmount = suitabilityAmount;
					break;
				default:
					if(instance == null) ProtoReader.NoteObject(instance = new AnimalSuitability(), source);
					source.SkipField();
					break;
			}
		}
		if(instance == null) ProtoReader.NoteObject(instance = new AnimalSuitability(), source);
		return instance;
	}
	/// <summary>
	/// Writes the twelve fields in order 1 to 12. The numeric fields are always written, and the
	/// four strings (fields 5 to 8) only when non-null.
	/// </summary>
	private static void Write(AnimalTexture instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(AnimalTexture)) ThrowUnexpectedSubtype(typeof(AnimalTexture), instance.GetType());
		int num = instance.Id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(num, dest);
		int animalSkinTypeId = instance.AnimalSkinTypeId;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(animalSkinTypeId, dest);
		int animalLayerTypeId = instance.AnimalLayerTypeId;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(animalLayerTypeId, dest);
		int animalColorTypeId = instance.AnimalColorTypeId;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(animalColorTypeId, dest);
		if(instance.Name != null) {
			string name = instance.Name;
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(name, dest);
		}
		if(instance.Description != null) {
			string description = instance.Description;
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoWriter.WriteString(description, dest);
		}
		if(instance.IconUrl != null) {
			string iconUrl = instance.IconUrl;
			ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			ProtoWriter.WriteString(iconUrl, dest);
		}
		if(instance.ArtUrl != null) {
			string artUrl = instance.ArtUrl;
			ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
			ProtoWriter.WriteString(artUrl, dest);
		}
		// IsBaby is a long and is written as an int64 varint. A negative value takes ten bytes.
		long isBaby = instance.IsBaby;
		ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
		ProtoWriter.WriteInt64(isBaby, dest);
		// rarity is read from a member of that exact lowercase name and written as a 4-byte
		// Fixed32 float under field 10.
		float rarity = instance.rarity;
		ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(rarity, dest);
		// OwnerId is written even when it is 0, as an int64 varint under field 11, before Version
		// under field 12.
		long ownerId = instance.OwnerId;
		ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
		ProtoWriter.WriteInt64(ownerId, dest);
		int version = instance.Version;
		ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
		ProtoWriter.WriteInt32(version, dest);
	}
}
