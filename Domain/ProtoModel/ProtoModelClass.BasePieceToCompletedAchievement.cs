/*
 * Converts a set of domain types to and from the protocol buffers wire format by hand, as static
 * Write and Read overloads on a protobuf-net TypeModel, with one pair per type. Each Write checks
 * the runtime type, then emits each field as a numbered header followed by its value. Nested
 * objects and list items go out as length-delimited sub-items through the matching overload. Each
 * Read loops over field headers until the current message ends, creates its target lazily,
 * registers it with the reader and skips unknown numbers. BasePiece and BaseTurn also carry a
 * subtype field that switches the result to a Combinat type.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel {

    /// <summary>
    /// Fills a BasePiece from the current message, field by field. A passed-in instance is updated
    /// in place. With null, a new one is made on the first field, or at the end if the message has
    /// no fields. Fields 1 to 11 are plain Int32 values. A repeated number overwrites the earlier
    /// value, because each branch assigns its property directly.
    /// </summary>
    private static Domain.BasePiece Read(Domain.BasePiece a, ProtoBuf.ProtoReader b)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the enclosing sub-item or stream, which ends the
        // loop. Each header's data is consumed by exactly one of the branches below, either by a
        // read or by SkipField.
        while ((num = b.ReadFieldHeader()) > 0)
        {
            int num2;
            if (num == 1)
            {
                // Every branch repeats this lazy creation so the object exists before its first
                // property is set, whichever field arrives first. NoteObject tells the reader
                // about the new instance.
                if (a == null)
                {
                    Domain.BasePiece serializationSurrogate = new Domain.BasePiece();
                    ProtoReader.NoteObject(serializationSurrogate, b);
                    a = serializationSurrogate;
                }
                // Int32 fields are varint-encoded, so small non-negative values are short, but a
                // negative value such as -1 still occupies ten bytes on the wire.
                num2 = b.ReadInt32();
                a.Id = num2;
            }
            else if (num == 2)
            {
                if (a == null)
                {
                    Domain.BasePiece serializationSurrogate2 = new Domain.BasePiece();
                    ProtoReader.NoteObject(serializationSurrogate2, b);
                    a = serializationSurrogate2;
                }
                num2 = b.ReadInt32();
                a.TeamId = num2;
            }
            else if (num == 3)
            {
                if (a == null)
                {
                    Domain.BasePiece serializationSurrogate3 = new Domain.BasePiece();
                    ProtoReader.NoteObject(serializationSurrogate3, b);
                    a = serializationSurrogate3;
                }
                num2 = b.ReadInt32();
                a.Level = num2;
            }
            else if (num == 4)
            {
                if (a == null)
                {
                    Domain.BasePiece serializationSurrogate4 = new Domain.BasePiece();
                    ProtoReader.NoteObject(serializationSurrogate4, b);
                    a = serializationSurrogate4;
                }
                num2 = b.ReadInt32();
                a.X = num2;
            }
            else if (num == 5)
            {
                if (a == null)
                {
                    Domain.BasePiece serializationSurrogate5 = new Domain.BasePiece();
                    ProtoReader.NoteObject(serializationSurrogate5, b);
                    a = serializationSurrogate5;
                }
                num2 = b.ReadInt32();
                a.Y = num2;
            }
            else if (num == 6)
            {
                if (a == null)
                {
                    Domain.BasePiece serializationSurrogate6 = new Domain.BasePiece();
                    ProtoReader.NoteObject(serializationSurrogate6, b);
                    a = serializationSurrogate6;
                }
                num2 = b.ReadInt32();
                a.PrevX = num2;
            }
            else if (num == 7)
            {
                if (a == null)
                {
                    Domain.BasePiece serializationSurrogate7 = new Domain.BasePiece();
                    ProtoReader.NoteObject(serializationSurrogate7, b);
                    a = serializationSurrogate7;
                }
                num2 = b.ReadInt32();
                a.PrevY = num2;
            }
            else if (num == 8)
            {
                if (a == null)
                {
                    Domain.BasePiece serializationSurrogate8 = new Domain.BasePiece();
                    ProtoReader.NoteObject(serializationSurrogate8, b);
                    a = serializationSurrogate8;
                }
                num2 = b.ReadInt32();
                a.MovesRemaining = num2;
            }
            else if (num == 9)
            {
                if (a == null)
                {
                    Domain.BasePiece serializationSurrogate9 = new Domain.BasePiece();
                    ProtoReader.NoteObject(serializationSurrogate9, b);
                    a = serializationSurrogate9;
                }
                num2 = b.ReadInt32();
                a.PieceType = num2;
            }
            else if (num == 10)
            {
                if (a == null)
                {
                    Domain.BasePiece serializationSurrogate10 = new Domain.BasePiece();
                    ProtoReader.NoteObject(serializationSurrogate10, b);
                    a = serializationSurrogate10;
                }
                num2 = b.ReadInt32();
                a.CurrHealth = num2;
            }
            else if (num == 11)
            {
                if (a == null)
                {
                    Domain.BasePiece serializationSurrogate11 = new Domain.BasePiece();
                    ProtoReader.NoteObject(serializationSurrogate11, b);
                    a = serializationSurrogate11;
                }
                num2 = b.ReadInt32();
                a.MaxHealth = num2;
            }
            else if (num == 31528)
            {
                // Field 31528 holds the CombinatPiece part as a nested sub-item. If base fields
                // were read first, a is a plain BasePiece. Merge then carries its state into a new
                // CombinatPiece that replaces it. If a is already a CombinatPiece it is kept, and
                // if nothing was read yet it is still null and is passed on as null.
                if (a != null && !(a is Domain.Combinat.CombinatPiece))
                {
                    ProtoReader protoReader = b;
                    Domain.BasePiece obj = a;
                    Domain.Combinat.CombinatPiece serializationSurrogate12 = new Domain.Combinat.CombinatPiece();
                    ProtoReader.NoteObject(serializationSurrogate12, b);
                    a = (Domain.BasePiece)ProtoReader.Merge(protoReader, obj, serializationSurrogate12);
                }
                // The cast cannot fail: a is now null, the CombinatPiece made just above, or one
                // that was passed in on entry.
                Domain.Combinat.CombinatPiece a2 = (Domain.Combinat.CombinatPiece)a;
                // StartSubItem limits the reader to the nested block's length, so the subtype
                // reader stops at its end, and EndSubItem returns to the outer message. The two
                // calls must pair, or the following headers would be read at the wrong position.
                SubItemToken token = ProtoReader.StartSubItem(b);
                Domain.Combinat.CombinatPiece obj2 = Read(a2, b);
                ProtoReader.EndSubItem(token, b);
                // The returned CombinatPiece becomes the result. Base fields that follow later in
                // the stream are therefore set on the subtype instance.
                a = obj2;
            }
            else
            {
                // Unknown field numbers are skipped rather than failing, but they still cause the
                // object to be created, so the result is non-null.
                if (a == null)
                {
                    Domain.BasePiece serializationSurrogate13 = new Domain.BasePiece();
                    ProtoReader.NoteObject(serializationSurrogate13, b);
                    a = serializationSurrogate13;
                }
                b.SkipField();
            }
        }
        // A message with no fields at all still yields a new instance rather than null.
        if (a == null)
        {
            Domain.BasePiece serializationSurrogate14 = new Domain.BasePiece();
            ProtoReader.NoteObject(serializationSurrogate14, b);
            a = serializationSurrogate14;
        }
        return a;
    }


    /// <summary>
    /// Writes a BaseTurn or a CombinatTurn, and rejects any other runtime type through
    /// ThrowUnexpectedSubtype. Field numbers are Id 1, Moves 2, StartPieces 3, StartTeams 4 and
    /// StartNextPieceId 5, matching the Read overload below.
    /// </summary>
    private static void Write(Domain.BaseTurn a, ProtoBuf.ProtoWriter b)
    {
        // The subtype block goes out first, as field 30462 with a length prefix. Its header alone
        // takes three varint bytes: 30462 shifted left by three and tagged with wire type 2 gives
        // 243698, above the two-byte limit of 16383. Because the base fields follow it, the reader
        // usually meets field 30462 while its object is still null.
        if (a is Domain.Combinat.CombinatTurn)
        {
            ProtoWriter.WriteFieldHeader(30462, WireType.String, b);
            SubItemToken token = ProtoWriter.StartSubItem(null, b);
            Write((Domain.Combinat.CombinatTurn)a, b);
            ProtoWriter.EndSubItem(token, b);
        }
        else if (a.GetType() != typeof(Domain.BaseTurn))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.BaseTurn), a.GetType());
        }
        // Id and StartNextPieceId are written even when zero, so both always appear in the output.
        int id = a.Id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(id, b);
        // Each list element is its own field-2 entry, written as a length-delimited sub-item. A
        // null list writes nothing, and so does an empty one, so a reader cannot tell the two
        // apart.
        IList<Domain.BaseMove> moves = a.Moves;
        if (moves != null)
        {
            IEnumerator<Domain.BaseMove> enumerator = moves.GetEnumerator();
            // The try/finally disposes the enumerator even if writing an element throws, the same
            // way a foreach loop would.
            try
            {
                Domain.BaseMove current;
                while (enumerator.MoveNext())
                {
                    current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                    SubItemToken token2 = ProtoWriter.StartSubItem(current, b);
                    Write(current, b);
                    ProtoWriter.EndSubItem(token2, b);
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
        }
        // Start pieces go out as repeated field 3 through the BasePiece overload, one sub-item per
        // element, in list order.
        IList<Domain.BasePiece> startPieces = a.StartPieces;
        if (startPieces != null)
        {
            IEnumerator<Domain.BasePiece> enumerator2 = startPieces.GetEnumerator();
            try
            {
                Domain.BasePiece current2;
                while (enumerator2.MoveNext())
                {
                    current2 = enumerator2.Current;
                    ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                    SubItemToken token3 = ProtoWriter.StartSubItem(current2, b);
                    Write(current2, b);
                    ProtoWriter.EndSubItem(token3, b);
                }
            }
            finally
            {
                if (enumerator2 != null)
                {
                    enumerator2.Dispose();
                }
            }
        }
        // Teams follow as repeated field 4. Wire order matches the enumeration order of the list.
        IList<Domain.BaseTeam> startTeams = a.StartTeams;
        if (startTeams != null)
        {
            IEnumerator<Domain.BaseTeam> enumerator3 = startTeams.GetEnumerator();
            try
            {
                Domain.BaseTeam current3;
                while (enumerator3.MoveNext())
                {
                    current3 = enumerator3.Current;
                    ProtoWriter.WriteFieldHeader(4, WireType.String, b);
                    SubItemToken token4 = ProtoWriter.StartSubItem(current3, b);
                    Write(current3, b);
                    ProtoWriter.EndSubItem(token4, b);
                }
            }
            finally
            {
                if (enumerator3 != null)
                {
                    enumerator3.Dispose();
                }
            }
        }
        // StartNextPieceId is written last, after all three lists, but the reader accepts fields
        // in any order.
        int startNextPieceId = a.StartNextPieceId;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(startNextPieceId, b);
    }

    /// <summary>
    /// Builds a BaseTurn from the current message. Scalar fields overwrite. List fields append to
    /// whatever lists the object already holds. Field 30462 can turn the result into a
    /// CombinatTurn.
    /// </summary>
    private static Domain.BaseTurn Read(Domain.BaseTurn a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    Domain.BaseTurn serializationSurrogate = new Domain.BaseTurn();
                    ProtoReader.NoteObject(serializationSurrogate, b);
                    a = serializationSurrogate;
                }
                int num2 = b.ReadInt32();
                a.Id = num2;
                continue;
            }
            if (num == 2)
            {
                if (a == null)
                {
                    Domain.BaseTurn serializationSurrogate2 = new Domain.BaseTurn();
                    ProtoReader.NoteObject(serializationSurrogate2, b);
                    a = serializationSurrogate2;
                }
                // moves holds the current list, or a new one if the property is null. baseMoves
                // keeps the original, so the setter is called only when a new list was created.
                IList<Domain.BaseMove> moves = a.Moves;
                IList<Domain.BaseMove> baseMoves = moves;
                if (moves == null)
                {
                    moves = (new List<Domain.BaseMove>());
                }
                // All consecutive field-2 entries are read in one pass. TryReadFieldHeader
                // consumes the next header only if it has the same number; otherwise it leaves the
                // header for the outer loop.
                int fieldNumber = b.FieldNumber;
                do
                {
                    IList<Domain.BaseMove> list3 = moves;
                    SubItemToken token = ProtoReader.StartSubItem(b);
                    // Each element is read with a null target, so no existing BaseMove is reused
                    // for an entry.
                    Domain.BaseMove obj2 = Read((Domain.BaseMove)null, b);
                    ProtoReader.EndSubItem(token, b);
                    list3.Add(obj2);
                }
                while (b.TryReadFieldHeader(fieldNumber));
                // Example: with Moves null and three field-2 entries, a new list of 3 is built and
                // assigned here. If Moves already held 2 items, the 3 are appended to make 5 and
                // the setter is not called. Field-2 entries split around other fields come back
                // here, find the list already assigned, and append to it.
                baseMoves = (((baseMoves == moves) ? null : moves));
                if (baseMoves != null)
                {
                    a.Moves = (baseMoves);
                }
                continue;
            }
            if (num == 3)
            {
                if (a == null)
                {
                    Domain.BaseTurn serializationSurrogate3 = new Domain.BaseTurn();
                    ProtoReader.NoteObject(serializationSurrogate3, b);
                    a = serializationSurrogate3;
                }
                // Pieces are read through the BasePiece overload above. An entry that carries
                // field 31528 therefore comes back as a CombinatPiece inside this list.
                IList<Domain.BasePiece> startPieces = a.StartPieces;
                IList<Domain.BasePiece> basePieces = startPieces;
                if (startPieces == null)
                {
                    startPieces = (new List<Domain.BasePiece>());
                }
                int fieldNumber2 = b.FieldNumber;
                do
                {
                    IList<Domain.BasePiece> list4 = startPieces;
                    SubItemToken token2 = ProtoReader.StartSubItem(b);
                    Domain.BasePiece obj3 = Read((Domain.BasePiece)null, b);
                    ProtoReader.EndSubItem(token2, b);
                    list4.Add(obj3);
                }
                while (b.TryReadFieldHeader(fieldNumber2));
                basePieces = (((basePieces == startPieces) ? null : startPieces));
                if (basePieces != null)
                {
                    a.StartPieces = (basePieces);
                }
                continue;
            }
            if (num == 4)
            {
                if (a == null)
                {
                    Domain.BaseTurn serializationSurrogate4 = new Domain.BaseTurn();
                    ProtoReader.NoteObject(serializationSurrogate4, b);
                    a = serializationSurrogate4;
                }
                // Teams follow the same append-or-assign rule. The assignment happens only after
                // the whole run is read, so the setter receives the complete list for that run.
                IList<Domain.BaseTeam> startTeams = a.StartTeams;
                IList<Domain.BaseTeam> baseTeams = startTeams;
                if (startTeams == null)
                {
                    startTeams = (new List<Domain.BaseTeam>());
                }
                int fieldNumber3 = b.FieldNumber;
                do
                {
                    IList<Domain.BaseTeam> list5 = startTeams;
                    SubItemToken token3 = ProtoReader.StartSubItem(b);
                    Domain.BaseTeam obj4 = Read((Domain.BaseTeam)null, b);
                    ProtoReader.EndSubItem(token3, b);
                    list5.Add(obj4);
                }
                while (b.TryReadFieldHeader(fieldNumber3));
                baseTeams = (((baseTeams == startTeams) ? null : startTeams));
                if (baseTeams != null)
                {
                    a.StartTeams = (baseTeams);
                }
                continue;
            }
            if (num == 5)
            {
                if (a == null)
                {
                    Domain.BaseTurn serializationSurrogate5 = new Domain.BaseTurn();
                    ProtoReader.NoteObject(serializationSurrogate5, b);
                    a = serializationSurrogate5;
                }
                int num3 = b.ReadInt32();
                a.StartNextPieceId = num3;
                continue;
            }
            if (num == 30462)
            {
                // Same subtype switch as for pieces. Base fields already read move into a new
                // CombinatTurn through Merge, which then replaces a. With the writer above, the
                // subtype block comes first, so a is usually still null here.
                if (a != null && !(a is Domain.Combinat.CombinatTurn))
                {
                    ProtoReader protoReader = b;
                    Domain.BaseTurn obj = a;
                    Domain.Combinat.CombinatTurn serializationSurrogate6 = new Domain.Combinat.CombinatTurn();
                    ProtoReader.NoteObject(serializationSurrogate6, b);
                    a = (Domain.BaseTurn)ProtoReader.Merge(protoReader, obj, serializationSurrogate6);
                }
                Domain.Combinat.CombinatTurn a2 = (Domain.Combinat.CombinatTurn)a;
                // The nested reader consumes exactly the sub-item's length. StartSubItem and
                // EndSubItem must pair, or the outer loop would misread the headers that follow.
                SubItemToken token4 = ProtoReader.StartSubItem(b);
                Domain.Combinat.CombinatTurn obj2 = Read(a2, b);
                ProtoReader.EndSubItem(token4, b);
                a = obj2;
                continue;
            }
            // Any other number is skipped after making sure the object exists, so unknown data
            // neither fails the read nor is kept.
            if (a == null)
            {
                Domain.BaseTurn serializationSurrogate7 = new Domain.BaseTurn();
                ProtoReader.NoteObject(serializationSurrogate7, b);
                a = serializationSurrogate7;
            }
            b.SkipField();
        }
        // A BaseTurn message with no header at all still returns a new BaseTurn.
        if (a == null)
        {
            Domain.BaseTurn serializationSurrogate8 = new Domain.BaseTurn();
            ProtoReader.NoteObject(serializationSurrogate8, b);
            a = serializationSurrogate8;
        }
        return a;
    }


    /// <summary>
    /// Maps each BoardGridType member to a fixed wire number from 0 to 4, written as field 1, so
    /// the stored numbers are set by this table and not by the enum's underlying values. For
    /// example, Offset is always written as 3 and OneWayCorridor as 4.
    /// </summary>
    private static void Write(Domain.BoardGridType a, ProtoBuf.ProtoWriter b)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        switch (a)
        {
            case Domain.BoardGridType.Sharp:
                ProtoBuf.ProtoWriter.WriteInt32(0, b);
                break;
            case Domain.BoardGridType.Curved:
                ProtoBuf.ProtoWriter.WriteInt32(1, b);
                break;
            case Domain.BoardGridType.Stairstep:
                ProtoBuf.ProtoWriter.WriteInt32(2, b);
                break;
            case Domain.BoardGridType.Offset:
                ProtoBuf.ProtoWriter.WriteInt32(3, b);
                break;
            case Domain.BoardGridType.OneWayCorridor:
                ProtoBuf.ProtoWriter.WriteInt32(4, b);
                break;
            // A value outside the five named members, such as an integer cast to the enum, goes to
            // ThrowEnumException instead of being written as a number.
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
                break;
        }
    }

    /// <summary>
    /// Reads a raw Int32 from the current position, with no header of its own, and maps it back
    /// through the same table that Write uses.
    /// </summary>
    private static Domain.BoardGridType Read(Domain.BoardGridType a, ProtoBuf.ProtoReader b)
    {
        // result starts at the default only to satisfy definite assignment, because the compiler
        // does not know that ThrowEnumException throws.
        Domain.BoardGridType result = default(Domain.BoardGridType);
        int num = b.ReadInt32();
        switch (num)
        {
            case 0:
                result = Domain.BoardGridType.Sharp;
                break;
            case 1:
                result = Domain.BoardGridType.Curved;
                break;
            case 2:
                result = Domain.BoardGridType.Stairstep;
                break;
            case 3:
                result = Domain.BoardGridType.Offset;
                break;
            case 4:
                result = Domain.BoardGridType.OneWayCorridor;
                break;
            // Example: a 5 or a -1 on the wire matches no member and goes to ThrowEnumException.
            default:
                b.ThrowEnumException(typeof(Domain.BoardGridType), num);
                break;
        }
        return result;
    }


    /// <summary>
    /// Writes the three currency fields in number order after the exact-type check. The two
    /// quantities use Int64, so amounts above Int32's limit of 2147483647 survive the round trip.
    /// </summary>
    private static void Write(Domain.CharacterCurrency a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(Domain.CharacterCurrency))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.CharacterCurrency), a.GetType());
        }
        int currencyTypeId = a.CurrencyTypeId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(currencyTypeId, b);
        long quantity = a.Quantity;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt64(quantity, b);
        long monetizedQuantity = a.MonetizedQuantity;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt64(monetizedQuantity, b);
    }

    /// <summary>
    /// Only fields present on the wire are assigned. A missing one leaves the property at whatever
    /// the constructor or the passed-in instance holds.
    /// </summary>
    private static Domain.CharacterCurrency Read(Domain.CharacterCurrency a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            int num2;
            if (num == 1)
            {
                if (a == null)
                {
                    Domain.CharacterCurrency serializationSurrogate = new Domain.CharacterCurrency();
                    ProtoReader.NoteObject(serializationSurrogate, b);
                    a = serializationSurrogate;
                }
                num2 = b.ReadInt32();
                a.CurrencyTypeId = num2;
            }
            else if (num == 2)
            {
                if (a == null)
                {
                    Domain.CharacterCurrency serializationSurrogate2 = new Domain.CharacterCurrency();
                    ProtoReader.NoteObject(serializationSurrogate2, b);
                    a = serializationSurrogate2;
                }
                // ReadInt64 matches the WriteInt64 the writer uses for fields 2 and 3. Field 1 is
                // read as Int32, matching its writer.
                long num3 = b.ReadInt64();
                a.Quantity = num3;
            }
            else if (num == 3)
            {
                if (a == null)
                {
                    Domain.CharacterCurrency serializationSurrogate3 = new Domain.CharacterCurrency();
                    ProtoReader.NoteObject(serializationSurrogate3, b);
                    a = serializationSurrogate3;
                }
                long num3 = b.ReadInt64();
                a.MonetizedQuantity = num3;
            }
            else
            {
                if (a == null)
                {
                    Domain.CharacterCurrency serializationSurrogate4 = new Domain.CharacterCurrency();
                    ProtoReader.NoteObject(serializationSurrogate4, b);
                    a = serializationSurrogate4;
                }
                b.SkipField();
            }
        }
        if (a == null)
        {
            Domain.CharacterCurrency serializationSurrogate5 = new Domain.CharacterCurrency();
            ProtoReader.NoteObject(serializationSurrogate5, b);
            a = serializationSurrogate5;
        }
        return a;
    }


    /// <summary>
    /// Writes the score type as an Int32 in field 1 and the score as a 64-bit varint in field 2.
    /// Derived classes are rejected by the exact-type check.
    /// </summary>
    private static void Write(Domain.CharacterScore a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(Domain.CharacterScore))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.CharacterScore), a.GetType());
        }
        int scoreTypeId = a.ScoreTypeId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(scoreTypeId, b);
        long score = a.Score;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt64(score, b);
    }

    /// <summary>
    /// Same lazy-create loop with two known fields. Because each branch is chosen by number, the
    /// order of fields on the wire does not matter.
    /// </summary>
    private static Domain.CharacterScore Read(Domain.CharacterScore a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    Domain.CharacterScore serializationSurrogate = new Domain.CharacterScore();
                    ProtoReader.NoteObject(serializationSurrogate, b);
                    a = serializationSurrogate;
                }
                int num2 = b.ReadInt32();
                a.ScoreTypeId = num2;
            }
            else if (num == 2)
            {
                if (a == null)
                {
                    Domain.CharacterScore serializationSurrogate2 = new Domain.CharacterScore();
                    ProtoReader.NoteObject(serializationSurrogate2, b);
                    a = serializationSurrogate2;
                }
                long score = b.ReadInt64();
                a.Score = score;
            }
            else
            {
                if (a == null)
                {
                    Domain.CharacterScore serializationSurrogate3 = new Domain.CharacterScore();
                    ProtoReader.NoteObject(serializationSurrogate3, b);
                    a = serializationSurrogate3;
                }
                b.SkipField();
            }
        }
        if (a == null)
        {
            Domain.CharacterScore serializationSurrogate4 = new Domain.CharacterScore();
            ProtoReader.NoteObject(serializationSurrogate4, b);
            a = serializationSurrogate4;
        }
        return a;
    }


    /// <summary>
    /// Writes ShopItemId as Int32 field 1 and Quantity as Int64 field 2, both always present. A
    /// quantity of 0 still takes two bytes: the one-byte header 0x10 and a zero varint.
    /// </summary>
    private static void Write(Domain.CharacterShopItem a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(Domain.CharacterShopItem))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.CharacterShopItem), a.GetType());
        }
        int shopItemId = a.ShopItemId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(shopItemId, b);
        long quantity = a.Quantity;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt64(quantity, b);
    }

    /// <summary>
    /// Uses the writer's numbering: 1 goes to ShopItemId, 2 goes to Quantity, and anything else is
    /// skipped.
    /// </summary>
    private static Domain.CharacterShopItem Read(Domain.CharacterShopItem a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    Domain.CharacterShopItem serializationSurrogate = new Domain.CharacterShopItem();
                    ProtoReader.NoteObject(serializationSurrogate, b);
                    a = serializationSurrogate;
                }
                int num2 = b.ReadInt32();
                a.ShopItemId = num2;
            }
            else if (num == 2)
            {
                if (a == null)
                {
                    Domain.CharacterShopItem serializationSurrogate2 = new Domain.CharacterShopItem();
                    ProtoReader.NoteObject(serializationSurrogate2, b);
                    a = serializationSurrogate2;
                }
                long quantity = b.ReadInt64();
                a.Quantity = quantity;
            }
            else
            {
                if (a == null)
                {
                    Domain.CharacterShopItem serializationSurrogate3 = new Domain.CharacterShopItem();
                    ProtoReader.NoteObject(serializationSurrogate3, b);
                    a = serializationSurrogate3;
                }
                b.SkipField();
            }
        }
        if (a == null)
        {
            Domain.CharacterShopItem serializationSurrogate4 = new Domain.CharacterShopItem();
            ProtoReader.NoteObject(serializationSurrogate4, b);
            a = serializationSurrogate4;
        }
        return a;
    }


    /// <summary>
    /// A skin record carries only its id, written as field 1 whatever its value.
    /// </summary>
    private static void Write(Domain.CharacterSkin a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(Domain.CharacterSkin))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.CharacterSkin), a.GetType());
        }
        int skinId = a.SkinId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(skinId, b);
    }

    /// <summary>
    /// A passed-in instance keeps its existing SkinId if the message lacks field 1.
    /// </summary>
    private static Domain.CharacterSkin Read(Domain.CharacterSkin a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    Domain.CharacterSkin serializationSurrogate = new Domain.CharacterSkin();
                    ProtoReader.NoteObject(serializationSurrogate, b);
                    a = serializationSurrogate;
                }
                int num2 = b.ReadInt32();
                a.SkinId = num2;
            }
            else
            {
                if (a == null)
                {
                    Domain.CharacterSkin serializationSurrogate2 = new Domain.CharacterSkin();
                    ProtoReader.NoteObject(serializationSurrogate2, b);
                    a = serializationSurrogate2;
                }
                b.SkipField();
            }
        }
        if (a == null)
        {
            Domain.CharacterSkin serializationSurrogate3 = new Domain.CharacterSkin();
            ProtoReader.NoteObject(serializationSurrogate3, b);
            a = serializationSurrogate3;
        }
        return a;
    }


    /// <summary>
    /// Completed is written as a varint 0 or 1 in field 2, between the two Int32 ids in fields 1
    /// and 3.
    /// </summary>
    private static void Write(Domain.CharacterTutorial a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(Domain.CharacterTutorial))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.CharacterTutorial), a.GetType());
        }
        int tutorialId = a.TutorialId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(tutorialId, b);
        bool completed = a.Completed;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteBoolean(completed, b);
        int currentTutorialStepId = a.CurrentTutorialStepId;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(currentTutorialStepId, b);
    }

    /// <summary>
    /// ReadBoolean decodes the varint that WriteBoolean wrote in field 2. Fields 1 and 3 share the
    /// Int32 path through num2.
    /// </summary>
    private static Domain.CharacterTutorial Read(Domain.CharacterTutorial a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            int num2;
            if (num == 1)
            {
                if (a == null)
                {
                    Domain.CharacterTutorial serializationSurrogate = new Domain.CharacterTutorial();
                    ProtoReader.NoteObject(serializationSurrogate, b);
                    a = serializationSurrogate;
                }
                num2 = b.ReadInt32();
                a.TutorialId = num2;
            }
            else if (num == 2)
            {
                if (a == null)
                {
                    Domain.CharacterTutorial serializationSurrogate2 = new Domain.CharacterTutorial();
                    ProtoReader.NoteObject(serializationSurrogate2, b);
                    a = serializationSurrogate2;
                }
                bool completed = b.ReadBoolean();
                a.Completed = completed;
            }
            else if (num == 3)
            {
                if (a == null)
                {
                    Domain.CharacterTutorial serializationSurrogate3 = new Domain.CharacterTutorial();
                    ProtoReader.NoteObject(serializationSurrogate3, b);
                    a = serializationSurrogate3;
                }
                num2 = b.ReadInt32();
                a.CurrentTutorialStepId = num2;
            }
            else
            {
                if (a == null)
                {
                    Domain.CharacterTutorial serializationSurrogate4 = new Domain.CharacterTutorial();
                    ProtoReader.NoteObject(serializationSurrogate4, b);
                    a = serializationSurrogate4;
                }
                b.SkipField();
            }
        }
        if (a == null)
        {
            Domain.CharacterTutorial serializationSurrogate5 = new Domain.CharacterTutorial();
            ProtoReader.NoteObject(serializationSurrogate5, b);
            a = serializationSurrogate5;
        }
        return a;
    }


    /// <summary>
    /// Writes no fields. After the exact-type check the message body stays empty, so only the fact
    /// that an object is present reaches the wire.
    /// </summary>
    private static void Write(Domain.DomainSerializer a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(Domain.DomainSerializer))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.DomainSerializer), a.GetType());
        }
    }

    /// <summary>
    /// Every field is skipped, so the result is either the passed-in object unchanged or a new
    /// DomainSerializer.
    /// </summary>
    private static Domain.DomainSerializer Read(Domain.DomainSerializer a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (a == null)
            {
                Domain.DomainSerializer serializationSurrogate = new Domain.DomainSerializer();
                ProtoReader.NoteObject(serializationSurrogate, b);
                a = serializationSurrogate;
            }
            b.SkipField();
        }
        if (a == null)
        {
            Domain.DomainSerializer serializationSurrogate2 = new Domain.DomainSerializer();
            ProtoReader.NoteObject(serializationSurrogate2, b);
            a = serializationSurrogate2;
        }
        return a;
    }


    /// <summary>
    /// Each channel is a 32-bit float in fixed-width encoding and is written even when zero. Each
    /// header fits in one byte, for example (1 &lt;&lt; 3) | 5 = 13 for R, so a colour always takes
    /// 4 × (1 + 4) = 20 bytes.
    /// </summary>
    private static void Write(Domain.MyColorF a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(Domain.MyColorF))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.MyColorF), a.GetType());
        }
        float r = a.R;
        ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, b);
        ProtoBuf.ProtoWriter.WriteSingle(r, b);
        float g = a.G;
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, b);
        ProtoBuf.ProtoWriter.WriteSingle(g, b);
        float b2 = a.B;
        ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, b);
        ProtoBuf.ProtoWriter.WriteSingle(b2, b);
        float num = a.A;
        ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, b);
        ProtoBuf.ProtoWriter.WriteSingle(num, b);
    }

    /// <summary>
    /// ReadSingle expects the Fixed32 data the writer produces. Channels missing from the message
    /// keep their existing values on a passed-in instance.
    /// </summary>
    private static Domain.MyColorF Read(Domain.MyColorF a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            float num2;
            if (num == 1)
            {
                if (a == null)
                {
                    Domain.MyColorF serializationSurrogate = new Domain.MyColorF();
                    ProtoReader.NoteObject(serializationSurrogate, b);
                    a = serializationSurrogate;
                }
                num2 = b.ReadSingle();
                a.R = num2;
            }
            else if (num == 2)
            {
                if (a == null)
                {
                    Domain.MyColorF serializationSurrogate2 = new Domain.MyColorF();
                    ProtoReader.NoteObject(serializationSurrogate2, b);
                    a = serializationSurrogate2;
                }
                num2 = b.ReadSingle();
                a.G = num2;
            }
            else if (num == 3)
            {
                if (a == null)
                {
                    Domain.MyColorF serializationSurrogate3 = new Domain.MyColorF();
                    ProtoReader.NoteObject(serializationSurrogate3, b);
                    a = serializationSurrogate3;
                }
                num2 = b.ReadSingle();
                a.B = num2;
            }
            else if (num == 4)
            {
                if (a == null)
                {
                    Domain.MyColorF serializationSurrogate4 = new Domain.MyColorF();
                    ProtoReader.NoteObject(serializationSurrogate4, b);
                    a = serializationSurrogate4;
                }
                num2 = b.ReadSingle();
                a.A = num2;
            }
            else
            {
                if (a == null)
                {
                    Domain.MyColorF serializationSurrogate5 = new Domain.MyColorF();
                    ProtoReader.NoteObject(serializationSurrogate5, b);
                    a = serializationSurrogate5;
                }
                b.SkipField();
            }
        }
        if (a == null)
        {
            Domain.MyColorF serializationSurrogate6 = new Domain.MyColorF();
            ProtoReader.NoteObject(serializationSurrogate6, b);
            a = serializationSurrogate6;
        }
        return a;
    }


    /// <summary>
    /// Only the runtime type is checked. The message body is empty, with no fields written.
    /// </summary>
    private static void Write(Domain.CommandList a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(Domain.CommandList))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.CommandList), a.GetType());
        }
    }

    /// <summary>
    /// All incoming fields are skipped, and a non-null argument is returned as passed.
    /// </summary>
    private static Domain.CommandList Read(Domain.CommandList a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (a == null)
            {
                Domain.CommandList serializationSurrogate = new Domain.CommandList();
                ProtoReader.NoteObject(serializationSurrogate, b);
                a = serializationSurrogate;
            }
            b.SkipField();
        }
        if (a == null)
        {
            Domain.CommandList serializationSurrogate2 = new Domain.CommandList();
            ProtoReader.NoteObject(serializationSurrogate2, b);
            a = serializationSurrogate2;
        }
        return a;
    }


    /// <summary>
    /// Writes Id as Int32 field 1 and CompletedTime as field 2, after rejecting derived types.
    /// </summary>
    private static void Write(Domain.CompletedAchievement a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(Domain.CompletedAchievement))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.CompletedAchievement), a.GetType());
        }
        int id = a.Id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(id, b);
        DateTime completedTime = a.CompletedTime;
        // The DateTime goes out length-delimited, as wire type String, because
        // BclHelpers.WriteDateTime encodes it as a small nested message rather than a single
        // number.
        ProtoWriter.WriteFieldHeader(2, WireType.String, b);
        ProtoBuf.BclHelpers.WriteDateTime(completedTime, b);
    }
}
