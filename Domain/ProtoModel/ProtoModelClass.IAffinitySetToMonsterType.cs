/*
 * Serializes domain objects to and from the protobuf wire format by hand, as part of a
 * protobuf-net TypeModel split across several partial files. Each type gets a static Write and
 * Read pair with the same shape. Write first checks that the runtime type is exactly the declared
 * type, then emits fields in ascending field-number order. Read loops over field headers in any
 * order and fills a target it creates lazily. Nested messages, such as the LocationFaction inside
 * Location and the SpellGroup items inside MonsterType, go through StartSubItem/EndSubItem and the
 * matching overload. Every Write and Read call passes the same writer or reader through, so they
 * all share that one stream position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Reflection.Emit;

using Domain.Rpg;

public sealed partial class ProtoModelClass : TypeModel {

/// <summary>
/// The runtime type must match the declared type exactly. Any other runtime type goes to
/// ThrowUnexpectedSubtype, and a null argument fails at GetType. No fields follow the check, so a
/// call that passes it leaves the writer unchanged.
/// </summary>
private static void Write(Domain.Rpg.IAffinitySet a,global::ProtoBuf.ProtoWriter b) 
{ if (a.GetType()!=typeof(global::Domain.Rpg.IAffinitySet)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IAffinitySet),a.GetType()); 

 }
/// <summary>
/// If the caller supplies a non-null instance, every incoming field goes through SkipField and that
/// same instance comes back untouched. If it is null, ThrowCannotCreateInstance runs at the first
/// field header, or after the loop when the input is empty, because this reader never constructs
/// the type itself. ReadFieldHeader returns 0 at the end of the input or the end of the current
/// sub-item, and that ends the loop.
/// </summary>
private static global::Domain.Rpg.IAffinitySet Read(Domain.Rpg.IAffinitySet a,global::ProtoBuf.ProtoReader b) { int num; while((num = b.ReadFieldHeader())>0) { if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IAffinitySet)); a=null; } switch(num) { default: b.SkipField(); break; } } if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IAffinitySet)); a=null; }return a; }
 
private static void Write(Domain.Rpg.IFaction a,global::ProtoBuf.ProtoWriter b) 
{ if (a.GetType()!=typeof(global::Domain.Rpg.IFaction)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IFaction),a.GetType()); 

 }
/// <summary>
/// Same contract as the IAffinitySet reader: a supplied instance survives with all fields skipped,
/// and a null one reaches ThrowCannotCreateInstance.
/// </summary>
private static global::Domain.Rpg.IFaction Read(Domain.Rpg.IFaction a,global::ProtoBuf.ProtoReader b) { int num; while((num = b.ReadFieldHeader())>0) { if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IFaction)); a=null; } switch(num) { default: b.SkipField(); break; } } if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IFaction)); a=null; }return a; }
 
private static void Write(Domain.Rpg.IFactionInventory a,global::ProtoBuf.ProtoWriter b) 
{ if (a.GetType()!=typeof(global::Domain.Rpg.IFactionInventory)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IFactionInventory),a.GetType()); 

 }
private static global::Domain.Rpg.IFactionInventory Read(Domain.Rpg.IFactionInventory a,global::ProtoBuf.ProtoReader b) { int num; while((num = b.ReadFieldHeader())>0) { if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IFactionInventory)); a=null; } switch(num) { default: b.SkipField(); break; } } if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IFactionInventory)); a=null; }return a; }
 
private static void Write(Domain.Rpg.IMonsterCategory a,global::ProtoBuf.ProtoWriter b) 
{ if (a.GetType()!=typeof(global::Domain.Rpg.IMonsterCategory)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IMonsterCategory),a.GetType()); 

 }
private static global::Domain.Rpg.IMonsterCategory Read(Domain.Rpg.IMonsterCategory a,global::ProtoBuf.ProtoReader b) { int num; while((num = b.ReadFieldHeader())>0) { if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IMonsterCategory)); a=null; } switch(num) { default: b.SkipField(); break; } } if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IMonsterCategory)); a=null; }return a; }
 
private static void Write(Domain.Rpg.ICasterIndexedGameItem a,global::ProtoBuf.ProtoWriter b) 
{ if (a.GetType()!=typeof(global::Domain.Rpg.ICasterIndexedGameItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.ICasterIndexedGameItem),a.GetType()); 

 }
private static global::Domain.Rpg.ICasterIndexedGameItem Read(Domain.Rpg.ICasterIndexedGameItem a,global::ProtoBuf.ProtoReader b) { int num; while((num = b.ReadFieldHeader())>0) { if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.ICasterIndexedGameItem)); a=null; } switch(num) { default: b.SkipField(); break; } } if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.ICasterIndexedGameItem)); a=null; }return a; }
 
/// <summary>
/// Same exact-type check as the other writers with no body. Passing it produces zero bytes, so a
/// parent message embedding this value carries only an empty sub-item.
/// </summary>
private static void Write(Domain.Rpg.IMonster a,global::ProtoBuf.ProtoWriter b) 
{ if (a.GetType()!=typeof(global::Domain.Rpg.IMonster)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IMonster),a.GetType()); 

 }
private static global::Domain.Rpg.IMonster Read(Domain.Rpg.IMonster a,global::ProtoBuf.ProtoReader b) { int num; while((num = b.ReadFieldHeader())>0) { if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IMonster)); a=null; } switch(num) { default: b.SkipField(); break; } } if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IMonster)); a=null; }return a; }
 
private static void Write(Domain.Rpg.INewsContainer a,global::ProtoBuf.ProtoWriter b) 
{ if (a.GetType()!=typeof(global::Domain.Rpg.INewsContainer)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.INewsContainer),a.GetType()); 

 }
private static global::Domain.Rpg.INewsContainer Read(Domain.Rpg.INewsContainer a,global::ProtoBuf.ProtoReader b) { int num; while((num = b.ReadFieldHeader())>0) { if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.INewsContainer)); a=null; } switch(num) { default: b.SkipField(); break; } } if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.INewsContainer)); a=null; }return a; }
 
private static void Write(Domain.Rpg.IQuestList a,global::ProtoBuf.ProtoWriter b) 
{ if (a.GetType()!=typeof(global::Domain.Rpg.IQuestList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IQuestList),a.GetType()); 

 }
private static global::Domain.Rpg.IQuestList Read(Domain.Rpg.IQuestList a,global::ProtoBuf.ProtoReader b) { int num; while((num = b.ReadFieldHeader())>0) { if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IQuestList)); a=null; } switch(num) { default: b.SkipField(); break; } } if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IQuestList)); a=null; }return a; }
 
private static void Write(Domain.Rpg.ISpellHit a,global::ProtoBuf.ProtoWriter b) 
{ if (a.GetType()!=typeof(global::Domain.Rpg.ISpellHit)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.ISpellHit),a.GetType()); 

 }
private static global::Domain.Rpg.ISpellHit Read(Domain.Rpg.ISpellHit a,global::ProtoBuf.ProtoReader b) { int num; while((num = b.ReadFieldHeader())>0) { if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.ISpellHit)); a=null; } switch(num) { default: b.SkipField(); break; } } if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.ISpellHit)); a=null; }return a; }
 
private static void Write(Domain.Rpg.IProjectile a,global::ProtoBuf.ProtoWriter b) 
{ if (a.GetType()!=typeof(global::Domain.Rpg.IProjectile)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IProjectile),a.GetType()); 

 }
private static global::Domain.Rpg.IProjectile Read(Domain.Rpg.IProjectile a,global::ProtoBuf.ProtoReader b) { int num; while((num = b.ReadFieldHeader())>0) { if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IProjectile)); a=null; } switch(num) { default: b.SkipField(); break; } } if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IProjectile)); a=null; }return a; }
 
private static void Write(Domain.Rpg.IWorldProjectile a,global::ProtoBuf.ProtoWriter b) 
{ if (a.GetType()!=typeof(global::Domain.Rpg.IWorldProjectile)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IWorldProjectile),a.GetType()); 

 }
private static global::Domain.Rpg.IWorldProjectile Read(Domain.Rpg.IWorldProjectile a,global::ProtoBuf.ProtoReader b) { int num; while((num = b.ReadFieldHeader())>0) { if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IWorldProjectile)); a=null; } switch(num) { default: b.SkipField(); break; } } if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IWorldProjectile)); a=null; }return a; }
 
/// <summary>
/// The check compares with != on Type objects, so a subclass of the declared type is rejected just
/// like an unrelated type.
/// </summary>
private static void Write(Domain.Rpg.IWorldMonster a,global::ProtoBuf.ProtoWriter b) 
{ if (a.GetType()!=typeof(global::Domain.Rpg.IWorldMonster)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IWorldMonster),a.GetType()); 

 }
private static global::Domain.Rpg.IWorldMonster Read(Domain.Rpg.IWorldMonster a,global::ProtoBuf.ProtoReader b) { int num; while((num = b.ReadFieldHeader())>0) { if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IWorldMonster)); a=null; } switch(num) { default: b.SkipField(); break; } } if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IWorldMonster)); a=null; }return a; }
 
private static void Write(Domain.Rpg.IWorldItem a,global::ProtoBuf.ProtoWriter b) 
{ if (a.GetType()!=typeof(global::Domain.Rpg.IWorldItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IWorldItem),a.GetType()); 

 }
private static global::Domain.Rpg.IWorldItem Read(Domain.Rpg.IWorldItem a,global::ProtoBuf.ProtoReader b) { int num; while((num = b.ReadFieldHeader())>0) { if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IWorldItem)); a=null; } switch(num) { default: b.SkipField(); break; } } if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IWorldItem)); a=null; }return a; }
 
private static void Write(Domain.Rpg.IRpgGameRoom a,global::ProtoBuf.ProtoWriter b) 
{ if (a.GetType()!=typeof(global::Domain.Rpg.IRpgGameRoom)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.IRpgGameRoom),a.GetType()); 

 }
/// <summary>
/// Any field numbers present in the data are consumed by SkipField, so unknown content never stops
/// the loop early.
/// </summary>
private static global::Domain.Rpg.IRpgGameRoom Read(Domain.Rpg.IRpgGameRoom a,global::ProtoBuf.ProtoReader b) { int num; while((num = b.ReadFieldHeader())>0) { if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IRpgGameRoom)); a=null; } switch(num) { default: b.SkipField(); break; } } if(a==null) { global::ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(Domain.Rpg.IRpgGameRoom)); a=null; }return a; }
 
/// <summary>
/// Writes a Location as fields 1 to 11. Fields holding ints and floats are emitted unconditionally,
/// even when zero. Strings and the faction are emitted only when non-null. The order is fixed by
/// field number, but Read does not depend on that order.
/// </summary>
private static void Write(Domain.Rpg.Location a,global::ProtoBuf.ProtoWriter b) 
{ if (a.GetType()!=typeof(global::Domain.Rpg.Location)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.Location),a.GetType());  int num1 = a.Id;
 
// The header packs the field number and wire type into one varint, (1 << 3) | 0 = 0x08. Every
// field number in this file is at most 15, so each header takes a single byte.
global::ProtoBuf.ProtoWriter.WriteFieldHeader( 1, global::ProtoBuf.WireType.Variant, b);
// Int32 values are varint encoded. For example, Id = 300 becomes the bytes AC 02 after the header.
// A negative value is sign-extended and always takes ten bytes.
global::ProtoBuf.ProtoWriter.WriteInt32(num1,b); int num2 = a.LocationTypeId;
 
global::ProtoBuf.ProtoWriter.WriteFieldHeader( 2, global::ProtoBuf.WireType.Variant, b);
// Name and Description are skipped when null, while an empty string is still written as a
// zero-length field. On read, an absent field leaves the property at whatever the fresh Location
// holds, so null and unset cannot be told apart.
global::ProtoBuf.ProtoWriter.WriteInt32(num2,b); string s1 = a.Name; if(s1!= null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader( 3, global::ProtoBuf.WireType.String, b); global::ProtoBuf.ProtoWriter.WriteString(s1,b); } string s2 = a.Description; if(s2!= null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader( 4, global::ProtoBuf.WireType.String, b); global::ProtoBuf.ProtoWriter.WriteString(s2,b); } float num3 = a.XPct;
 
// Fixed32 always spends four bytes on the float regardless of its value. XPct = 0.5f therefore
// costs a one-byte header plus four bytes.
global::ProtoBuf.ProtoWriter.WriteFieldHeader( 5, global::ProtoBuf.WireType.Fixed32, b);
global::ProtoBuf.ProtoWriter.WriteSingle(num3,b); float num4 = a.YPct;
 
global::ProtoBuf.ProtoWriter.WriteFieldHeader( 6, global::ProtoBuf.WireType.Fixed32, b);
global::ProtoBuf.ProtoWriter.WriteSingle(num4,b); int num5 = a.Seed;
 
global::ProtoBuf.ProtoWriter.WriteFieldHeader( 7, global::ProtoBuf.WireType.Variant, b);
// XSize and YSize follow the same always-written varint rule as Id, so a zero size is still
// present on the wire.
global::ProtoBuf.ProtoWriter.WriteInt32(num5,b); int num6 = a.XSize;
 
global::ProtoBuf.ProtoWriter.WriteFieldHeader( 8, global::ProtoBuf.WireType.Variant, b);
global::ProtoBuf.ProtoWriter.WriteInt32(num6,b); int num7 = a.YSize;
 
global::ProtoBuf.ProtoWriter.WriteFieldHeader( 9, global::ProtoBuf.WireType.Variant, b);
// CurrentFaction is length-delimited, which is why it is tagged WireType.String with header (11 <<
// 3) | 2 = 90. StartSubItem opens a length-prefixed region, and the LocationFaction overload
// writes into it.
global::ProtoBuf.ProtoWriter.WriteInt32(num7,b); string s3 = a.ExtraZone; if(s3!= null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader( 10, global::ProtoBuf.WireType.String, b); global::ProtoBuf.ProtoWriter.WriteString(s3,b); } global::Domain.Rpg.LocationFaction f1 = a.CurrentFaction; if(f1!= null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader( 11, global::ProtoBuf.WireType.String, b); global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(f1,b); Write((Domain.Rpg.LocationFaction)f1, b);
 
// EndSubItem must receive the token from the matching StartSubItem. It closes the region and fixes
// its length, so nested writes cannot interleave with the parent's fields.
global::ProtoBuf.ProtoWriter.EndSubItem(token1,b); } }
 
/// <summary>
/// Each case creates the Location on demand and registers it with NoteObject before setting any
/// property, so the instance is known to the reader for reference tracking. Later fields then reuse
/// that same object. Repeated scalar fields overwrite each other, so the last value wins. For field
/// 11, the existing CurrentFaction is passed into the nested Read, so a second occurrence merges
/// into the first rather than replacing it.
/// </summary>
private static global::Domain.Rpg.Location Read(Domain.Rpg.Location a,global::ProtoBuf.ProtoReader b) { int num; while((num = b.ReadFieldHeader())>0) { switch(num) { case 1: if(a==null) { global::Domain.Rpg.Location z = new global::Domain.Rpg.Location(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }  int num1 = b.ReadInt32(); {a.Id = (int)num1;} break; case 2: if(a==null) { global::Domain.Rpg.Location z = new global::Domain.Rpg.Location(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }  int num2 = b.ReadInt32(); {a.LocationTypeId = (int)num2;} break; case 3: if(a==null) { global::Domain.Rpg.Location z = new global::Domain.Rpg.Location(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }  string s1 = b.ReadString(); if(s1!=null) a.Name = s1; break; case 4: if(a==null) { global::Domain.Rpg.Location z = new global::Domain.Rpg.Location(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }  string s2 = b.ReadString(); if(s2!=null) a.Description = s2; break; case 5: if(a==null) { global::Domain.Rpg.Location z = new global::Domain.Rpg.Location(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }  float num3 = b.ReadSingle(); {a.XPct = (float)num3;} break; case 6: if(a==null) { global::Domain.Rpg.Location z = new global::Domain.Rpg.Location(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }  float num4 = b.ReadSingle(); {a.YPct = (float)num4;} break; case 7: if(a==null) { global::Domain.Rpg.Location z = new global::Domain.Rpg.Location(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }  int num5 = b.ReadInt32(); {a.Seed = (int)num5;} break; case 8: if(a==null) { global::Domain.Rpg.Location z = new global::Domain.Rpg.Location(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }  int num6 = b.ReadInt32(); {a.XSize = (int)num6;} break; case 9: if(a==null) { global::Domain.Rpg.Location z = new global::Domain.Rpg.Location(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }  int num7 = b.ReadInt32(); {a.YSize = (int)num7;} break; case 10: if(a==null) { global::Domain.Rpg.Location z = new global::Domain.Rpg.Location(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }  string s3 = b.ReadString(); if(s3!=null) a.ExtraZone = s3; break; case 11: if(a==null) { global::Domain.Rpg.Location z = new global::Domain.Rpg.Location(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }  Domain.Rpg.LocationFaction f1 = a.CurrentFaction; {global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(b); f1 = (Domain.Rpg.LocationFaction)Read((Domain.Rpg.LocationFaction)f1, b);
 
// The faction is assigned only when the nested read returns non-null. Unknown field numbers still
// force creation of the Location before being skipped. If the input has no fields at all, the
// final check still returns a new default Location instead of null.
global::ProtoBuf.ProtoReader.EndSubItem(token1,b);} Domain.Rpg.LocationFaction tmp1 = f1; if(tmp1!=null) {a.CurrentFaction = tmp1;} break; default: if(a==null) { global::Domain.Rpg.Location z = new global::Domain.Rpg.Location(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }  b.SkipField(); break; } } if(a==null) { global::Domain.Rpg.Location z = new global::Domain.Rpg.Location(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }return a; }
 
/// <summary>
/// Writes a LocationType as fields 1 to 9 under the same rules as Location: varint ints always,
/// strings only when non-null. There are no nested messages here, so no sub-item tokens are
/// involved.
/// </summary>
private static void Write(Domain.Rpg.LocationType a,global::ProtoBuf.ProtoWriter b) 
{ if (a.GetType()!=typeof(global::Domain.Rpg.LocationType)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.LocationType),a.GetType());  int num1 = a.Id;
 
global::ProtoBuf.ProtoWriter.WriteFieldHeader( 1, global::ProtoBuf.WireType.Variant, b);
// Fields 2, 3 and 4 are independent optional strings, so any subset of Name, Description and
// IconUrl may be absent from the output.
global::ProtoBuf.ProtoWriter.WriteInt32(num1,b); string s1 = a.Name; if(s1!= null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader( 2, global::ProtoBuf.WireType.String, b); global::ProtoBuf.ProtoWriter.WriteString(s1,b); } string s2 = a.Description; if(s2!= null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader( 3, global::ProtoBuf.WireType.String, b); global::ProtoBuf.ProtoWriter.WriteString(s2,b); } string s3 = a.IconUrl; if(s3!= null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader( 4, global::ProtoBuf.WireType.String, b); global::ProtoBuf.ProtoWriter.WriteString(s3,b); } int num2 = a.XSize;
 
global::ProtoBuf.ProtoWriter.WriteFieldHeader( 5, global::ProtoBuf.WireType.Variant, b);
global::ProtoBuf.ProtoWriter.WriteInt32(num2,b); int num3 = a.YSize;
 
global::ProtoBuf.ProtoWriter.WriteFieldHeader( 6, global::ProtoBuf.WireType.Variant, b);
// SetupType and ArtUrl, as fields 7 and 8, follow the same null-skip rule, and their order between
// the two size ints and Version is set only by field number.
global::ProtoBuf.ProtoWriter.WriteInt32(num3,b); string s4 = a.SetupType; if(s4!= null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader( 7, global::ProtoBuf.WireType.String, b); global::ProtoBuf.ProtoWriter.WriteString(s4,b); } string s5 = a.ArtUrl; if(s5!= null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader( 8, global::ProtoBuf.WireType.String, b); global::ProtoBuf.ProtoWriter.WriteString(s5,b); } int num4 = a.Version;
 
global::ProtoBuf.ProtoWriter.WriteFieldHeader( 9, global::ProtoBuf.WireType.Variant, b);
// Version is written last as field 9, with header byte 0x48, and is emitted even when it is 0.
global::ProtoBuf.ProtoWriter.WriteInt32(num4,b); }
 
/// <summary>
/// Mirrors the Location reader. The target is created lazily and registered with NoteObject,
/// strings are assigned only when non-null, and unknown fields are skipped after creation. An empty
/// input yields a default LocationType.
/// </summary>
private static global::Domain.Rpg.LocationType Read(Domain.Rpg.LocationType a,global::ProtoBuf.ProtoReader b) { int num; while((num = b.ReadFieldHeader())>0) { switch(num) { case 1: if(a==null) { global::Domain.Rpg.LocationType z = new global::Domain.Rpg.LocationType(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }  int num1 = b.ReadInt32(); {a.Id = (int)num1;} break; case 2: if(a==null) { global::Domain.Rpg.LocationType z = new global::Domain.Rpg.LocationType(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }  string s1 = b.ReadString(); if(s1!=null) a.Name = s1; break; case 3: if(a==null) { global::Domain.Rpg.LocationType z = new global::Domain.Rpg.LocationType(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }  string s2 = b.ReadString(); if(s2!=null) a.Description = s2; break; case 4: if(a==null) { global::Domain.Rpg.LocationType z = new global::Domain.Rpg.LocationType(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }  string s3 = b.ReadString(); if(s3!=null) a.IconUrl = s3; break; case 5: if(a==null) { global::Domain.Rpg.LocationType z = new global::Domain.Rpg.LocationType(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }  int num2 = b.ReadInt32(); {a.XSize = (int)num2;} break; case 6: if(a==null) { global::Domain.Rpg.LocationType z = new global::Domain.Rpg.LocationType(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }  int num3 = b.ReadInt32(); {a.YSize = (int)num3;} break; case 7: if(a==null) { global::Domain.Rpg.LocationType z = new global::Domain.Rpg.LocationType(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }  string s4 = b.ReadString(); if(s4!=null) a.SetupType = s4; break; case 8: if(a==null) { global::Domain.Rpg.LocationType z = new global::Domain.Rpg.LocationType(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }  string s5 = b.ReadString(); if(s5!=null) a.ArtUrl = s5; break; case 9: if(a==null) { global::Domain.Rpg.LocationType z = new global::Domain.Rpg.LocationType(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }  int num4 = b.ReadInt32(); {a.Version = (int)num4;} break; default: if(a==null) { global::Domain.Rpg.LocationType z = new global::Domain.Rpg.LocationType(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }  b.SkipField(); break; } } if(a==null) { global::Domain.Rpg.LocationType z = new global::Domain.Rpg.LocationType(); global::ProtoBuf.ProtoReader.NoteObject(z,b); a = z; }return a; }
 
/// <summary>
/// Writes a MonsterType as fields 1 to 13. Strings 2 to 5 are optional, ints 6 to 11 and 13 are
/// always written, and field 12 repeats once per SpellGroup.
/// </summary>
private static void Write(Domain.Rpg.MonsterType a,global::ProtoBuf.ProtoWriter b) 
{ if (a.GetType()!=typeof(global::Domain.Rpg.MonsterType)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Rpg.MonsterType),a.GetType());  int num1 = a.Id;
 
global::ProtoBuf.ProtoWriter.WriteFieldHeader( 1, global::ProtoBuf.WireType.Variant, b);
global::ProtoBuf.ProtoWriter.WriteInt32(num1,b); string s1 = a.Name; if(s1!= null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader( 2, global::ProtoBuf.WireType.String, b); global::ProtoBuf.ProtoWriter.WriteString(s1,b); } string s2 = a.Description; if(s2!= null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader( 3, global::ProtoBuf.WireType.String, b); global::ProtoBuf.ProtoWriter.WriteString(s2,b); } string s3 = a.IconUrl; if(s3!= null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader( 4, global::ProtoBuf.WireType.String, b); global::ProtoBuf.ProtoWriter.WriteString(s3,b); } string s4 = a.ArtUrl; if(s4!= null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader( 5, global::ProtoBuf.WireType.String, b); global::ProtoBuf.ProtoWriter.WriteString(s4,b); } int num2 = a.MinLevel;
 
global::ProtoBuf.ProtoWriter.WriteFieldHeader( 6, global::ProtoBuf.WireType.Variant, b);
// MinLevel and MaxLevel are written as separate fields 6 and 7 without any check between them, so
// whatever pair the object holds is passed through as-is.
global::ProtoBuf.ProtoWriter.WriteInt32(num2,b); int num3 = a.MaxLevel;
 
global::ProtoBuf.ProtoWriter.WriteFieldHeader( 7, global::ProtoBuf.WireType.Variant, b);
global::ProtoBuf.ProtoWriter.WriteInt32(num3,b); int num4 = a.RaceTypeId;
 
global::ProtoBuf.ProtoWriter.WriteFieldHeader( 8, global::ProtoBuf.WireType.Variant, b);
global::ProtoBuf.ProtoWriter.WriteInt32(num4,b); int num5 = a.CreatureTypeId;
 
global::ProtoBuf.ProtoWriter.WriteFieldHeader( 9, global::ProtoBuf.WireType.Variant, b);
// Fields 8 to 11 are all plain varint ids written in sequence, each costing one header byte plus
// one to ten value bytes.
global::ProtoBuf.ProtoWriter.WriteInt32(num5,b); int num6 = a.MonsterWanderTypeId;
 
global::ProtoBuf.ProtoWriter.WriteFieldHeader( 10, global::ProtoBuf.WireType.Variant, b);
global::ProtoBuf.ProtoWriter.WriteInt32(num6,b); int num7 = a.SpawnTableId;
 
global::ProtoBuf.ProtoWriter.WriteFieldHeader( 11, global::ProtoBuf.WireType.Variant, b);
// SpellGroups is not packed. Each element gets its own header (12 << 3) | 2 = 98 and its own
// length-prefixed sub-item, so three groups produce three field-12 entries. A null collection and
// an empty one both produce no bytes, so a reader cannot distinguish them. The cast to SpellGroup
// fails at runtime for any element of another type.
global::ProtoBuf.ProtoWriter.WriteInt32(num7,b); if(a.SpellGroups!= null) { System.Collections.IEnumerator enumerator1 = ((System.Collections.IEnumerable)a.SpellGroups).GetEnumerator(); try { while (enumerator1.MoveNext()) { Domain.Rpg.SpellGroup z1 = (Domain.Rpg.SpellGroup)enumerator1.Current; { global::ProtoBuf.ProtoWriter.WriteFieldHeader( 12, global::ProtoBuf.WireType.String, b); global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(z1,b); Write((Domain.Rpg.SpellGroup)z1, b);
 
// Each element's token is closed before the next MoveNext, keeping every sub-item's length
// correct. The finally block disposes the enumerator even if a nested Write throws.
global::ProtoBuf.ProtoWriter.EndSubItem(token1,b); }
 
} } finally { System.IDisposable disposable1 = enumerator1 as System.IDisposable; if (disposable1 != null) disposable1.Dispose(); } } int num8 = a.Version;
 
// Version comes after every SpellGroup entry because field 13 follows field 12. It uses header
// byte (13 << 3) | 0 = 104.
global::ProtoBuf.ProtoWriter.WriteFieldHeader( 13, global::ProtoBuf.WireType.Variant, b);
global::ProtoBuf.ProtoWriter.WriteInt32(num8,b); }
 
}
