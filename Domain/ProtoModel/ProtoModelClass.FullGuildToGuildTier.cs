public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes a FullGuild as a protobuf message: an optional subtype block first, then Data as
    /// field 1 and each item of Members, Tiers and Applications as repeated fields 2, 3 and 4. Each
    /// nested object is framed by StartSubItem and EndSubItem, which give it a length prefix so a
    /// reader knows where it ends. A null Data or null list is simply left out. An empty list also
    /// writes nothing, so a reader cannot tell an empty list from a null one.
    /// </summary>
    private static void Write(Domain.Guilds.FullGuild value, ProtoBuf.ProtoWriter dest)
    {
        {
            // The `as` cast yields null for any value that is not a PelnevikFullGuild or a
            // subclass of it, so the test below takes the subtype branch only for that family.
            Domain.Pelnevik.PelnevikFullGuild tmp = value as Domain.Pelnevik.PelnevikFullGuild;
            if (tmp is Domain.Pelnevik.PelnevikFullGuild)
            {
                // Field 30876 marks the subtype block and is written ahead of the base fields.
                // Protobuf allows fields in any order, and because this header comes first, Read
                // below meets it while its value is still null and takes the no-Merge path. The
                // header needs three bytes: (30876 << 3) | 2 = 247010, which is above 16383 and
                // below 2097152.
                ProtoBuf.ProtoWriter.WriteFieldHeader(30876, ProtoBuf.WireType.String, dest);
                // The subtype's own fields go inside this length-delimited block through the
                // PelnevikFullGuild overload of Write. The base fields that follow are written
                // outside the block, at this message's own level.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, dest); Write(tmp, dest); ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            } else if(value.GetType() != typeof(Domain.Guilds.FullGuild))
            {
                // A type that derives from FullGuild but has no field number in this model is
                // rejected with an exception rather than written as the base type.
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Guilds.FullGuild), value.GetType());
            }
        }
        Domain.Guilds.Guild tmpData = value.Data;
        if (tmpData != null)
        {
            // Field 1 holds the nested Guild as a length-delimited sub-message.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            // When Data is a PelnevikGuild, Write(Guild) emits its own subtype block 30491 first,
            // all inside this sub-item.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmpData, dest); Write(tmpData, dest); ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        System.Collections.Generic.IList<Domain.Guilds.GuildMember> tmpMembers = value.Members;
        if (tmpMembers != null)
        {
            System.Collections.Generic.IList<Domain.Guilds.GuildMember> members = tmpMembers;
            {
                // Each member becomes its own field-2 entry with its own header and length prefix.
                // Protobuf has no list wrapper, so the count is implied by how many field-2
                // entries appear: three members give three entries.
                foreach (Domain.Guilds.GuildMember members_item in members)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(members_item, dest); Write(members_item, dest); ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        System.Collections.Generic.IList<Domain.Guilds.GuildTier> tmpTiers = value.Tiers;
        if (tmpTiers != null)
        {
            System.Collections.Generic.IList<Domain.Guilds.GuildTier> tiers = tmpTiers;
            {
                // Tiers follow members here, but the Read loop accepts fields in any order, so
                // this order is only how the writer lays them out.
                foreach (Domain.Guilds.GuildTier tiers_item in tiers)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tiers_item, dest); Write(tiers_item, dest); ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        System.Collections.Generic.IList<Domain.Guilds.GuildApplication> tmpApplications = value.Applications;
        if (tmpApplications != null)
        {
            System.Collections.Generic.IList<Domain.Guilds.GuildApplication> applications = tmpApplications;
            {
                foreach (Domain.Guilds.GuildApplication applications_item in applications)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(applications_item, dest); Write(applications_item, dest); ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
    }
    /// <summary>
    /// Reads the fields of one FullGuild message until ReadFieldHeader returns 0 at the end of the
    /// sub-item or stream. A non-null value is merged into: scalar and Data fields are updated and
    /// lists are appended to, so reading into a populated object does not clear it. A null value
    /// makes the method create the instance itself.
    /// </summary>
    private static Domain.Guilds.FullGuild Read(Domain.Guilds.FullGuild value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // Headers are handled in stream order, not sorted. A field that appears again later simply
        // passes through the switch again.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // The instance is created on the first field and registered with the reader
                    // through NoteObject before any field is filled in.
                    if (value == null) { value = new Domain.Guilds.FullGuild(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        // The current Data is passed in, so a second field-1 entry merges into the
                        // same Guild instead of replacing it. Example: one entry carrying Id 5 and
                        // a later one carrying only Name give a single Guild with both values.
                        Domain.Guilds.Guild tmpData = value.Data;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        Domain.Guilds.Guild newData = Read(tmpData, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // The result can be a different object from tmpData when the nested read
                        // met a subtype block and merged into a new PelnevikGuild, which is why
                        // the property is assigned again.
                        if(newData != null) value.Data = newData;
                    }
                    continue;
                case 2:
                    if (value == null) { value = new Domain.Guilds.FullGuild(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        System.Collections.Generic.IList<Domain.Guilds.GuildMember> tmp = value.Members;
                        // The original reference is kept so that the property is assigned only
                        // when a new List had to be created. Otherwise, items are added in place
                        // to the list the object already holds.
                        System.Collections.Generic.IList<Domain.Guilds.GuildMember> _tmp = tmp;
                        if (tmp == null)
                        {
                            tmp = new System.Collections.Generic.List<Domain.Guilds.GuildMember>();
                        }
                        // FieldNumber is the number of the header just read, 2 here. The do/while
                        // uses it so that TryReadFieldHeader keeps consuming consecutive entries
                        // with that number without going back through the switch.
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each entry is read with a null starting value, so every entry builds
                            // a new GuildMember instead of merging into a previous one.
                            Domain.Guilds.GuildMember item = Read((Domain.Guilds.GuildMember)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            // Items are appended. Example: with stream order 2, 2, 3, 2, this loop
                            // adds two members and then a tier is read. The switch then returns
                            // here, and since Members now holds the list from the first pass, the
                            // third member joins that same list.
                            tmp.Add(item);
                        }
                        while (source.TryReadFieldHeader(field));
                        if (!object.ReferenceEquals(_tmp, tmp)) value.Members = tmp;
                    }
                    continue;
                case 3:
                    if (value == null) { value = new Domain.Guilds.FullGuild(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        // Tiers use the same append-and-assign pattern as Members, keyed on field
                        // 3.
                        System.Collections.Generic.IList<Domain.Guilds.GuildTier> tmp = value.Tiers;
                        System.Collections.Generic.IList<Domain.Guilds.GuildTier> _tmp = tmp;
                        if (tmp == null)
                        {
                            tmp = new System.Collections.Generic.List<Domain.Guilds.GuildTier>();
                        }
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            Domain.Guilds.GuildTier item = Read((Domain.Guilds.GuildTier)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            tmp.Add(item);
                        }
                        while (source.TryReadFieldHeader(field));
                        if (!object.ReferenceEquals(_tmp, tmp)) value.Tiers = tmp;
                    }
                    continue;
                case 4:
                    if (value == null) { value = new Domain.Guilds.FullGuild(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        // Applications use the same pattern on field 4, each item starting from
                        // null.
                        System.Collections.Generic.IList<Domain.Guilds.GuildApplication> tmp = value.Applications;
                        System.Collections.Generic.IList<Domain.Guilds.GuildApplication> _tmp = tmp;
                        if (tmp == null)
                        {
                            tmp = new System.Collections.Generic.List<Domain.Guilds.GuildApplication>();
                        }
                        int field = source.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            Domain.Guilds.GuildApplication item = Read((Domain.Guilds.GuildApplication)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                            tmp.Add(item);
                        }
                        while (source.TryReadFieldHeader(field));
                        if (!object.ReferenceEquals(_tmp, tmp)) value.Applications = tmp;
                    }
                    continue;
                case 30876:
                    {
                        // This path runs when base fields were read before the subtype block. A
                        // fresh PelnevikFullGuild is registered with the reader, and Merge carries
                        // the already read base fields over into it. The base instance is then
                        // replaced, so callers must use the returned value, not the one they
                        // passed in.
                        if (value != null && !(value is Domain.Pelnevik.PelnevikFullGuild))
                        {
                            Domain.Pelnevik.PelnevikFullGuild subValue = new Domain.Pelnevik.PelnevikFullGuild();
                            ProtoBuf.ProtoReader.NoteObject(subValue, source);
                            value = (Domain.Guilds.FullGuild)ProtoBuf.ProtoReader.Merge(source, value, subValue);
                        }
                        // When value is still null, the cast yields null and the nested Read
                        // creates the PelnevikFullGuild itself. If the subtype block comes first, no
                        // Merge is needed.
                        Domain.Pelnevik.PelnevikFullGuild tmp = (Domain.Pelnevik.PelnevikFullGuild)value;
                        // StartSubItem bounds the nested Read to the block's length, so its loop
                        // stops at the block boundary and this outer loop resumes with the next
                        // base field.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        Domain.Pelnevik.PelnevikFullGuild newValue = Read(tmp, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // From here on, value is a PelnevikFullGuild, so base fields that come
                        // after the block are stored on the subtype instance. Example: stream
                        // order 30876, 1, 2 gives a PelnevikFullGuild with Data and one member.
                        value = newValue;
                    }
                    continue;
                default:
                    // An unknown field number still forces an instance to exist. SkipField then
                    // discards the payload according to its wire type, so the next header is read
                    // from the right position.
                    if (value == null) { value = new Domain.Guilds.FullGuild(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    continue;
            }
        }
        // An empty message with no fields at all still yields a new FullGuild instead of null.
        if (value == null) { value = new Domain.Guilds.FullGuild(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes a Guild: subtype block 30491 first, then fields 1 to 7. Id, OwnerId, GuildTypeId and
    /// Money are written every time, even when zero, while Name, OwnerName and MessageOfTheDay are
    /// left out when null.
    /// </summary>
    private static void Write(Domain.Guilds.Guild value, ProtoBuf.ProtoWriter dest)
    {
        {
            Domain.Pelnevik.PelnevikGuild tmp = value as Domain.Pelnevik.PelnevikGuild;
            if (tmp is Domain.Pelnevik.PelnevikGuild)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(30491, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, dest); Write(tmp, dest); ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            } else if(value.GetType() != typeof(Domain.Guilds.Guild))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Guilds.Guild), value.GetType());
            }
        }
        long tmpId = value.Id;
        // Int64 with the Variant wire type is a plain varint, not zigzag. Id 5 becomes header byte
        // 0x08 ((1 << 3) | 0) followed by 0x05, but any negative value takes ten bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(tmpId, dest);
        string tmpName = value.Name;
        if (tmpName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            // An empty string is still written, as a zero-length field, so it reads back as empty
            // rather than being left unset.
            ProtoBuf.ProtoWriter.WriteString(tmpName, dest);
        }
        long tmpOwnerId = value.OwnerId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(tmpOwnerId, dest);
        string tmpOwnerName = value.OwnerName;
        if (tmpOwnerName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmpOwnerName, dest);
        }
        int tmpGuildTypeId = value.GuildTypeId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        // A negative GuildTypeId is sign-extended to 64 bits and also takes ten bytes.
        ProtoBuf.ProtoWriter.WriteInt32(tmpGuildTypeId, dest);
        string tmpMessageOfTheDay = value.MessageOfTheDay;
        if (tmpMessageOfTheDay != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmpMessageOfTheDay, dest);
        }
        long tmpMoney = value.Money;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(tmpMoney, dest);
    }
    /// <summary>
    /// Reads a Guild with the same loop shape as the FullGuild read. Scalar cases overwrite, so
    /// when a field appears twice the last value wins: Id 3 followed by Id 9 leaves Id 9.
    /// </summary>
    private static Domain.Guilds.Guild Read(Domain.Guilds.Guild value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == null) { value = new Domain.Guilds.Guild(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.Id = source.ReadInt64();
                    continue;
                case 2:
                    if (value == null) { value = new Domain.Guilds.Guild(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        string newValue = source.ReadString();
                        // A null from ReadString leaves Name as it was, so merging into an
                        // existing Guild keeps the earlier name.
                        if(newValue != null) value.Name = newValue;
                    }
                    continue;
                case 3:
                    if (value == null) { value = new Domain.Guilds.Guild(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.OwnerId = source.ReadInt64();
                    continue;
                case 4:
                    if (value == null) { value = new Domain.Guilds.Guild(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        string newValue = source.ReadString();
                        if(newValue != null) value.OwnerName = newValue;
                    }
                    continue;
                case 5:
                    if (value == null) { value = new Domain.Guilds.Guild(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.GuildTypeId = source.ReadInt32();
                    continue;
                case 6:
                    if (value == null) { value = new Domain.Guilds.Guild(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        string newValue = source.ReadString();
                        if(newValue != null) value.MessageOfTheDay = newValue;
                    }
                    continue;
                case 7:
                    if (value == null) { value = new Domain.Guilds.Guild(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.Money = source.ReadInt64();
                    continue;
                // Same subtype handling as in the FullGuild read, here with 30491 and
                // PelnevikGuild. Base fields read before this block are carried by Merge onto the
                // new PelnevikGuild.
                case 30491:
                    {
                        if (value != null && !(value is Domain.Pelnevik.PelnevikGuild))
                        {
                            Domain.Pelnevik.PelnevikGuild subValue = new Domain.Pelnevik.PelnevikGuild();
                            ProtoBuf.ProtoReader.NoteObject(subValue, source);
                            value = (Domain.Guilds.Guild)ProtoBuf.ProtoReader.Merge(source, value, subValue);
                        }
                        // If no field came before the block, value is null, tmp is null, and
                        // Read(PelnevikGuild) starts from nothing.
                        Domain.Pelnevik.PelnevikGuild tmp = (Domain.Pelnevik.PelnevikGuild)value;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        Domain.Pelnevik.PelnevikGuild newValue = Read(tmp, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        value = newValue;
                    }
                    continue;
                default:
                    if (value == null) { value = new Domain.Guilds.Guild(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    continue;
            }
        }
        // A zero-length Guild sub-message still produces a default Guild.
        if (value == null) { value = new Domain.Guilds.Guild(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// GuildAction has no serialized members, so a plain GuildAction produces a zero-length
    /// sub-message. Any subclass is rejected with an exception because none is mapped.
    /// </summary>
    private static void Write(Domain.Guilds.GuildAction value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(Domain.Guilds.GuildAction))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Guilds.GuildAction), value.GetType());
        }
    }
    /// <summary>
    /// Every field is skipped. The result is the instance passed in, unchanged, or a new default
    /// GuildAction, whatever the stream holds.
    /// </summary>
    private static Domain.Guilds.GuildAction Read(Domain.Guilds.GuildAction value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                default:
                    if (value == null) { value = new Domain.Guilds.GuildAction(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    continue;
            }
        }
        if (value == null) { value = new Domain.Guilds.GuildAction(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes a GuildApplication: subtype block 30929 first, then Id, GuildId and UserId every
    /// time, and Name, Message and GuildName only when non-null. The numbers are not grouped by
    /// type: UserId is field 5, between the strings at 4 and 6.
    /// </summary>
    private static void Write(Domain.Guilds.GuildApplication value, ProtoBuf.ProtoWriter dest)
    {
        {
            Domain.Pelnevik.PelnevikGuildApplication tmp = value as Domain.Pelnevik.PelnevikGuildApplication;
            if (tmp is Domain.Pelnevik.PelnevikGuildApplication)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(30929, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, dest); Write(tmp, dest); ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            } else if(value.GetType() != typeof(Domain.Guilds.GuildApplication))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Guilds.GuildApplication), value.GetType());
            }
        }
        long tmpId = value.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(tmpId, dest);
        long tmpGuildId = value.GuildId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(tmpGuildId, dest);
        string tmpName = value.Name;
        if (tmpName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmpName, dest);
        }
        string tmpMessage = value.Message;
        if (tmpMessage != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmpMessage, dest);
        }
        long tmpUserId = value.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(tmpUserId, dest);
        string tmpGuildName = value.GuildName;
        if (tmpGuildName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmpGuildName, dest);
        }
    }
    /// <summary>
    /// Reads a GuildApplication field by field. When called from the FullGuild list loop, value
    /// starts as null, so the first field creates the instance.
    /// </summary>
    private static Domain.Guilds.GuildApplication Read(Domain.Guilds.GuildApplication value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == null) { value = new Domain.Guilds.GuildApplication(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.Id = source.ReadInt64();
                    continue;
                case 2:
                    if (value == null) { value = new Domain.Guilds.GuildApplication(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.GuildId = source.ReadInt64();
                    continue;
                case 3:
                    if (value == null) { value = new Domain.Guilds.GuildApplication(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        string newValue = source.ReadString();
                        if(newValue != null) value.Name = newValue;
                    }
                    continue;
                case 4:
                    if (value == null) { value = new Domain.Guilds.GuildApplication(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        string newValue = source.ReadString();
                        if(newValue != null) value.Message = newValue;
                    }
                    continue;
                case 5:
                    if (value == null) { value = new Domain.Guilds.GuildApplication(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.UserId = source.ReadInt64();
                    continue;
                case 6:
                    if (value == null) { value = new Domain.Guilds.GuildApplication(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        string newValue = source.ReadString();
                        if(newValue != null) value.GuildName = newValue;
                    }
                    continue;
                // Subtype block for PelnevikGuildApplication. Fields 1 to 6 that came earlier are
                // carried over by Merge, and those that come later land on the subtype instance.
                case 30929:
                    {
                        if (value != null && !(value is Domain.Pelnevik.PelnevikGuildApplication))
                        {
                            Domain.Pelnevik.PelnevikGuildApplication subValue = new Domain.Pelnevik.PelnevikGuildApplication();
                            ProtoBuf.ProtoReader.NoteObject(subValue, source);
                            value = (Domain.Guilds.GuildApplication)ProtoBuf.ProtoReader.Merge(source, value, subValue);
                        }
                        Domain.Pelnevik.PelnevikGuildApplication tmp = (Domain.Pelnevik.PelnevikGuildApplication)value;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        Domain.Pelnevik.PelnevikGuildApplication newValue = Read(tmp, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        value = newValue;
                    }
                    continue;
                default:
                    // Unknown numbers are skipped after the instance exists, so extra fields from
                    // another writer do not stop the read.
                    if (value == null) { value = new Domain.Guilds.GuildApplication(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    continue;
            }
        }
        // An application entry with an empty body still adds a default GuildApplication to the
        // list.
        if (value == null) { value = new Domain.Guilds.GuildApplication(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes a GuildMember: subtype block 30715 first, then the numeric fields 1 to 4 every time
    /// and the strings 5 to 7 when non-null. Tier (field 4) and TierName (field 7) are stored
    /// independently, and nothing here checks them against a GuildTier.
    /// </summary>
    private static void Write(Domain.Guilds.GuildMember value, ProtoBuf.ProtoWriter dest)
    {
        {
            Domain.Pelnevik.PelnevikGuildMember tmp = value as Domain.Pelnevik.PelnevikGuildMember;
            if (tmp is Domain.Pelnevik.PelnevikGuildMember)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(30715, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, dest); Write(tmp, dest); ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            } else if(value.GetType() != typeof(Domain.Guilds.GuildMember))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Guilds.GuildMember), value.GetType());
            }
        }
        long tmpId = value.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(tmpId, dest);
        long tmpUserId = value.UserId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(tmpUserId, dest);
        long tmpGuildId = value.GuildId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(tmpGuildId, dest);
        int tmpTier = value.Tier;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        // Tier is an int32 varint: small values such as 2 take one byte after the header 0x20 ((4
        // << 3) | 0).
        ProtoBuf.ProtoWriter.WriteInt32(tmpTier, dest);
        string tmpName = value.Name;
        if (tmpName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmpName, dest);
        }
        string tmpGuildName = value.GuildName;
        if (tmpGuildName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmpGuildName, dest);
        }
        string tmpTierName = value.TierName;
        if (tmpTierName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmpTierName, dest);
        }
    }
    /// <summary>
    /// Reads a GuildMember in the same way: numeric fields overwrite, and a null string leaves its
    /// property untouched.
    /// </summary>
    private static Domain.Guilds.GuildMember Read(Domain.Guilds.GuildMember value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == null) { value = new Domain.Guilds.GuildMember(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.Id = source.ReadInt64();
                    continue;
                case 2:
                    if (value == null) { value = new Domain.Guilds.GuildMember(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.UserId = source.ReadInt64();
                    continue;
                case 3:
                    if (value == null) { value = new Domain.Guilds.GuildMember(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.GuildId = source.ReadInt64();
                    continue;
                case 4:
                    if (value == null) { value = new Domain.Guilds.GuildMember(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    value.Tier = source.ReadInt32();
                    continue;
                case 5:
                    if (value == null) { value = new Domain.Guilds.GuildMember(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        string newValue = source.ReadString();
                        if(newValue != null) value.Name = newValue;
                    }
                    continue;
                case 6:
                    if (value == null) { value = new Domain.Guilds.GuildMember(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        string newValue = source.ReadString();
                        if(newValue != null) value.GuildName = newValue;
                    }
                    continue;
                case 7:
                    if (value == null) { value = new Domain.Guilds.GuildMember(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    {
                        string newValue = source.ReadString();
                        if(newValue != null) value.TierName = newValue;
                    }
                    continue;
                // Subtype block for PelnevikGuildMember, handled like the other subtype cases. The
                // returned instance replaces value, so the list in FullGuild receives the subtype
                // object.
                case 30715:
                    {
                        if (value != null && !(value is Domain.Pelnevik.PelnevikGuildMember))
                        {
                            Domain.Pelnevik.PelnevikGuildMember subValue = new Domain.Pelnevik.PelnevikGuildMember();
                            ProtoBuf.ProtoReader.NoteObject(subValue, source);
                            value = (Domain.Guilds.GuildMember)ProtoBuf.ProtoReader.Merge(source, value, subValue);
                        }
                        Domain.Pelnevik.PelnevikGuildMember tmp = (Domain.Pelnevik.PelnevikGuildMember)value;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        Domain.Pelnevik.PelnevikGuildMember newValue = Read(tmp, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        value = newValue;
                    }
                    continue;
                default:
                    if (value == null) { value = new Domain.Guilds.GuildMember(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    continue;
            }
        }
        // An empty member message still yields a default GuildMember, so a list entry never comes
        // back null from this path.
        if (value == null) { value = new Domain.Guilds.GuildMember(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Writes a GuildTier: subtype block 30789 first, then Id, Tier, GuildId and Flags every time,
    /// and Name only when non-null.
    /// </summary>
    private static void Write(Domain.Guilds.GuildTier value, ProtoBuf.ProtoWriter dest)
    {
        {
            Domain.Pelnevik.PelnevikGuildTier tmp = value as Domain.Pelnevik.PelnevikGuildTier;
            if (tmp is Domain.Pelnevik.PelnevikGuildTier)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(30789, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, dest); Write(tmp, dest); ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            } else if(value.GetType() != typeof(Domain.Guilds.GuildTier))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Guilds.GuildTier), value.GetType());
            }
        }
        long tmpId = value.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(tmpId, dest);
        string tmpName = value.Name;
        if (tmpName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmpName, dest);
        }
        int tmpTier = value.Tier;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tmpTier, dest);
        long tmpGuildId = value.GuildId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(tmpGuildId, dest);
        int tmpFlags = value.Flags;
        // Flags goes out as an int32 varint. Flags = 3 is header 0x28 ((5 << 3) | 0) then 0x03,
        // while a value with bit 31 set is negative and takes ten bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(tmpFlags, dest);
    }
}
