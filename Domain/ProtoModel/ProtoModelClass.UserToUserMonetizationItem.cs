/*
 * Hand-written protobuf-net serialization for Domain.User and Domain.UserMonetizationItem, kept
 * inside the custom TypeModel. Each Write emits fields by fixed field number, and the matching
 * Read loops over incoming field headers, sets the corresponding members and skips anything it
 * does not recognize. The RpgUser subtype is carried as a nested sub-message under its own field
 * number, which Read uses to switch the instance to the subtype. Nested objects and repeated
 * collections are handed to the Write/Read overload for their element type, each wrapped in a
 * sub-item token. Each Read returns the instance it filled, which can be a new object, so callers
 * must use the returned reference.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelClass : TypeModel {
/// <summary>
/// The subtype part is written first, then the base fields. Null strings and null nested objects or
/// lists are omitted entirely. Value-typed fields (numbers, DateTimes) are always written, even
/// when they hold their default.
/// </summary>
private static void Write(Domain.User user, ProtoWriter writer) {
SubItemToken token;
Domain.Rpg.RpgUser rpgUser = user as Domain.Rpg.RpgUser;
if (rpgUser != null) {
// The RpgUser portion is a length-delimited sub-message under field 30435. Writing it before the
// base fields lets Read see it first and pick the concrete type before any base field needs an
// instance.
ProtoWriter.WriteFieldHeader(30435, WireType.String, writer);
token = ProtoWriter.StartSubItem(null, writer);
Write(rpgUser, writer);
ProtoWriter.EndSubItem(token, writer);
} else if (user.GetType() != typeof(Domain.User)) {
TypeModel.ThrowUnexpectedSubtype(typeof(Domain.User), user.GetType());
}
if (user.Id != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(user.Id, writer); }
if (user.SpecialId != null) { ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoWriter.WriteString(user.SpecialId, writer); }
// Written unconditionally, so a DatabaseId of 0 still produces a field on the wire.
ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt64(user.DatabaseId, writer);
// DateTime values are encoded by BclHelpers as a nested message, which is why their headers use
// WireType.String rather than Variant.
ProtoWriter.WriteFieldHeader(4, WireType.String, writer); BclHelpers.WriteDateTime(user.LastBackupTime, writer);
ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteInt32(user.Version, writer);
if (user.Name != null) { ProtoWriter.WriteFieldHeader(6, WireType.String, writer); ProtoWriter.WriteString(user.Name, writer); }
if (user.FullName != null) { ProtoWriter.WriteFieldHeader(7, WireType.String, writer); ProtoWriter.WriteString(user.FullName, writer); }
if (user.SecondName != null) { ProtoWriter.WriteFieldHeader(8, WireType.String, writer); ProtoWriter.WriteString(user.SecondName, writer); }
if (user.iOSDeviceToken != null) { ProtoWriter.WriteFieldHeader(9, WireType.String, writer); ProtoWriter.WriteString(user.iOSDeviceToken, writer); }
if (user.AndroidDeviceToken != null) { ProtoWriter.WriteFieldHeader(10, WireType.String, writer); ProtoWriter.WriteString(user.AndroidDeviceToken, writer); }
if (user.NetworkName != null) { ProtoWriter.WriteFieldHeader(11, WireType.String, writer); ProtoWriter.WriteString(user.NetworkName, writer); }
if (user.NetworkId != null) { ProtoWriter.WriteFieldHeader(12, WireType.String, writer); ProtoWriter.WriteString(user.NetworkId, writer); }
if (user.Email != null) { ProtoWriter.WriteFieldHeader(13, WireType.String, writer); ProtoWriter.WriteString(user.Email, writer); }
if (user.Sex != null) { ProtoWriter.WriteFieldHeader(14, WireType.String, writer); ProtoWriter.WriteString(user.Sex, writer); }
if (user.Password != null) { ProtoWriter.WriteFieldHeader(15, WireType.String, writer); ProtoWriter.WriteString(user.Password, writer); }
if (user.SessionId != null) { ProtoWriter.WriteFieldHeader(16, WireType.String, writer); ProtoWriter.WriteString(user.SessionId, writer); }
ProtoWriter.WriteFieldHeader(17, WireType.String, writer); BclHelpers.WriteDateTime(user.CreatedOn, writer);
ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer); ProtoWriter.WriteInt32(user.Tokens, writer);
ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer); ProtoWriter.WriteInt32(user.MonetizedTokens, writer);
if (user.Landing != null) { ProtoWriter.WriteFieldHeader(20, WireType.String, writer); ProtoWriter.WriteString(user.Landing, writer); }
Domain.CharacterList chars = user.Chars;
if (chars != null) {
ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
token = ProtoWriter.StartSubItem(chars, writer);
Write(chars, writer);
ProtoWriter.EndSubItem(token, writer);
}
// Each element gets its own field-22 header rather than a packed encoding. An empty list writes
// nothing, so after a round trip the reader sees no field 22 and leaves the property as it was
// (null on a fresh User), not as an empty list.
IList<Domain.UserMonetizationItem> itemsBought = user.MonetizationItemsBought;
if (itemsBought != null) {
foreach (Domain.UserMonetizationItem item in itemsBought) {
ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
token = ProtoWriter.StartSubItem(item, writer);
Write(item, writer);
ProtoWriter.EndSubItem(token, writer);
}
}
IList<Domain.UserRedeemCode> redeemCodes = user.RedeemCodes;
if (redeemCodes != null) {
foreach (Domain.UserRedeemCode code in redeemCodes) {
ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
token = ProtoWriter.StartSubItem(code, writer);
Write(code, writer);
ProtoWriter.EndSubItem(token, writer);
}
}
IList<Domain.CompletedAchievement> achievements = user.Achievements;
if (achievements != null) {
foreach (Domain.CompletedAchievement achievement in achievements) {
ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
token = ProtoWriter.StartSubItem(achievement, writer);
Write(achievement, writer);
ProtoWriter.EndSubItem(token, writer);
}
}
ProtoWriter.WriteFieldHeader(25, WireType.String, writer); BclHelpers.WriteDateTime(user.LastLoginTime, writer);
ProtoWriter.WriteFieldHeader(26, WireType.String, writer); BclHelpers.WriteDateTime(user.LastCommandTime, writer);
ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer); ProtoWriter.WriteInt32(user.LoginDays, writer);
ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer); ProtoWriter.WriteInt32(user.LoginTimes, writer);
ProtoWriter.WriteFieldHeader(29, WireType.Variant, writer); ProtoWriter.WriteInt32(user.DailyBonusDays, writer);
ProtoWriter.WriteFieldHeader(30, WireType.String, writer); BclHelpers.WriteDateTime(user.DailyBonusLoginTime, writer);
ProtoWriter.WriteFieldHeader(31, WireType.String, writer); BclHelpers.WriteDateTime(user.SubscriptionEnds, writer);
Domain.BitList rewardsGiven = user.GlobalRewardsGiven;
if (rewardsGiven != null) {
ProtoWriter.WriteFieldHeader(32, WireType.String, writer);
token = ProtoWriter.StartSubItem(rewardsGiven, writer);
Write(rewardsGiven, writer);
ProtoWriter.EndSubItem(token, writer);
}
IList<Domain.CharacterNotification> notifications = user.CharacterNotification;
if (notifications != null) {
foreach (Domain.CharacterNotification notification in notifications) {
ProtoWriter.WriteFieldHeader(33, WireType.String, writer);
token = ProtoWriter.StartSubItem(notification, writer);
Write(notification, writer);
ProtoWriter.EndSubItem(token, writer);
}
}
}
/// <summary>
/// Merges the stream into the given user, or creates one. The returned reference can differ from
/// the argument when the subtype field upgrades a plain User to an RpgUser.
/// </summary>
private static Domain.User Read(Domain.User user, ProtoReader reader) {
int field;
// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the loop.
while ((field = reader.ReadFieldHeader()) > 0) {
SubItemToken token;
if (field == 30435) {
// A plain User that already exists is replaced by a new RpgUser. Merge carries over the data
// already on the old instance. When user is null, the nested Read creates the RpgUser itself.
if (user != null && !(user is Domain.Rpg.RpgUser)) {
Domain.Rpg.RpgUser created = new Domain.Rpg.RpgUser();
// Registers the new object with the reader's reference tracking before it is filled.
ProtoReader.NoteObject(created, reader);
user = (Domain.User)ProtoReader.Merge(reader, user, created);
}
token = ProtoReader.StartSubItem(reader);
// The cast holds because user is now either null or an RpgUser.
user = Read((Domain.Rpg.RpgUser)user, reader);
ProtoReader.EndSubItem(token, reader);
continue;
}
// The base instance is created lazily, on the first base field. An RpgUser produced by field 30435
// earlier in the stream is reused instead of being overwritten.
if (user == null) {
user = new Domain.User();
ProtoReader.NoteObject(user, reader);
}
string text;
int fieldNumber;
switch (field) {
// A null from ReadString leaves any existing value in place rather than clearing it. The same
// pattern applies to every string field below.
case 1: text = reader.ReadString(); if (text != null) user.Id = text; break;
case 2: text = reader.ReadString(); if (text != null) user.SpecialId = text; break;
case 3: user.DatabaseId = reader.ReadInt64(); break;
case 4: user.LastBackupTime = BclHelpers.ReadDateTime(reader); break;
case 5: user.Version = reader.ReadInt32(); break;
case 6: text = reader.ReadString(); if (text != null) user.Name = text; break;
case 7: text = reader.ReadString(); if (text != null) user.FullName = text; break;
case 8: text = reader.ReadString(); if (text != null) user.SecondName = text; break;
case 9: text = reader.ReadString(); if (text != null) user.iOSDeviceToken = text; break;
case 10: text = reader.ReadString(); if (text != null) user.AndroidDeviceToken = text; break;
case 11: text = reader.ReadString(); if (text != null) user.NetworkName = text; break;
case 12: text = reader.ReadString(); if (text != null) user.NetworkId = text; break;
case 13: text = reader.ReadString(); if (text != null) user.Email = text; break;
case 14: text = reader.ReadString(); if (text != null) user.Sex = text; break;
case 15: text = reader.ReadString(); if (text != null) user.Password = text; break;
case 16: text = reader.ReadString(); if (text != null) user.SessionId = text; break;
case 17: user.CreatedOn = BclHelpers.ReadDateTime(reader); break;
case 18: user.Tokens = reader.ReadInt32(); break;
case 19: user.MonetizedTokens = reader.ReadInt32(); break;
case 20: text = reader.ReadString(); if (text != null) user.Landing = text; break;
case 21: {
// The current CharacterList is passed in so incoming data merges into it. The property is only
// reassigned when the nested Read returns a non-null object.
Domain.CharacterList current = user.Chars;
token = ProtoReader.StartSubItem(reader);
Domain.CharacterList chars = Read(current, reader);
ProtoReader.EndSubItem(token, reader);
if (chars != null) user.Chars = chars;
break;
}
case 22: {
// An existing list is reused and appended to, not cleared. For example, a user holding 2 items
// that reads 3 more from the stream ends with 5.
IList<Domain.UserMonetizationItem> existing = user.MonetizationItemsBought;
IList<Domain.UserMonetizationItem> list = existing ?? new List<Domain.UserMonetizationItem>();
// The field number is remembered so that TryReadFieldHeader can consume each following header with
// the same number. Consecutive elements are then read in one pass. A later, non-adjacent run of
// field 22 re-enters this case and appends to the same list.
fieldNumber = reader.FieldNumber;
do {
token = ProtoReader.StartSubItem(reader);
// Each element is decoded from null, into a fresh object. It is never merged into an entry already
// in the list.
Domain.UserMonetizationItem entry = Read((Domain.UserMonetizationItem)null, reader);
ProtoReader.EndSubItem(token, reader);
list.Add(entry);
} while (reader.TryReadFieldHeader(fieldNumber));
// The property is only assigned when a new list was created here. An existing list was already
// modified in place.
if (!ReferenceEquals(existing, list)) user.MonetizationItemsBought = list;
break;
}
case 23: {
IList<Domain.UserRedeemCode> existing = user.RedeemCodes;
IList<Domain.UserRedeemCode> list = existing ?? new List<Domain.UserRedeemCode>();
fieldNumber = reader.FieldNumber;
do {
token = ProtoReader.StartSubItem(reader);
Domain.UserRedeemCode entry = Read((Domain.UserRedeemCode)null, reader);
ProtoReader.EndSubItem(token, reader);
list.Add(entry);
} while (reader.TryReadFieldHeader(fieldNumber));
if (!ReferenceEquals(existing, list)) user.RedeemCodes = list;
break;
}
case 24: {
IList<Domain.CompletedAchievement> existing = user.Achievements;
IList<Domain.CompletedAchievement> list = existing ?? new List<Domain.CompletedAchievement>();
fieldNumber = reader.FieldNumber;
do {
token = ProtoReader.StartSubItem(reader);
Domain.CompletedAchievement entry = Read((Domain.CompletedAchievement)null, reader);
ProtoReader.EndSubItem(token, reader);
list.Add(entry);
} while (reader.TryReadFieldHeader(fieldNumber));
if (!ReferenceEquals(existing, list)) user.Achievements = list;
break;
}
case 25: user.LastLoginTime = BclHelpers.ReadDateTime(reader); break;
case 26: user.LastCommandTime = BclHelpers.ReadDateTime(reader); break;
case 27: user.LoginDays = reader.ReadInt32(); break;
case 28: user.LoginTimes = reader.ReadInt32(); break;
case 29: user.DailyBonusDays = reader.ReadInt32(); break;
case 30: user.DailyBonusLoginTime = BclHelpers.ReadDateTime(reader); break;
case 31: user.SubscriptionEnds = BclHelpers.ReadDateTime(reader); break;
// Same merge-into-current rule as the character list, applied to the rewards bit list.
case 32: {
Domain.BitList current = user.GlobalRewardsGiven;
token = ProtoReader.StartSubItem(reader);
Domain.BitList rewardsGiven = Read(current, reader);
ProtoReader.EndSubItem(token, reader);
if (rewardsGiven != null) user.GlobalRewardsGiven = rewardsGiven;
break;
}
// Same append-and-batch pattern as fields 22 to 24: one header per element, and any existing list
// is extended.
case 33: {
IList<Domain.CharacterNotification> existing = user.CharacterNotification;
IList<Domain.CharacterNotification> list = existing ?? new List<Domain.CharacterNotification>();
fieldNumber = reader.FieldNumber;
do {
token = ProtoReader.StartSubItem(reader);
Domain.CharacterNotification entry = Read((Domain.CharacterNotification)null, reader);
ProtoReader.EndSubItem(token, reader);
list.Add(entry);
} while (reader.TryReadFieldHeader(fieldNumber));
if (!ReferenceEquals(existing, list)) user.CharacterNotification = list;
break;
}
// Unknown field numbers are skipped, so a stream carrying extra fields still decodes the known
// ones.
default: reader.SkipField(); break;
}
}
// A message with no fields at all still yields a new User rather than null.
if (user == null) {
user = new Domain.User();
ProtoReader.NoteObject(user, reader);
}
return user;
}
/// <summary>
/// Only the exact UserMonetizationItem type is accepted, and subclasses throw. Numeric fields and
/// Date are always written, while null strings are omitted.
/// </summary>
private static void Write(Domain.UserMonetizationItem item, ProtoWriter writer) {
if (item.GetType() != typeof(Domain.UserMonetizationItem)) {
TypeModel.ThrowUnexpectedSubtype(typeof(Domain.UserMonetizationItem), item.GetType());
}
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteInt32(item.MonetizationItemId, writer);
// Quantity is a 64-bit varint, unlike MonetizationItemId, which is 32-bit.
ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt64(item.Quantity, writer);
if (item.TransactionId != null) { ProtoWriter.WriteFieldHeader(3, WireType.String, writer); ProtoWriter.WriteString(item.TransactionId, writer); }
if (item.ProductId != null) { ProtoWriter.WriteFieldHeader(4, WireType.String, writer); ProtoWriter.WriteString(item.ProductId, writer); }
if (item.ItemId != null) { ProtoWriter.WriteFieldHeader(5, WireType.String, writer); ProtoWriter.WriteString(item.ItemId, writer); }
if (item.UniqueId != null) { ProtoWriter.WriteFieldHeader(6, WireType.String, writer); ProtoWriter.WriteString(item.UniqueId, writer); }
ProtoWriter.WriteFieldHeader(7, WireType.String, writer); BclHelpers.WriteDateTime(item.Date, writer);
}
/// <summary>
/// Follows the same lazy-create, merge and skip-unknown pattern as Read(User), with no subtype
/// handling. Called with null from the User list cases, so each element is a new object.
/// </summary>
private static Domain.UserMonetizationItem Read(Domain.UserMonetizationItem item, ProtoReader reader) {
int field;
while ((field = reader.ReadFieldHeader()) > 0) {
if (item == null) {
item = new Domain.UserMonetizationItem();
ProtoReader.NoteObject(item, reader);
}
string text;
switch (field) {
case 1: item.MonetizationItemId = reader.ReadInt32(); break;
case 2: item.Quantity = reader.ReadInt64(); break;
case 3: text = reader.ReadString(); if (text != null) item.TransactionId = text; break;
case 4: text = reader.ReadString(); if (text != null) item.ProductId = text; break;
case 5: text = reader.ReadString(); if (text != null) item.ItemId = text; break;
case 6: text = reader.ReadString(); if (text != null) item.UniqueId = text; break;
case 7: item.Date = BclHelpers.ReadDateTime(reader); break;
default: reader.SkipField(); break;
}
}
// An empty sub-message (no fields) still produces a default-valued item, so list entries are never
// null from this path.
if (item == null) {
item = new Domain.UserMonetizationItem();
ProtoReader.NoteObject(item, reader);
}
return item;
}
}
