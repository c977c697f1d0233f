public sealed partial class ProtoModelClass : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Reads a PelnevikMonsterGenData message. If the caller passes an instance, fields are merged
	/// into it; if not, an instance is created on the first field seen. The loop runs until
	/// ReadFieldHeader returns zero, which marks the end of the current message or sub-item.
	/// </summary>
	static Domain.Pelnevik.PelnevikMonsterGenData Read(Domain.Pelnevik.PelnevikMonsterGenData value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 501:
				{
					// The object is created inside each case, so a caller-supplied instance is
					// reused and updated in place. NoteObject registers a freshly created instance
					// with the reader before any nested data is read into it.
					if(value == null) { value = new Domain.Pelnevik.PelnevikMonsterGenData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					// The current Animal is handed to the nested Read. If the stream holds field
					// 501 twice, the second occurrence merges into the object the first produced
					// instead of replacing it.
					var tmp0 = value.Animal;
					// StartSubItem and EndSubItem bracket the length-prefixed nested message, and
					// the token from the first call must reach the second. The nested Read stops
					// at the sub-item boundary because ReadFieldHeader returns zero there.
					var tmp1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					var tmp2 = Read(tmp0, source);
					global::ProtoBuf.ProtoReader.EndSubItem(tmp1, source);
					var tmp3 = tmp2;
					// Only a non-null result is stored, so this field never clears an Animal that
					// is already set.
					if(tmp3 != null)value.Animal = tmp3;
					break;
				}
				// Unknown field numbers are skipped, so a stream carrying fields this reader does
				// not map still loads. The object is still created here, so the result is not
				// null.
				default:
					if(value == null) { value = new Domain.Pelnevik.PelnevikMonsterGenData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					source.SkipField();
					break;
			}
		}
		// A message with no fields at all, such as a zero-length sub-item, still yields a new
		// empty instance when none was passed in.
		if(value == null) { value = new Domain.Pelnevik.PelnevikMonsterGenData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
		return value;
	}

	/// <summary>
	/// Follows the same merge-and-skip pattern as the PelnevikMonsterGenData reader: field 501 is
	/// the only mapped field and holds the nested Animal.
	/// </summary>
	static Domain.Pelnevik.PelnevikMoveToZoneData Read(Domain.Pelnevik.PelnevikMoveToZoneData value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 501:
				{
					if(value == null) { value = new Domain.Pelnevik.PelnevikMoveToZoneData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					var tmp0 = value.Animal;
					var tmp1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					var tmp2 = Read(tmp0, source);
					global::ProtoBuf.ProtoReader.EndSubItem(tmp1, source);
					var tmp3 = tmp2;
					if(tmp3 != null)value.Animal = tmp3;
					break;
				}
				default:
					if(value == null) { value = new Domain.Pelnevik.PelnevikMoveToZoneData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					source.SkipField();
					break;
			}
		}
		if(value == null) { value = new Domain.Pelnevik.PelnevikMoveToZoneData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
		return value;
	}
	/// <summary>
	/// Writes the only mapped member, Animal, as field 501. The exact-type check rejects any
	/// derived class through ThrowUnexpectedSubtype, because only the layout of this exact type is
	/// written here.
	/// </summary>
	static void Write(Domain.Pelnevik.PelnevikMoveToZoneData value, global::ProtoBuf.ProtoWriter dest)
	{
		if(((object)value).GetType() != typeof(Domain.Pelnevik.PelnevikMoveToZoneData))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.PelnevikMoveToZoneData), ((object)value).GetType());
		{
			var tmp0 = value.Animal;
			// A null Animal writes nothing. On reading back, field 501 is absent and Animal keeps
			// whatever the constructor gave it.
			if(tmp0 != null)
			{
				// WireType.String means length-delimited. The tag is (501 << 3) | 2 = 4010, which
				// encodes as the two varint bytes 0xAA 0x1F.
				ProtoBuf.ProtoWriter.WriteFieldHeader(501, ProtoBuf.WireType.String, dest);
				// StartSubItem reserves room for the length prefix and EndSubItem fills it in once
				// the nested Write is done, so the two calls must stay paired around it.
				ProtoBuf.SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(value.Animal, dest);
				Write(tmp0, dest);
				ProtoBuf.ProtoWriter.EndSubItem(st, dest);
			}
		}
	}

	/// <summary>
	/// With no mapped fields, a non-null value comes back as the same object with nothing changed,
	/// and a null value becomes a new empty instance.
	/// </summary>
	static Domain.Pelnevik.PelnevikRoomData Read(Domain.Pelnevik.PelnevikRoomData value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				default:
					if(value == null) { value = new Domain.Pelnevik.PelnevikRoomData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					source.SkipField();
					break;
			}
		}
		if(value == null) { value = new Domain.Pelnevik.PelnevikRoomData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
		return value;
	}
	/// <summary>
	/// PelnevikRoomData has no serialised members. Write emits no bytes after the type check, and
	/// Read skips every field it meets.
	/// </summary>
	static void Write(Domain.Pelnevik.PelnevikRoomData value, global::ProtoBuf.ProtoWriter dest)
	{
		if(((object)value).GetType() != typeof(Domain.Pelnevik.PelnevikRoomData))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.PelnevikRoomData), ((object)value).GetType());
	}

	/// <summary>
	/// No fields are mapped for PelnevikScoreType: every incoming field is skipped, and Write emits
	/// nothing beyond its exact-type check.
	/// </summary>
	static Domain.Pelnevik.PelnevikScoreType Read(Domain.Pelnevik.PelnevikScoreType value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				default:
					if(value == null) { value = new Domain.Pelnevik.PelnevikScoreType(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					source.SkipField();
					break;
			}
		}
		if(value == null) { value = new Domain.Pelnevik.PelnevikScoreType(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
		return value;
	}
	static void Write(Domain.Pelnevik.PelnevikScoreType value, global::ProtoBuf.ProtoWriter dest)
	{
		if(((object)value).GetType() != typeof(Domain.Pelnevik.PelnevikScoreType))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.PelnevikScoreType), ((object)value).GetType());
	}

	/// <summary>
	/// IAnimalService is an interface and cannot be constructed, so this Read needs a non-null
	/// value from the caller. With null it calls ThrowCannotCreateInstance, either on the first
	/// field or, for an empty message, after the loop.
	/// </summary>
	static Domain.Pelnevik.IAnimalService Read(Domain.Pelnevik.IAnimalService value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				default:
					if(value == null)global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Pelnevik.IAnimalService));
					source.SkipField();
					break;
			}
		}
		// This check covers the case where the loop body never ran, such as a zero-length
		// sub-item.
		if(value == null)global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Pelnevik.IAnimalService));
		return value;
	}
	static void Write(Domain.Pelnevik.IAnimalService value, global::ProtoBuf.ProtoWriter dest)
	{
		if(((object)value).GetType() != typeof(Domain.Pelnevik.IAnimalService))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.IAnimalService), ((object)value).GetType());
	}

	/// <summary>
	/// Works the same way as the IAnimalService reader: the caller must supply the instance, and
	/// all fields are skipped.
	/// </summary>
	static Domain.Pelnevik.IAnimalUpdateService Read(Domain.Pelnevik.IAnimalUpdateService value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				default:
					if(value == null)global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Pelnevik.IAnimalUpdateService));
					source.SkipField();
					break;
			}
		}
		if(value == null)global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Pelnevik.IAnimalUpdateService));
		return value;
	}
	static void Write(Domain.Pelnevik.IAnimalUpdateService value, global::ProtoBuf.ProtoWriter dest)
	{
		if(((object)value).GetType() != typeof(Domain.Pelnevik.IAnimalUpdateService))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.IAnimalUpdateService), ((object)value).GetType());
	}

	/// <summary>
	/// The same caller-supplied-instance rule applies here. No fields are mapped for
	/// IAnimalDataService, so each one is skipped.
	/// </summary>
	static Domain.Pelnevik.IAnimalDataService Read(Domain.Pelnevik.IAnimalDataService value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				default:
					if(value == null)global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Pelnevik.IAnimalDataService));
					source.SkipField();
					break;
			}
		}
		if(value == null)global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Pelnevik.IAnimalDataService));
		return value;
	}
	static void Write(Domain.Pelnevik.IAnimalDataService value, global::ProtoBuf.ProtoWriter dest)
	{
		if(((object)value).GetType() != typeof(Domain.Pelnevik.IAnimalDataService))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.IAnimalDataService), ((object)value).GetType());
	}

	/// <summary>
	/// The same caller-supplied-instance rule applies to IPelnevikEventDataService, and all of its
	/// fields are skipped.
	/// </summary>
	static Domain.Pelnevik.IPelnevikEventDataService Read(Domain.Pelnevik.IPelnevikEventDataService value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				default:
					if(value == null)global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Pelnevik.IPelnevikEventDataService));
					source.SkipField();
					break;
			}
		}
		if(value == null)global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Pelnevik.IPelnevikEventDataService));
		return value;
	}
	static void Write(Domain.Pelnevik.IPelnevikEventDataService value, global::ProtoBuf.ProtoWriter dest)
	{
		if(((object)value).GetType() != typeof(Domain.Pelnevik.IPelnevikEventDataService))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.IPelnevikEventDataService), ((object)value).GetType());
	}

	/// <summary>
	/// No fields are mapped for PelnevikUser, so the instance passed in, or a new one, comes back
	/// unchanged by the stream.
	/// </summary>
	static Domain.Pelnevik.PelnevikUser Read(Domain.Pelnevik.PelnevikUser value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				default:
					if(value == null) { value = new Domain.Pelnevik.PelnevikUser(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					source.SkipField();
					break;
			}
		}
		if(value == null) { value = new Domain.Pelnevik.PelnevikUser(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
		return value;
	}
	static void Write(Domain.Pelnevik.PelnevikUser value, global::ProtoBuf.ProtoWriter dest)
	{
		if(((object)value).GetType() != typeof(Domain.Pelnevik.PelnevikUser))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.PelnevikUser), ((object)value).GetType());
	}

	/// <summary>
	/// Reads VisitingAnimals from repeated field 501. Every other field is skipped.
	/// </summary>
	static Domain.Pelnevik.PelnevikWorldAndZoneData Read(Domain.Pelnevik.PelnevikWorldAndZoneData value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 501:
				{
					if(value == null) { value = new Domain.Pelnevik.PelnevikWorldAndZoneData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					// The original list reference is kept so the code can later tell whether a new
					// list had to be made.
					var tmp0 = value.VisitingAnimals;
					// An existing list is appended to in place, and a new one is created only when
					// the property is null.
					var l = tmp0 ?? new System.Collections.Generic.List<Domain.Pelnevik.Animal>();
					// FieldNumber holds 501 here, so the loop below keeps going while the
					// following headers carry that same number.
					int num2 = source.FieldNumber;
					// Each pass reads one Animal as its own sub-item, and Read receives null so
					// every element is a fresh object. For example, three consecutive 501 entries
					// are consumed in one visit to this case and add three items.
					do
					{
						var tmp2 = l;
						var tmp3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						var tmp4 = Read((Domain.Pelnevik.Animal)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(tmp3, source);
						tmp2.Add(tmp4);
					} while(source.TryReadFieldHeader(num2));
					// tmp1 is non-null only when a new list was created, so the setter runs only
					// then. A list that already existed was filled in place and needs no
					// assignment.
					var tmp1 = l == tmp0 ? null : l;
					if(tmp1 != null)value.VisitingAnimals = tmp1;
					break;
				}
				default:
					if(value == null) { value = new Domain.Pelnevik.PelnevikWorldAndZoneData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					source.SkipField();
					break;
			}
		}
		if(value == null) { value = new Domain.Pelnevik.PelnevikWorldAndZoneData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
		return value;
	}
	/// <summary>
	/// Writes each VisitingAnimals item as its own field-501 sub-message. An empty list and a null
	/// list produce the same bytes, namely no field 501 at all.
	/// </summary>
	static void Write(Domain.Pelnevik.PelnevikWorldAndZoneData value, global::ProtoBuf.ProtoWriter dest)
	{
		if(((object)value).GetType() != typeof(Domain.Pelnevik.PelnevikWorldAndZoneData))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.PelnevikWorldAndZoneData), ((object)value).GetType());
		{
			var tmp0 = value.VisitingAnimals;
			if(tmp0 != null)
			{
				var arr = tmp0;
				foreach(var item in arr)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(501, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
					Write(item, dest);
					ProtoBuf.ProtoWriter.EndSubItem(st, dest);
				}
			}
		}
	}

	/// <summary>
	/// No fields are mapped for FullItemGenData: Read skips every field, and Write only checks the
	/// exact type.
	/// </summary>
	static Domain.Rpg.FullItemGenData Read(Domain.Rpg.FullItemGenData value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				default:
					if(value == null) { value = new Domain.Rpg.FullItemGenData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					source.SkipField();
					break;
			}
		}
		if(value == null) { value = new Domain.Rpg.FullItemGenData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
		return value;
	}
	static void Write(Domain.Rpg.FullItemGenData value, global::ProtoBuf.ProtoWriter dest)
	{
		if(((object)value).GetType() != typeof(Domain.Rpg.FullItemGenData))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.FullItemGenData), ((object)value).GetType());
	}

	/// <summary>
	/// No fields are mapped for FullMonsterGenData, so incoming fields are skipped and Write emits
	/// no bytes.
	/// </summary>
	static Domain.Rpg.FullMonsterGenData Read(Domain.Rpg.FullMonsterGenData value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				default:
					if(value == null) { value = new Domain.Rpg.FullMonsterGenData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					source.SkipField();
					break;
			}
		}
		if(value == null) { value = new Domain.Rpg.FullMonsterGenData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
		return value;
	}
	static void Write(Domain.Rpg.FullMonsterGenData value, global::ProtoBuf.ProtoWriter dest)
	{
		if(((object)value).GetType() != typeof(Domain.Rpg.FullMonsterGenData))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.FullMonsterGenData), ((object)value).GetType());
	}

	/// <summary>
	/// No fields are mapped for FullProjectileGenData, so incoming fields are skipped and Write
	/// emits no bytes.
	/// </summary>
	static Domain.Rpg.FullProjectileGenData Read(Domain.Rpg.FullProjectileGenData value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				default:
					if(value == null) { value = new Domain.Rpg.FullProjectileGenData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					source.SkipField();
					break;
			}
		}
		if(value == null) { value = new Domain.Rpg.FullProjectileGenData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
		return value;
	}
	static void Write(Domain.Rpg.FullProjectileGenData value, global::ProtoBuf.ProtoWriter dest)
	{
		if(((object)value).GetType() != typeof(Domain.Rpg.FullProjectileGenData))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.FullProjectileGenData), ((object)value).GetType());
	}

	/// <summary>
	/// IZoneGenerator is an interface, so the caller must pass an existing instance. Otherwise
	/// ThrowCannotCreateInstance is called.
	/// </summary>
	static Domain.Rpg.IZoneGenerator Read(Domain.Rpg.IZoneGenerator value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				default:
					if(value == null)global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IZoneGenerator));
					source.SkipField();
					break;
			}
		}
		if(value == null)global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IZoneGenerator));
		return value;
	}
	static void Write(Domain.Rpg.IZoneGenerator value, global::ProtoBuf.ProtoWriter dest)
	{
		if(((object)value).GetType() != typeof(Domain.Rpg.IZoneGenerator))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.IZoneGenerator), ((object)value).GetType());
	}

	/// <summary>
	/// No fields are mapped for RpgAssets, so a passed instance is returned untouched or a new
	/// empty one is created.
	/// </summary>
	static Domain.Rpg.RpgAssets Read(Domain.Rpg.RpgAssets value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				default:
					if(value == null) { value = new Domain.Rpg.RpgAssets(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					source.SkipField();
					break;
			}
		}
		if(value == null) { value = new Domain.Rpg.RpgAssets(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
		return value;
	}
	static void Write(Domain.Rpg.RpgAssets value, global::ProtoBuf.ProtoWriter dest)
	{
		if(((object)value).GetType() != typeof(Domain.Rpg.RpgAssets))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.RpgAssets), ((object)value).GetType());
	}

	/// <summary>
	/// Maps fields 1 to 3 to WorldId, X and Y as varint integers, and field 4 to the repeated
	/// ZoneIdList of NameValue sub-messages.
	/// </summary>
	static Domain.Rpg.TerrainPatchData Read(Domain.Rpg.TerrainPatchData value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
				{
					if(value == null) { value = new Domain.Rpg.TerrainPatchData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					// If a number arrives twice, the later value overwrites the earlier one.
					value.WorldId = source.ReadInt32();
					break;
				}
				case 2:
				{
					if(value == null) { value = new Domain.Rpg.TerrainPatchData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					value.X = source.ReadInt32();
					break;
				}
				case 3:
				{
					if(value == null) { value = new Domain.Rpg.TerrainPatchData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					value.Y = source.ReadInt32();
					break;
				}
				case 4:
				{
					if(value == null) { value = new Domain.Rpg.TerrainPatchData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					// ZoneIdList is merged the same way as VisitingAnimals: entries are appended
					// to an existing list, and the property is assigned only when a new list was
					// built.
					var tmp0 = value.ZoneIdList;
					var l = tmp0 ?? new System.Collections.Generic.List<Domain.NameValue>();
					int num2 = source.FieldNumber;
					do
					{
						var tmp2 = l;
						var tmp3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Each NameValue is read from null, so every entry is a new object rather
						// than a merge into an earlier one.
						var tmp4 = Read((Domain.NameValue)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(tmp3, source);
						tmp2.Add(tmp4);
					} while(source.TryReadFieldHeader(num2));
					var tmp1 = l == tmp0 ? null : l;
					if(tmp1 != null)value.ZoneIdList = tmp1;
					break;
				}
				default:
					if(value == null) { value = new Domain.Rpg.TerrainPatchData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					source.SkipField();
					break;
			}
		}
		if(value == null) { value = new Domain.Rpg.TerrainPatchData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
		return value;
	}
	/// <summary>
	/// Writes fields 1 to 4 in order. The three integers are always written, even when zero, so
	/// each costs at least two bytes (tag plus value).
	/// </summary>
	static void Write(Domain.Rpg.TerrainPatchData value, global::ProtoBuf.ProtoWriter dest)
	{
		if(((object)value).GetType() != typeof(Domain.Rpg.TerrainPatchData))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.TerrainPatchData), ((object)value).GetType());
		{
			var tmp0 = value.WorldId;
			// Int32 values use plain varint encoding, not zigzag. X = 5 takes one value byte,
			// while X = -1 is sign-extended to 64 bits and takes ten.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
		}
		{
			var tmp0 = value.X;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
		}
		{
			var tmp0 = value.Y;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
		}
		{
			// Each ZoneIdList entry gets its own field-4 header and length-prefixed sub-message. A
			// null or empty list writes nothing.
			var tmp0 = value.ZoneIdList;
			if(tmp0 != null)
			{
				var arr = tmp0;
				foreach(var item in arr)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
					Write(item, dest);
					ProtoBuf.ProtoWriter.EndSubItem(st, dest);
				}
			}
		}
	}

	/// <summary>
	/// Reads Name (field 1), MinVal and MaxVal (fields 2 and 3, four-byte floats) and IsInteger
	/// (field 4). Other fields are skipped.
	/// </summary>
	static Domain.Rpg.TextureParam Read(Domain.Rpg.TextureParam value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
				{
					if(value == null) { value = new Domain.Rpg.TextureParam(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					var tmp = source.ReadString();
					// A null string is not assigned, so Name keeps its previous value in that
					// case.
					if(tmp != null)value.Name = tmp;
					break;
				}
				case 2:
				{
					if(value == null) { value = new Domain.Rpg.TextureParam(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					// ReadSingle reads four little-endian bytes, which matches the Fixed32 wire
					// type that Write uses for this field.
					value.MinVal = source.ReadSingle();
					break;
				}
				case 3:
				{
					if(value == null) { value = new Domain.Rpg.TextureParam(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					value.MaxVal = source.ReadSingle();
					break;
				}
				case 4:
				{
					if(value == null) { value = new Domain.Rpg.TextureParam(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					value.IsInteger = source.ReadBoolean();
					break;
				}
				default:
					if(value == null) { value = new Domain.Rpg.TextureParam(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					source.SkipField();
					break;
			}
		}
		if(value == null) { value = new Domain.Rpg.TextureParam(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
		return value;
	}
	/// <summary>
	/// Writes the four TextureParam fields in number order. Name is written only when non-null, and
	/// the other three are always written.
	/// </summary>
	static void Write(Domain.Rpg.TextureParam value, global::ProtoBuf.ProtoWriter dest)
	{
		if(((object)value).GetType() != typeof(Domain.Rpg.TextureParam))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.TextureParam), ((object)value).GetType());
		{
			var tmp0 = value.Name;
			if(tmp0 != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(tmp0, dest);
			}
		}
		{
			var tmp0 = value.MinVal;
			// Fixed32 always takes exactly four value bytes, so MinVal = 0.5f and MinVal = 1e30f
			// both cost five bytes once the one-byte tag is included.
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp0, dest);
		}
		{
			var tmp0 = value.MaxVal;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp0, dest);
		}
		{
			var tmp0 = value.IsInteger;
			// IsInteger is written even when false, as a one-byte varint 0 after its tag.
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(tmp0, dest);
		}
	}

	/// <summary>
	/// Reads Id (field 1) and SpellId (field 2) as varint integers and skips anything else.
	/// </summary>
	static Domain.Rpg.UserSpellRarity Read(Domain.Rpg.UserSpellRarity value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		{
			switch(num)
			{
				case 1:
				{
					if(value == null) { value = new Domain.Rpg.UserSpellRarity(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					value.Id = source.ReadInt32();
					break;
				}
				case 2:
				{
					if(value == null) { value = new Domain.Rpg.UserSpellRarity(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					value.SpellId = source.ReadInt32();
					break;
				}
				default:
					if(value == null) { value = new Domain.Rpg.UserSpellRarity(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
					source.SkipField();
					break;
			}
		}
		if(value == null) { value = new Domain.Rpg.UserSpellRarity(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
		return value;
	}
	/// <summary>
	/// Always writes both integers, including zeros, so a round trip restores both fields exactly.
	/// </summary>
	static void Write(Domain.Rpg.UserSpellRarity value, global::ProtoBuf.ProtoWriter dest)
	{
		if(((object)value).GetType() != typeof(Domain.Rpg.UserSpellRarity))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.UserSpellRarity), ((object)value).GetType());
		{
			var tmp0 = value.Id;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
		}
		{
			var tmp0 = value.SpellId;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
		}
	}

	/// <summary>
	/// Writes Id, PosId, X and Y as varint fields 1 to 4, then AdjacentVerts as repeated field 5.
	/// </summary>
	static void Write(Domain.Rpg.VertexEdges value, global::ProtoBuf.ProtoWriter dest)
	{
		if(((object)value).GetType() != typeof(Domain.Rpg.VertexEdges))global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Rpg.VertexEdges), ((object)value).GetType());
		{
			var tmp0 = value.Id;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
		}
		{
			var tmp0 = value.PosId;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
		}
		{
			var tmp0 = value.X;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
		}
		{
			var tmp0 = value.Y;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp0, dest);
		}
		{
			var tmp0 = value.AdjacentVerts;
			// A null AdjacentVerts writes nothing, so a reader sees no field 5 at all.
			if(tmp0 != null)
			{
				var arr = tmp0;
				foreach(var item in arr)
				{
					// Each element carries its own header instead of one packed block. The tag
					// byte is (5 << 3) | 0 = 0x28, so AdjacentVerts [3, 7] is written as 0x28 0x03
					// 0x28 0x07.
					ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
					ProtoBuf.ProtoWriter.WriteInt32(item, dest);
				}
			}
		}
	}
}

#pragma warning restore CS0612
#pragma warning restore CS1591
