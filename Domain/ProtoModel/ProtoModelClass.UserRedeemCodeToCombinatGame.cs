/*
 * Converts several domain types to and from the protobuf wire format by hand, with one static
 * Write and one static Read per type, all sharing the protobuf-net ProtoWriter and ProtoReader.
 * Each Write takes a non-null object and emits numbered fields in a fixed order. Each Read walks
 * field headers until the reader reports none are left, and it creates the object lazily if the
 * caller passed null. CombinatBaseData is the only polymorphic type here: a CombinatAI instance is
 * marked by a sub-item under field 30491, written before the base fields so that Read can switch
 * to the subtype first. Several Combinat types have no fields, so their Read only skips whatever
 * it finds.
 */
#pragma warning disable 1591

using scg = global::System.Collections.Generic;
using Domain;
using Domain.Combinat;

public sealed partial class ProtoModelClass : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes both UserRedeemCode fields without any condition, so a zero id or a default Date
    /// still produces bytes on the wire. obj must be non-null, because its runtime type is read
    /// first.
    /// </summary>
    private static void Write(global::Domain.UserRedeemCode obj, global::ProtoBuf.ProtoWriter writer) {
        // Only the exact type is accepted. A derived instance would carry data this method cannot
        // write, so it is rejected with ThrowUnexpectedSubtype before any bytes are written.
        if (!object.ReferenceEquals(obj.GetType(), typeof(global::Domain.UserRedeemCode))) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.UserRedeemCode), obj.GetType()); }
        {
            // The id goes out as field 1 with wire type Variant. For example, 300 is written as
            // the field header followed by a two-byte varint.
            int value = obj.RedeemCodeId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            global::System.DateTime value2 = obj.Date;
            // The DateTime is declared with wire type String because BclHelpers.WriteDateTime
            // emits it as a length-delimited value rather than as a single number.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.BclHelpers.WriteDateTime(value2, writer);
        }
    }
    
    /// <summary>
    /// Fills obj when the caller supplies one and builds a new UserRedeemCode when obj is null. It
    /// returns the instance it filled, which may differ from the argument, so callers must use the
    /// return value.
    /// </summary>
    private static global::Domain.UserRedeemCode Read(global::Domain.UserRedeemCode obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or stream, and that ends the
        // loop. Fields may arrive in any order, and a repeated field number simply overwrites the
        // earlier value.
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    // The instance is created only when the first field arrives. Each case repeats
                    // this check because any field can be the first one.
                    if (obj == null) {
                        global::Domain.UserRedeemCode result = new global::Domain.UserRedeemCode();
                        // NoteObject registers the new instance with the reader before any data is
                        // set on it, in the same way at every creation site in this file.
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.RedeemCodeId = reader.ReadInt32();
                    break;
                case 2:
                    if (obj == null) {
                        global::Domain.UserRedeemCode result = new global::Domain.UserRedeemCode();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    // Reads the value in the same length-delimited form that WriteDateTime
                    // produced for field 2.
                    obj.Date = global::ProtoBuf.BclHelpers.ReadDateTime(reader);
                    break;
                default:
                    if (obj == null) {
                        global::Domain.UserRedeemCode result = new global::Domain.UserRedeemCode();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    // Unknown field numbers are consumed and dropped, so data from a writer that
                    // has more fields still reads without failing. The object is still created
                    // first, so a message that holds only unknown fields yields an instance rather
                    // than null.
                    reader.SkipField();
                    break;
            }
        }
        // An empty message reaches this point with obj still null. It then returns a
        // default-constructed UserRedeemCode, so Read never returns null.
        if (obj == null) {
            global::Domain.UserRedeemCode result = new global::Domain.UserRedeemCode();
            global::ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }
    
    /// <summary>
    /// CombinatAI has no serialised members of its own, so Write only checks the exact type. Called
    /// from the CombinatBaseData writer, it leaves an empty sub-item that serves purely as a type
    /// marker.
    /// </summary>
    private static void Write(global::Domain.Combinat.CombinatAI obj, global::ProtoBuf.ProtoWriter writer) {
        if (!object.ReferenceEquals(obj.GetType(), typeof(global::Domain.Combinat.CombinatAI))) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Combinat.CombinatAI), obj.GetType()); }
    }
    
    /// <summary>
    /// With no known fields, every header found is skipped. The result is either obj as passed or a
    /// fresh CombinatAI, and Read(null, …) is how the CombinatBaseData reader obtains one.
    /// </summary>
    private static global::Domain.Combinat.CombinatAI Read(global::Domain.Combinat.CombinatAI obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                default:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatAI result = new global::Domain.Combinat.CombinatAI();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    reader.SkipField();
                    break;
            }
        }
        if (obj == null) {
            global::Domain.Combinat.CombinatAI result = new global::Domain.Combinat.CombinatAI();
            global::ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes the subtype marker before the base fields. The reader can then build the right
    /// concrete type before it assigns any base value.
    /// </summary>
    private static void Write(global::Domain.Combinat.CombinatBaseData obj, global::ProtoBuf.ProtoWriter writer) {
        {
            // When obj is a CombinatAI the cast succeeds. Otherwise data_CombinatAI is null and is
            // only used inside the branch below.
            global::Domain.Combinat.CombinatAI data_CombinatAI = obj as global::Domain.Combinat.CombinatAI;
            if (obj is CombinatAI) {
                // Field 30491 is reserved for the CombinatAI subtype and must match the case 30491
                // in the CombinatBaseData Read. Changing it on one side only would make the
                // subtype read back as the base type, with the marker skipped.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(30491, global::ProtoBuf.WireType.String, writer);
                // The sub-item token brackets the nested Write so that ProtoWriter can frame the
                // nested bytes as one length-delimited value.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                // This resolves to the CombinatAI overload, whose exact-type check rejects any
                // class derived from CombinatAI.
                Write(data_CombinatAI, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            else {
                // Types other than CombinatAI must be exactly CombinatBaseData. An unregistered
                // subclass throws here before any base field is written.
                if (!object.ReferenceEquals(obj.GetType(), typeof(global::Domain.Combinat.CombinatBaseData))) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Combinat.CombinatBaseData), obj.GetType()); }
            }
        }
        {
            // The base fields follow the subtype block for both the base type and CombinatAI, so a
            // CombinatAI message carries field 30491 and then fields 1 to 30.
            int value = obj.Id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            // String members are optional on the wire. A null Name, IconUrl, Description or ArtUrl
            // writes no header at all, while an empty string still writes field 2 with length 0.
            string value2 = obj.Name;
            if (value2 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(value2, writer);
            }
            value2 = obj.IconUrl;
            if (value2 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(value2, writer);
            }
            value2 = obj.Description;
            if (value2 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(value2, writer);
            }
            // Integer members use wire type Variant and are written on every call. A MaxLevel of 0
            // therefore still costs a header and one byte.
            value = obj.MaxLevel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            value = obj.MaxSkinRank;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            value = obj.LevelsPerSkinRank;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            value = obj.TurnsForSecondPlayerExtraMove;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            value = obj.TurnStartMoves;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            // Double members use wire type Fixed64, so each one always takes eight bytes after its
            // header, whatever its value.
            double value3 = obj.TurnPiecesForExtraMove;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(value3, writer);
            value3 = obj.ExtraMovesPerTurn;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(value3, writer);
            value3 = obj.MaxPieceMoves;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(value3, writer);
            value3 = obj.MaxPieceMovesMult;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(value3, writer);
            value = obj.PieceStartMoveDistance;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            value3 = obj.PieceMoveDistanceMult;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(value3, writer);
            value3 = obj.BlockedCellChance;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(value3, writer);
            value3 = obj.StartHealthBonusMult;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(value3, writer);
            value3 = obj.StartDamageBonusMult;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(value3, writer);
            value3 = obj.HealthLevelMult;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(value3, writer);
            value3 = obj.DamageLevelMult;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(value3, writer);
            value3 = obj.RetaliateDamagePercent;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(value3, writer);
            value3 = obj.KillUpgradesPerLevel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(value3, writer);
            value3 = obj.AttackUpgradesPerLevel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(value3, writer);
            value3 = obj.RetaliateUpgradesPerLevel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(value3, writer);
            value3 = obj.UpgradeCombatIncreaseBonusMult;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(value3, writer);
            value = obj.UpgradesForLevelUp;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            value3 = obj.ExtraUpgradesOnCombine;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(value3, writer);
            value3 = obj.ExtraNewPieceLevelsPerTurn;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(value3, writer);
            // ArtUrl shares the null rule of the other strings even though its field number, 29,
            // comes after the numeric block.
            value2 = obj.ArtUrl;
            if (value2 != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(value2, writer);
            }
            // Version closes the base fields as field 30.
            value = obj.Version;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
    }
    
    /// <summary>
    /// Rebuilds a CombinatBaseData or a CombinatAI from one message. If field 30491 appears, the
    /// object may be replaced mid-loop, and the returned reference, not the argument, holds the
    /// data.
    /// </summary>
    private static global::Domain.Combinat.CombinatBaseData Read(global::Domain.Combinat.CombinatBaseData obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                // Putting the default label first does not change matching. Every known number,
                // including 30491, still goes to its own case.
                default:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    reader.SkipField();
                    break;
                case 1:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.Id = reader.ReadInt32();
                    break;
                case 2:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    {
                        // A null string never overwrites the property, so the value from the
                        // constructor or an earlier read remains.
                        string value = reader.ReadString();
                        if (value != null) {
                            obj.Name = value;
                        }
                    }
                    break;
                case 3:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    {
                        string value = reader.ReadString();
                        if (value != null) {
                            obj.IconUrl = value;
                        }
                    }
                    break;
                case 4:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    {
                        string value = reader.ReadString();
                        if (value != null) {
                            obj.Description = value;
                        }
                    }
                    break;
                case 5:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.MaxLevel = reader.ReadInt32();
                    break;
                case 6:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.MaxSkinRank = reader.ReadInt32();
                    break;
                case 7:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.LevelsPerSkinRank = reader.ReadInt32();
                    break;
                case 8:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.TurnsForSecondPlayerExtraMove = reader.ReadInt32();
                    break;
                case 9:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.TurnStartMoves = reader.ReadInt32();
                    break;
                case 10:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    // A Fixed64 double is read back from eight raw bytes, so the value written by
                    // WriteDouble returns bit for bit.
                    obj.TurnPiecesForExtraMove = reader.ReadDouble();
                    break;
                case 11:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.ExtraMovesPerTurn = reader.ReadDouble();
                    break;
                case 12:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.MaxPieceMoves = reader.ReadDouble();
                    break;
                case 13:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.MaxPieceMovesMult = reader.ReadDouble();
                    break;
                case 14:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.PieceStartMoveDistance = reader.ReadInt32();
                    break;
                case 15:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.PieceMoveDistanceMult = reader.ReadDouble();
                    break;
                case 16:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.BlockedCellChance = reader.ReadDouble();
                    break;
                case 17:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.StartHealthBonusMult = reader.ReadDouble();
                    break;
                case 18:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.StartDamageBonusMult = reader.ReadDouble();
                    break;
                case 19:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.HealthLevelMult = reader.ReadDouble();
                    break;
                case 20:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.DamageLevelMult = reader.ReadDouble();
                    break;
                case 21:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.RetaliateDamagePercent = reader.ReadDouble();
                    break;
                case 22:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.KillUpgradesPerLevel = reader.ReadDouble();
                    break;
                case 23:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.AttackUpgradesPerLevel = reader.ReadDouble();
                    break;
                case 24:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.RetaliateUpgradesPerLevel = reader.ReadDouble();
                    break;
                case 25:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.UpgradeCombatIncreaseBonusMult = reader.ReadDouble();
                    break;
                case 26:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.UpgradesForLevelUp = reader.ReadInt32();
                    break;
                case 27:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.ExtraUpgradesOnCombine = reader.ReadDouble();
                    break;
                case 28:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.ExtraNewPieceLevelsPerTurn = reader.ReadDouble();
                    break;
                case 29:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    {
                        string value = reader.ReadString();
                        if (value != null) {
                            obj.ArtUrl = value;
                        }
                    }
                    break;
                case 30:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    obj.Version = reader.ReadInt32();
                    break;
                // This marks the CombinatAI subtype. It is braced so that its locals do not clash
                // with the other cases.
                case 30491: {
                    // If base fields arrived earlier and obj is therefore a plain
                    // CombinatBaseData, a CombinatAI is created, registered and passed to
                    // ProtoReader.Merge together with obj. Reading continues on the instance Merge
                    // returns.
                    if ((obj != null) && !(obj is global::Domain.Combinat.CombinatAI)) {
                        global::Domain.Combinat.CombinatAI subResult = new global::Domain.Combinat.CombinatAI();
                        global::ProtoBuf.ProtoReader.NoteObject(subResult, reader);
                        obj = (global::Domain.Combinat.CombinatBaseData)global::ProtoBuf.ProtoReader.Merge(reader, obj, subResult);
                    }
                    // When obj is still null, as in the usual order where 30491 comes first, the
                    // cast yields null and the nested Read constructs the CombinatAI itself.
                    global::Domain.Combinat.CombinatAI subBuilder = (global::Domain.Combinat.CombinatAI)obj;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The nested Read consumes only the sub-item's bytes, which are skipped
                    // because CombinatAI has no fields. Its result replaces obj, so later base
                    // fields such as Id land on the CombinatAI instance. For example, a stream of
                    // 30491 (empty) followed by field 1 = 5 returns a CombinatAI with Id 5.
                    obj = Read(subBuilder, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    break;
                }
            }
        }
        // An empty message yields a plain CombinatBaseData, never a CombinatAI, because only field
        // 30491 selects the subtype.
        if (obj == null) {
            global::Domain.Combinat.CombinatBaseData result = new global::Domain.Combinat.CombinatBaseData();
            global::ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }
    
    /// <summary>
    /// CombinatCharacter has no serialised members, so its wire form is empty. The call only
    /// enforces that the runtime type is exactly CombinatCharacter.
    /// </summary>
    private static void Write(global::Domain.Combinat.CombinatCharacter obj, global::ProtoBuf.ProtoWriter writer) {
        if (!object.ReferenceEquals(obj.GetType(), typeof(global::Domain.Combinat.CombinatCharacter))) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Combinat.CombinatCharacter), obj.GetType()); }
    }
    
    /// <summary>
    /// Skips every field present and returns obj, or a new CombinatCharacter when obj was null.
    /// </summary>
    private static global::Domain.Combinat.CombinatCharacter Read(global::Domain.Combinat.CombinatCharacter obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                default:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatCharacter result = new global::Domain.Combinat.CombinatCharacter();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    reader.SkipField();
                    break;
            }
        }
        if (obj == null) {
            global::Domain.Combinat.CombinatCharacter result = new global::Domain.Combinat.CombinatCharacter();
            global::ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }
    
    /// <summary>
    /// CombinatActions writes no fields. Only the exact-type check runs.
    /// </summary>
    private static void Write(global::Domain.Combinat.CombinatActions obj, global::ProtoBuf.ProtoWriter writer) {
        if (!object.ReferenceEquals(obj.GetType(), typeof(global::Domain.Combinat.CombinatActions))) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Combinat.CombinatActions), obj.GetType()); }
    }
    
    /// <summary>
    /// Any content is skipped, and the result is never null.
    /// </summary>
    private static global::Domain.Combinat.CombinatActions Read(global::Domain.Combinat.CombinatActions obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                default:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatActions result = new global::Domain.Combinat.CombinatActions();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    reader.SkipField();
                    break;
            }
        }
        if (obj == null) {
            global::Domain.Combinat.CombinatActions result = new global::Domain.Combinat.CombinatActions();
            global::ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }
    
    /// <summary>
    /// CombinatPieceTypes has no serialised members. Derived instances are rejected before anything
    /// is written.
    /// </summary>
    private static void Write(global::Domain.Combinat.CombinatPieceTypes obj, global::ProtoBuf.ProtoWriter writer) {
        if (!object.ReferenceEquals(obj.GetType(), typeof(global::Domain.Combinat.CombinatPieceTypes))) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Combinat.CombinatPieceTypes), obj.GetType()); }
    }
    
    /// <summary>
    /// Behaves like the other field-less readers: it skips every header and creates the instance on
    /// demand.
    /// </summary>
    private static global::Domain.Combinat.CombinatPieceTypes Read(global::Domain.Combinat.CombinatPieceTypes obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                default:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatPieceTypes result = new global::Domain.Combinat.CombinatPieceTypes();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    reader.SkipField();
                    break;
            }
        }
        if (obj == null) {
            global::Domain.Combinat.CombinatPieceTypes result = new global::Domain.Combinat.CombinatPieceTypes();
            global::ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }
    
    /// <summary>
    /// CombinatFriend writes nothing but still refuses any derived runtime type.
    /// </summary>
    private static void Write(global::Domain.Combinat.CombinatFriend obj, global::ProtoBuf.ProtoWriter writer) {
        if (!object.ReferenceEquals(obj.GetType(), typeof(global::Domain.Combinat.CombinatFriend))) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Combinat.CombinatFriend), obj.GetType()); }
    }
    
    /// <summary>
    /// Returns the supplied CombinatFriend or a new one, after skipping all fields in the message.
    /// </summary>
    private static global::Domain.Combinat.CombinatFriend Read(global::Domain.Combinat.CombinatFriend obj, global::ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                default:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatFriend result = new global::Domain.Combinat.CombinatFriend();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    reader.SkipField();
                    break;
            }
        }
        if (obj == null) {
            global::Domain.Combinat.CombinatFriend result = new global::Domain.Combinat.CombinatFriend();
            global::ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes the board cells as field 1001 and the base-data reference as field 1002. Terrain goes
    /// first, but the reader accepts either order.
    /// </summary>
    private static void Write(global::Domain.Combinat.CombinatGame obj, global::ProtoBuf.ProtoWriter writer) {
        if (!object.ReferenceEquals(obj.GetType(), typeof(global::Domain.Combinat.CombinatGame))) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.Combinat.CombinatGame), obj.GetType()); }
        {
            // A null Terrain writes nothing. Because field 1001 is absent, a null array cannot be
            // told apart from a missing one when read back.
            int[] value = obj.Terrain;
            if (value != null) {
                int i = 0, count = value.Length;
                while (i < count) {
                    int item = value[i];
                    // Each cell gets its own header, which is the unpacked repeated form. For
                    // example, [3, 0, 7] becomes three header and varint pairs with field number
                    // 1001.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1001, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                    ++i;
                }
            }
        }
        {
            // BaseDataId is always written as a varint, including 0.
            int value = obj.BaseDataId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1002, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
    }
    
    /// <summary>
    /// Reads CombinatGame. The Terrain read replaces the array the constructor set (protobuf-net's
    /// OverwriteList), since the wire carries the whole board.
    /// </summary>
    private static global::Domain.Combinat.CombinatGame Read(global::Domain.Combinat.CombinatGame obj, global::ProtoBuf.ProtoReader reader) {
        // A switch on field numbers 1001 and 1002. Everything else is skipped, and obj is created
        // lazily just as in the other readers.
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                default:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatGame result = new global::Domain.Combinat.CombinatGame();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    reader.SkipField();
                    break;
                case 1001: {
                    if (obj == null) {
                        global::Domain.Combinat.CombinatGame result = new global::Domain.Combinat.CombinatGame();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    int[] oldValue = null;
                    // Collects every cell of this occurrence of field 1001 before the array is
                    // built, so each array is allocated only once at its final size.
                    scg::List<int> newValue = new scg::List<int>();
                    // Wire type String means the packed form: a single length-prefixed block of
                    // varints, which HasSubValue walks until the block ends. [3, 0, 7] would
                    // arrive as one header, a length of 3 and the three values.
                    if (reader.WireType == global::ProtoBuf.WireType.String) {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
                            newValue.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } else {
                        // Wire type Variant means the unpacked form this class writes. The first
                        // value is read under the current header, and TryReadFieldHeader consumes
                        // further headers only while they repeat 1001 directly, so [3, 0, 7] gives
                        // three passes.
                        int fieldNumber = reader.FieldNumber;
                        do {
                            newValue.Add(reader.ReadInt32());
                        } while(reader.TryReadFieldHeader(fieldNumber));
                    }
                    // The constructor's cells are not kept: 64 cells on the wire give 64, not 128.
                    int oldLength = oldValue == null ? 0 : oldValue.Length;
                    // A new array is always allocated, so the earlier array object is never
                    // changed.
                    int[] combined = new int[oldLength + newValue.Count];
                    // oldLength is 0 here, so this copy is skipped and the new cells fill the
                    // array from index 0.
                    if (oldLength != 0) oldValue.CopyTo(combined, 0);
                    newValue.CopyTo(combined, oldLength);
                    // Each occurrence of field 1001 reassigns Terrain. If 1001 were split by
                    // another field, for example 1001, 1002, 1001, the second run would replace
                    // the first.
                    obj.Terrain = combined;
                    break;
                }
                case 1002:
                    if (obj == null) {
                        global::Domain.Combinat.CombinatGame result = new global::Domain.Combinat.CombinatGame();
                        global::ProtoBuf.ProtoReader.NoteObject(result, reader);
                        obj = result;
                    }
                    // A plain varint read. A repeated 1002 keeps only the last value.
                    obj.BaseDataId = reader.ReadInt32();
                    break;
            }
        }
        // A message with neither field still returns a new CombinatGame, with whatever Terrain and
        // BaseDataId its constructor sets.
        if (obj == null) {
            global::Domain.Combinat.CombinatGame result = new global::Domain.Combinat.CombinatGame();
            global::ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }
}

#pragma warning restore 1591
