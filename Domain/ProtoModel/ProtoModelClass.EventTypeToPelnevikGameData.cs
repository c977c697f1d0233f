/*
 * Converts several Pelnevik domain types to and from protocol buffer wire format by driving a
 * ProtoBuf.ProtoReader or ProtoWriter one field at a time. Each Read method loops over field
 * headers until the reader reports none left. It creates the target object lazily on the first
 * field, or at the end so that an empty message still yields an instance. Known field numbers go
 * to typed reads and the rest are skipped. Nested messages are framed by StartSubItem/EndSubItem
 * pairs and decoded by recursive calls to the matching overload, seeded with null so each element
 * is a fresh object. Each Write method rejects subtypes, then emits a header with field number and
 * wire type before every value, one length-delimited entry per collection element.
 */
#pragma warning disable CS0612, CS1591
using System;
using System.Collections.Generic;

public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads an EventType message into obj, or into a new instance when obj is null. Fields 1, 5, 6
    /// and 12 are varint ints and 2, 3, 4 and 11 are strings. Fields 7 to 10 are repeated nested
    /// scaling messages appended to lists. Any other field number is skipped, so unrecognized data
    /// does not stop decoding.
    /// </summary>
    private static Domain.Pelnevik.EventType Read(Domain.Pelnevik.EventType obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns the next field number, or zero or less at the end of the message
        // or of the current sub-item's bounds, which ends the loop.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Unknown field numbers still force the object into existence, so a message made
                // only of unrecognized fields yields a non-null instance. SkipField then discards
                // the value according to its wire type.
                default:
                    {
                        // Every case repeats this lazy creation, so the object is built when the
                        // first field arrives, whichever field that is, and never more than once
                        // per call.
                        if (obj == null)
                        {
                            var __newItem = new Domain.Pelnevik.EventType();
                            // The fresh instance is handed to the reader through NoteObject before
                            // any of its fields are read into it.
                            ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
                            obj = __newItem;
                        }
                        reader.SkipField();
                        continue;
                    }

                case 1:
                    {
                        if (obj == null)
                        {
                            var __newItem = new Domain.Pelnevik.EventType();
                            ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
                            obj = __newItem;
                        }

                        // Id is overwritten, so if field 1 appears twice the last value wins.
                        var __typed_val = reader.ReadInt32();
                        obj.Id = __typed_val;
                        continue;
                    }

                case 2:
                    {
                        if (obj == null)
                        {
                            var __newItem = new Domain.Pelnevik.EventType();
                            ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
                            obj = __newItem;
                        }

                        var __typed_val = reader.ReadString();
                        // A null result leaves the existing Name in place instead of clearing it;
                        // the same rule holds for Description, IconUrl and ArtUrl below.
                        if (__typed_val != null)
                        {
                            obj.Name = __typed_val;
                        }
                        continue;
                    }

                case 3:
                    {
                        if (obj == null)
                        {
                            var __newItem = new Domain.Pelnevik.EventType();
                            ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
                            obj = __newItem;
                        }

                        var __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.Description = __typed_val;
                        }
                        continue;
                    }

                case 4:
                    {
                        if (obj == null)
                        {
                            var __newItem = new Domain.Pelnevik.EventType();
                            ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
                            obj = __newItem;
                        }

                        var __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.IconUrl = __typed_val;
                        }
                        continue;
                    }

                case 5:
                    {
                        if (obj == null)
                        {
                            var __newItem = new Domain.Pelnevik.EventType();
                            ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
                            obj = __newItem;
                        }

                        // SpeciesTypeId is read as a plain varint int32, and the last occurrence
                        // wins.
                        var __typed_val = reader.ReadInt32();
                        obj.SpeciesTypeId = __typed_val;
                        continue;
                    }

                case 6:
                    {
                        if (obj == null)
                        {
                            var __newItem = new Domain.Pelnevik.EventType();
                            ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
                            obj = __newItem;
                        }

                        var __typed_val = reader.ReadInt32();
                        obj.EventGroupTypeId = __typed_val;
                        continue;
                    }

                case 7:
                    {
                        if (obj == null)
                        {
                            var __newItem = new Domain.Pelnevik.EventType();
                            ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
                            obj = __newItem;
                        }

                        // An existing BreedBonuses list is reused so new entries are appended to
                        // it. __creating keeps the original reference to decide after the loop
                        // whether the property must be set.
                        var __tmp = obj.BreedBonuses;
                        System.Collections.Generic.IList<Domain.Pelnevik.EventScoreBreedScaling> __creating =
                            __tmp;
                        if (__tmp == null)
                        {
                            // A new List is made only when the property was null; it is attached
                            // to obj after the loop.
                            __tmp =
                            new System.Collections.Generic.List<Domain.Pelnevik.EventScoreBreedScaling>();
                        }

                        // FieldNumber is the field just read (7 here). The do/while below consumes
                        // every directly following entry with that same number in one pass.
                        int field = reader.FieldNumber;
                        do
                        {
                            System.Collections.Generic.IList<Domain.Pelnevik.EventScoreBreedScaling> __tmp2 =
                                __tmp;
                            // StartSubItem reads the length prefix and limits the reader to that
                            // element's bytes. EndSubItem must follow the nested Read to restore
                            // the outer limit, or later fields of EventType would be misread.
                            ProtoBuf.SubItemToken __token_val =
                                ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing null makes the nested Read build a fresh
                            // EventScoreBreedScaling for each element instead of merging into a
                            // previous one.
                            var __newCtx =
                                Read((Domain.Pelnevik.EventScoreBreedScaling)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(__token_val, reader);

                            __tmp2.Add(__newCtx);
                        }
                        while (reader.TryReadFieldHeader(field));
                        // Example: if BreedBonuses was null, __creating is null and __tmp is the
                        // new list, so they differ and __creating becomes the new list, which is
                        // then assigned. If BreedBonuses already existed, both hold the same
                        // reference, so __creating becomes null and no assignment happens, because
                        // the items were added in place.
                        __creating = __creating == __tmp ? null : __tmp;
                        if (__creating != null)
                        {
                            obj.BreedBonuses = __tmp;
                        }
                        // If more field 7 entries come later, separated by other fields, this case
                        // runs again. It appends to the same list because BreedBonuses is no
                        // longer null.
                        continue;
                    }

                case 8:
                    {
                        if (obj == null)
                        {
                            var __newItem = new Domain.Pelnevik.EventType();
                            ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
                            obj = __newItem;
                        }

                        // Same reuse-or-create handling as field 7, here for ClassBonuses and
                        // EventScoreClassScaling elements.
                        var __tmp = obj.ClassBonuses;
                        System.Collections.Generic.IList<Domain.Pelnevik.EventScoreClassScaling> __creating =
                            __tmp;
                        if (__tmp == null)
                        {
                            __tmp =
                            new System.Collections.Generic.List<Domain.Pelnevik.EventScoreClassScaling>();
                        }

                        // Only consecutive field 8 headers are consumed by the loop; a different
                        // number is left for the outer while to read.
                        int field = reader.FieldNumber;
                        do
                        {
                            System.Collections.Generic.IList<Domain.Pelnevik.EventScoreClassScaling> __tmp2 =
                                __tmp;
                            ProtoBuf.SubItemToken __token_val =
                                ProtoBuf.ProtoReader.StartSubItem(reader);
                            var __newCtx =
                                Read((Domain.Pelnevik.EventScoreClassScaling)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(__token_val, reader);

                            __tmp2.Add(__newCtx);
                        }
                        while (reader.TryReadFieldHeader(field));
                        // Assigns ClassBonuses only when a new list was created, following the
                        // same reference comparison as for field 7.
                        __creating = __creating == __tmp ? null : __tmp;
                        if (__creating != null)
                        {
                            obj.ClassBonuses = __tmp;
                        }
                        continue;
                    }

                case 9:
                    {
                        if (obj == null)
                        {
                            var __newItem = new Domain.Pelnevik.EventType();
                            ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
                            obj = __newItem;
                        }

                        // Same pattern again for StatBonuses, with each element decoded by the
                        // EventScoreStatScaling Read overload.
                        var __tmp = obj.StatBonuses;
                        System.Collections.Generic.IList<Domain.Pelnevik.EventScoreStatScaling> __creating =
                            __tmp;
                        if (__tmp == null)
                        {
                            __tmp =
                            new System.Collections.Generic.List<Domain.Pelnevik.EventScoreStatScaling>();
                        }

                        int field = reader.FieldNumber;
                        do
                        {
                            System.Collections.Generic.IList<Domain.Pelnevik.EventScoreStatScaling> __tmp2 =
                                __tmp;
                            ProtoBuf.SubItemToken __token_val =
                                ProtoBuf.ProtoReader.StartSubItem(reader);
                            var __newCtx =
                                Read((Domain.Pelnevik.EventScoreStatScaling)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(__token_val, reader);

                            __tmp2.Add(__newCtx);
                        }
                        while (reader.TryReadFieldHeader(field));
                        // StatBonuses is set only if it started out null.
                        __creating = __creating == __tmp ? null : __tmp;
                        if (__creating != null)
                        {
                            obj.StatBonuses = __tmp;
                        }
                        continue;
                    }

                case 10:
                    {
                        if (obj == null)
                        {
                            var __newItem = new Domain.Pelnevik.EventType();
                            ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
                            obj = __newItem;
                        }

                        // Field 10 fills SuitBonuses the same way, one EventScoreSuitScaling per
                        // length-delimited entry.
                        var __tmp = obj.SuitBonuses;
                        System.Collections.Generic.IList<Domain.Pelnevik.EventScoreSuitScaling> __creating =
                            __tmp;
                        if (__tmp == null)
                        {
                            __tmp =
                            new System.Collections.Generic.List<Domain.Pelnevik.EventScoreSuitScaling>();
                        }

                        int field = reader.FieldNumber;
                        do
                        {
                            System.Collections.Generic.IList<Domain.Pelnevik.EventScoreSuitScaling> __tmp2 =
                                __tmp;
                            ProtoBuf.SubItemToken __token_val =
                                ProtoBuf.ProtoReader.StartSubItem(reader);
                            var __newCtx =
                                Read((Domain.Pelnevik.EventScoreSuitScaling)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(__token_val, reader);

                            __tmp2.Add(__newCtx);
                        }
                        while (reader.TryReadFieldHeader(field));
                        // SuitBonuses is set only when the list was newly created here.
                        __creating = __creating == __tmp ? null : __tmp;
                        if (__creating != null)
                        {
                            obj.SuitBonuses = __tmp;
                        }
                        continue;
                    }

                case 11:
                    {
                        if (obj == null)
                        {
                            var __newItem = new Domain.Pelnevik.EventType();
                            ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
                            obj = __newItem;
                        }

                        // Field 11 feeds ArtUrl, which keeps its earlier value when the read
                        // string is null.
                        var __typed_val = reader.ReadString();
                        if (__typed_val != null)
                        {
                            obj.ArtUrl = __typed_val;
                        }
                        continue;
                    }

                case 12:
                    {
                        if (obj == null)
                        {
                            var __newItem = new Domain.Pelnevik.EventType();
                            ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
                            obj = __newItem;
                        }

                        // Field 12 sets Version as a varint int32.
                        var __typed_val = reader.ReadInt32();
                        obj.Version = __typed_val;
                        continue;
                    }
            }
        }

        // Reached with obj still null only when the message had no fields at all, such as a
        // zero-length sub-item; creating it here means the method never returns null.
        if (obj == null)
        {
            var __newItem = new Domain.Pelnevik.EventType();
            ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
            obj = __newItem;
        }
        return obj;
    }

    /// <summary>
    /// Encodes only the Animals list of a PelnevikDataUserFull, as repeated field 1001.
    /// </summary>
    private static void Write(Domain.Pelnevik.PelnevikDataUserFull obj, ProtoBuf.ProtoWriter writer)
    {
        // This is an exact type comparison, so an instance of a derived class throws through
        // ThrowUnexpectedSubtype instead of being encoded as the base type. obj must be non-null,
        // because GetType is called on it.
        if (((object)obj).GetType() != typeof(Domain.Pelnevik.PelnevikDataUserFull))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.PelnevikDataUserFull), ((object)obj).GetType());
        }

        IList<Domain.Pelnevik.Animal> tmp;
        {
            tmp = obj.Animals;
        }

        // A null list writes nothing, and so does an empty list. The two look the same on the
        // wire, and Read then leaves Animals as the constructor set it.
        if (tmp != null)
        {
            IList<Domain.Pelnevik.Animal> list = tmp;
            foreach (Domain.Pelnevik.Animal current in list)
            {
                // Each element gets its own header with field 1001 and the length-delimited wire
                // type. Numbers above 15 need more than one tag byte: 1001*8+2 = 8010, which
                // encodes as two varint bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1001, ProtoBuf.WireType.String, writer);
                // StartSubItem prepares the length prefix and EndSubItem completes it once the
                // element's bytes are written. The pair must bracket exactly one Write call, or
                // the framing of every later field breaks.
                ProtoBuf.SubItemToken val = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                // Dispatches by overload to the Animal writer. The same call encodes
                // CoreAnimalList entries in PelnevikGameData.
                Write(current, writer);
                ProtoBuf.ProtoWriter.EndSubItem(val, writer);
            }
        }
    }

    /// <summary>
    /// Mirror of the Write above: entries under field 1001 accumulate into Animals and every other
    /// field number is skipped.
    /// </summary>
    private static Domain.Pelnevik.PelnevikDataUserFull Read(Domain.Pelnevik.PelnevikDataUserFull obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // Any field other than 1001 is discarded after the object has been created.
            if (num != 1001)
            {
                if (obj == null)
                {
                    var __newItem = new Domain.Pelnevik.PelnevikDataUserFull();
                    ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
                    obj = __newItem;
                }

                reader.SkipField();
                continue;
            }
            if (obj == null)
            {
                var __newItem = new Domain.Pelnevik.PelnevikDataUserFull();
                ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
                obj = __newItem;
            }

            // Reuses an existing Animals list by appending to it. A null list is replaced by a new
            // List that is assigned after the loop.
            var __tmp = obj.Animals;
            System.Collections.Generic.IList<Domain.Pelnevik.Animal> __creating =
                __tmp;
            if (__tmp == null)
            {
                __tmp =
                new System.Collections.Generic.List<Domain.Pelnevik.Animal>();
            }

            // The do/while reads consecutive 1001 entries in one pass. TryReadFieldHeader consumes
            // the next header only when it is 1001 again and otherwise leaves it for the outer
            // loop.
            int field = reader.FieldNumber;
            do
            {
                System.Collections.Generic.IList<Domain.Pelnevik.Animal> __tmp2 =
                    __tmp;
                ProtoBuf.SubItemToken __token_val =
                    ProtoBuf.ProtoReader.StartSubItem(reader);
                // A null seed gives every element its own new Animal.
                var __newCtx =
                    Read((Domain.Pelnevik.Animal)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(__token_val, reader);

                __tmp2.Add(__newCtx);
            }
            while (reader.TryReadFieldHeader(field));
            // Trace: when Animals started as null, the comparison fails, __creating becomes the
            // new list and it is stored. When Animals already existed, __creating becomes null and
            // the in-place additions stand.
            __creating = __creating == __tmp ? null : __tmp;
            if (__creating != null)
            {
                obj.Animals = __tmp;
            }
        }

        // An empty input still produces a PelnevikDataUserFull rather than null.
        if (obj == null)
        {
            var __newItem = new Domain.Pelnevik.PelnevikDataUserFull();
            ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
            obj = __newItem;
        }
        return obj;
    }

    /// <summary>
    /// No members are written after the type check, so a PelnevikFriend always encodes as an empty
    /// message.
    /// </summary>
    private static void Write(Domain.Pelnevik.PelnevikFriend obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(Domain.Pelnevik.PelnevikFriend))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.PelnevikFriend), ((object)obj).GetType());
        }

    }

    /// <summary>
    /// Every field is skipped. Reading always yields a default PelnevikFriend, or the passed-in
    /// object unchanged.
    /// </summary>
    private static Domain.Pelnevik.PelnevikFriend Read(Domain.Pelnevik.PelnevikFriend obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                var __newItem = new Domain.Pelnevik.PelnevikFriend();
                ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
                obj = __newItem;
            }

            reader.SkipField();
        }

        if (obj == null)
        {
            var __newItem = new Domain.Pelnevik.PelnevikFriend();
            ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
            obj = __newItem;
        }
        return obj;
    }

    /// <summary>
    /// Encodes only Animals of a PelnevikFullGuild, as repeated field 501 holding
    /// PelnevikGuildAnimal messages.
    /// </summary>
    private static void Write(Domain.Pelnevik.PelnevikFullGuild obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type check; subclasses throw and a null obj fails on GetType.
        if (((object)obj).GetType() != typeof(Domain.Pelnevik.PelnevikFullGuild))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.PelnevikFullGuild), ((object)obj).GetType());
        }

        IList<Domain.Pelnevik.PelnevikGuildAnimal> tmp;
        {
            tmp = obj.Animals;
        }

        // Null and empty lists both produce no output for this message.
        if (tmp != null)
        {
            IList<Domain.Pelnevik.PelnevikGuildAnimal> list = tmp;
            foreach (Domain.Pelnevik.PelnevikGuildAnimal current in list)
            {
                // This message uses field 501, not 1001. The Read below matches on the same
                // number, so changing one without the other makes the elements skip as unknown.
                ProtoBuf.ProtoWriter.WriteFieldHeader(501, ProtoBuf.WireType.String, writer);
                // Each guild animal is written inside its own length-delimited frame.
                ProtoBuf.SubItemToken val = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                Write(current, writer);
                ProtoBuf.ProtoWriter.EndSubItem(val, writer);
            }
        }
    }

    /// <summary>
    /// Collects field 501 entries into Animals and skips everything else, returning a new instance
    /// when obj is null.
    /// </summary>
    private static Domain.Pelnevik.PelnevikFullGuild Read(Domain.Pelnevik.PelnevikFullGuild obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // Other field numbers are skipped after the object exists, so unknown data is
            // tolerated.
            if (num != 501)
            {
                if (obj == null)
                {
                    var __newItem = new Domain.Pelnevik.PelnevikFullGuild();
                    ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
                    obj = __newItem;
                }

                reader.SkipField();
                continue;
            }
            if (obj == null)
            {
                var __newItem = new Domain.Pelnevik.PelnevikFullGuild();
                ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
                obj = __newItem;
            }

            // Appends to an existing Animals list, or builds a new one to assign after the loop.
            var __tmp = obj.Animals;
            System.Collections.Generic.IList<Domain.Pelnevik.PelnevikGuildAnimal> __creating =
                __tmp;
            if (__tmp == null)
            {
                __tmp =
                new System.Collections.Generic.List<Domain.Pelnevik.PelnevikGuildAnimal>();
            }

            // Consecutive 501 entries are consumed in a single pass through TryReadFieldHeader.
            int field = reader.FieldNumber;
            do
            {
                System.Collections.Generic.IList<Domain.Pelnevik.PelnevikGuildAnimal> __tmp2 =
                    __tmp;
                ProtoBuf.SubItemToken __token_val =
                    ProtoBuf.ProtoReader.StartSubItem(reader);
                // Each element is decoded into a new PelnevikGuildAnimal through the overload for
                // that type.
                var __newCtx =
                    Read((Domain.Pelnevik.PelnevikGuildAnimal)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(__token_val, reader);

                __tmp2.Add(__newCtx);
            }
            while (reader.TryReadFieldHeader(field));
            // Animals is reassigned only when this call created the list; an existing list was
            // filled in place.
            __creating = __creating == __tmp ? null : __tmp;
            if (__creating != null)
            {
                obj.Animals = __tmp;
            }
        }

        // Guarantees a non-null result even for an empty message.
        if (obj == null)
        {
            var __newItem = new Domain.Pelnevik.PelnevikFullGuild();
            ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
            obj = __newItem;
        }
        return obj;
    }

    /// <summary>
    /// No members are written after the type check, so a PelnevikGame always encodes as an empty
    /// message.
    /// </summary>
    private static void Write(Domain.Pelnevik.PelnevikGame obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(Domain.Pelnevik.PelnevikGame))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.PelnevikGame), ((object)obj).GetType());
        }

    }

    /// <summary>
    /// All fields are skipped. The result is a default PelnevikGame or the passed-in object
    /// unchanged.
    /// </summary>
    private static Domain.Pelnevik.PelnevikGame Read(Domain.Pelnevik.PelnevikGame obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                var __newItem = new Domain.Pelnevik.PelnevikGame();
                ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
                obj = __newItem;
            }

            reader.SkipField();
        }

        if (obj == null)
        {
            var __newItem = new Domain.Pelnevik.PelnevikGame();
            ProtoBuf.ProtoReader.NoteObject(__newItem, reader);
            obj = __newItem;
        }
        return obj;
    }

    /// <summary>
    /// Writes twelve repeated lookup collections under fields 1001 to 1012, then scalar tuning
    /// values and CoreAnimalList under 1013 to 1030. Fields are written in ascending number order.
    /// </summary>
    private static void Write(Domain.Pelnevik.PelnevikGameData obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact type match is required; a subclass throws before anything is written.
        if (((object)obj).GetType() != typeof(Domain.Pelnevik.PelnevikGameData))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Pelnevik.PelnevikGameData), ((object)obj).GetType());
        }

        // BreedTypes is typed as List while most collections here are IList. Both are enumerated
        // the same way, and null or empty writes no field.
        List<Domain.Pelnevik.BreedType> tmp;
        {
            tmp = obj.BreedTypes;
        }

        if (tmp != null)
        {
            List<Domain.Pelnevik.BreedType> list = tmp;
            foreach (Domain.Pelnevik.BreedType current in list)
            {
                // Field 1001 here holds BreedType entries, while PelnevikDataUserFull uses 1001
                // for Animal entries. Field numbers are scoped to each message type.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1001, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken val = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                Write(current, writer);
                ProtoBuf.ProtoWriter.EndSubItem(val, writer);
            }
        }
        IList<Domain.Pelnevik.EventType> tmp2;
        {
            tmp2 = obj.EventTypes;
        }

        if (tmp2 != null)
        {
            IList<Domain.Pelnevik.EventType> list2 = tmp2;
            foreach (Domain.Pelnevik.EventType current2 in list2)
            {
                // EventTypes go under 1002, one length-delimited entry each.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1002, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken val2 = ProtoBuf.ProtoWriter.StartSubItem(current2, writer);
                // Dispatches by overload to the EventType writer; the EventType Read above is the
                // decoding side of those bytes.
                Write(current2, writer);
                ProtoBuf.ProtoWriter.EndSubItem(val2, writer);
            }
        }
        IList<Domain.Pelnevik.ClassType> tmp3;
        {
            tmp3 = obj.ClassTypes;
        }

        if (tmp3 != null)
        {
            IList<Domain.Pelnevik.ClassType> list3 = tmp3;
            foreach (Domain.Pelnevik.ClassType current3 in list3)
            {
                // ClassTypes use field 1003; like every collection here, a null list is skipped.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1003, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken val3 = ProtoBuf.ProtoWriter.StartSubItem(current3, writer);
                Write(current3, writer);
                ProtoBuf.ProtoWriter.EndSubItem(val3, writer);
            }
        }
        IList<Domain.Pelnevik.AnimalColorType> tmp4;
        {
            tmp4 = obj.AnimalColorTypes;
        }

        if (tmp4 != null)
        {
            IList<Domain.Pelnevik.AnimalColorType> list4 = tmp4;
            foreach (Domain.Pelnevik.AnimalColorType current4 in list4)
            {
                // AnimalColorTypes are written under 1004.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1004, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken val4 = ProtoBuf.ProtoWriter.StartSubItem(current4, writer);
                Write(current4, writer);
                ProtoBuf.ProtoWriter.EndSubItem(val4, writer);
            }
        }
        IList<Domain.Pelnevik.AnimalTexture> tmp5;
        {
            tmp5 = obj.AnimalTextures;
        }

        if (tmp5 != null)
        {
            IList<Domain.Pelnevik.AnimalTexture> list5 = tmp5;
            foreach (Domain.Pelnevik.AnimalTexture current5 in list5)
            {
                // AnimalTextures are written under 1005.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1005, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken val5 = ProtoBuf.ProtoWriter.StartSubItem(current5, writer);
                Write(current5, writer);
                ProtoBuf.ProtoWriter.EndSubItem(val5, writer);
            }
        }
        IList<Domain.Pelnevik.AnimalLayerType> tmp6;
        {
            tmp6 = obj.AnimalLayerTypes;
        }

        if (tmp6 != null)
        {
            IList<Domain.Pelnevik.AnimalLayerType> list6 = tmp6;
            foreach (Domain.Pelnevik.AnimalLayerType current6 in list6)
            {
                // AnimalLayerTypes are written under 1006.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1006, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken val6 = ProtoBuf.ProtoWriter.StartSubItem(current6, writer);
                Write(current6, writer);
                ProtoBuf.ProtoWriter.EndSubItem(val6, writer);
            }
        }
        IList<Domain.Pelnevik.AnimalSkinType> tmp7;
        {
            tmp7 = obj.AnimalSkinTypes;
        }

        if (tmp7 != null)
        {
            IList<Domain.Pelnevik.AnimalSkinType> list7 = tmp7;
            foreach (Domain.Pelnevik.AnimalSkinType current7 in list7)
            {
                // AnimalSkinTypes are written under 1007.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1007, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken val7 = ProtoBuf.ProtoWriter.StartSubItem(current7, writer);
                Write(current7, writer);
                ProtoBuf.ProtoWriter.EndSubItem(val7, writer);
            }
        }
        IList<Domain.Pelnevik.AnimalStatType> tmp8;
        {
            tmp8 = obj.AnimalStatTypes;
        }

        if (tmp8 != null)
        {
            IList<Domain.Pelnevik.AnimalStatType> list8 = tmp8;
            foreach (Domain.Pelnevik.AnimalStatType current8 in list8)
            {
                // AnimalStatTypes are written under 1008.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1008, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken val8 = ProtoBuf.ProtoWriter.StartSubItem(current8, writer);
                Write(current8, writer);
                ProtoBuf.ProtoWriter.EndSubItem(val8, writer);
            }
        }
        IList<Domain.Pelnevik.AnimalMeshType> tmp9;
        {
            tmp9 = obj.AnimalMeshTypes;
        }

        if (tmp9 != null)
        {
            IList<Domain.Pelnevik.AnimalMeshType> list9 = tmp9;
            foreach (Domain.Pelnevik.AnimalMeshType current9 in list9)
            {
                // AnimalMeshTypes are written under 1009.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1009, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken val9 = ProtoBuf.ProtoWriter.StartSubItem(current9, writer);
                Write(current9, writer);
                ProtoBuf.ProtoWriter.EndSubItem(val9, writer);
            }
        }
        IList<Domain.Pelnevik.AnimalTrainType> tmp10;
        {
            tmp10 = obj.AnimalTrainTypes;
        }

        if (tmp10 != null)
        {
            IList<Domain.Pelnevik.AnimalTrainType> list10 = tmp10;
            foreach (Domain.Pelnevik.AnimalTrainType current10 in list10)
            {
                // AnimalTrainTypes are written under 1010.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1010, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken val10 = ProtoBuf.ProtoWriter.StartSubItem(current10, writer);
                Write(current10, writer);
                ProtoBuf.ProtoWriter.EndSubItem(val10, writer);
            }
        }
        IList<Domain.Pelnevik.EventGroupType> tmp11;
        {
            tmp11 = obj.EventGroupTypes;
        }

        if (tmp11 != null)
        {
            IList<Domain.Pelnevik.EventGroupType> list11 = tmp11;
            foreach (Domain.Pelnevik.EventGroupType current11 in list11)
            {
                // EventGroupTypes are written under 1011.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1011, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken val11 = ProtoBuf.ProtoWriter.StartSubItem(current11, writer);
                Write(current11, writer);
                ProtoBuf.ProtoWriter.EndSubItem(val11, writer);
            }
        }
        IList<Domain.Pelnevik.SpeciesType> tmp12;
        {
            tmp12 = obj.SpeciesTypes;
        }

        if (tmp12 != null)
        {
            IList<Domain.Pelnevik.SpeciesType> list12 = tmp12;
            foreach (Domain.Pelnevik.SpeciesType current12 in list12)
            {
                // SpeciesTypes close the collection block at 1012.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1012, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken val12 = ProtoBuf.ProtoWriter.StartSubItem(current12, writer);
                Write(current12, writer);
                ProtoBuf.ProtoWriter.EndSubItem(val12, writer);
            }
        }
        // From here the scalars are written with no comparison against a default value, so each
        // one appears on the wire even when it is zero.
        float randomBreedingSkinChance = obj.RandomBreedingSkinChance;
        // Floats use Fixed32: four bytes holding the IEEE 754 single, whatever the value, so 0.5
        // costs as much as 0.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1013, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(randomBreedingSkinChance, writer);
        int num = obj.TrainsPerDay;
        // Ints use the Variant wire type. Small non-negative values take one byte, so TrainsPerDay
        // 3 is the single byte 0x03 after the header, while a negative int32 is sign-extended and
        // takes ten bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1014, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        int num2 = obj.TurnsPerYear;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1015, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        // SubscriberExtraTrains is written as a varint int32 under 1016.
        int num3 = obj.SubscriberExtraTrains;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1016, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
        // SubscriberTrainBonusPercent is written as a Fixed32 float under 1017.
        float subscriberTrainBonusPercent = obj.SubscriberTrainBonusPercent;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1017, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(subscriberTrainBonusPercent, writer);
        float baseTrainAmount = obj.BaseTrainAmount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1018, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(baseTrainAmount, writer);
        // The two energy cost reductions, 1019 and 1020, are varint int32 values.
        int num4 = obj.SubscriberTrainingEnergyCostReduction;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1019, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
        int num5 = obj.SubscriberEventingEnergyCostReduction;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1020, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num5, writer);
        // The short fields use WriteInt16, but the wire type is still Variant, so on the wire they
        // look like any other varint.
        short maxAnimalEnergy = obj.MaxAnimalEnergy;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1021, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt16(maxAnimalEnergy, writer);
        // EnergyRegenPerTurn follows as another Variant-encoded short under 1022.
        short energyRegenPerTurn = obj.EnergyRegenPerTurn;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1022, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt16(energyRegenPerTurn, writer);
        // Six float breeding parameters follow at 1023 to 1028, each as Fixed32.
        float breedingStatRangePercent = obj.BreedingStatRangePercent;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1023, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(breedingStatRangePercent, writer);
        float breedingParentStatPercent = obj.BreedingParentStatPercent;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1024, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(breedingParentStatPercent, writer);
        float breedingParentOnlyStatChance = obj.BreedingParentOnlyStatChance;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1025, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(breedingParentOnlyStatChance, writer);
        float breedingParentOnlyStatOtherParentContribution = obj.BreedingParentOnlyStatOtherParentContribution;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1026, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(breedingParentOnlyStatOtherParentContribution, writer);
        float breedingFoundationStatBonusPercent = obj.BreedingFoundationStatBonusPercent;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1027, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(breedingFoundationStatBonusPercent, writer);
        // BreedingMaleChance is the last float, at 1028.
        float breedingMaleChance = obj.BreedingMaleChance;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1028, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(breedingMaleChance, writer);
        // CoreAnimalList sits between the scalar fields at 1029. Its entries are repeated Animal
        // messages written by the same Animal overload as PelnevikDataUserFull.Animals.
        List<Domain.Pelnevik.Animal> tmp13;
        {
            tmp13 = obj.CoreAnimalList;
        }

        if (tmp13 != null)
        {
            List<Domain.Pelnevik.Animal> list13 = tmp13;
            foreach (Domain.Pelnevik.Animal current13 in list13)
            {
                // Each core animal gets its own field 1029 header and length-delimited frame.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1029, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken val13 = ProtoBuf.ProtoWriter.StartSubItem(current13, writer);
                Write(current13, writer);
                ProtoBuf.ProtoWriter.EndSubItem(val13, writer);
            }
        }
        // MaxFreeAnimals is the last field written, at 1030, as a varint int32.
        int num6 = obj.MaxFreeAnimals;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1030, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num6, writer);
    }
}
