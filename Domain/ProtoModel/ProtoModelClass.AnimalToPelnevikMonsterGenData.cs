	/*
	 * Converts the Animal record and several related Pelnevik types to and from the protobuf wire
	 * format, using protobuf-net's ProtoWriter and ProtoReader. Each type has a Write overload and
	 * a Read overload. Write emits numbered field headers, each followed by its encoded value.
	 * Read loops over incoming headers, switches on the field number and assigns each decoded
	 * value to an instance it creates on first use. Nested values, meaning list elements and the
	 * Animal held by PelnevikMonsterGenData, are framed with StartSubItem/EndSubItem and passed to
	 * the overload for their own type, so the overloads call one another recursively.
	 * PelnevikGuild, PelnevikGuildTier, PelnevikInterfaces and PelnevikGuildMember carry no fields
	 * here: their Write only checks the runtime type, and their Read skips everything.
	 */
	using System;
	using ProtoBuf.Meta;

	public sealed partial class ProtoModelClass : TypeModel {
		/// <summary>
		/// Writes the 33 Animal fields in ascending order, 1 through 33. Numeric and DateTime
		/// fields are always written, so a zero still costs a header and a value. String and list
		/// fields are written only when non-null; an absent field leaves the reader's instance at
		/// whatever its constructor set. obj must not be null, because the first statement calls
		/// obj.GetType() on it and would throw NullReferenceException.
		/// </summary>
		private static void Write(Domain.Pelnevik.Animal obj, global::ProtoBuf.ProtoWriter writer) {
			// Only an exact Animal passes this reference comparison of Type objects. An instance
			// of a subclass fails it and goes to ThrowUnexpectedSubtype, since the fields below
			// cover Animal's own members only.
			if((object)obj.GetType() != (object)typeof(Domain.Pelnevik.Animal)) ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.Animal), obj.GetType());
			// One token variable is shared by the three list loops below. Each StartSubItem result
			// is consumed by its matching EndSubItem before the next element reuses the variable.
			global::ProtoBuf.SubItemToken token;
			// serialize Id (long)
			{
			long val = obj.Id;
			// The header packs the field number and wire type as (number << 3) | type, so field 1
			// with Variant (0) is the single byte 0x08. Field numbers up to 15 fit in one header
			// byte; 16 and above need two.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			// Variant encoding of a long: 150 becomes the bytes 0x96 0x01. Under the protobuf
			// standard a negative value is sign-extended and takes ten bytes.
			global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
			} // field-block (long)
			// serialize SpeciesTypeId (int)
			{
			int val = obj.SpeciesTypeId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			// Ints use the same varint form as longs. A SpeciesTypeId of 0 still emits the header
			// 0x10 followed by the value byte 0x00.
			global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
			} // field-block (int)
			// serialize Name (string)
			{
			string val = obj.Name;
			// A null Name writes nothing, not even the header, so the reader never reaches case 3
			// and null looks the same as unset. An empty string is still written, as the header
			// plus a zero length byte.
			if(val != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val, writer);
			} // field-predicate (string)
			} // field-block (string)
			// serialize Energy (short)
			{
			short val = obj.Energy;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			// Shorts are widened to a varint like any integer: 300 encodes as 0xAC 0x02. A
			// negative short is sign-extended to ten bytes, just as an int64 would be.
			global::ProtoBuf.ProtoWriter.WriteInt16(val, writer);
			} // field-block (short)
			// serialize Age (short)
			{
			short val = obj.Age;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt16(val, writer);
			} // field-block (short)
			// serialize Exp (int)
			{
			int val = obj.Exp;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
			} // field-block (int)
			// serialize BreedTypeId (int)
			{
			int val = obj.BreedTypeId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
			} // field-block (int)
			// serialize MotherId (long)
			{
			// MotherId, FatherId, BreederId and OwnerId (fields 8, 10, 12, 14) are each followed
			// by a name field (9, 11, 13, 15). The id is always written while the name may be
			// absent, so a reader can receive an id without its name.
			long val = obj.MotherId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
			} // field-block (long)
			// serialize MotherName (string)
			{
			string val = obj.MotherName;
			if(val != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val, writer);
			} // field-predicate (string)
			} // field-block (string)
			// serialize FatherId (long)
			{
			long val = obj.FatherId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
			} // field-block (long)
			// serialize FatherName (string)
			{
			string val = obj.FatherName;
			if(val != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val, writer);
			} // field-predicate (string)
			} // field-block (string)
			// serialize BreederId (long)
			{
			long val = obj.BreederId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
			} // field-block (long)
			// serialize BreederName (string)
			{
			string val = obj.BreederName;
			if(val != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val, writer);
			} // field-predicate (string)
			} // field-block (string)
			// serialize OwnerId (long)
			{
			long val = obj.OwnerId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
			} // field-block (long)
			// serialize OwnerName (string)
			{
			string val = obj.OwnerName;
			if(val != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val, writer);
			} // field-predicate (string)
			} // field-block (string)
			// serialize CreatedOn (System.DateTime)
			{
			System.DateTime val = obj.CreatedOn;
			// Field 16 is the first header that needs two bytes: (16 << 3) | 2 = 130, the varint
			// 0x82 0x01. The String wire type is used because BclHelpers writes the DateTime as a
			// length-delimited nested value, not a bare varint, and ReadDateTime in case 16
			// consumes that same framing.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.BclHelpers.WriteDateTime(val, writer);
			} // field-block (System.DateTime)
			// serialize AnimalSkinId (int)
			{
			int val = obj.AnimalSkinId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
			} // field-block (int)
			// serialize ColorName (string)
			{
			string val = obj.ColorName;
			if(val != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val, writer);
			} // field-predicate (string)
			} // field-block (string)
			// serialize DBSuits (string)
			{
			// DBSuits, DBTextures, DBApp and DBStats (fields 19, 21, 23, 25) are plain strings
			// placed between the three lists. Each is written on its own, regardless of whether
			// the list beside it is null.
			string val = obj.DBSuits;
			if(val != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val, writer);
			} // field-predicate (string)
			} // field-block (string)
			// serialize AnimalSuitabilities (System.Collections.Generic.IList`1[Domain.Pelnevik.AnimalSuitability])
			{
			// AnimalSuitabilities is written as an unpacked repeated field, where each element
			// gets its own field-20 header and a length-prefixed body. A null list and an empty
			// list both produce no bytes, so the reader cannot tell them apart.
			System.Collections.Generic.IList<Domain.Pelnevik.AnimalSuitability> val = obj.AnimalSuitabilities;
			if(val != null) {
				{
				using(System.Collections.Generic.IEnumerator<Domain.Pelnevik.AnimalSuitability> ieval = val.GetEnumerator()) {
					while(ieval.MoveNext()) {
						Domain.Pelnevik.AnimalSuitability arrayItem = ieval.Current;
						// The header is repeated for every element. The reader's
						// TryReadFieldHeader(20) loop relies on these consecutive headers to
						// collect all the elements in one pass.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, writer);
						// StartSubItem reserves the element's length prefix, and EndSubItem fills
						// it in once the nested fields are written. The three calls must stay in
						// this order and be paired one to one.
						token = global::ProtoBuf.ProtoWriter.StartSubItem(arrayItem, writer);
						// Overload resolution picks the Write for AnimalSuitability, chosen by
						// arrayItem's static type, not this Animal overload.
						Write(arrayItem, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					} // end while
				} // end using
				} // end arr-block
			} // field-predicate (arr)
			} // field-block (arr) AnimalSuitability
			// serialize DBTextures (string)
			{
			string val = obj.DBTextures;
			if(val != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val, writer);
			} // field-predicate (string)
			} // field-block (string)
			// serialize AnimalLayers (System.Collections.Generic.IList`1[Domain.Pelnevik.AnimalLayer])
			{
			// Same repeated-sub-message layout as field 20, here under field 22, with each
			// AnimalLayer framed by its own StartSubItem/EndSubItem pair.
			System.Collections.Generic.IList<Domain.Pelnevik.AnimalLayer> val = obj.AnimalLayers;
			if(val != null) {
				{
				using(System.Collections.Generic.IEnumerator<Domain.Pelnevik.AnimalLayer> ieval = val.GetEnumerator()) {
					while(ieval.MoveNext()) {
						Domain.Pelnevik.AnimalLayer arrayItem = ieval.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, writer);
						token = global::ProtoBuf.ProtoWriter.StartSubItem(arrayItem, writer);
						Write(arrayItem, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					} // end while
				} // end using
				} // end arr-block
			} // field-predicate (arr)
			} // field-block (arr) AnimalLayer
			// serialize DBApp (string)
			{
			string val = obj.DBApp;
			if(val != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val, writer);
			} // field-predicate (string)
			} // field-block (string)
			// serialize Stats (System.Collections.Generic.IList`1[Domain.Pelnevik.AnimalStat])
			{
			// Field 24 follows the same pattern for AnimalStat items. DBStats (field 25) is a
			// separate string written independently of this list, so both can appear in one
			// message.
			System.Collections.Generic.IList<Domain.Pelnevik.AnimalStat> val = obj.Stats;
			if(val != null) {
				{
				using(System.Collections.Generic.IEnumerator<Domain.Pelnevik.AnimalStat> ieval = val.GetEnumerator()) {
					while(ieval.MoveNext()) {
						Domain.Pelnevik.AnimalStat arrayItem = ieval.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, writer);
						token = global::ProtoBuf.ProtoWriter.StartSubItem(arrayItem, writer);
						Write(arrayItem, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					} // end while
				} // end using
				} // end arr-block
			} // field-predicate (arr)
			} // field-block (arr) AnimalStat
			// serialize DBStats (string)
			{
			string val = obj.DBStats;
			if(val != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val, writer);
			} // field-predicate (string)
			} // field-block (string)
			// serialize Entries (short)
			{
			// Entries, Wins, Places and Shows (fields 26 to 29) are shorts that are always
			// written. Each costs three bytes even when zero: two header bytes, because the field
			// numbers are above 15, plus one 0x00 value byte.
			short val = obj.Entries;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt16(val, writer);
			} // field-block (short)
			// serialize Wins (short)
			{
			short val = obj.Wins;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt16(val, writer);
			} // field-block (short)
			// serialize Places (short)
			{
			short val = obj.Places;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt16(val, writer);
			} // field-block (short)
			// serialize Shows (short)
			{
			short val = obj.Shows;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt16(val, writer);
			} // field-block (short)
			// serialize Earnings (long)
			{
			// Earnings and Price are written as plain int64 varints, not zigzag, so a negative
			// amount takes ten value bytes.
			long val = obj.Earnings;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
			} // field-block (long)
			// serialize Price (long)
			{
			long val = obj.Price;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
			} // field-block (long)
			// serialize Flags (int)
			{
			// Flags is passed through as a raw int. Any bit pattern with the top bit set is a
			// negative int and therefore takes ten value bytes.
			int val = obj.Flags;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
			} // field-block (int)
			// serialize BreedingVal (short)
			{
			// BreedingVal is the last field written, and no end marker follows. Where the Animal
			// is nested, the length set by the enclosing StartSubItem/EndSubItem bounds it;
			// otherwise the end of the input does.
			short val = obj.BreedingVal;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt16(val, writer);
			} // field-block (short)
		}
		/// <summary>
		/// Reads fields until ReadFieldHeader returns 0 and applies each one to obj. If an existing
		/// obj is passed in, fields are merged into it: scalars are overwritten and lists are
		/// appended to. Field order in the input does not matter, and a scalar field seen twice
		/// keeps its last value.
		/// </summary>
		private static Domain.Pelnevik.Animal Read(Domain.Pelnevik.Animal obj, global::ProtoBuf.ProtoReader reader) {
			int field; 
			// ReadFieldHeader returns the field number and keeps the wire type for the read call
			// that follows. Each case must therefore consume exactly one value, or for the lists a
			// run of values, before the loop asks for the next header.
			while((field = reader.ReadFieldHeader()) > 0) { switch(field) {
				case 1: // read Id
				// The instance is created on whichever field arrives first, recognised or skipped,
				// and registered with the reader through NoteObject. The same guard appears in
				// every case because any field may come first.
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				long val = reader.ReadInt64();
				obj.Id = val;
				} // read-block id=1
				break;
				case 2: // read SpeciesTypeId
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				int val = reader.ReadInt32();
				obj.SpeciesTypeId = val;
				} // read-block id=2
				break;
				case 3: // read Name
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				string val = reader.ReadString();
				// The property is assigned only when ReadString returns a value. An empty string
				// on the wire still overwrites the current Name with "".
				if(val != null) obj.Name = val;
				} // read-block id=3
				break;
				case 4: // read Energy
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				short val = reader.ReadInt16();
				obj.Energy = val;
				} // read-block id=4
				break;
				case 5: // read Age
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				short val = reader.ReadInt16();
				obj.Age = val;
				} // read-block id=5
				break;
				case 6: // read Exp
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				int val = reader.ReadInt32();
				obj.Exp = val;
				} // read-block id=6
				break;
				case 7: // read BreedTypeId
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				int val = reader.ReadInt32();
				obj.BreedTypeId = val;
				} // read-block id=7
				break;
				case 8: // read MotherId
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				long val = reader.ReadInt64();
				obj.MotherId = val;
				} // read-block id=8
				break;
				case 9: // read MotherName
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				string val = reader.ReadString();
				if(val != null) obj.MotherName = val;
				} // read-block id=9
				break;
				case 10: // read FatherId
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				long val = reader.ReadInt64();
				obj.FatherId = val;
				} // read-block id=10
				break;
				case 11: // read FatherName
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				string val = reader.ReadString();
				if(val != null) obj.FatherName = val;
				} // read-block id=11
				break;
				case 12: // read BreederId
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				long val = reader.ReadInt64();
				obj.BreederId = val;
				} // read-block id=12
				break;
				case 13: // read BreederName
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				string val = reader.ReadString();
				if(val != null) obj.BreederName = val;
				} // read-block id=13
				break;
				case 14: // read OwnerId
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				long val = reader.ReadInt64();
				obj.OwnerId = val;
				} // read-block id=14
				break;
				case 15: // read OwnerName
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				string val = reader.ReadString();
				if(val != null) obj.OwnerName = val;
				} // read-block id=15
				break;
				case 16: // read CreatedOn
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				// ReadDateTime consumes the length-delimited value that WriteDateTime produced
				// under field 16.
				System.DateTime val = global::ProtoBuf.BclHelpers.ReadDateTime(reader);
				obj.CreatedOn = val;
				} // read-block id=16
				break;
				case 17: // read AnimalSkinId
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				int val = reader.ReadInt32();
				obj.AnimalSkinId = val;
				} // read-block id=17
				break;
				case 18: // read ColorName
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				string val = reader.ReadString();
				if(val != null) obj.ColorName = val;
				} // read-block id=18
				break;
				case 19: // read DBSuits
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				string val = reader.ReadString();
				if(val != null) obj.DBSuits = val;
				} // read-block id=19
				break;
				case 20: // read AnimalSuitabilities
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				// If the instance already holds a list, new elements are appended to it rather
				// than replacing it. A new List is created only when the property is null.
				System.Collections.Generic.IList<Domain.Pelnevik.AnimalSuitability> oldVal = obj.AnimalSuitabilities;
				System.Collections.Generic.IList<Domain.Pelnevik.AnimalSuitability> newVal = oldVal;
				if(newVal == null) newVal = new System.Collections.Generic.List<Domain.Pelnevik.AnimalSuitability>();
				// num is 20 here, captured so the loop below keeps reading elements only while the
				// next header carries the same field number. If field-20 entries are split by
				// other fields, this case runs again, finds the list already set and appends to
				// it.
				int num = reader.FieldNumber;
				do {
					// tmp starts as null, so the element's Read overload creates a fresh instance
					// instead of merging into an earlier element.
					Domain.Pelnevik.AnimalSuitability tmp = null;
					{
						// StartSubItem reads the element's length prefix and limits the nested
						// Read to those bytes. EndSubItem returns the reader to the outer
						// message's bounds, so the two calls must stay paired around the Read.
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						tmp = Read(tmp, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					} // arr-blk+par1Hasvar AnimalSuitability
					// Elements are added in wire order, so the list keeps the order in which the
					// writer enumerated them.
					newVal.Add(tmp);
				} while(reader.TryReadFieldHeader(num));
				// The setter runs only when a new List was created; an existing list was already
				// appended to in place. Example: a null property followed by three consecutive
				// field-20 entries gives one new List of three elements, set once.
				if((object)oldVal != (object)newVal) obj.AnimalSuitabilities = newVal;
				} // read-block id=20
				break;
				case 21: // read DBTextures
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				string val = reader.ReadString();
				if(val != null) obj.DBTextures = val;
				} // read-block id=21
				break;
				case 22: // read AnimalLayers
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				// Field 22 uses the same append-or-create logic as field 20, here for AnimalLayer.
				System.Collections.Generic.IList<Domain.Pelnevik.AnimalLayer> oldVal = obj.AnimalLayers;
				System.Collections.Generic.IList<Domain.Pelnevik.AnimalLayer> newVal = oldVal;
				if(newVal == null) newVal = new System.Collections.Generic.List<Domain.Pelnevik.AnimalLayer>();
				int num = reader.FieldNumber;
				do {
					Domain.Pelnevik.AnimalLayer tmp = null;
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						tmp = Read(tmp, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					} // arr-blk+par1Hasvar AnimalLayer
					newVal.Add(tmp);
				} while(reader.TryReadFieldHeader(num));
				if((object)oldVal != (object)newVal) obj.AnimalLayers = newVal;
				} // read-block id=22
				break;
				case 23: // read DBApp
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				string val = reader.ReadString();
				if(val != null) obj.DBApp = val;
				} // read-block id=23
				break;
				case 24: // read Stats
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				// Field 24 uses the same append-or-create logic for AnimalStat. The DBStats string
				// in case 25 is read separately and does not touch this list.
				System.Collections.Generic.IList<Domain.Pelnevik.AnimalStat> oldVal = obj.Stats;
				System.Collections.Generic.IList<Domain.Pelnevik.AnimalStat> newVal = oldVal;
				if(newVal == null) newVal = new System.Collections.Generic.List<Domain.Pelnevik.AnimalStat>();
				int num = reader.FieldNumber;
				do {
					Domain.Pelnevik.AnimalStat tmp = null;
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						tmp = Read(tmp, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					} // arr-blk+par1Hasvar AnimalStat
					newVal.Add(tmp);
				} while(reader.TryReadFieldHeader(num));
				if((object)oldVal != (object)newVal) obj.Stats = newVal;
				} // read-block id=24
				break;
				case 25: // read DBStats
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				string val = reader.ReadString();
				if(val != null) obj.DBStats = val;
				} // read-block id=25
				break;
				case 26: // read Entries
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				short val = reader.ReadInt16();
				obj.Entries = val;
				} // read-block id=26
				break;
				case 27: // read Wins
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				short val = reader.ReadInt16();
				obj.Wins = val;
				} // read-block id=27
				break;
				case 28: // read Places
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				short val = reader.ReadInt16();
				obj.Places = val;
				} // read-block id=28
				break;
				case 29: // read Shows
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				short val = reader.ReadInt16();
				obj.Shows = val;
				} // read-block id=29
				break;
				case 30: // read Earnings
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				long val = reader.ReadInt64();
				obj.Earnings = val;
				} // read-block id=30
				break;
				case 31: // read Price
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				long val = reader.ReadInt64();
				obj.Price = val;
				} // read-block id=31
				break;
				case 32: // read Flags
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				int val = reader.ReadInt32();
				obj.Flags = val;
				} // read-block id=32
				break;
				case 33: // read BreedingVal
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				{
				short val = reader.ReadInt16();
				obj.BreedingVal = val;
				} // read-block id=33
				break;
				// Any field number not listed, including any above 33, is skipped using its wire
				// type, so input carrying extra fields still reads. The instance is created here
				// as well, so such input never yields null.
				default: // skip
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
				reader.SkipField();
				break;
			}} // while (inner-read)
			// An empty input, where ReadFieldHeader returns 0 at once, still yields a new Animal
			// rather than null. If obj was passed in, it is returned unchanged.
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.Animal(), reader);
			return obj;
		} // outer-read
		/// <summary>
		/// Writes no fields: after the exact-type check the body is empty, so a PelnevikGuild
		/// serializes to zero bytes. When nested, only its header and a zero length would appear.
		/// </summary>
		private static void Write(Domain.Pelnevik.PelnevikGuild obj, global::ProtoBuf.ProtoWriter writer) {
			if((object)obj.GetType() != (object)typeof(Domain.Pelnevik.PelnevikGuild)) ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.PelnevikGuild), obj.GetType());
		}
		/// <summary>
		/// Skips every field it meets, so whatever bytes arrive, the result is either a
		/// default-constructed PelnevikGuild or the passed-in obj unchanged.
		/// </summary>
		private static Domain.Pelnevik.PelnevikGuild Read(Domain.Pelnevik.PelnevikGuild obj, global::ProtoBuf.ProtoReader reader) {
			int field; 
			while((field = reader.ReadFieldHeader()) > 0) { switch(field) {
				default: // skip
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.PelnevikGuild(), reader);
				reader.SkipField();
				break;
			}} // while (inner-read)
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.PelnevikGuild(), reader);
			return obj;
		} // outer-read
		/// <summary>
		/// Writes AnimalId under field 501 and AnimalName under 502, leaving out the name when it
		/// is null. The header for 501 with Variant is 501 &lt;&lt; 3 = 4008, which takes the two
		/// varint bytes 0xA8 0x1F.
		/// </summary>
		private static void Write(Domain.Pelnevik.PelnevikGuildApplication obj, global::ProtoBuf.ProtoWriter writer) {
			if((object)obj.GetType() != (object)typeof(Domain.Pelnevik.PelnevikGuildApplication)) ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.PelnevikGuildApplication), obj.GetType());
			// serialize AnimalId (long)
			{
			long val = obj.AnimalId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(501, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt64(val, writer);
			} // field-block (long)
			// serialize AnimalName (string)
			{
			string val = obj.AnimalName;
			if(val != null) {
				// Field 502 with the String wire type gives (502 << 3) | 2 = 4018, which also fits
				// in two header bytes.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(502, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(val, writer);
			} // field-predicate (string)
			} // field-block (string)
		}
		/// <summary>
		/// Recognises only fields 501 and 502. Any other field number, including 1 through 33, is
		/// skipped rather than rejected.
		/// </summary>
		private static Domain.Pelnevik.PelnevikGuildApplication Read(Domain.Pelnevik.PelnevikGuildApplication obj, global::ProtoBuf.ProtoReader reader) {
			int field; 
			while((field = reader.ReadFieldHeader()) > 0) { switch(field) {
				case 501: // read AnimalId
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.PelnevikGuildApplication(), reader);
				{
				long val = reader.ReadInt64();
				// AnimalId is read as a plain int64 varint, matching WriteInt64 on the writer
				// side.
				obj.AnimalId = val;
				} // read-block id=501
				break;
				case 502: // read AnimalName
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.PelnevikGuildApplication(), reader);
				{
				string val = reader.ReadString();
				if(val != null) obj.AnimalName = val;
				} // read-block id=502
				break;
				default: // skip
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.PelnevikGuildApplication(), reader);
				reader.SkipField();
				break;
			}} // while (inner-read)
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.PelnevikGuildApplication(), reader);
			return obj;
		} // outer-read
		/// <summary>
		/// As with PelnevikGuild, nothing beyond the type check is written.
		/// </summary>
		private static void Write(Domain.Pelnevik.PelnevikGuildMember obj, global::ProtoBuf.ProtoWriter writer) {
			if((object)obj.GetType() != (object)typeof(Domain.Pelnevik.PelnevikGuildMember)) ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.PelnevikGuildMember), obj.GetType());
		}
		/// <summary>
		/// All fields are skipped, so only a default PelnevikGuildMember is produced.
		/// </summary>
		private static Domain.Pelnevik.PelnevikGuildMember Read(Domain.Pelnevik.PelnevikGuildMember obj, global::ProtoBuf.ProtoReader reader) {
			int field; 
			while((field = reader.ReadFieldHeader()) > 0) { switch(field) {
				default: // skip
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.PelnevikGuildMember(), reader);
				reader.SkipField();
				break;
			}} // while (inner-read)
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.PelnevikGuildMember(), reader);
			return obj;
		} // outer-read
		/// <summary>
		/// Like PelnevikGuild, this only checks for the exact type and writes no bytes.
		/// </summary>
		private static void Write(Domain.Pelnevik.PelnevikGuildTier obj, global::ProtoBuf.ProtoWriter writer) {
			if((object)obj.GetType() != (object)typeof(Domain.Pelnevik.PelnevikGuildTier)) ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.PelnevikGuildTier), obj.GetType());
		}
		/// <summary>
		/// Every field is skipped, so the result is a default PelnevikGuildTier, or the passed-in
		/// obj unchanged.
		/// </summary>
		private static Domain.Pelnevik.PelnevikGuildTier Read(Domain.Pelnevik.PelnevikGuildTier obj, global::ProtoBuf.ProtoReader reader) {
			int field; 
			while((field = reader.ReadFieldHeader()) > 0) { switch(field) {
				default: // skip
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.PelnevikGuildTier(), reader);
				reader.SkipField();
				break;
			}} // while (inner-read)
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.PelnevikGuildTier(), reader);
			return obj;
		} // outer-read
		/// <summary>
		/// After the exact-type check nothing is written, so a PelnevikInterfaces value contributes
		/// no field bytes.
		/// </summary>
		private static void Write(Domain.Pelnevik.PelnevikInterfaces obj, global::ProtoBuf.ProtoWriter writer) {
			if((object)obj.GetType() != (object)typeof(Domain.Pelnevik.PelnevikInterfaces)) ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.PelnevikInterfaces), obj.GetType());
		}
		/// <summary>
		/// All incoming fields are skipped. The instance is created on the first field or after the
		/// loop, so the result is never null.
		/// </summary>
		private static Domain.Pelnevik.PelnevikInterfaces Read(Domain.Pelnevik.PelnevikInterfaces obj, global::ProtoBuf.ProtoReader reader) {
			int field; 
			while((field = reader.ReadFieldHeader()) > 0) { switch(field) {
				default: // skip
				if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.PelnevikInterfaces(), reader);
				reader.SkipField();
				break;
			}} // while (inner-read)
			if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new Domain.Pelnevik.PelnevikInterfaces(), reader);
			return obj;
		} // outer-read
		/// <summary>
		/// Writes the single Animal member as a nested message under field 501, with its body
		/// written by the Animal Write overload above. Field numbers are scoped to each message
		/// type, so this 501 does not clash with PelnevikGuildApplication's 501.
		/// </summary>
		private static void Write(Domain.Pelnevik.PelnevikMonsterGenData obj, global::ProtoBuf.ProtoWriter writer) {
			if((object)obj.GetType() != (object)typeof(Domain.Pelnevik.PelnevikMonsterGenData)) ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.PelnevikMonsterGenData), obj.GetType());
			// serialize Animal (Domain.Pelnevik.Animal)
			{
			Domain.Pelnevik.Animal val = obj.Animal;
			// A null Animal writes nothing. Without this check it would reach Write(Animal), whose
			// obj.GetType() call throws NullReferenceException.
			if(val != null) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(501, global::ProtoBuf.WireType.String, writer);
				// StartSubItem reserves the length prefix, and EndSubItem fills it once all the
				// Animal fields are written. The reader needs that length to know where the nested
				// Animal ends.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
				Write(val, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			} // field-predicate (obj)
			} // field-block (obj) Animal
		}
	}
