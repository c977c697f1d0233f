/*
 * Converts several domain types to and from the protocol buffers wire format by hand, as static
 * Write/Read overload pairs inside a partial TypeModel. Each Write emits numbered field headers
 * followed by values. Each Read loops over incoming field headers until none remain, dispatches on
 * the field number, creates the instance on first need and skips unknown fields. List types nest
 * each stub as a length-delimited sub-item through the stub's own Write/Read overloads. Friend
 * carries its subtypes inside a sub-item under a large field number. The field numbers and wire
 * types in each Write must match the cases in the paired Read, or values are skipped or misread.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;

public sealed partial class ProtoModelClass : global::ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Writes ShopItem fields 1 to 18 in ascending order. The four URL and text strings are
		/// written only when non-null, while every int, long, bool and the category are written
		/// unconditionally. For example, Id = 0 still costs a header for field 1 plus a one-byte
		/// varint 0.
		/// </summary>
		private static void Write(Domain.ShopItem obj, global::ProtoBuf.ProtoWriter dest)
		{
			// This method knows only ShopItem's own fields, so an instance of any subclass is
			// rejected here instead of being written as a plain ShopItem.
			if (((object)obj).GetType() != typeof(Domain.ShopItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.ShopItem), ((object)obj).GetType());
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.Id, dest);
			{
				// A null string produces no header at all, so the reader never sees the field and
				// leaves that property as the target instance already holds it. An empty string is
				// still written, as a header with zero length.
				string tmp = obj.Name;
				if(tmp != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
			{
				string tmp = obj.Description;
				if(tmp != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
			{
				string tmp = obj.IconUrl;
				if(tmp != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
			// Fields 5 to 13 are written even at their default values. A reader therefore always
			// overwrites them, unlike the optional strings.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(obj.Available, dest);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.MaxQuantityPurchasable, dest);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.MinLevel, dest);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.MaxLevel, dest);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.EntityTypeId, dest);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.EntityKey, dest);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.Quantity, dest);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.CurrencyTypeId, dest);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
			// CurrencyQuantity is the only 64-bit value here. Read must use ReadInt64 for field 13
			// so the varint is not truncated.
			global::ProtoBuf.ProtoWriter.WriteInt64(obj.CurrencyQuantity, dest);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
			// The enum is mapped member by member to fixed wire values 0 to 3 rather than cast, so
			// the wire numbers do not depend on the C# enum's underlying values. A value outside
			// the four named members, such as (ShopCategory)7, reaches ThrowEnumException after
			// header 14 has already been written.
			switch (obj.Category)
			{
			    case Domain.ShopCategory.Unknown: global::ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
			    case Domain.ShopCategory.Item: global::ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
			    case Domain.ShopCategory.Resource: global::ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
			    case Domain.ShopCategory.Ability: global::ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
			    default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj.Category); break;
			}

			global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.SubCategory, dest);
			{
				string tmp = obj.ArtUrl;
				if(tmp != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.Version, dest);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(obj.Hidden, dest);
		}
		/// <summary>
		/// Reads a ShopItem message. obj is either null, meaning build a new instance, or an
		/// existing instance whose properties are overwritten by each field present. Fields may
		/// arrive in any order. If a scalar field repeats, the last value wins. ReadFieldHeader
		/// returning 0 marks the end of the message or of the current sub-item.
		/// </summary>
		private static Domain.ShopItem Read(Domain.ShopItem obj, global::ProtoBuf.ProtoReader source)
		{
			int field;
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
						// The instance is created lazily by whichever field arrives first and is
						// registered with the reader through NoteObject before any property is
						// set. The same pattern repeats in every case below.
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.ShopItem(), source);
						}
						obj.Id = source.ReadInt32();
						break;
					case 2:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.ShopItem(), source);
						}
						{
								string tmp = source.ReadString();
								// Only a non-null string replaces the property, so a null result
								// keeps whatever value the target instance already had.
								if(tmp!=null)
								{
									obj.Name = tmp;
								}
						}
						break;
					case 3:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.ShopItem(), source);
						}
						{
								string tmp = source.ReadString();
								if(tmp!=null)
								{
									obj.Description = tmp;
								}
						}
						break;
					case 4:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.ShopItem(), source);
						}
						{
								string tmp = source.ReadString();
								if(tmp!=null)
								{
									obj.IconUrl = tmp;
								}
						}
						break;
					case 5:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.ShopItem(), source);
						}
						obj.Available = source.ReadBoolean();
						break;
					case 6:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.ShopItem(), source);
						}
						obj.MaxQuantityPurchasable = source.ReadInt32();
						break;
					case 7:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.ShopItem(), source);
						}
						obj.MinLevel = source.ReadInt32();
						break;
					case 8:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.ShopItem(), source);
						}
						obj.MaxLevel = source.ReadInt32();
						break;
					case 9:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.ShopItem(), source);
						}
						obj.EntityTypeId = source.ReadInt32();
						break;
					case 10:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.ShopItem(), source);
						}
						obj.EntityKey = source.ReadInt32();
						break;
					case 11:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.ShopItem(), source);
						}
						obj.Quantity = source.ReadInt32();
						break;
					case 12:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.ShopItem(), source);
						}
						obj.CurrencyTypeId = source.ReadInt32();
						break;
					case 13:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.ShopItem(), source);
						}
						obj.CurrencyQuantity = source.ReadInt64();
						break;
					case 14:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.ShopItem(), source);
						}
						{
							// Reverses the mapping in Write. Wire values 0 to 3 become the four
							// named categories, and anything else, such as 5, throws through
							// ThrowEnumException for ShopCategory.
							int value = source.ReadInt32();
							switch (value)
							{
								case 0: obj.Category = Domain.ShopCategory.Unknown; break;
								case 1: obj.Category = Domain.ShopCategory.Item; break;
								case 2: obj.Category = Domain.ShopCategory.Resource; break;
								case 3: obj.Category = Domain.ShopCategory.Ability; break;
								default: source.ThrowEnumException(typeof(Domain.ShopCategory), value); break;
							}
						}
						break;
					case 15:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.ShopItem(), source);
						}
						obj.SubCategory = source.ReadInt32();
						break;
					case 16:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.ShopItem(), source);
						}
						{
								string tmp = source.ReadString();
								if(tmp!=null)
								{
									obj.ArtUrl = tmp;
								}
						}
						break;
					case 17:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.ShopItem(), source);
						}
						obj.Version = source.ReadInt32();
						break;
					case 18:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.ShopItem(), source);
						}
						obj.Hidden = source.ReadBoolean();
						break;
					// Unknown field numbers are consumed with SkipField so the following headers
					// stay aligned. The instance is still created, so a message holding only
					// unknown fields yields a default ShopItem.
					default:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.ShopItem(), source);
						}
						source.SkipField();
						break;
				}
			}
			// For an empty message, where the first header read is 0, this still returns a new
			// registered instance, so the method never returns null.
			if(obj==null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.ShopItem(), source);
			}
			return obj;
		}
		/// <summary>
		/// Writes a CharacterList through its StubList&lt;CharacterStub, Character&gt; base view.
		/// CurrId goes to field 1 when non-null. Field 2 is repeated, with one header per stub, and
		/// a null Stubs list writes nothing for it.
		/// </summary>
		private static void Write(Domain.CharacterList obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(Domain.CharacterList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.CharacterList), ((object)obj).GetType());
			{
				string tmp = ((Domain.StubList<Domain.CharacterStub, Domain.Character>)obj).CurrId;
				if(tmp != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
			{
				global::System.Collections.Generic.List<Domain.CharacterStub> tmp = ((Domain.StubList<Domain.CharacterStub, Domain.Character>)obj).Stubs;
				if(tmp != null)
				{
					// Each stub gets its own field-2 header with wire type String. StartSubItem
					// and EndSubItem bracket the nested CharacterStub Write so the stub's bytes
					// are length-delimited. They must stay paired around that call.
					foreach(Domain.CharacterStub tmpItm in tmp)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmpItm, dest);
						Write(tmpItm, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
		}
		/// <summary>
		/// Reads a CharacterList. Field 1 sets CurrId, field 2 collects CharacterStub sub-messages,
		/// and anything else is skipped.
		/// </summary>
		private static Domain.CharacterList Read(Domain.CharacterList obj, global::ProtoBuf.ProtoReader source)
		{
			int field;
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.CharacterList(), source);
						}
						{
								string tmp = source.ReadString();
								if(tmp!=null)
								{
									((Domain.StubList<Domain.CharacterStub, Domain.Character>)obj).CurrId = tmp;
								}
						}
						break;
					case 2:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.CharacterList(), source);
						}
						{
								// newItems keeps the original list reference so the code can later
								// tell whether a new list had to be allocated.
								global::System.Collections.Generic.List<Domain.CharacterStub> tmp = ((Domain.StubList<Domain.CharacterStub, Domain.Character>)obj).Stubs, newItems = tmp;
								if(tmp == null) tmp = new global::System.Collections.Generic.List<Domain.CharacterStub>();
								// rest holds the current field number (2). The do/while keeps
								// reading stubs while the next header repeats that number. For
								// headers 2,2,2,1, three stubs are added in one pass, the loop
								// stops, and the outer switch then handles field 1.
								int rest = source.FieldNumber;
								do
								{
									global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
									// Passing null makes each stub a fresh instance built by the
									// CharacterStub reader.
									Domain.CharacterStub item = Read((Domain.CharacterStub)null, source);
									global::ProtoBuf.ProtoReader.EndSubItem(token, source);
									tmp.Add(item);
								}
								while(source.TryReadFieldHeader(rest));
								// When Stubs was already non-null, items were appended to it in
								// place and the setter is not called. For example, a list holding
								// 3 stubs plus 2 read becomes 5. Only when Stubs was null is the
								// newly built list assigned. A later separate run of field 2 then
								// appends to that assigned list.
								newItems = object.ReferenceEquals(newItems, tmp) ? null : tmp;
								if(newItems!=null)
								{
									((Domain.StubList<Domain.CharacterStub, Domain.Character>)obj).Stubs = newItems;
								}
						}
						break;
					default:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.CharacterList(), source);
						}
						source.SkipField();
						break;
				}
			}
			if(obj==null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.CharacterList(), source);
			}
			return obj;
		}
		/// <summary>
		/// Writes a MapList the same way as CharacterList, through the StubList&lt;MapStub, Map&gt;
		/// base. CurrId goes to field 1 and each MapStub becomes its own length-delimited field-2
		/// sub-item.
		/// </summary>
		private static void Write(Domain.MapList obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(Domain.MapList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.MapList), ((object)obj).GetType());
			{
				string tmp = ((Domain.StubList<Domain.MapStub, Domain.Map>)obj).CurrId;
				if(tmp != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
			{
				global::System.Collections.Generic.List<Domain.MapStub> tmp = ((Domain.StubList<Domain.MapStub, Domain.Map>)obj).Stubs;
				if(tmp != null)
				{
					foreach(Domain.MapStub tmpItm in tmp)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmpItm, dest);
						Write(tmpItm, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
		}
		
		/// <summary>
		/// Reads a MapList with the same structure as the CharacterList reader. Field 1 sets
		/// CurrId, runs of field 2 add MapStub items, and other fields are skipped.
		/// </summary>
		private static Domain.MapList Read(Domain.MapList obj, global::ProtoBuf.ProtoReader source)
		{
			int field;
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.MapList(), source);
						}
						{
								string tmp = source.ReadString();
								if(tmp!=null)
								{
									((Domain.StubList<Domain.MapStub, Domain.Map>)obj).CurrId = tmp;
								}
						}
						break;
					case 2:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.MapList(), source);
						}
						{
								// The original list reference is kept in newItems to decide below
								// whether assignment is needed.
								global::System.Collections.Generic.List<Domain.MapStub> tmp = ((Domain.StubList<Domain.MapStub, Domain.Map>)obj).Stubs, newItems = tmp;
								if(tmp == null) tmp = new global::System.Collections.Generic.List<Domain.MapStub>();
								// Consecutive field-2 headers are consumed here as one run. A
								// different field number ends the run and returns control to the
								// outer switch.
								int rest = source.FieldNumber;
								do
								{
									global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
									Domain.MapStub item = Read((Domain.MapStub)null, source);
									global::ProtoBuf.ProtoReader.EndSubItem(token, source);
									tmp.Add(item);
								}
								while(source.TryReadFieldHeader(rest));
								// Items are appended to an existing Stubs list in place. Only a
								// list created here because Stubs was null is assigned back.
								newItems = object.ReferenceEquals(newItems, tmp) ? null : tmp;
								if(newItems!=null)
								{
									((Domain.StubList<Domain.MapStub, Domain.Map>)obj).Stubs = newItems;
								}
						}
						break;
					default:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.MapList(), source);
						}
						source.SkipField();
						break;
				}
			}
			if(obj==null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.MapList(), source);
			}
			return obj;
		}
		/// <summary>
		/// Writes EntityType fields 1 to 6. Id and Version are always written, and the four strings
		/// are written only when non-null.
		/// </summary>
		private static void Write(Domain.EntityType obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(Domain.EntityType)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.EntityType), ((object)obj).GetType());
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.Id, dest);
			{
				string tmp = obj.Name;
				if(tmp != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
			{
				string tmp = obj.Description;
				if(tmp != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
			{
				string tmp = obj.IconUrl;
				if(tmp != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
			{
				string tmp = obj.ArtUrl;
				if(tmp != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(obj.Version, dest);
		}
		/// <summary>
		/// Reads EntityType fields 1 to 6 into obj, creating it on first need. Null strings leave
		/// existing values untouched, and unknown fields are skipped.
		/// </summary>
		private static Domain.EntityType Read(Domain.EntityType obj, global::ProtoBuf.ProtoReader source)
		{
			int field;
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.EntityType(), source);
						}
						obj.Id = source.ReadInt32();
						break;
					case 2:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.EntityType(), source);
						}
						{
								string tmp = source.ReadString();
								if(tmp!=null)
								{
									obj.Name = tmp;
								}
						}
						break;
					case 3:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.EntityType(), source);
						}
						{
								string tmp = source.ReadString();
								if(tmp!=null)
								{
									obj.Description = tmp;
								}
						}
						break;
					case 4:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.EntityType(), source);
						}
						{
								string tmp = source.ReadString();
								if(tmp!=null)
								{
									obj.IconUrl = tmp;
								}
						}
						break;
					case 5:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.EntityType(), source);
						}
						{
								string tmp = source.ReadString();
								if(tmp!=null)
								{
									obj.ArtUrl = tmp;
								}
						}
						break;
					case 6:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.EntityType(), source);
						}
						obj.Version = source.ReadInt32();
						break;
					default:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.EntityType(), source);
						}
						source.SkipField();
						break;
				}
			}
			if(obj==null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.EntityType(), source);
			}
			return obj;
		}
		/// <summary>
		/// Writes a Friend, including the two supported subclasses. A subclass instance first
		/// writes its own fields as a sub-item under its tag (30487 or 30610), and then the shared
		/// base fields 1 to 4 follow. A Friend subclass other than these two throws.
		/// </summary>
		private static void Write(Domain.Friend obj, global::ProtoBuf.ProtoWriter dest)
		{
			// The `as` test also matches types derived from RpgFriend. Those are handed to the
			// RpgFriend overload to handle.
			if((obj as Domain.Rpg.RpgFriend) != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(30487, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(null, dest);
				Write((Domain.Rpg.RpgFriend)obj, dest);
			    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
			else if((obj as Domain.Combinat.CombinatFriend) != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(30610, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(null, dest);
				Write((Domain.Combinat.CombinatFriend)obj, dest);
			    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
			else if (((object)obj).GetType() != typeof(Domain.Friend)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Friend), ((object)obj).GetType());
			{
				// This block is separate from the if/else chain above, so it runs for plain Friend
				// and for both subclasses alike. An RpgFriend is therefore written as the
				// field-30487 sub-message followed by base fields 1 to 4.
				string tmp = obj.Id;
				if(tmp != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
			{
				string tmp = obj.Name;
				if(tmp != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
			{
				string tmp = obj.NetworkId;
				if(tmp != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
			{
				string tmp = obj.NetworkName;
				if(tmp != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
		}
		/// <summary>
		/// Reads a Friend or one of its subclasses. Base fields 1 to 4 fill the common properties.
		/// Fields 30487 and 30610 switch the result to RpgFriend or CombinatFriend and read that
		/// subtype's sub-message. The returned object may therefore be a different instance from
		/// the obj passed in.
		/// </summary>
		private static Domain.Friend Read(Domain.Friend obj, global::ProtoBuf.ProtoReader source)
		{
			int field;
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Friend(), source);
						}
						{
								string tmp = source.ReadString();
								if(tmp!=null)
								{
									obj.Id = tmp;
								}
						}
						break;
					case 2:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Friend(), source);
						}
						{
								string tmp = source.ReadString();
								if(tmp!=null)
								{
									obj.Name = tmp;
								}
						}
						break;
					case 3:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Friend(), source);
						}
						{
								string tmp = source.ReadString();
								if(tmp!=null)
								{
									obj.NetworkId = tmp;
								}
						}
						break;
					case 4:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Friend(), source);
						}
						{
								string tmp = source.ReadString();
								if(tmp!=null)
								{
									obj.NetworkName = tmp;
								}
						}
						break;
					case 30487:
						// This applies only when an instance already exists but is not an
						// RpgFriend, for example when base fields arrived before the subtype
						// field. A new RpgFriend is registered and ProtoReader.Merge carries the
						// existing values into it, and the result replaces obj. Because Write puts
						// the subtype field first, a stream from Write reaches here with obj null
						// and skips this step.
						if(obj!=null && (obj as Domain.Rpg.RpgFriend) == null)
						{
							Domain.Rpg.RpgFriend sub = new Domain.Rpg.RpgFriend();
							global::ProtoBuf.ProtoReader.NoteObject(sub, source);
							obj = (Domain.Friend)global::ProtoBuf.ProtoReader.Merge(source, obj, sub);
						}
						{
							// The subtype's fields are read inside their own length-delimited
							// sub-item. When obj is null, the RpgFriend reader creates the
							// instance, which then receives base fields 1 to 4 that follow.
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							obj = Read((Domain.Rpg.RpgFriend)obj, source);
				    		global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						}
						break;
					case 30610:
						// Same upgrade as for field 30487, but to CombinatFriend. Values already
						// read are merged into a new CombinatFriend that replaces obj.
						if(obj!=null && (obj as Domain.Combinat.CombinatFriend) == null)
						{
							Domain.Combinat.CombinatFriend sub = new Domain.Combinat.CombinatFriend();
							global::ProtoBuf.ProtoReader.NoteObject(sub, source);
							obj = (Domain.Friend)global::ProtoBuf.ProtoReader.Merge(source, obj, sub);
						}
						{
							// Reads the CombinatFriend sub-message between the paired
							// StartSubItem/EndSubItem calls and keeps the instance that reader
							// returns.
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							obj = Read((Domain.Combinat.CombinatFriend)obj, source);
				    		global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						}
						break;
					default:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Friend(), source);
						}
						source.SkipField();
						break;
				}
			}
			// An empty message still yields a plain Friend rather than null.
			if(obj==null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Friend(), source);
			}
			return obj;
		}
		/// <summary>
		/// Writes a Gift, whose only serialized member is Id as field 1. A null Id produces an
		/// empty message.
		/// </summary>
		private static void Write(Domain.Gift obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(Domain.Gift)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Gift), ((object)obj).GetType());
			{
				string tmp = obj.Id;
				if(tmp != null)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(tmp, dest);
				}
			}
		}
		
		/// <summary>
		/// Reads a Gift. Field 1 sets Id when non-null, and every other field is skipped.
		/// </summary>
		private static Domain.Gift Read(Domain.Gift obj, global::ProtoBuf.ProtoReader source)
		{
			int field;
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Gift(), source);
						}
						{
								string tmp = source.ReadString();
								if(tmp!=null)
								{
									obj.Id = tmp;
								}
						}
						break;
					default:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Gift(), source);
						}
						source.SkipField();
						break;
				}
			}
			if(obj==null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Gift(), source);
			}
			return obj;
		}
		
		/// <summary>
		/// DomainUtils has no serialized members, so after the exact-type check nothing is written
		/// and its message is empty.
		/// </summary>
		private static void Write(Domain.DomainUtils obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(Domain.DomainUtils)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.DomainUtils), ((object)obj).GetType());
		}
		/// <summary>
		/// Every incoming field is skipped, so any payload reads as a default DomainUtils instance.
		/// This holds even for an empty one, because of the final null check.
		/// </summary>
		private static Domain.DomainUtils Read(Domain.DomainUtils obj, global::ProtoBuf.ProtoReader source)
		{
			int field;
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					default:
						if(obj==null)
						{
							global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.DomainUtils(), source);
						}
						source.SkipField();
						break;
				}
			}
			if(obj==null)
			{
				global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.DomainUtils(), source);
			}
			return obj;
		}
		
	}
