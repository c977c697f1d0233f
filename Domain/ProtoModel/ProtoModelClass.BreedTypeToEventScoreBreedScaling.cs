/*
 * Converts four domain types to and from the protobuf wire format through paired static Write and
 * Read methods on a TypeModel partial class. Each Write rejects subclasses, then emits the members
 * in ascending field-number order as a header followed by a value. Nested and repeated members are
 * framed with StartSubItem and EndSubItem tokens and passed to the Write or Read overload chosen
 * by the element's static type. Each Read loops over field headers until the reader returns zero,
 * creates the target on the first header, dispatches by field number and skips numbers it does not
 * know.
 */
using Domain.Pelnevik;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelClass : TypeModel {
/// <summary>
/// Scalar members are written whatever their value, so an Id of 0 still puts field 1 on the wire.
/// Strings and lists are written only when non-null, so on read a null member and an absent member
/// look the same.
/// </summary>
static void Write(global::Domain.Pelnevik.BreedType obj, global::ProtoBuf.ProtoWriter dest) {
// The exact Type objects are compared, so an instance of a derived class throws here instead of
// being written with only the base members.
if ((object)(obj.GetType()) != (object)(typeof(global::Domain.Pelnevik.BreedType))) TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Pelnevik.BreedType), obj.GetType());
if (true) { int val = obj.Id;
// A negative int32 written as a varint is sign-extended to 64 bits and takes ten bytes;
// non-negative values stay short.
ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest); }
if (obj.Name != null) { string val = obj.Name;
ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
ProtoWriter.WriteString(val, dest); }
if (obj.Description != null) { string val = obj.Description;
ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
ProtoWriter.WriteString(val, dest); }
if (true) { int val = obj.Rarity;
ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest); }
if (true) { int val = obj.Height;
ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest); }
if (true) { int val = obj.ManeLength;
ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest); }
if (obj.IconUrl != null) { string val = obj.IconUrl;
ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
ProtoWriter.WriteString(val, dest); }
if (true) { int val = obj.PelnevikClassTypeId;
ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest); }
if (true) { int val = obj.SpeciesTypeId;
ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest); }
if (true) { int val = obj.AnimalColorTypeId;
ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest); }
// Repeated members are written unpacked: every element gets its own field-11 header. A null list
// and an empty list produce the same bytes, nothing at all.
if (obj.Meshes != null) foreach (global::Domain.Pelnevik.BreedMesh val in obj.Meshes) {
ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
// The token from StartSubItem must go back to the matching EndSubItem after the nested Write
// returns, so that the writer can close the length-delimited frame of this element.
global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(val, dest);
Write(val, dest); 
ProtoWriter.EndSubItem(token, dest); }
if (obj.SkinTypes != null) foreach (global::Domain.Pelnevik.BreedSkin val in obj.SkinTypes) {
ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(val, dest);
Write(val, dest); 
ProtoWriter.EndSubItem(token, dest); }
if (obj.Stats != null) foreach (global::Domain.Pelnevik.BreedStat val in obj.Stats) {
ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(val, dest);
Write(val, dest); 
ProtoWriter.EndSubItem(token, dest); }
if (obj.Suitabilities != null) foreach (global::Domain.Pelnevik.BreedEventSuitability val in obj.Suitabilities) {
ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(val, dest);
Write(val, dest); 
ProtoWriter.EndSubItem(token, dest); }
// Floats use Fixed32, so each one always takes four bytes after its header, whatever its value.
if (true) { float val = obj.WildCatchChance;
ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Fixed32, dest);
ProtoWriter.WriteSingle(val, dest); }
if (true) { float val = obj.ArtScale;
ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Fixed32, dest);
ProtoWriter.WriteSingle(val, dest); }
if (obj.BlendShapeWeights != null) foreach (global::Domain.Pelnevik.ClassBlendShapeWeight val in obj.BlendShapeWeights) {
ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(val, dest);
Write(val, dest); 
ProtoWriter.EndSubItem(token, dest); }
if (obj.ArtUrl != null) { string val = obj.ArtUrl;
ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, dest);
ProtoWriter.WriteString(val, dest); }
if (true) { int val = obj.Version;
ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest); }
if (true) { int val = obj.ZoneTypeId;
ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest); }
// The 64-bit owner id is written as a varint through WriteInt64, not as a fixed eight-byte value.
if (true) { long val = obj.PBOwnerId;
ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt64(val, dest); }
}
/// <summary>
/// A non-null obj is merged into rather than replaced: members whose fields are absent from the
/// stream keep their current values, and the same instance is returned.
/// </summary>
static Domain.Pelnevik.BreedType Read(global::Domain.Pelnevik.BreedType obj, global::ProtoBuf.ProtoReader source) {
int field;
// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the loop.
while ((field = source.ReadFieldHeader()) > 0) {
// The instance is created only once a header has been read, so an input with no fields at all is
// handled by the creation after the loop.
if (obj == null) { obj = new global::Domain.Pelnevik.BreedType(); ProtoReader.NoteObject(obj, source); }
switch (field) {
case 1: {
int bas_value = source.ReadInt32();
obj.Id = bas_value; }
break;
case 2: {
string bas_value = source.ReadString();
// A null string is not assigned, so the member keeps its earlier value.
if (bas_value != null) obj.Name = bas_value; }
break;
case 3: {
string bas_value = source.ReadString();
if (bas_value != null) obj.Description = bas_value; }
break;
case 4: {
int bas_value = source.ReadInt32();
obj.Rarity = bas_value; }
break;
case 5: {
int bas_value = source.ReadInt32();
obj.Height = bas_value; }
break;
case 6: {
int bas_value = source.ReadInt32();
obj.ManeLength = bas_value; }
break;
case 7: {
string bas_value = source.ReadString();
if (bas_value != null) obj.IconUrl = bas_value; }
break;
case 8: {
int bas_value = source.ReadInt32();
obj.PelnevikClassTypeId = bas_value; }
break;
case 9: {
int bas_value = source.ReadInt32();
obj.SpeciesTypeId = bas_value; }
break;
case 10: {
int bas_value = source.ReadInt32();
obj.AnimalColorTypeId = bas_value; }
break;
case 11: {
// Incoming meshes are appended to the existing list, not put in its place: an object that already
// holds 2 meshes and reads 3 field-11 entries ends with 5.
global::System.Collections.Generic.IList<global::Domain.Pelnevik.BreedMesh> obj_target = obj.Meshes, obj_source = obj_target;
// The field number is saved so that TryReadFieldHeader consumes only further headers with the same
// number. Any other number ends the do loop and is left for the outer while loop to dispatch.
int num = source.FieldNumber;
if (obj_target == null) obj_target = new global::System.Collections.Generic.List<global::Domain.Pelnevik.BreedMesh>();
do {
// The item starts as null so that the nested Read builds a fresh BreedMesh for each element and
// does not merge into a shared one.
Domain.Pelnevik.BreedMesh bas_value; { Domain.Pelnevik.BreedMesh item = null;
global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
item = Read(item, source);
    ProtoReader.EndSubItem(token, source);
    bas_value = item; } obj_target.Add(bas_value);
} while (source.TryReadFieldHeader(num));
// The reference check assigns the property only when a new list was created above. An existing
// list was filled in place and is left attached.
if (obj_target != obj_source) obj.Meshes = obj_target; }
break;
case 12: {
// Skin types use the same append-and-merge pattern as meshes, under field 12.
global::System.Collections.Generic.IList<global::Domain.Pelnevik.BreedSkin> obj_target = obj.SkinTypes, obj_source = obj_target;
int num = source.FieldNumber;
if (obj_target == null) obj_target = new global::System.Collections.Generic.List<global::Domain.Pelnevik.BreedSkin>();
do {
Domain.Pelnevik.BreedSkin bas_value; { Domain.Pelnevik.BreedSkin item = null;
global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
item = Read(item, source);
    ProtoReader.EndSubItem(token, source);
    bas_value = item; } obj_target.Add(bas_value);
} while (source.TryReadFieldHeader(num));
if (obj_target != obj_source) obj.SkinTypes = obj_target; }
break;
case 13: {
// Stats follow the same pattern under field 13. Consecutive headers for this field are read in one
// pass of the do loop.
global::System.Collections.Generic.IList<global::Domain.Pelnevik.BreedStat> obj_target = obj.Stats, obj_source = obj_target;
int num = source.FieldNumber;
if (obj_target == null) obj_target = new global::System.Collections.Generic.List<global::Domain.Pelnevik.BreedStat>();
do {
Domain.Pelnevik.BreedStat bas_value; { Domain.Pelnevik.BreedStat item = null;
global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
item = Read(item, source);
    ProtoReader.EndSubItem(token, source);
    bas_value = item; } obj_target.Add(bas_value);
} while (source.TryReadFieldHeader(num));
if (obj_target != obj_source) obj.Stats = obj_target; }
break;
case 14: {
// Event suitabilities follow the same pattern under field 14.
global::System.Collections.Generic.IList<global::Domain.Pelnevik.BreedEventSuitability> obj_target = obj.Suitabilities, obj_source = obj_target;
int num = source.FieldNumber;
if (obj_target == null) obj_target = new global::System.Collections.Generic.List<global::Domain.Pelnevik.BreedEventSuitability>();
do {
Domain.Pelnevik.BreedEventSuitability bas_value; { Domain.Pelnevik.BreedEventSuitability item = null;
global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
item = Read(item, source);
    ProtoReader.EndSubItem(token, source);
    bas_value = item; } obj_target.Add(bas_value);
} while (source.TryReadFieldHeader(num));
if (obj_target != obj_source) obj.Suitabilities = obj_target; }
break;
case 15: {
float bas_value = source.ReadSingle();
obj.WildCatchChance = bas_value; }
break;
case 16: {
float bas_value = source.ReadSingle();
obj.ArtScale = bas_value; }
break;
case 17: {
// Blend-shape weights follow the same pattern under field 17, and each element is read by the
// ClassBlendShapeWeight overload below.
global::System.Collections.Generic.IList<global::Domain.Pelnevik.ClassBlendShapeWeight> obj_target = obj.BlendShapeWeights, obj_source = obj_target;
int num = source.FieldNumber;
if (obj_target == null) obj_target = new global::System.Collections.Generic.List<global::Domain.Pelnevik.ClassBlendShapeWeight>();
do {
Domain.Pelnevik.ClassBlendShapeWeight bas_value; { Domain.Pelnevik.ClassBlendShapeWeight item = null;
global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
item = Read(item, source);
    ProtoReader.EndSubItem(token, source);
    bas_value = item; } obj_target.Add(bas_value);
} while (source.TryReadFieldHeader(num));
if (obj_target != obj_source) obj.BlendShapeWeights = obj_target; }
break;
case 18: {
string bas_value = source.ReadString();
if (bas_value != null) obj.ArtUrl = bas_value; }
break;
case 19: {
int bas_value = source.ReadInt32();
obj.Version = bas_value; }
break;
case 20: {
int bas_value = source.ReadInt32();
obj.ZoneTypeId = bas_value; }
break;
case 21: {
long bas_value = source.ReadInt64();
obj.PBOwnerId = bas_value; }
break;
// Unknown field numbers are skipped by their wire type, so data carrying extra fields still reads
// without error.
default:
source.SkipField();
break;
}
}
// An empty message, such as a zero-length sub-item, still yields a non-null default instance
// rather than null.
if (obj == null) { obj = new global::Domain.Pelnevik.BreedType(); ProtoReader.NoteObject(obj, source); }
return obj; }
/// <summary>
/// Both integers are always written, so a WeightPercent of 0 is sent explicitly as field 2.
/// </summary>
static void Write(global::Domain.Pelnevik.ClassBlendShapeWeight obj, global::ProtoBuf.ProtoWriter dest) {
if ((object)(obj.GetType()) != (object)(typeof(global::Domain.Pelnevik.ClassBlendShapeWeight))) TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Pelnevik.ClassBlendShapeWeight), obj.GetType());
if (true) { int val = obj.ClassTypeId;
ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest); }
if (true) { int val = obj.WeightPercent;
ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest); }
}
/// <summary>
/// Fields arriving in any order or repeated are accepted; for a repeated scalar the last value read
/// wins.
/// </summary>
static Domain.Pelnevik.ClassBlendShapeWeight Read(global::Domain.Pelnevik.ClassBlendShapeWeight obj, global::ProtoBuf.ProtoReader source) {
int field;
while ((field = source.ReadFieldHeader()) > 0) {
if (obj == null) { obj = new global::Domain.Pelnevik.ClassBlendShapeWeight(); ProtoReader.NoteObject(obj, source); }
switch (field) {
case 1: {
int bas_value = source.ReadInt32();
obj.ClassTypeId = bas_value; }
break;
case 2: {
int bas_value = source.ReadInt32();
obj.WeightPercent = bas_value; }
break;
default:
source.SkipField();
break;
}
}
if (obj == null) { obj = new global::Domain.Pelnevik.ClassBlendShapeWeight(); ProtoReader.NoteObject(obj, source); }
return obj; }
#pragma warning disable 612, 618
static void Write(global::Domain.Pelnevik.EventFull obj, global::ProtoBuf.ProtoWriter dest) {
if ((object)(obj.GetType()) != (object)(typeof(global::Domain.Pelnevik.EventFull))) TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Pelnevik.EventFull), obj.GetType());
// Data is written as a single length-delimited sub-message, and only when it is set.
if (obj.Data != null) { Domain.Pelnevik.Event val = obj.Data;
ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(val, dest);
Write(val, dest); 
ProtoWriter.EndSubItem(token, dest); }
if (obj.Entries != null) foreach (global::Domain.Pelnevik.EventEntry val in obj.Entries) {
ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(val, dest);
Write(val, dest); 
ProtoWriter.EndSubItem(token, dest); }
if (obj.Bets != null) foreach (global::Domain.Pelnevik.EventBet val in obj.Bets) {
ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(val, dest);
Write(val, dest); 
ProtoWriter.EndSubItem(token, dest); }
}
static Domain.Pelnevik.EventFull Read(global::Domain.Pelnevik.EventFull obj, global::ProtoBuf.ProtoReader source) {
int field;
while ((field = source.ReadFieldHeader()) > 0) {
if (obj == null) { obj = new global::Domain.Pelnevik.EventFull(); ProtoReader.NoteObject(obj, source); }
switch (field) {
case 1: {
// The current Data is passed into Read, so a field 1 that appears more than once is merged into
// one Event instead of the last one replacing the rest.
global::Domain.Pelnevik.Event obj_target = obj.Data, bas_value = null;
global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
obj_target = Read(obj_target, source);
    ProtoReader.EndSubItem(token, source);
    // Data is assigned only when the nested Read returned an instance. For a fresh EventFull that
    // is the newly created Event.
    bas_value = obj_target; if (bas_value != null) obj.Data = bas_value; }
break;
case 2: {
// Entries are appended to any existing list, with the same consecutive-header loop as the breed
// lists.
global::System.Collections.Generic.IList<global::Domain.Pelnevik.EventEntry> obj_target = obj.Entries, obj_source = obj_target;
int num = source.FieldNumber;
if (obj_target == null) obj_target = new global::System.Collections.Generic.List<global::Domain.Pelnevik.EventEntry>();
do {
Domain.Pelnevik.EventEntry bas_value; { Domain.Pelnevik.EventEntry item = null;
global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
item = Read(item, source);
    ProtoReader.EndSubItem(token, source);
    bas_value = item; } obj_target.Add(bas_value);
} while (source.TryReadFieldHeader(num));
if (obj_target != obj_source) obj.Entries = obj_target; }
break;
case 3: {
// Bets use the same append pattern under field 3.
global::System.Collections.Generic.IList<global::Domain.Pelnevik.EventBet> obj_target = obj.Bets, obj_source = obj_target;
int num = source.FieldNumber;
if (obj_target == null) obj_target = new global::System.Collections.Generic.List<global::Domain.Pelnevik.EventBet>();
do {
Domain.Pelnevik.EventBet bas_value; { Domain.Pelnevik.EventBet item = null;
global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
item = Read(item, source);
    ProtoReader.EndSubItem(token, source);
    bas_value = item; } obj_target.Add(bas_value);
} while (source.TryReadFieldHeader(num));
if (obj_target != obj_source) obj.Bets = obj_target; }
break;
default:
source.SkipField();
break;
}
}
if (obj == null) { obj = new global::Domain.Pelnevik.EventFull(); ProtoReader.NoteObject(obj, source); }
return obj; }
/// <summary>
/// Scale and Bonus are written as four-byte floats with Fixed32, and BreedTypeId as a varint. All
/// three are written even when they are zero.
/// </summary>
static void Write(global::Domain.Pelnevik.EventScoreBreedScaling obj, global::ProtoBuf.ProtoWriter dest) {
if ((object)(obj.GetType()) != (object)(typeof(global::Domain.Pelnevik.EventScoreBreedScaling))) TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Pelnevik.EventScoreBreedScaling), obj.GetType());
if (true) { int val = obj.BreedTypeId;
ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
ProtoWriter.WriteInt32(val, dest); }
if (true) { float val = obj.Scale;
ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
ProtoWriter.WriteSingle(val, dest); }
if (true) { float val = obj.Bonus;
ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
ProtoWriter.WriteSingle(val, dest); }
}
/// <summary>
/// A fresh instance is built only when obj is null. Otherwise only the fields found in the stream
/// overwrite the existing values.
/// </summary>
static Domain.Pelnevik.EventScoreBreedScaling Read(global::Domain.Pelnevik.EventScoreBreedScaling obj, global::ProtoBuf.ProtoReader source) {
int field;
while ((field = source.ReadFieldHeader()) > 0) {
if (obj == null) { obj = new global::Domain.Pelnevik.EventScoreBreedScaling(); ProtoReader.NoteObject(obj, source); }
switch (field) {
case 1: {
int bas_value = source.ReadInt32();
obj.BreedTypeId = bas_value; }
break;
case 2: {
float bas_value = source.ReadSingle();
obj.Scale = bas_value; }
break;
case 3: {
float bas_value = source.ReadSingle();
obj.Bonus = bas_value; }
break;
default:
source.SkipField();
break;
}
}
// An empty sub-item still returns a default-constructed EventScoreBreedScaling, never null.
if (obj == null) { obj = new global::Domain.Pelnevik.EventScoreBreedScaling(); ProtoReader.NoteObject(obj, source); }
return obj; }
#pragma warning restore 612, 618
}
