/*
 * These are static Read/Write pairs that encode and decode several domain types in the protobuf
 * wire format through protobuf-net's ProtoReader and ProtoWriter. Each Write emits a field header
 * (number and wire type) followed by the value. Each matching Read loops over field headers,
 * switches on the field number, and skips unrecognised fields. Nested objects are framed as
 * sub-items: the StartSubItem/EndSubItem token pairs must match and nest in call order. Read
 * methods merge into the instance they are given or create one, and for most types an empty
 * message still yields a new object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelClass : TypeModel {

	/// <summary>
	/// Reads a VertexEdges, filling the given instance when a is non-null. Fields 1 to 4 are plain
	/// int32 assignments, so if a field appears twice in the stream the later value wins.
	/// </summary>
	private static global::Domain.Rpg.VertexEdges Read(global::Domain.Rpg.VertexEdges a, ProtoReader b) {
		while (b.ReadFieldHeader() > 0) {
			switch (b.FieldNumber) {
				case 1: {
					// The instance is created only when the first field header arrives, and
					// NoteObject registers it with the reader before any member is assigned; every
					// case repeats this so the first field, whatever its number, creates the
					// object.
					if (a == null) {
						global::Domain.Rpg.VertexEdges ax = new global::Domain.Rpg.VertexEdges();
						ProtoReader.NoteObject(ax, b);
						a = ax;
					}
					a.Id = b.ReadInt32();
					break;
				}
				case 2: {
					if (a == null) {
						global::Domain.Rpg.VertexEdges ay = new global::Domain.Rpg.VertexEdges();
						ProtoReader.NoteObject(ay, b);
						a = ay;
					}
					a.PosId = b.ReadInt32();
					break;
				}
				case 3: {
					if (a == null) {
						global::Domain.Rpg.VertexEdges az = new global::Domain.Rpg.VertexEdges();
						ProtoReader.NoteObject(az, b);
						a = az;
					}
					a.X = b.ReadInt32();
					break;
				}
				case 4: {
					if (a == null) {
						global::Domain.Rpg.VertexEdges aA = new global::Domain.Rpg.VertexEdges();
						ProtoReader.NoteObject(aA, b);
						a = aA;
					}
					a.Y = b.ReadInt32();
					break;
				}
				case 5: {
					if (a == null) {
						global::Domain.Rpg.VertexEdges aB = new global::Domain.Rpg.VertexEdges();
						ProtoReader.NoteObject(aB, b);
						a = aB;
					}
				
					// l0 keeps the original reference: an existing list is appended to rather than
					// replaced, and a new list is assigned back only when one had to be created.
					List<System.Int32> l = a.AdjacentVerts;
					List<System.Int32> l0 = l;
					if (l == null) l = new List<System.Int32>();
					// Both encodings of a repeated int32 are accepted. In the unpacked form each
					// element has its own field-5 header, and TryReadFieldHeader keeps consuming
					// headers while they repeat that number. In the packed form (wire type String)
					// one length-delimited block holds varints; for example, values 4, 7 and 9
					// arrive under one header, and HasSubValue loops three times.
					if (b.WireType != WireType.String) {
					
						int num = b.FieldNumber;
						do
							l.Add(b.ReadInt32());
						while (b.TryReadFieldHeader(num));
					} else {
						SubItemToken l1 = ProtoReader.StartSubItem(b);
						while (ProtoReader.HasSubValue(WireType.Variant, b)) l.Add(b.ReadInt32());
						ProtoReader.EndSubItem(l1, b);
					}
					if ((object)l0 != (object)l) a.AdjacentVerts = l;
				
					break;
				}
				default: {
					if (a == null) {
						global::Domain.Rpg.VertexEdges aC = new global::Domain.Rpg.VertexEdges();
						ProtoReader.NoteObject(aC, b);
						a = aC;
					}
					// Unknown field numbers are skipped rather than rejected, so messages that
					// carry extra fields still decode.
					b.SkipField();
					break;
				}
			}
		}
		// A message with no fields at all still produces a fresh instance rather than null.
		if (a == null) {
			global::Domain.Rpg.VertexEdges aD = new global::Domain.Rpg.VertexEdges();
			ProtoReader.NoteObject(aD, b);
			a = aD;
		}
		return a;
	}

	/// <summary>
	/// The exact type check rejects any subclass, because this writer has no field for subtype
	/// data. Null members are simply omitted, and Read then leaves the corresponding property
	/// untouched.
	/// </summary>
	private static void Write(global::Domain.Rpg.WorldFullData a, ProtoWriter b) {
		if (a.GetType()!= typeof(global::Domain.Rpg.WorldFullData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.WorldFullData), a.GetType());
		SubItemToken e;
		global::Domain.Rpg.World c = a.WorldData;
		if (c != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			e = ProtoWriter.StartSubItem(c, b);
			// WorldData, typed World, is written through the WorldStub overload; the matching Read
			// casts the result back to World.
			Write((global::Domain.Rpg.WorldStub)c, b);
			ProtoWriter.EndSubItem(e, b);
		}
		global::Domain.Rpg.ZoneList d = a.Zones;
		if (d != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			e = ProtoWriter.StartSubItem(d, b);
			Write(d, b);
			ProtoWriter.EndSubItem(e, b);
		}
	}

	/// <summary>
	/// Reads a WorldFullData. Each nested member is read into its existing value when there is one,
	/// so repeated field 1 or 2 blocks merge into the same object.
	/// </summary>
	private static global::Domain.Rpg.WorldFullData Read(global::Domain.Rpg.WorldFullData a, ProtoReader b) {
		while (b.ReadFieldHeader() > 0) {
			global::Domain.Rpg.World f;
			SubItemToken e;
			global::Domain.Rpg.World g;
			switch (b.FieldNumber) {
				case 1: {
					if (a == null) {
						global::Domain.Rpg.WorldFullData aw = new global::Domain.Rpg.WorldFullData();
						ProtoReader.NoteObject(aw, b);
						a = aw;
					}
					f = a.WorldData;
					e = ProtoReader.StartSubItem(b);
					// The current WorldData is passed in so nested fields merge into it; the cast
					// back to World throws InvalidCastException if the WorldStub reader returns a
					// different WorldStub type.
					g = (global::Domain.Rpg.World)Read((global::Domain.Rpg.WorldStub)f, b);
					ProtoReader.EndSubItem(e, b);
					f = g;
					// A null result leaves the existing WorldData in place instead of clearing it.
					if (f != null) a.WorldData = f;
					break;
				}
				case 2: {
					if (a == null) {
						global::Domain.Rpg.WorldFullData ax = new global::Domain.Rpg.WorldFullData();
						ProtoReader.NoteObject(ax, b);
						a = ax;
					}
					global::Domain.Rpg.ZoneList h = a.Zones;
					e = ProtoReader.StartSubItem(b);
					global::Domain.Rpg.ZoneList i = Read(h, b);
					ProtoReader.EndSubItem(e, b);
					h = i;
					if (h != null) a.Zones = h;
					break;
				}
				default: {
					if (a == null) {
						global::Domain.Rpg.WorldFullData aw = new global::Domain.Rpg.WorldFullData();
						ProtoReader.NoteObject(aw, b);
						a = aw;
					}
					b.SkipField();
					break;
				}
			}
		}
		if (a == null) {
			global::Domain.Rpg.WorldFullData ax = new global::Domain.Rpg.WorldFullData();
			ProtoReader.NoteObject(ax, b);
			a = ax;
		}
		return a;
	}

	/// <summary>
	/// A PelnevikWorldAndZoneData is written as field 30172 wrapping the subtype's own fields, and
	/// then the base fields follow in the same message. Any other subclass throws, and the plain
	/// base type writes only fields 1 to 6.
	/// </summary>
	private static void Write(global::Domain.Rpg.WorldAndZoneData a, ProtoWriter b) {
		SubItemToken d;
		global::Domain.Pelnevik.PelnevikWorldAndZoneData af = a as global::Domain.Pelnevik.PelnevikWorldAndZoneData;
		if (a is global::Domain.Pelnevik.PelnevikWorldAndZoneData) {
			ProtoWriter.WriteFieldHeader(30172, WireType.String, b);
			d = ProtoWriter.StartSubItem(null, b);
			Write(af, b);
			ProtoWriter.EndSubItem(d, b);
		} else if (a.GetType() != typeof(global::Domain.Rpg.WorldAndZoneData))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.WorldAndZoneData), a.GetType());
		global::Domain.Rpg.World f = a.WorldData;
		if (f != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			d = ProtoWriter.StartSubItem(f, b);
			Write((global::Domain.Rpg.WorldStub)f, b);
			ProtoWriter.EndSubItem(d, b);
		}
		global::Domain.Rpg.Zone h = a.ZoneData;
		if (h != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			d = ProtoWriter.StartSubItem(h, b);
			Write(h, b);
			ProtoWriter.EndSubItem(d, b);
		}
		// Strings are written only when non-null; an empty string is still written, as a
		// zero-length field.
		string i = a.RoomId;
		if (i != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, b);
			ProtoWriter.WriteString(i, b);
		}
		string j = a.Entrance;
		if (j != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, b);
			ProtoWriter.WriteString(j, b);
		}
		string k = a.EnterZoneData;
		if (k != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, b);
			ProtoWriter.WriteString(k, b);
		}
		// Each Map becomes its own field-6 sub-item, in list order, which is the unpacked repeated
		// form that Read expects.
		List<global::Domain.Map> l = a.Maps;
		if (l != null) {
			List<global::Domain.Map> ac = l;
			foreach (global::Domain.Map ad in ac) {
				ProtoWriter.WriteFieldHeader(6, WireType.String, b);
				d = ProtoWriter.StartSubItem(ad, b);
				Write(ad, b);
				ProtoWriter.EndSubItem(d, b);
			}
		}
	}

	/// <summary>
	/// Reads a WorldAndZoneData, producing the base type unless field 30172 is seen, in which case
	/// the result becomes a PelnevikWorldAndZoneData.
	/// </summary>
	private static global::Domain.Rpg.WorldAndZoneData Read(global::Domain.Rpg.WorldAndZoneData a, ProtoReader b) {
		while (b.ReadFieldHeader() > 0) {
			global::Domain.Rpg.World h;
			SubItemToken g;
			global::Domain.Rpg.World i;
			switch (b.FieldNumber) {
				case 1: {
					if (a == null) {
						global::Domain.Rpg.WorldAndZoneData ae = new global::Domain.Rpg.WorldAndZoneData();
						ProtoReader.NoteObject(ae, b);
						a = ae;
					}
					h = a.WorldData;
					g = ProtoReader.StartSubItem(b);
					// The stored WorldData is passed so its nested fields merge into it, and the
					// result is cast back to World.
					i = (global::Domain.Rpg.World)Read((global::Domain.Rpg.WorldStub)h, b);
					ProtoReader.EndSubItem(g, b);
					h = i;
					if (h != null) a.WorldData = h;
					break;
				}
				case 2: {
					if (a == null) {
						global::Domain.Rpg.WorldAndZoneData af = new global::Domain.Rpg.WorldAndZoneData();
						ProtoReader.NoteObject(af, b);
						a = af;
					}
					global::Domain.Rpg.Zone j = a.ZoneData;
					g = ProtoReader.StartSubItem(b);
					global::Domain.Rpg.Zone k = Read(j, b);
					ProtoReader.EndSubItem(g, b);
					j = k;
					if (j != null) a.ZoneData = j;
					break;
				}
				case 3: {
					if (a == null) {
						global::Domain.Rpg.WorldAndZoneData ag = new global::Domain.Rpg.WorldAndZoneData();
						ProtoReader.NoteObject(ag, b);
						a = ag;
					}
					// ReadString results replace a property only when non-null, so the existing
					// value is kept otherwise.
					string ah = b.ReadString();
					if (ah != null) a.RoomId = ah;
					break;
				}
				case 4: {
					if (a == null) {
						global::Domain.Rpg.WorldAndZoneData ai = new global::Domain.Rpg.WorldAndZoneData();
						ProtoReader.NoteObject(ai, b);
						a = ai;
					}
					string aj = b.ReadString();
					if (aj != null) a.Entrance = aj;
					break;
				}
				case 5: {
					if (a == null) {
						global::Domain.Rpg.WorldAndZoneData ak = new global::Domain.Rpg.WorldAndZoneData();
						ProtoReader.NoteObject(ak, b);
						a = ak;
					}
					string al = b.ReadString();
					if (al != null) a.EnterZoneData = al;
					break;
				}
				case 6: {
					if (a == null) {
						global::Domain.Rpg.WorldAndZoneData am = new global::Domain.Rpg.WorldAndZoneData();
						ProtoReader.NoteObject(am, b);
						a = am;
					}
					List<global::Domain.Map> m = a.Maps;
					List<global::Domain.Map> o = m;
					if (m == null) m = new List<global::Domain.Map>();
					// Consecutive field-6 headers are consumed in one pass. Each element is read
					// into a fresh Map (null is passed) and appended to the existing list, if
					// there is one.
					int an = b.FieldNumber;
					do {
						SubItemToken n = ProtoReader.StartSubItem(b);
						global::Domain.Map ao = Read((global::Domain.Map)null, b);
						ProtoReader.EndSubItem(n, b);
						m.Add(ao);
					} while (b.TryReadFieldHeader(an));
					if ((object)o != (object)m) a.Maps = m;
					break;
				}
				case 30172: {
					// A subtype block can arrive after base fields have already built a plain
					// WorldAndZoneData. Merge then copies that state into a new
					// PelnevikWorldAndZoneData so nothing read so far is lost. When a is still null,
					// p is null and the nested Read creates the subtype itself.
					if (a != null && !(a is global::Domain.Pelnevik.PelnevikWorldAndZoneData)) {
						global::Domain.Pelnevik.PelnevikWorldAndZoneData r = new global::Domain.Pelnevik.PelnevikWorldAndZoneData();
						ProtoReader.NoteObject(r, b);
						a = (global::Domain.Rpg.WorldAndZoneData)ProtoReader.Merge(b, a, r);
					}
					// At this point a is either null or already a PelnevikWorldAndZoneData, so the
					// cast succeeds. The nested result then replaces a, so base fields read after
					// this block are set on the subtype instance.
					global::Domain.Pelnevik.PelnevikWorldAndZoneData p = (global::Domain.Pelnevik.PelnevikWorldAndZoneData)a;
					g = ProtoReader.StartSubItem(b);
					global::Domain.Pelnevik.PelnevikWorldAndZoneData q = Read(p, b);
					ProtoReader.EndSubItem(g, b);
					a = q;
					break;
				}
				default: {
					if (a == null) {
						global::Domain.Rpg.WorldAndZoneData aq = new global::Domain.Rpg.WorldAndZoneData();
						ProtoReader.NoteObject(aq, b);
						a = aq;
					}
					b.SkipField();
					break;
				}
			}
		}
		// With no fields, the result is a plain WorldAndZoneData, not the subtype.
		if (a == null) {
			global::Domain.Rpg.WorldAndZoneData as_2 = new global::Domain.Rpg.WorldAndZoneData();
			ProtoReader.NoteObject(as_2, b);
			a = as_2;
		}
		return a;
	}

	/// <summary>
	/// StaticWorldObjectStub has no serialized members, so Write only enforces the exact type and
	/// emits nothing.
	/// </summary>
	private static void Write(global::Domain.Rpg.StaticWorldObjectStub a, ProtoWriter b) {
		if (a.GetType()!= typeof(global::Domain.Rpg.StaticWorldObjectStub)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.StaticWorldObjectStub), a.GetType());
	}

	/// <summary>
	/// This Read never creates an instance: when a is null it throws through
	/// ThrowCannotCreateInstance, even for an empty message. So a caller must supply the object,
	/// and the method only skips any fields it finds.
	/// </summary>
	private static global::Domain.Rpg.StaticWorldObjectStub Read(global::Domain.Rpg.StaticWorldObjectStub a, ProtoReader b) {
		while (b.ReadFieldHeader() > 0) {
			if (a == null) TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.Rpg.StaticWorldObjectStub));
			b.SkipField();
		}
		if (a == null) TypeModel.ThrowCannotCreateInstance(typeof(global::Domain.Rpg.StaticWorldObjectStub));
		return a;
	}

	/// <summary>
	/// ZoneGenData also writes no fields. Its Read skips every field and returns the given or a new
	/// instance, so only the object's existence round-trips.
	/// </summary>
	private static void Write(global::Domain.Rpg.ZoneGenData a, ProtoWriter b) {
		if (a.GetType()!= typeof(global::Domain.Rpg.ZoneGenData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.ZoneGenData), a.GetType());
	}

	private static global::Domain.Rpg.ZoneGenData Read(global::Domain.Rpg.ZoneGenData a, ProtoReader b) {
		while (b.ReadFieldHeader() > 0) {
			if (a == null) {
				global::Domain.Rpg.ZoneGenData ay = new global::Domain.Rpg.ZoneGenData();
				ProtoReader.NoteObject(ay, b);
				a = ay;
			}
			b.SkipField();
		}
		if (a == null) {
			global::Domain.Rpg.ZoneGenData az = new global::Domain.Rpg.ZoneGenData();
			ProtoReader.NoteObject(az, b);
			a = az;
		}
		return a;
	}

	/// <summary>
	/// Both int32 fields are always written, even when they are zero, unlike string fields, which
	/// are omitted when null.
	/// </summary>
	private static void Write(global::Domain.Rpg.AllowedFactionRace a, ProtoWriter b) {
		if (a.GetType()!= typeof(global::Domain.Rpg.AllowedFactionRace)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.AllowedFactionRace), a.GetType());
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(a.RaceTypeId, b);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteInt32(a.Weight, b);
	}
	/// <summary>
	/// Reads an AllowedFactionRace; field 1 sets RaceTypeId and field 2 sets Weight, and a later
	/// duplicate overwrites an earlier one.
	/// </summary>
	private static global::Domain.Rpg.AllowedFactionRace Read(global::Domain.Rpg.AllowedFactionRace a, ProtoReader b) {
		while (b.ReadFieldHeader() > 0) {
			switch (b.FieldNumber) {
				case 1: {
					if (a == null) {
						global::Domain.Rpg.AllowedFactionRace az = new global::Domain.Rpg.AllowedFactionRace();
						ProtoReader.NoteObject(az, b);
						a = az;
					}
					a.RaceTypeId = b.ReadInt32();
					break;
				}
				case 2: {
					if (a == null) {
						global::Domain.Rpg.AllowedFactionRace ax = new global::Domain.Rpg.AllowedFactionRace();
						ProtoReader.NoteObject(ax, b);
						a = ax;
					}
					a.Weight = b.ReadInt32();
					break;
				}
				default: {
					if (a == null) {
						global::Domain.Rpg.AllowedFactionRace ay = new global::Domain.Rpg.AllowedFactionRace();
						ProtoReader.NoteObject(ay, b);
						a = ay;
					}
					b.SkipField();
					break;
				}
			}
		}
		if (a == null) {
			global::Domain.Rpg.AllowedFactionRace aA = new global::Domain.Rpg.AllowedFactionRace();
			ProtoReader.NoteObject(aA, b);
			a = aA;
		}
		return a;
	}

	/// <summary>
	/// Id, WeaponSpeed and Version are always written. WeaponSpeed uses Fixed32, a 4-byte float,
	/// and the three strings are optional.
	/// </summary>
	private static void Write(global::Domain.Rpg.ArmorType a, ProtoWriter b) {
		if (a.GetType()!= typeof(global::Domain.Rpg.ArmorType)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.ArmorType), a.GetType());
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(a.Id, b);
		string d = a.Name;
		if (d != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			ProtoWriter.WriteString(d, b);
		}
		string e = a.Description;
		if (e != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, b);
			ProtoWriter.WriteString(e, b);
		}
		string f = a.IconUrl;
		if (f != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, b);
			ProtoWriter.WriteString(f, b);
		}
		ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, b);
		ProtoWriter.WriteSingle(a.WeaponSpeed, b);
		string g = a.ArtUrl;
		if (g != null) {
			ProtoWriter.WriteFieldHeader(6, WireType.String, b);
			ProtoWriter.WriteString(g, b);
		}
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
		ProtoWriter.WriteInt32(a.Version, b);
	}

	/// <summary>
	/// Reads an ArmorType field by field; a string field missing from the message leaves the
	/// existing property value unchanged when merging into a.
	/// </summary>
	private static global::Domain.Rpg.ArmorType Read(global::Domain.Rpg.ArmorType a, ProtoReader b) {
		while (b.ReadFieldHeader() > 0) {
			switch (b.FieldNumber) {
				case 1: {
					if (a == null) {
						global::Domain.Rpg.ArmorType ax = new global::Domain.Rpg.ArmorType();
						ProtoReader.NoteObject(ax, b);
						a = ax;
					}
					a.Id = b.ReadInt32();
					break;
				}
				case 2: {
					if (a == null) {
						global::Domain.Rpg.ArmorType ay = new global::Domain.Rpg.ArmorType();
						ProtoReader.NoteObject(ay, b);
						a = ay;
					}
					string ab = b.ReadString();
					if (ab != null) a.Name = ab;
					break;
				}
				case 3: {
					if (a == null) {
						global::Domain.Rpg.ArmorType az = new global::Domain.Rpg.ArmorType();
						ProtoReader.NoteObject(az, b);
						a = az;
					}
					string ac = b.ReadString();
					if (ac != null) a.Description = ac;
					break;
				}
				case 4: {
					if (a == null) {
						global::Domain.Rpg.ArmorType aA = new global::Domain.Rpg.ArmorType();
						ProtoReader.NoteObject(aA, b);
						a = aA;
					}
					string ad = b.ReadString();
					if (ad != null) a.IconUrl = ad;
					break;
				}
				case 5: {
					if (a == null) {
						global::Domain.Rpg.ArmorType aB = new global::Domain.Rpg.ArmorType();
						ProtoReader.NoteObject(aB, b);
						a = aB;
					}
					// ReadSingle matches the Fixed32 wire type that Write uses for field 5.
					a.WeaponSpeed = b.ReadSingle();
					break;
				}
				case 6: {
					if (a == null) {
						global::Domain.Rpg.ArmorType aC = new global::Domain.Rpg.ArmorType();
						ProtoReader.NoteObject(aC, b);
						a = aC;
					}
					string ae = b.ReadString();
					if (ae != null) a.ArtUrl = ae;
					break;
				}
				case 7: {
					if (a == null) {
						global::Domain.Rpg.ArmorType aD = new global::Domain.Rpg.ArmorType();
						ProtoReader.NoteObject(aD, b);
						a = aD;
					}
					a.Version = b.ReadInt32();
					break;
				}
				default: {
					if (a == null) {
						global::Domain.Rpg.ArmorType af = new global::Domain.Rpg.ArmorType();
						ProtoReader.NoteObject(af, b);
						a = af;
					}
					b.SkipField();
					break;
				}
			}
		}
		if (a == null) {
			global::Domain.Rpg.ArmorType ag = new global::Domain.Rpg.ArmorType();
			ProtoReader.NoteObject(ag, b);
			a = ag;
		}
		return a;
	}

	/// <summary>
	/// The layout matches ArmorType's except that there is no float: fields 2 to 5 are optional
	/// strings, while Id, Length and Version are always written as varints.
	/// </summary>
	private static void Write(global::Domain.Rpg.BridgeType a, ProtoWriter b) {
		if (a.GetType()!= typeof(global::Domain.Rpg.BridgeType)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.BridgeType), a.GetType());
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(a.Id, b);
		string d = a.Name;
		if (d != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			ProtoWriter.WriteString(d, b);
		}
		string e = a.Description;
		if (e != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, b);
			ProtoWriter.WriteString(e, b);
		}
		string f = a.IconUrl;
		if (f != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, b);
			ProtoWriter.WriteString(f, b);
		}
		string g = a.ArtUrl;
		if (g != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, b);
			ProtoWriter.WriteString(g, b);
		}
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
		ProtoWriter.WriteInt32(a.Length, b);
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
		ProtoWriter.WriteInt32(a.Version, b);
	}

	/// <summary>
	/// Reads a BridgeType; field numbers must stay aligned with Write above, where Length is 6 and
	/// Version is 7.
	/// </summary>
	private static global::Domain.Rpg.BridgeType Read(global::Domain.Rpg.BridgeType a, ProtoReader b) {
		while (b.ReadFieldHeader() > 0) {
			switch (b.FieldNumber) {
				case 1: {
					if (a == null) {
						global::Domain.Rpg.BridgeType af = new global::Domain.Rpg.BridgeType();
						ProtoReader.NoteObject(af, b);
						a = af;
					}
					a.Id = b.ReadInt32();
					break;
				}
				case 2: {
					if (a == null) {
						global::Domain.Rpg.BridgeType ag = new global::Domain.Rpg.BridgeType();
						ProtoReader.NoteObject(ag, b);
						a = ag;
					}
					string aj = b.ReadString();
					if (aj != null) a.Name = aj;
					break;
				}
				case 3: {
					if (a == null) {
						global::Domain.Rpg.BridgeType ah = new global::Domain.Rpg.BridgeType();
						ProtoReader.NoteObject(ah, b);
						a = ah;
					}
					string ak = b.ReadString();
					if (ak != null) a.Description = ak;
					break;
				}
				case 4: {
					if (a == null) {
						global::Domain.Rpg.BridgeType ai = new global::Domain.Rpg.BridgeType();
						ProtoReader.NoteObject(ai, b);
						a = ai;
					}
					string al = b.ReadString();
					if (al != null) a.IconUrl = al;
					break;
				}
				case 5: {
					if (a == null) {
						global::Domain.Rpg.BridgeType aj = new global::Domain.Rpg.BridgeType();
						ProtoReader.NoteObject(aj, b);
						a = aj;
					}
					string am = b.ReadString();
					if (am != null) a.ArtUrl = am;
					break;
				}
				case 6: {
					if (a == null) {
						global::Domain.Rpg.BridgeType ak = new global::Domain.Rpg.BridgeType();
						ProtoReader.NoteObject(ak, b);
						a = ak;
					}
					// Length is written unconditionally, so a serialized BridgeType always carries
					// this field, even when it is zero.
					a.Length = b.ReadInt32();
					break;
				}
				case 7: {
					if (a == null) {
						global::Domain.Rpg.BridgeType al = new global::Domain.Rpg.BridgeType();
						ProtoReader.NoteObject(al, b);
						a = al;
					}
					a.Version = b.ReadInt32();
					break;
				}
				default: {
					if (a == null) {
						global::Domain.Rpg.BridgeType an = new global::Domain.Rpg.BridgeType();
						ProtoReader.NoteObject(an, b);
						a = an;
					}
					b.SkipField();
					break;
				}
			}
		}
		if (a == null) {
			global::Domain.Rpg.BridgeType ao = new global::Domain.Rpg.BridgeType();
			ProtoReader.NoteObject(ao, b);
			a = ao;
		}
		return a;
	}

	/// <summary>
	/// Id is optional. LastBackupTime is always written as field 2 through
	/// BclHelpers.WriteDateTime, which uses the length-delimited (String) wire type. Each entry in
	/// Data becomes its own field-3 sub-item.
	/// </summary>
	private static void Write(global::Domain.Rpg.CompletedQuestList a, ProtoWriter b) {
		if (a.GetType()!= typeof(global::Domain.Rpg.CompletedQuestList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.CompletedQuestList), a.GetType());
		string f = a.Id;
		if (f != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			ProtoWriter.WriteString(f, b);
		}
		SubItemToken e;
		DateTime g = a.LastBackupTime;
		ProtoWriter.WriteFieldHeader(2, WireType.String, b);
		BclHelpers.WriteDateTime(g, b);
		IList<global::Domain.Rpg.CompletedQuest> h = a.Data;
		if (h != null) {
			IList<global::Domain.Rpg.CompletedQuest> c = h;
			// Quests are written in the enumeration order of the IList, and each one is framed
			// separately so a reader can append them one at a time.
			foreach (global::Domain.Rpg.CompletedQuest i in c) {
				ProtoWriter.WriteFieldHeader(3, WireType.String, b);
				e = ProtoWriter.StartSubItem(i, b);
				Write(i, b);
				ProtoWriter.EndSubItem(e, b);
			}
		}
	}
}
