/*
 * Serializes four zone records with protobuf-net: ZoneExit is read only, while ZonePlantType,
 * ZoneStub and ZoneTreeType are both written and read. Each Write first rejects any runtime type
 * other than the exact declared one, then emits field headers and values in ascending field-number
 * order. Each Read loops over field headers until ReadFieldHeader returns zero or less. It creates
 * the target lazily and registers it with NoteObject before setting anything, so callers may pass
 * null or an existing instance to merge into. ZonePlantType nests a MyColorF as a length-prefixed
 * sub-item, handled by the MyColorF overloads between paired StartSubItem and EndSubItem calls.
 * Unknown field numbers are skipped.
 */
using System;

	public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel {
		/// <summary>
		/// Merges fields 1 to 4 into obj, or into a new ZoneExit when obj is null. Fields may
		/// arrive in any order, a repeated field overwrites the earlier value, and absent fields
		/// keep whatever the instance already holds.
		/// </summary>
		private static Domain.Rpg.ZoneExit Read(Domain.Rpg.ZoneExit obj, ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0) {
				float num2;
				switch (num) {
				default:
					// Even an unknown field forces the instance into existence, so the object is
					// registered with the reader before any payload is consumed.
					if (obj == null) {
						Domain.Rpg.ZoneExit zoneExit = new Domain.Rpg.ZoneExit();
						ProtoBuf.ProtoReader.NoteObject(zoneExit, source);
						obj = zoneExit;
					}
					source.SkipField();
					break;
				case 1:
					if (obj == null) {
						Domain.Rpg.ZoneExit zoneExit2 = new Domain.Rpg.ZoneExit();
						ProtoBuf.ProtoReader.NoteObject(zoneExit2, source);
						obj = zoneExit2;
					}
					// Fields 1 and 2 are 32-bit floats read with ReadSingle, matching the Fixed32
					// encoding used by the other writers here.
					num2 = source.ReadSingle();
					obj.XPct = num2;
					break;
				case 2:
					if (obj == null) {
						Domain.Rpg.ZoneExit zoneExit3 = new Domain.Rpg.ZoneExit();
						ProtoBuf.ProtoReader.NoteObject(zoneExit3, source);
						obj = zoneExit3;
					}
					num2 = source.ReadSingle();
					obj.YPct = num2;
					break;
				case 3:
					if (obj == null) {
						Domain.Rpg.ZoneExit zoneExit4 = new Domain.Rpg.ZoneExit();
						ProtoBuf.ProtoReader.NoteObject(zoneExit4, source);
						obj = zoneExit4;
					}
					string exitWall = source.ReadString();
					// A null string leaves the existing ExitWall untouched instead of clearing it.
					if (exitWall != null) {
						obj.ExitWall = exitWall;
					}
					break;
				case 4:
					if (obj == null) {
						Domain.Rpg.ZoneExit zoneExit5 = new Domain.Rpg.ZoneExit();
						ProtoBuf.ProtoReader.NoteObject(zoneExit5, source);
						obj = zoneExit5;
					}
					int toZoneId = source.ReadInt32();
					obj.ToZoneId = toZoneId;
					break;
				}
			}
			// An empty message still yields an object: with a zero-length payload and a null obj,
			// the loop never runs and a default ZoneExit is returned rather than null.
			if (obj == null) {
				Domain.Rpg.ZoneExit zoneExit6 = new Domain.Rpg.ZoneExit();
				ProtoBuf.ProtoReader.NoteObject(zoneExit6, source);
				obj = zoneExit6;
			}
			return obj;
		}

		private static void Write(Domain.Rpg.ZonePlantType obj, ProtoBuf.ProtoWriter dest) {
			// GetType is called through object, so a null obj throws here. Callers must pass a
			// non-null instance.
			Type type = ((object)obj).GetType();
			// Only the exact type is accepted; a subclass instance is sent to
			// ThrowUnexpectedSubtype, because this writer knows only the declared type's fields.
			if (type != typeof(Domain.Rpg.ZonePlantType)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.ZonePlantType), type);
			}
			int plantTypeId = obj.PlantTypeId;
			// Variant means varint encoding. Small non-negative ids take one or two bytes, while a
			// negative Int32 is sign-extended and takes ten bytes.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(plantTypeId, dest);
			float amplitudeScale = obj.AmplitudeScale;
			// Each float is written unconditionally as four bytes under a Fixed32 header, even
			// when its value is 0, so fields 2 to 4 are always present.
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(amplitudeScale, dest);
			float frequencyScale = obj.FrequencyScale;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(frequencyScale, dest);
			float chanceScale = obj.ChanceScale;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(chanceScale, dest);
			Domain.MyColorF baseColor = obj.BaseColor;
			// A null BaseColor omits field 5 entirely, so a later Read leaves BaseColor as the new
			// instance initialises it.
			if (baseColor != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
				// The token from StartSubItem must go back to EndSubItem on the same writer, which
				// completes the length prefix of the nested message; the MyColorF overload writes
				// the body between them.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(baseColor, dest);
				Write(baseColor, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}

		/// <summary>
		/// Reads fields 1 to 5 into obj or into a new ZonePlantType, using the same lazy-creation
		/// and merge rules as the ZoneExit reader.
		/// </summary>
		private static Domain.Rpg.ZonePlantType Read(Domain.Rpg.ZonePlantType obj, ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0) {
				int plantTypeId;
				float scale;
				switch (num) {
				default:
					if (obj == null) {
						Domain.Rpg.ZonePlantType zonePlantType = new Domain.Rpg.ZonePlantType();
						ProtoBuf.ProtoReader.NoteObject(zonePlantType, source);
						obj = zonePlantType;
					}
					source.SkipField();
					break;
				case 1:
					if (obj == null) {
						Domain.Rpg.ZonePlantType zonePlantType2 = new Domain.Rpg.ZonePlantType();
						ProtoBuf.ProtoReader.NoteObject(zonePlantType2, source);
						obj = zonePlantType2;
					}
					plantTypeId = source.ReadInt32();
					obj.PlantTypeId = plantTypeId;
					break;
				case 2:
					if (obj == null) {
						Domain.Rpg.ZonePlantType zonePlantType3 = new Domain.Rpg.ZonePlantType();
						ProtoBuf.ProtoReader.NoteObject(zonePlantType3, source);
						obj = zonePlantType3;
					}
					scale = source.ReadSingle();
					obj.AmplitudeScale = scale;
					break;
				case 3:
					if (obj == null) {
						Domain.Rpg.ZonePlantType zonePlantType4 = new Domain.Rpg.ZonePlantType();
						ProtoBuf.ProtoReader.NoteObject(zonePlantType4, source);
						obj = zonePlantType4;
					}
					scale = source.ReadSingle();
					obj.FrequencyScale = scale;
					break;
				case 4:
					if (obj == null) {
						Domain.Rpg.ZonePlantType zonePlantType5 = new Domain.Rpg.ZonePlantType();
						ProtoBuf.ProtoReader.NoteObject(zonePlantType5, source);
						obj = zonePlantType5;
					}
					scale = source.ReadSingle();
					obj.ChanceScale = scale;
					break;
				case 5:
					if (obj == null) {
						Domain.Rpg.ZonePlantType zonePlantType6 = new Domain.Rpg.ZonePlantType();
						ProtoBuf.ProtoReader.NoteObject(zonePlantType6, source);
						obj = zonePlantType6;
					}
					// The current BaseColor is handed to the nested Read so it can fill that
					// instance; the result replaces BaseColor only when it is non-null.
					Domain.MyColorF baseColor = obj.BaseColor;
					// StartSubItem reads the length prefix and bounds the nested Read to those
					// bytes, and EndSubItem must follow to return the reader to the outer message.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					Domain.MyColorF baseColor2 = Read(baseColor, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					Domain.MyColorF myColorF = baseColor2;
					if (myColorF != null) {
						obj.BaseColor = myColorF;
					}
					break;
				}
			}
			if (obj == null) {
				Domain.Rpg.ZonePlantType zonePlantType7 = new Domain.Rpg.ZonePlantType();
				ProtoBuf.ProtoReader.NoteObject(zonePlantType7, source);
				obj = zonePlantType7;
			}
			return obj;
		}

		/// <summary>
		/// Writes ten fields. Name is the only one that can be omitted; every int, including
		/// zeroes, is always emitted as a varint.
		/// </summary>
		private static void Write(Domain.Rpg.ZoneStub obj, ProtoBuf.ProtoWriter dest) {
			Type type = ((object)obj).GetType();
			if (type != typeof(Domain.Rpg.ZoneStub)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.ZoneStub), type);
			}
			int zoneId = obj.ZoneId;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(zoneId, dest);
			string name = obj.Name;
			// A null Name writes no field 2, and the reader then leaves Name at the instance's
			// default.
			if (name != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(name, dest);
			}
			int zoneTypeId = obj.ZoneTypeId;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(zoneTypeId, dest);
			int currentZoneTypeId = obj.CurrentZoneTypeId;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(currentZoneTypeId, dest);
			int x = obj.X;
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(x, dest);
			int seY = obj.Y;
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(seY, dest);
			// The bounds are written as fields 7 to 10 in the order XMin, YMin, XMax, YMax; Read
			// maps the same numbers back, so any renumbering must change both methods together.
			int xMin = obj.XMin;
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(xMin, dest);
			int yMin = obj.YMin;
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(yMin, dest);
			int xMax = obj.XMax;
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(xMax, dest);
			int yMax = obj.YMax;
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(yMax, dest);
		}

		/// <summary>
		/// Fills ZoneStub fields 1 to 10. The local zoneId is reused as scratch for every int
		/// field, not just ZoneId.
		/// </summary>
		private static Domain.Rpg.ZoneStub Read(Domain.Rpg.ZoneStub obj, ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0) {
				int zoneId;
				switch (num) {
				default:
					if (obj == null) {
						Domain.Rpg.ZoneStub zoneStub = new Domain.Rpg.ZoneStub();
						ProtoBuf.ProtoReader.NoteObject(zoneStub, source);
						obj = zoneStub;
					}
					// SkipField consumes the unknown field's payload according to its wire type,
					// so the loop resumes at the next header instead of misreading data.
					source.SkipField();
					break;
				case 1:
					if (obj == null) {
						Domain.Rpg.ZoneStub zoneStub2 = new Domain.Rpg.ZoneStub();
						ProtoBuf.ProtoReader.NoteObject(zoneStub2, source);
						obj = zoneStub2;
					}
					zoneId = source.ReadInt32();
					obj.ZoneId = zoneId;
					break;
				case 2:
					if (obj == null) {
						Domain.Rpg.ZoneStub zoneStub3 = new Domain.Rpg.ZoneStub();
						ProtoBuf.ProtoReader.NoteObject(zoneStub3, source);
						obj = zoneStub3;
					}
					string name = source.ReadString();
					if (name != null) {
						obj.Name = name;
					}
					break;
				case 3:
					if (obj == null) {
						Domain.Rpg.ZoneStub zoneStub4 = new Domain.Rpg.ZoneStub();
						ProtoBuf.ProtoReader.NoteObject(zoneStub4, source);
						obj = zoneStub4;
					}
					zoneId = source.ReadInt32();
					obj.ZoneTypeId = zoneId;
					break;
				case 4:
					if (obj == null) {
						Domain.Rpg.ZoneStub zoneStub5 = new Domain.Rpg.ZoneStub();
						ProtoBuf.ProtoReader.NoteObject(zoneStub5, source);
						obj = zoneStub5;
					}
					zoneId = source.ReadInt32();
					obj.CurrentZoneTypeId = zoneId;
					break;
				case 5:
					if (obj == null) {
						Domain.Rpg.ZoneStub zoneStub6 = new Domain.Rpg.ZoneStub();
						ProtoBuf.ProtoReader.NoteObject(zoneStub6, source);
						obj = zoneStub6;
					}
					zoneId = source.ReadInt32();
					obj.X = zoneId;
					break;
				case 6:
					if (obj == null) {
						Domain.Rpg.ZoneStub zoneStub7 = new Domain.Rpg.ZoneStub();
						ProtoBuf.ProtoReader.NoteObject(zoneStub7, source);
						obj = zoneStub7;
					}
					zoneId = source.ReadInt32();
					obj.Y = zoneId;
					break;
				case 7:
					if (obj == null) {
						Domain.Rpg.ZoneStub zoneStub8 = new Domain.Rpg.ZoneStub();
						ProtoBuf.ProtoReader.NoteObject(zoneStub8, source);
						obj = zoneStub8;
					}
					zoneId = source.ReadInt32();
					obj.XMin = zoneId;
					break;
				case 8:
					if (obj == null) {
						Domain.Rpg.ZoneStub zoneStub9 = new Domain.Rpg.ZoneStub();
						ProtoBuf.ProtoReader.NoteObject(zoneStub9, source);
						obj = zoneStub9;
					}
					zoneId = source.ReadInt32();
					obj.YMin = zoneId;
					break;
				case 9:
					if (obj == null) {
						Domain.Rpg.ZoneStub zoneStub10 = new Domain.Rpg.ZoneStub();
						ProtoBuf.ProtoReader.NoteObject(zoneStub10, source);
						obj = zoneStub10;
					}
					zoneId = source.ReadInt32();
					obj.XMax = zoneId;
					break;
				case 10:
					if (obj == null) {
						Domain.Rpg.ZoneStub zoneStub11 = new Domain.Rpg.ZoneStub();
						ProtoBuf.ProtoReader.NoteObject(zoneStub11, source);
						obj = zoneStub11;
					}
					zoneId = source.ReadInt32();
					obj.YMax = zoneId;
					break;
				}
			}
			// As with the other readers, an empty or all-unknown message still returns a
			// registered default instance.
			if (obj == null) {
				Domain.Rpg.ZoneStub zoneStub12 = new Domain.Rpg.ZoneStub();
				ProtoBuf.ProtoReader.NoteObject(zoneStub12, source);
				obj = zoneStub12;
			}
			return obj;
		}

		/// <summary>
		/// Uses the same layout as fields 1 to 4 of ZonePlantType: an id as a varint, then three
		/// Fixed32 floats, with no colour field.
		/// </summary>
		private static void Write(Domain.Rpg.ZoneTreeType obj, ProtoBuf.ProtoWriter dest) {
			Type type = ((object)obj).GetType();
			if (type != typeof(Domain.Rpg.ZoneTreeType)) {
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.ZoneTreeType), type);
			}
			int treeTypeId = obj.TreeTypeId;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(treeTypeId, dest);
			float amplitudeScale = obj.AmplitudeScale;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(amplitudeScale, dest);
			float frequencyScale = obj.FrequencyScale;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(frequencyScale, dest);
			float chanceScale = obj.ChanceScale;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(chanceScale, dest);
		}

		/// <summary>
		/// Because the layouts match, ZonePlantType bytes read here put PlantTypeId into TreeTypeId
		/// and the three scales into their counterparts, while field 5 falls to the default branch
		/// and is skipped.
		/// </summary>
		private static Domain.Rpg.ZoneTreeType Read(Domain.Rpg.ZoneTreeType obj, ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0) {
				int treeTypeId;
				float scale;
				switch (num) {
				default:
					if (obj == null) {
						Domain.Rpg.ZoneTreeType zoneTreeType = new Domain.Rpg.ZoneTreeType();
						ProtoBuf.ProtoReader.NoteObject(zoneTreeType, source);
						obj = zoneTreeType;
					}
					source.SkipField();
					break;
				case 1:
					if (obj == null) {
						Domain.Rpg.ZoneTreeType zoneTreeType2 = new Domain.Rpg.ZoneTreeType();
						ProtoBuf.ProtoReader.NoteObject(zoneTreeType2, source);
						obj = zoneTreeType2;
					}
					treeTypeId = source.ReadInt32();
					obj.TreeTypeId = treeTypeId;
					break;
				case 2:
					if (obj == null) {
						Domain.Rpg.ZoneTreeType zoneTreeType3 = new Domain.Rpg.ZoneTreeType();
						ProtoBuf.ProtoReader.NoteObject(zoneTreeType3, source);
						obj = zoneTreeType3;
					}
					scale = source.ReadSingle();
					obj.AmplitudeScale = scale;
					break;
				case 3:
					if (obj == null) {
						Domain.Rpg.ZoneTreeType zoneTreeType4 = new Domain.Rpg.ZoneTreeType();
						ProtoBuf.ProtoReader.NoteObject(zoneTreeType4, source);
						obj = zoneTreeType4;
					}
					scale = source.ReadSingle();
					obj.FrequencyScale = scale;
					break;
				case 4:
					if (obj == null) {
						Domain.Rpg.ZoneTreeType zoneTreeType5 = new Domain.Rpg.ZoneTreeType();
						ProtoBuf.ProtoReader.NoteObject(zoneTreeType5, source);
						obj = zoneTreeType5;
					}
					scale = source.ReadSingle();
					obj.ChanceScale = scale;
					break;
				}
			}
			// If the stream holds no fields and obj is null, a new default ZoneTreeType is
			// created, registered and returned.
			if (obj == null) {
				Domain.Rpg.ZoneTreeType zoneTreeType6 = new Domain.Rpg.ZoneTreeType();
				ProtoBuf.ProtoReader.NoteObject(zoneTreeType6, source);
				obj = zoneTreeType6;
			}
			return obj;
		}
	}
