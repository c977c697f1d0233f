/*
 * Writes a GameData object to a protobuf-net ProtoWriter as protobuf fields. If the runtime object
 * is one of two known subclasses, that subclass is written first as a nested message under its own
 * large field number. Any other subclass of GameData is rejected. Base fields then follow in fixed
 * order: scalars 1 to 20, then a nested Values message and repeated nested messages 21 to 39. Each
 * element is framed by StartSubItem/EndSubItem and written by the Write overload for its type.
 * Null references are skipped, but value-type fields are written even when they are zero.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class ProtoModelClass : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Callers must pass a non-null objekt. With null, both type tests below fail and the
    /// exact-type check calls objekt.GetType(), which throws NullReferenceException before anything
    /// is written. The dest writer is shared with every nested Write call, so headers and bodies
    /// land in the same stream in call order.
    /// </summary>
    private static void Write(Domain.GameData objekt, global::ProtoBuf.ProtoWriter dest)
    {
        // The as-cast and the is-test agree, so item is non-null exactly when this branch runs. It
        // is passed to the subclass overload, which needs the derived static type.
        Domain.Combinat.CombinatGameData item = objekt as Domain.Combinat.CombinatGameData;
        if (objekt is Domain.Combinat.CombinatGameData)
        {
            // Field 30312 with wire type String marks a length-delimited nested message. It sits
            // far above the base field range 1 to 39, so it cannot collide with a base field. The
            // subclass body is emitted before any base field of the same object.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(30312, global::ProtoBuf.WireType.String, dest);
            // No instance is handed to StartSubItem here, unlike the list elements below. The
            // returned token must be passed back to EndSubItem on the same writer to close this
            // nested message.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(null, dest);
            // Overload resolution is static. Because item is typed CombinatGameData, this binds to
            // the Write overload whose parameter best matches that type.
            Write(item, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        else
        {
            Domain.Rpg.RpgGameData item2 = objekt as Domain.Rpg.RpgGameData;
            if (objekt is Domain.Rpg.RpgGameData)
            {
                // This is the same framing as the branch above, but under field 30704 for
                // RpgGameData. Only one of the two subclass headers can be written for a given
                // object.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(30704, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(null, dest);
                Write(item2, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            else
            {
                // Type objects are unique per runtime type, so a reference comparison tests the
                // exact type. For example, a plain GameData passes and falls through to the base
                // fields. A subclass not matched above hits ThrowUnexpectedSubtype before any base
                // field is written.
                if ((object)(objekt.GetType()) != (object)(typeof(Domain.GameData)))
                    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.GameData), objekt.GetType());
            }
        }
        // Base fields are written after any subclass message, in ascending field-number order.
        string Id = objekt.Id;
        // Only a null Id is omitted. An empty string still gets a field 1 header and a zero-length
        // body.
        if (Id != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(Id, dest);
        }
        System.DateTime LastBackupTime = objekt.LastBackupTime;
        // The DateTime is written through BclHelpers as a nested message, hence wire type String.
        // It is written unconditionally, so a default DateTime still produces field 2.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.BclHelpers.WriteDateTime(LastBackupTime, dest);
        int Version = objekt.Version;
        // Int32 values use varint encoding. Zero takes one byte, while a negative number is
        // sign-extended and takes ten bytes on the wire.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(Version, dest);
        int UserVersion = objekt.UserVersion;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(UserVersion, dest);
        int CharVersion = objekt.CharVersion;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(CharVersion, dest);
        int AssetBundleVersion = objekt.AssetBundleVersion;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(AssetBundleVersion, dest);
        // Fields 7 to 14 follow the same unconditional varint pattern as fields 3 to 6. Each value
        // is read once into a local and then written.
        int StartMoney = objekt.StartMoney;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(StartMoney, dest);
        int StartTokens = objekt.StartTokens;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(StartTokens, dest);
        int DailyLoginMaxMoney = objekt.DailyLoginMaxMoney;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(DailyLoginMaxMoney, dest);
        int DailyLoginMaxDays = objekt.DailyLoginMaxDays;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(DailyLoginMaxDays, dest);
        int PvELossCoinReward = objekt.PvELossCoinReward;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(PvELossCoinReward, dest);
        int PvEWinCoinReward = objekt.PvEWinCoinReward;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(PvEWinCoinReward, dest);
        int PvPLossCoinReward = objekt.PvPLossCoinReward;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(PvPLossCoinReward, dest);
        int PvPWinCoinReward = objekt.PvPWinCoinReward;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(PvPWinCoinReward, dest);
        float CellXStartPct = objekt.CellXStartPct;
        // Floats use wire type Fixed32, so each of fields 15 to 18 always costs four bytes after
        // its header, whatever the value.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(CellXStartPct, dest);
        float CellYStartPct = objekt.CellYStartPct;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(CellYStartPct, dest);
        float CellXEndPct = objekt.CellXEndPct;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(CellXEndPct, dest);
        float CellYEndPct = objekt.CellYEndPct;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Fixed32, dest);
        global::ProtoBuf.ProtoWriter.WriteSingle(CellYEndPct, dest);
        // Fields 19 and 20 return to varint int32 encoding and end the scalar section. Everything
        // from field 21 on is a nested message.
        int MaxXCells = objekt.MaxXCells;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(MaxXCells, dest);
        int MaxYCells = objekt.MaxYCells;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(MaxYCells, dest);
        // Repeated fields are written unpacked: each element gets its own field 21 header and
        // length-delimited body. A null list and an empty list both produce no bytes, so the
        // output cannot distinguish them.
        System.Collections.Generic.IList<Domain.EntityType> lst = objekt.EntityTypes;
        if (lst != null)
        {
            foreach (Domain.EntityType subitem in lst)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, dest);
                // Here the element itself is handed to StartSubItem. The token pairs this start
                // with the EndSubItem two lines later, and nesting must stay balanced or the
                // length prefix will not close.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subitem, dest);
                Write(subitem, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // ServerSettings elements are written as field 22 in the list's enumeration order. Each
        // KeyValue is serialized by its own Write overload inside the sub-item frame.
        System.Collections.Generic.IList<Domain.KeyValue> lst1 = objekt.ServerSettings;
        if (lst1 != null)
        {
            foreach (Domain.KeyValue subitem1 in lst1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subitem1, dest);
                Write(subitem1, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Values is a single nested message rather than a list. When it is non-null, it is written
        // once as field 23 between the field 22 and field 24 lists.
        Domain.GameValues Values = objekt.Values;
        if (Values != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(Values, dest);
            Write(Values, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // From here on each list follows the same pattern: skip if null, otherwise one header and
        // one framed body per element. The field number rises by one per list, field 24 here.
        System.Collections.Generic.IList<Domain.AchievementType> lst2 = objekt.AchievementTypes;
        if (lst2 != null)
        {
            foreach (Domain.AchievementType subitem2 in lst2)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subitem2, dest);
                Write(subitem2, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // CurrencyTypes elements are written as field 25, in the order the list enumerates them.
        System.Collections.Generic.IList<Domain.CurrencyType> lst3 = objekt.CurrencyTypes;
        if (lst3 != null)
        {
            foreach (Domain.CurrencyType subitem3 in lst3)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subitem3, dest);
                Write(subitem3, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // DataFiles elements become field 26. Each element's own contents come from the DataFile
        // overload of Write inside the nested frame.
        System.Collections.Generic.IList<Domain.DataFile> lst4 = objekt.DataFiles;
        if (lst4 != null)
        {
            foreach (Domain.DataFile subitem4 in lst4)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subitem4, dest);
                Write(subitem4, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Levels uses field 27. Each LevelData is written through its own overload, so any nested
        // structure it has is handled there, not in this method.
        System.Collections.Generic.IList<Domain.LevelData> lst5 = objekt.Levels;
        if (lst5 != null)
        {
            foreach (Domain.LevelData subitem5 in lst5)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subitem5, dest);
                Write(subitem5, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // MessageTypes elements are written as field 28.
        System.Collections.Generic.IList<Domain.MessageType> lst6 = objekt.MessageTypes;
        if (lst6 != null)
        {
            foreach (Domain.MessageType subitem6 in lst6)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subitem6, dest);
                Write(subitem6, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // MonetizationItems elements are written as field 29.
        System.Collections.Generic.IList<Domain.MonetizationItem> lst7 = objekt.MonetizationItems;
        if (lst7 != null)
        {
            foreach (Domain.MonetizationItem subitem7 in lst7)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subitem7, dest);
                Write(subitem7, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // RedeemCodes elements are written as field 30. The same sub-item framing keeps each
        // code's bytes length-prefixed and separate from its neighbours.
        System.Collections.Generic.IList<Domain.RedeemCode> lst8 = objekt.RedeemCodes;
        if (lst8 != null)
        {
            foreach (Domain.RedeemCode subitem8 in lst8)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subitem8, dest);
                Write(subitem8, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // ScoreTypes elements are written as field 31.
        System.Collections.Generic.IList<Domain.ScoreType> lst9 = objekt.ScoreTypes;
        if (lst9 != null)
        {
            foreach (Domain.ScoreType subitem9 in lst9)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subitem9, dest);
                Write(subitem9, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // ShopItems elements are written as field 32.
        System.Collections.Generic.IList<Domain.ShopItem> lst10 = objekt.ShopItems;
        if (lst10 != null)
        {
            foreach (Domain.ShopItem subitem10 in lst10)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subitem10, dest);
                Write(subitem10, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Skins elements are written as field 33.
        System.Collections.Generic.IList<Domain.Skin> lst11 = objekt.Skins;
        if (lst11 != null)
        {
            foreach (Domain.Skin subitem11 in lst11)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subitem11, dest);
                Write(subitem11, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // SpawnTables elements are written as field 34.
        System.Collections.Generic.IList<Domain.SpawnTable> lst12 = objekt.SpawnTables;
        if (lst12 != null)
        {
            foreach (Domain.SpawnTable subitem12 in lst12)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subitem12, dest);
                Write(subitem12, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // TileTypes elements are written as field 35.
        System.Collections.Generic.IList<Domain.TileType> lst13 = objekt.TileTypes;
        if (lst13 != null)
        {
            foreach (Domain.TileType subitem13 in lst13)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subitem13, dest);
                Write(subitem13, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Tutorials elements are written as field 36.
        System.Collections.Generic.IList<Domain.Tutorial> lst14 = objekt.Tutorials;
        if (lst14 != null)
        {
            foreach (Domain.Tutorial subitem14 in lst14)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subitem14, dest);
                Write(subitem14, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Locals elements are written as field 37.
        System.Collections.Generic.IList<Domain.Local> lst15 = objekt.Locals;
        if (lst15 != null)
        {
            foreach (Domain.Local subitem15 in lst15)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subitem15, dest);
                Write(subitem15, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // GlobalRewardTypes elements are written as field 38.
        System.Collections.Generic.IList<Domain.GlobalRewardType> lst16 = objekt.GlobalRewardTypes;
        if (lst16 != null)
        {
            foreach (Domain.GlobalRewardType subitem16 in lst16)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subitem16, dest);
                Write(subitem16, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // NotificationTypes is the last base field, field 39. After its loop the method returns
        // with every opened sub-item closed. A caller that wrapped this object in its own sub-item
        // can then end that frame.
        System.Collections.Generic.IList<Domain.NotificationType> lst17 = objekt.NotificationTypes;
        if (lst17 != null)
        {
            foreach (Domain.NotificationType subitem17 in lst17)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subitem17, dest);
                Write(subitem17, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
