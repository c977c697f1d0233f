/*
 * Static Write and Read overloads turn domain objects into protocol-buffer fields through
 * ProtoWriter and back through ProtoReader, as part of a TypeModel. The service interfaces and
 * OnWorldStubPlaced carry no fields: their writers emit nothing, and their readers skip every
 * field they meet. Inventory, EquippedItem and Item nest inside each other. Inventory writes each
 * Item and EquippedItem as a length-delimited sub-message whose body comes from the matching Write
 * overload, EquippedItem nests one Item, and Item nests its effects through the BaseEffect
 * overload. Each class reader creates its object on the first field seen, registers it with
 * NoteObject, and otherwise fills in a value the caller supplied. ItemCategory is written as
 * numbered fields 1 to 10.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using Domain;
using Domain.Rpg;

    public sealed partial class ProtoModelClass : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Reads a message for an interface type that has no fields of its own. Every field header
        /// is passed to SkipField, so a caller-supplied value comes back unchanged. When value is
        /// null, ThrowCannotCreateInstance is called with the interface type, both inside the loop
        /// and again after it. That second check covers an empty message, which never enters the
        /// loop.
        /// </summary>
        private static global::Domain.Rpg.IAddMonsterService Read(global::Domain.Rpg.IAddMonsterService value, ProtoBuf.ProtoReader source)
        {
			int num;
			// ReadFieldHeader returns the next field number, or 0 at the end of the current
			// message or sub-message, and the 0 ends the loop.
			while ((num = source.ReadFieldHeader()) > 0)
			{
                if (value == null)
                {
                    ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IAddMonsterService));
                    value = null;
                }
                // The field's payload is discarded whatever its wire type, so nothing from the
                // stream reaches the value.
                source.SkipField();
			}
			if (value == null)
			{
                ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IAddMonsterService));
                value = null;
			}
			return value;
		}
		/// <summary>
		/// Writes no fields; the only step compares the runtime type with the declared type exactly
		/// and passes any mismatch to ThrowUnexpectedSubtype. Calling GetType on a null value
		/// throws NullReferenceException, so a non-null value is required.
		/// </summary>
		private static void Write(global::Domain.Rpg.INameGenService value, ProtoBuf.ProtoWriter dest)
		{
			if (value.GetType() != typeof(global::Domain.Rpg.INameGenService)) { ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.INameGenService), value.GetType()); }
		}
		/// <summary>
		/// Same skip-every-field pattern as the IAddMonsterService reader, with the INameGenService
		/// type passed to ThrowCannotCreateInstance.
		/// </summary>
		private static global::Domain.Rpg.INameGenService Read(global::Domain.Rpg.INameGenService value, ProtoBuf.ProtoReader source)
        {
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
                if (value == null)
                {
                    ThrowCannotCreateInstance(typeof(global::Domain.Rpg.INameGenService));
                    value = null;
                }
                source.SkipField();
			}
			if (value == null)
			{
                ThrowCannotCreateInstance(typeof(global::Domain.Rpg.INameGenService));
                value = null;
			}
			return value;
		}
		/// <summary>
		/// Field-less writer: only the exact-type check against IQuestService runs, so the
		/// sub-message body stays empty.
		/// </summary>
		private static void Write(global::Domain.Rpg.IQuestService value, ProtoBuf.ProtoWriter dest)
		{
			if (value.GetType() != typeof(global::Domain.Rpg.IQuestService)) { ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IQuestService), value.GetType()); }
		}
		/// <summary>
		/// Skips every field; a null value leads to ThrowCannotCreateInstance with IQuestService.
		/// </summary>
		private static global::Domain.Rpg.IQuestService Read(global::Domain.Rpg.IQuestService value, ProtoBuf.ProtoReader source)
        {
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
                if (value == null)
                {
                    ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IQuestService));
                    value = null;
                }
                source.SkipField();
			}
			if (value == null)
			{
                ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IQuestService));
                value = null;
			}
			return value;
		}
		/// <summary>
		/// Only the exact-type check runs; nothing is written for IProjectileService.
		/// </summary>
		private static void Write(global::Domain.Rpg.IProjectileService value, ProtoBuf.ProtoWriter dest)
		{
			if (value.GetType() != typeof(global::Domain.Rpg.IProjectileService)) { ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IProjectileService), value.GetType()); }
		}
		/// <summary>
		/// Discards every field; a supplied instance is returned as given.
		/// </summary>
		private static global::Domain.Rpg.IProjectileService Read(global::Domain.Rpg.IProjectileService value, ProtoBuf.ProtoReader source)
        {
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
                if (value == null)
                {
                    ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IProjectileService));
                    value = null;
                }
                source.SkipField();
			}
			if (value == null)
			{
                ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IProjectileService));
                value = null;
			}
			return value;
		}
		/// <summary>
		/// Exact-type check only; the body written for IReputationService is empty.
		/// </summary>
		private static void Write(global::Domain.Rpg.IReputationService value, ProtoBuf.ProtoWriter dest)
		{
			if (value.GetType() != typeof(global::Domain.Rpg.IReputationService)) { ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IReputationService), value.GetType()); }
		}
		/// <summary>
		/// Null value leads to ThrowCannotCreateInstance; otherwise every field is skipped.
		/// </summary>
		private static global::Domain.Rpg.IReputationService Read(global::Domain.Rpg.IReputationService value, ProtoBuf.ProtoReader source)
        {
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
                if (value == null)
                {
                    ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IReputationService));
                    value = null;
                }
                source.SkipField();
			}
			if (value == null)
			{
                ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IReputationService));
                value = null;
			}
			return value;
		}
		/// <summary>
		/// Exact-type check only, for ISpellGenService.
		/// </summary>
		private static void Write(global::Domain.Rpg.ISpellGenService value, ProtoBuf.ProtoWriter dest)
		{
			if (value.GetType() != typeof(global::Domain.Rpg.ISpellGenService)) { ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.ISpellGenService), value.GetType()); }
		}
		/// <summary>
		/// Skip-every-field reader for ISpellGenService.
		/// </summary>
		private static global::Domain.Rpg.ISpellGenService Read(global::Domain.Rpg.ISpellGenService value, ProtoBuf.ProtoReader source)
        {
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
                if (value == null)
                {
                    ThrowCannotCreateInstance(typeof(global::Domain.Rpg.ISpellGenService));
                    value = null;
                }
                source.SkipField();
			}
			if (value == null)
			{
                ThrowCannotCreateInstance(typeof(global::Domain.Rpg.ISpellGenService));
                value = null;
			}
			return value;
		}
		/// <summary>
		/// Exact-type check only, for ISpellService.
		/// </summary>
		private static void Write(global::Domain.Rpg.ISpellService value, ProtoBuf.ProtoWriter dest)
		{
			if (value.GetType() != typeof(global::Domain.Rpg.ISpellService)) { ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.ISpellService), value.GetType()); }
		}
		/// <summary>
		/// Skip-every-field reader for ISpellService.
		/// </summary>
		private static global::Domain.Rpg.ISpellService Read(global::Domain.Rpg.ISpellService value, ProtoBuf.ProtoReader source)
        {
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
                if (value == null)
                {
                    ThrowCannotCreateInstance(typeof(global::Domain.Rpg.ISpellService));
                    value = null;
                }
                source.SkipField();
			}
			if (value == null)
			{
                ThrowCannotCreateInstance(typeof(global::Domain.Rpg.ISpellService));
                value = null;
			}
			return value;
		}
		/// <summary>
		/// Exact-type check only, for IStatService.
		/// </summary>
		private static void Write(global::Domain.Rpg.IStatService value, ProtoBuf.ProtoWriter dest)
		{
			if (value.GetType() != typeof(global::Domain.Rpg.IStatService)) { ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IStatService), value.GetType()); }
		}
		/// <summary>
		/// Skip-every-field reader for IStatService.
		/// </summary>
		private static global::Domain.Rpg.IStatService Read(global::Domain.Rpg.IStatService value, ProtoBuf.ProtoReader source)
        {
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
                if (value == null)
                {
                    ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IStatService));
                    value = null;
                }
                source.SkipField();
			}
			if (value == null)
			{
                ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IStatService));
                value = null;
			}
			return value;
		}
		/// <summary>
		/// Exact-type check only, for IWorldGenService.
		/// </summary>
		private static void Write(global::Domain.Rpg.IWorldGenService value, ProtoBuf.ProtoWriter dest)
		{
			if (value.GetType() != typeof(global::Domain.Rpg.IWorldGenService)) { ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IWorldGenService), value.GetType()); }
		}
		/// <summary>
		/// Skip-every-field reader for IWorldGenService.
		/// </summary>
		private static global::Domain.Rpg.IWorldGenService Read(global::Domain.Rpg.IWorldGenService value, ProtoBuf.ProtoReader source)
        {
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
                if (value == null)
                {
                    ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IWorldGenService));
                    value = null;
                }
                source.SkipField();
			}
			if (value == null)
			{
                ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IWorldGenService));
                value = null;
			}
			return value;
		}
		/// <summary>
		/// Exact-type check only, for IWorldService.
		/// </summary>
		private static void Write(global::Domain.Rpg.IWorldService value, ProtoBuf.ProtoWriter dest)
		{
			if (value.GetType() != typeof(global::Domain.Rpg.IWorldService)) { ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IWorldService), value.GetType()); }
		}
		/// <summary>
		/// Skip-every-field reader for IWorldService.
		/// </summary>
		private static global::Domain.Rpg.IWorldService Read(global::Domain.Rpg.IWorldService value, ProtoBuf.ProtoReader source)
        {
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
                if (value == null)
                {
                    ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IWorldService));
                    value = null;
                }
                source.SkipField();
			}
			if (value == null)
			{
                ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IWorldService));
                value = null;
			}
			return value;
		}
		/// <summary>
		/// Exact-type check only, for IWorldSimLogService.
		/// </summary>
		private static void Write(global::Domain.Rpg.IWorldSimLogService value, ProtoBuf.ProtoWriter dest)
		{
			if (value.GetType() != typeof(global::Domain.Rpg.IWorldSimLogService)) { ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IWorldSimLogService), value.GetType()); }
		}
		/// <summary>
		/// Skip-every-field reader for IWorldSimLogService.
		/// </summary>
		private static global::Domain.Rpg.IWorldSimLogService Read(global::Domain.Rpg.IWorldSimLogService value, ProtoBuf.ProtoReader source)
        {
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
                if (value == null)
                {
                    ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IWorldSimLogService));
                    value = null;
                }
                source.SkipField();
			}
			if (value == null)
			{
                ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IWorldSimLogService));
                value = null;
			}
			return value;
		}
		/// <summary>
		/// Exact-type check only, for IZoneGenService.
		/// </summary>
		private static void Write(global::Domain.Rpg.IZoneGenService value, ProtoBuf.ProtoWriter dest)
		{
			if (value.GetType() != typeof(global::Domain.Rpg.IZoneGenService)) { ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IZoneGenService), value.GetType()); }
		}
		/// <summary>
		/// Skip-every-field reader for IZoneGenService.
		/// </summary>
		private static global::Domain.Rpg.IZoneGenService Read(global::Domain.Rpg.IZoneGenService value, ProtoBuf.ProtoReader source)
        {
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
                if (value == null)
                {
                    ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IZoneGenService));
                    value = null;
                }
                source.SkipField();
			}
			if (value == null)
			{
                ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IZoneGenService));
                value = null;
			}
			return value;
		}
		/// <summary>
		/// The body is empty, so an OnWorldStubPlaced is written with no fields and without the
		/// exact-type check. Any subclass is therefore accepted and produces an empty sub-message.
		/// </summary>
		private static void Write(global::Domain.Rpg.OnWorldStubPlaced value, ProtoBuf.ProtoWriter dest)
		{
            
		}
		/// <summary>
		/// This reader never constructs an OnWorldStubPlaced, unlike the class readers below. A
		/// null value reaches ThrowCannotCreateInstance, so an instance must be supplied to read
		/// into.
		/// </summary>
		private static global::Domain.Rpg.OnWorldStubPlaced Read(global::Domain.Rpg.OnWorldStubPlaced value, ProtoBuf.ProtoReader source)
        {
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
                if (value == null)
                {
                    ThrowCannotCreateInstance(typeof(global::Domain.Rpg.OnWorldStubPlaced));
                    value = null;
                }
                source.SkipField();
			}
			if (value == null)
			{
                ThrowCannotCreateInstance(typeof(global::Domain.Rpg.OnWorldStubPlaced));
                value = null;
			}
			return value;
		}
		/// <summary>
		/// Exact-type check only, for IZoneService.
		/// </summary>
		private static void Write(global::Domain.Rpg.IZoneService value, ProtoBuf.ProtoWriter dest)
		{
			if (value.GetType() != typeof(global::Domain.Rpg.IZoneService)) { ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IZoneService), value.GetType()); }
		}
		/// <summary>
		/// Skip-every-field reader for IZoneService.
		/// </summary>
		private static global::Domain.Rpg.IZoneService Read(global::Domain.Rpg.IZoneService value, ProtoBuf.ProtoReader source)
        {
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
                if (value == null)
                {
                    ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IZoneService));
                    value = null;
                }
                source.SkipField();
			}
			if (value == null)
			{
                ThrowCannotCreateInstance(typeof(global::Domain.Rpg.IZoneService));
                value = null;
			}
			return value;
		}
		/// <summary>
		/// Writes InventoryLimit, then each stored Item, then each EquippedItem, in field order 1,
		/// 2, 3.
		/// </summary>
		private static void Write(global::Domain.Rpg.Inventory value, ProtoBuf.ProtoWriter dest)
		{
		    if (value.GetType() != typeof(global::Domain.Rpg.Inventory)) { ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.Inventory), value.GetType()); }
			// InventoryLimit is written as field 1 on every call, even when it is 0. A negative
			// limit takes ten bytes, as any negative protobuf int32 varint does.
			int tmp = value.InventoryLimit;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
			// A null _inventory writes nothing for field 2, and so does an empty list, so the
			// reader cannot tell the two apart.
			System.Collections.Generic.IList<global::Domain.Rpg.Item> tmp2 = value._inventory;
			if (tmp2 != null)
			{
				using (global::System.Collections.Generic.IEnumerator<global::Domain.Rpg.Item> en = tmp2.GetEnumerator())
				{
					while (en.MoveNext())
					{
						var x = en.Current;
						// Each element gets its own field-2 header; these repeated headers are
						// what the reader's do-while loop collects back into one list.
						ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
						// StartSubItem opens a length-delimited block, the Item overload writes
						// its body, and EndSubItem closes it with the same token. Each
						// StartSubItem must be matched by exactly one EndSubItem.
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(x, dest);
						global::ProtoModelClass.Write(x, dest);
						ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// Equipped entries follow the same pattern under field 3, each body coming from the
			// EquippedItem overload.
			System.Collections.Generic.IList<global::Domain.Rpg.EquippedItem> tmp3 = value._equip;
			if (tmp3 != null)
			{
				using (global::System.Collections.Generic.IEnumerator<global::Domain.Rpg.EquippedItem> en = tmp3.GetEnumerator())
				{
					while (en.MoveNext())
					{
						var x = en.Current;
						ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(x, dest);
						global::ProtoModelClass.Write(x, dest);
						ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
		}
		/// <summary>
		/// Builds or fills an Inventory. The instance is created only when the first field arrives,
		/// so a caller-supplied value is filled in place and keeps anything the stream does not
		/// mention.
		/// </summary>
		private static global::Domain.Rpg.Inventory Read(global::Domain.Rpg.Inventory value, ProtoBuf.ProtoReader source)
        {
			int num;
			int fieldNumber;
            while ((num = source.ReadFieldHeader()) > 0)
            {
				switch (num) {
				case 1:
				    // NoteObject registers the new instance with the reader before any nested
				    // read. This create-and-note block repeats in every case, because any field
				    // may come first.
				    if (value == null) {
                        global::Domain.Rpg.Inventory tmp2 = new global::Domain.Rpg.Inventory();
                        ProtoBuf.ProtoReader.NoteObject(tmp2, source);
                        value = tmp2;
                    }
					// fieldNumber is reused here to hold the field's int value.
					fieldNumber = source.ReadInt32();
					value.InventoryLimit = fieldNumber;
					continue;
				case 2:
				    if (value == null) {
                        global::Domain.Rpg.Inventory tmp4 = new global::Domain.Rpg.Inventory();
                        ProtoBuf.ProtoReader.NoteObject(tmp4, source);
                        value = tmp4;
                    }
					// tmp6 keeps the list reference as it was before the read; tmp5 becomes a
					// fresh List only when _inventory was null.
					System.Collections.Generic.IList<global::Domain.Rpg.Item> tmp5 = value._inventory;
					System.Collections.Generic.IList<global::Domain.Rpg.Item> tmp6 = tmp5;
					if (tmp5 == null) {
						tmp5 = new global::System.Collections.Generic.List<global::Domain.Rpg.Item>();
					}
					fieldNumber = source.FieldNumber;
					// The do-while reads the current element first. TryReadFieldHeader then
					// consumes the next header only if it carries the same field number, so a run
					// of consecutive field-2 entries is read in one pass. Any other header is left
					// for ReadFieldHeader at the top of the outer loop.
					do {
						SubItemToken sitok = ProtoReader.StartSubItem(source);
						// Passing null makes the Item reader construct a new Item for every
						// element.
						global::Domain.Rpg.Item x = global::ProtoModelClass.Read((Domain.Rpg.Item) null, source);
                        ProtoReader.EndSubItem(sitok, source);
						tmp5.Add(x);
					} while (source.TryReadFieldHeader(fieldNumber));
					// The reference compare decides whether to store the list. If items were
					// appended to the existing list, tmp6 becomes null and nothing is reassigned;
					// only a freshly created list is stored. Example: with _inventory null and
					// three field-2 entries in a row, one new List holding three Items is
					// assigned. If a field 1 sits between two of them, this case runs twice, and
					// the second run appends to the list stored by the first.
					tmp6 = ((object)tmp6 == (object)tmp5) ? null : tmp5;
					if (tmp6 != null)
					{
						value._inventory = tmp6;
					}
					continue;
				case 3:
				    if (value == null) {
                        global::Domain.Rpg.Inventory tmp8 = new global::Domain.Rpg.Inventory();
                        ProtoBuf.ProtoReader.NoteObject(tmp8, source);
                        value = tmp8;
                    }
					// Field 3 mirrors field 2 for _equip: existing entries are kept and the new
					// EquippedItem objects are appended after them.
					System.Collections.Generic.IList<global::Domain.Rpg.EquippedItem> tmp9 = value._equip;
					System.Collections.Generic.IList<global::Domain.Rpg.EquippedItem> tmp10 = tmp9;
					if (tmp9 == null) {
						tmp9 = new global::System.Collections.Generic.List<global::Domain.Rpg.EquippedItem>();
					}
					fieldNumber = source.FieldNumber;
					do {
						SubItemToken sitok = ProtoReader.StartSubItem(source);
						global::Domain.Rpg.EquippedItem x = global::ProtoModelClass.Read((Domain.Rpg.EquippedItem) null, source);
                        ProtoReader.EndSubItem(sitok, source);
						tmp9.Add(x);
					} while (source.TryReadFieldHeader(fieldNumber));
					tmp10 = ((object)tmp10 == (object)tmp9) ? null : tmp9;
					if (tmp10 != null)
					{
						value._equip = tmp10;
					}
					continue;
				// Unknown field numbers are skipped rather than failing the read. The object is
				// still created first, so a message holding only unknown fields yields an
				// Inventory.
				default:
				    if (value == null) {
                        global::Domain.Rpg.Inventory tmp12 = new global::Domain.Rpg.Inventory();
                        ProtoBuf.ProtoReader.NoteObject(tmp12, source);
                        value = tmp12;
                    }
				    source.SkipField();
					continue;
				}
            }
            // A zero-length message never enters the loop, so this block makes a new empty
            // Inventory the result instead of null.
            if (value == null)
            {
                global::Domain.Rpg.Inventory tmp14 = new global::Domain.Rpg.Inventory();
                ProtoBuf.ProtoReader.NoteObject(tmp14, source);
                value = tmp14;
            }
			return value;
		}
		private static void Write(global::Domain.Rpg.EquippedItem value, ProtoBuf.ProtoWriter dest)
		{
		    if (value.GetType() != typeof(global::Domain.Rpg.EquippedItem)) { ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.EquippedItem), value.GetType()); }
			// EquipSlotId is always written as field 1, including 0.
			int tmp = value.EquipSlotId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
			// A null Equipment leaves out field 2 entirely. The reader then keeps whatever
			// Equipment the new or supplied object already had.
			global::Domain.Rpg.Item tmp2 = value.Equipment;
			if (tmp2 != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp2, dest);
				global::ProtoModelClass.Write(tmp2, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		/// <summary>
		/// Reads EquippedItem fields into value, creating and noting a new instance on the first
		/// field when value is null.
		/// </summary>
		private static global::Domain.Rpg.EquippedItem Read(global::Domain.Rpg.EquippedItem value, ProtoBuf.ProtoReader source)
        {
			int num;
            
            
            while ((num = source.ReadFieldHeader()) > 0)
            {
				switch (num) {
				case 1:
				    if (value == null) {
                        global::Domain.Rpg.EquippedItem tmp2 = new global::Domain.Rpg.EquippedItem();
                        ProtoBuf.ProtoReader.NoteObject(tmp2, source);
                        value = tmp2;
                    }
					int tmp = source.ReadInt32();
					value.EquipSlotId = tmp;
					continue;
				case 2:
				    if (value == null) {
                        global::Domain.Rpg.EquippedItem tmp4 = new global::Domain.Rpg.EquippedItem();
                        ProtoBuf.ProtoReader.NoteObject(tmp4, source);
                        value = tmp4;
                    }
					// The current Equipment is handed to the Item reader, so an existing Item is
					// filled in rather than replaced; when Equipment is null, the Item reader
					// builds a new one.
					Domain.Rpg.Item tmp3 = value.Equipment;
					// StartSubItem limits reading to the sub-message's length, so the nested Read
					// gets field header 0 exactly at the end of the Item.
					SubItemToken sitok = ProtoReader.StartSubItem(source);
                    Domain.Rpg.Item tmp5 = global::ProtoModelClass.Read(tmp3, source);
                    ProtoReader.EndSubItem(sitok, source);
					// Only a non-null result is assigned, leaving Equipment as it was otherwise.
					if (tmp5 != null) {
						value.Equipment = tmp5;
					}
					continue;
				default:
				    if (value == null) {
                        global::Domain.Rpg.EquippedItem tmp8 = new global::Domain.Rpg.EquippedItem();
                        ProtoBuf.ProtoReader.NoteObject(tmp8, source);
                        value = tmp8;
                    }
				    source.SkipField();
					continue;
				}
            }
            if (value == null)
            {
                global::Domain.Rpg.EquippedItem tmp10 = new global::Domain.Rpg.EquippedItem();
                ProtoBuf.ProtoReader.NoteObject(tmp10, source);
                value = tmp10;
            }
			return value;
		}
		private static void Write(global::Domain.Rpg.Item value, ProtoBuf.ProtoWriter dest)
		{
		    if (value.GetType() != typeof(global::Domain.Rpg.Item)) { ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.Item), value.GetType()); }
			// Id and Name are written only when non-null. On read, a missing field leaves the
			// property at its existing value.
			string tmp = value.Id;
			if (tmp != null)
			{
			    ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(tmp, dest);
			}
			string tmp2 = value.Name;
			if (tmp2 != null)
			{
			    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(tmp2, dest);
			}
			// ItemTypeId and Quantity are always written. Quantity goes through WriteInt64, so
			// counts beyond the int range survive the round trip.
			int tmp3 = value.ItemTypeId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp3, dest);
			long tmp4 = value.Quantity;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(tmp4, dest);
			System.Collections.Generic.IList<global::Domain.Rpg.ItemEffect> tmp5 = value.Effects;
			if (tmp5 != null)
			{
				using (global::System.Collections.Generic.IEnumerator<global::Domain.Rpg.ItemEffect> en = tmp5.GetEnumerator())
				{
					while (en.MoveNext())
					{
						var x = en.Current;
						// Effects are written as field 5, before Power and Level. The reader's
						// switch does not depend on the order fields arrive in.
						ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(x, dest);
						// Each effect is written through the BaseEffect overload, which matches
						// the reader's use of the same overload for field 5.
						global::ProtoModelClass.Write((global::Domain.Rpg.BaseEffect)x, dest);
						ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// Power is a float written as Fixed32, so it always takes four bytes whatever its
			// value.
			float tmp6 = value.Power;
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(tmp6, dest);
			int tmp7 = value.Level;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp7, dest);
		}
		/// <summary>
		/// Reads Item fields into value, creating and noting a new Item on the first field when
		/// none is supplied.
		/// </summary>
		private static global::Domain.Rpg.Item Read(global::Domain.Rpg.Item value, ProtoBuf.ProtoReader source)
        {
			int num;
			int fieldNumber;
			string stringValue;
            
            
            
            
            
            while ((num = source.ReadFieldHeader()) > 0)
            {
				switch (num) {
				case 1:
				    if (value == null) {
                        global::Domain.Rpg.Item tmp2 = new global::Domain.Rpg.Item();
                        ProtoBuf.ProtoReader.NoteObject(tmp2, source);
                        value = tmp2;
                    }
					// The string is assigned only when ReadString returns non-null; otherwise any
					// existing Id is kept.
					stringValue = source.ReadString();
					if (stringValue != null)
					{
						value.Id = stringValue;
					}
					continue;
				case 2:
				    if (value == null) {
                        global::Domain.Rpg.Item tmp4 = new global::Domain.Rpg.Item();
                        ProtoBuf.ProtoReader.NoteObject(tmp4, source);
                        value = tmp4;
                    }
					stringValue = source.ReadString();
					if (stringValue != null)
					{
						value.Name = stringValue;
					}
					continue;
				case 3:
				    if (value == null) {
                        global::Domain.Rpg.Item tmp6 = new global::Domain.Rpg.Item();
                        ProtoBuf.ProtoReader.NoteObject(tmp6, source);
                        value = tmp6;
                    }
					fieldNumber = source.ReadInt32();
					value.ItemTypeId = fieldNumber;
					continue;
				case 4:
				    if (value == null) {
                        global::Domain.Rpg.Item tmp8 = new global::Domain.Rpg.Item();
                        ProtoBuf.ProtoReader.NoteObject(tmp8, source);
                        value = tmp8;
                    }
					// Read as Int64 to match the writer's WriteInt64 for Quantity.
					long data = source.ReadInt64();
					value.Quantity = data;
					continue;
				case 5:
				    if (value == null) {
                        global::Domain.Rpg.Item tmp10 = new global::Domain.Rpg.Item();
                        ProtoBuf.ProtoReader.NoteObject(tmp10, source);
                        value = tmp10;
                    }
					System.Collections.Generic.IList<global::Domain.Rpg.ItemEffect> tmp11 = value.Effects;
					System.Collections.Generic.IList<global::Domain.Rpg.ItemEffect> tmp12 = tmp11;
					if (tmp11 == null) {
						tmp11 = new global::System.Collections.Generic.List<global::Domain.Rpg.ItemEffect>();
					}
					fieldNumber = source.FieldNumber;
					do {
						SubItemToken sitok = ProtoReader.StartSubItem(source);
						// The BaseEffect reader builds each element, and the result is cast to
						// ItemEffect through object. An element that is not an ItemEffect makes
						// the cast throw InvalidCastException, while a null passes the cast and is
						// added as null.
						global::Domain.Rpg.ItemEffect x = (global::Domain.Rpg.ItemEffect)(object)global::ProtoModelClass.Read((Domain.Rpg.BaseEffect) null, source);
                        ProtoReader.EndSubItem(sitok, source);
						tmp11.Add(x);
					} while (source.TryReadFieldHeader(fieldNumber));
					// Same reference test as the Inventory lists: Effects is reassigned only when
					// a new List was created.
					tmp12 = ((object)tmp12 == (object)tmp11) ? null : tmp11;
					if (tmp12 != null)
					{
						value.Effects = tmp12;
					}
					continue;
				case 6:
				    if (value == null) {
                        global::Domain.Rpg.Item tmp14 = new global::Domain.Rpg.Item();
                        ProtoBuf.ProtoReader.NoteObject(tmp14, source);
                        value = tmp14;
                    }
					// ReadSingle pairs with the writer's Fixed32 encoding of Power.
					float value_ = source.ReadSingle();
					value.Power = value_;
					continue;
				case 7:
				    if (value == null) {
                        global::Domain.Rpg.Item tmp16 = new global::Domain.Rpg.Item();
                        ProtoBuf.ProtoReader.NoteObject(tmp16, source);
                        value = tmp16;
                    }
					// fieldNumber again holds the field's value, here Level.
					fieldNumber = source.ReadInt32();
					value.Level = fieldNumber;
					continue;
				default:
				    if (value == null) {
                        global::Domain.Rpg.Item tmp18 = new global::Domain.Rpg.Item();
                        ProtoBuf.ProtoReader.NoteObject(tmp18, source);
                        value = tmp18;
                    }
				    source.SkipField();
					continue;
				}
            }
            // An empty Item message still produces a new Item rather than null.
            if (value == null)
            {
                global::Domain.Rpg.Item tmp20 = new global::Domain.Rpg.Item();
                ProtoBuf.ProtoReader.NoteObject(tmp20, source);
                value = tmp20;
            }
			return value;
		}
		/// <summary>
		/// Writes an ItemCategory as fields 1 to 10. Integers and the bool are always written,
		/// strings only when non-null, and CraftingStats as repeated sub-messages.
		/// </summary>
		private static void Write(global::Domain.Rpg.ItemCategory value, ProtoBuf.ProtoWriter dest)
		{
		    if (value.GetType() != typeof(global::Domain.Rpg.ItemCategory)) { ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.ItemCategory), value.GetType()); }
			// Id is always written as field 1, even when it is 0.
			int tmp = value.Id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
			string tmp2 = value.Name;
			if (tmp2 != null)
			{
			    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(tmp2, dest);
			}
			string tmp3 = value.Description;
			if (tmp3 != null)
			{
			    ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(tmp3, dest);
			}
			string tmp4 = value.IconUrl;
			if (tmp4 != null)
			{
			    ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(tmp4, dest);
			}
			// ParentItemCategoryId is always written; a negative value such as -1 takes ten bytes
			// as a protobuf int32 varint.
			int tmp5 = value.ParentItemCategoryId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
			string tmp6 = value.GeneratePrefixListName;
			if (tmp6 != null)
			{
			    ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(tmp6, dest);
			}
			// UseAAnPrefix goes out as a varint, a single byte holding 0 or 1.
			bool tmp7 = value.UseAAnPrefix;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(tmp7, dest);
			// Each crafting Stat becomes its own field-8 sub-message; a null list writes none.
			System.Collections.Generic.IList<global::Domain.Rpg.Stat> tmp8 = value.CraftingStats;
			if (tmp8 != null)
			{
				using (global::System.Collections.Generic.IEnumerator<global::Domain.Rpg.Stat> en = tmp8.GetEnumerator())
				{
					while (en.MoveNext())
					{
						var x = en.Current;
						ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(x, dest);
						global::ProtoModelClass.Write(x, dest);
						ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			string tmp9 = value.ArtUrl;
			if (tmp9 != null)
			{
			    ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(tmp9, dest);
			}
			// Version is written last as field 10, and always written, including 0.
			int tmp10 = value.Version;
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(tmp10, dest);
		}
    }
	
