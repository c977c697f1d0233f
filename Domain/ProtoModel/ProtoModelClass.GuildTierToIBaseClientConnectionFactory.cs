using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelClass : TypeModel {
    /// <summary>
    /// Reads a GuildTier message and creates the instance lazily when the first field arrives. A
    /// non-null value passed in is filled in place rather than replaced.
    /// </summary>
    private static Domain.Guilds.GuildTier Read(Domain.Guilds.GuildTier value, ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 at the end of the message or current sub-item, which ends the
        // loop.
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                case 1:
                    // NoteObject registers the new instance with the reader before any field is
                    // set, so reference tracking resolves to this same object.
                    if (value == null) { value = new Domain.Guilds.GuildTier(); ProtoReader.NoteObject(value, source); }
                    value.Id = source.ReadInt64();
                    continue;
                case 2:
                    if (value == null) { value = new Domain.Guilds.GuildTier(); ProtoReader.NoteObject(value, source); }
                    string name = source.ReadString();
                    // A null string leaves the current Name untouched, so reading into an existing
                    // tier keeps its name when the field carries no value.
                    if (name != null) value.Name = name;
                    continue;
                case 3:
                    if (value == null) { value = new Domain.Guilds.GuildTier(); ProtoReader.NoteObject(value, source); }
                    value.Tier = source.ReadInt32();
                    continue;
                case 4:
                    if (value == null) { value = new Domain.Guilds.GuildTier(); ProtoReader.NoteObject(value, source); }
                    value.GuildId = source.ReadInt64();
                    continue;
                case 5:
                    if (value == null) { value = new Domain.Guilds.GuildTier(); ProtoReader.NoteObject(value, source); }
                    value.Flags = source.ReadInt32();
                    continue;
                // Field 30789 carries the PelnevikGuildTier part of the message. Fields read
                // before it may already have built a plain GuildTier, which then has to become the
                // subtype.
                case 30789:
                    if (value != null)
                    {
                        // Only a plain GuildTier is converted. An instance that is already a
                        // PelnevikGuildTier is reused as is.
                        if (!(value is Domain.Pelnevik.PelnevikGuildTier))
                        {
                            Domain.Pelnevik.PelnevikGuildTier created = new Domain.Pelnevik.PelnevikGuildTier();
                            // The subtype instance is noted before the merge, so later references
                            // point at it and not at the base instance being replaced.
                            ProtoReader.NoteObject(created, source);
                            // Merge carries the base fields read so far (Id, Name, Tier, GuildId,
                            // Flags) over into the subtype instance. Without it those fields would
                            // be lost on conversion.
                            value = (Domain.Guilds.GuildTier)ProtoReader.Merge(source, value, created);
                        }
                    }
                    // When no field came before 30789, value is still null here. The cast passes
                    // null on, and the subtype Read creates the instance itself.
                    Domain.Pelnevik.PelnevikGuildTier pelnevik = (Domain.Pelnevik.PelnevikGuildTier)(object)value;
                    // StartSubItem and EndSubItem must pair. The subtype Read stops at the end of
                    // the sub-item, not the outer message, and the token restores the outer limit
                    // so base fields after it are still read.
                    ProtoBuf.SubItemToken __token2 = ProtoReader.StartSubItem(source);
                    Domain.Pelnevik.PelnevikGuildTier pelnevik2 = Read((Domain.Pelnevik.PelnevikGuildTier)(object)pelnevik, source);
                    ProtoReader.EndSubItem(__token2, source);
                    // From here on value holds the subtype, so any base fields that follow are set
                    // on the PelnevikGuildTier.
                    value = (Domain.Guilds.GuildTier)(object)pelnevik2;
                    continue;
                default:
                    // Unknown fields are skipped, but the instance is still created first. A
                    // message holding only unknown fields therefore yields an object, not null.
                    if (value == null) { value = new Domain.Guilds.GuildTier(); ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        // A message with no fields at all still returns a new GuildTier, so this method never
        // returns null.
        if (value == null) { value = new Domain.Guilds.GuildTier(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// GuildType has no serialized members, so Write emits nothing. Only the exact type is
    /// accepted. A subclass instance throws rather than being written as its base with its own data
    /// dropped.
    /// </summary>
    private static void Write(Domain.Guilds.GuildType value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.Guilds.GuildType))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Guilds.GuildType), value.GetType());
    }
    /// <summary>
    /// Every field is unknown to this type and gets skipped. An empty message yields a new
    /// GuildType. The Genrpg types, SocketUtils and ClientServerConstants below follow the same
    /// read and write pattern.
    /// </summary>
    private static Domain.Guilds.GuildType Read(Domain.Guilds.GuildType value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) { value = new Domain.Guilds.GuildType(); ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        if (value == null) { value = new Domain.Guilds.GuildType(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// This uses the same exact-type rule as GuildType: it writes nothing and throws on any
    /// subclass.
    /// </summary>
    private static void Write(Domain.Genrpg.GenrpgAssets value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.Genrpg.GenrpgAssets))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Genrpg.GenrpgAssets), value.GetType());
    }
    private static Domain.Genrpg.GenrpgAssets Read(Domain.Genrpg.GenrpgAssets value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) { value = new Domain.Genrpg.GenrpgAssets(); ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        if (value == null) { value = new Domain.Genrpg.GenrpgAssets(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    private static void Write(Domain.Genrpg.GenrpgCharacter value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.Genrpg.GenrpgCharacter))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Genrpg.GenrpgCharacter), value.GetType());
    }
    private static Domain.Genrpg.GenrpgCharacter Read(Domain.Genrpg.GenrpgCharacter value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) { value = new Domain.Genrpg.GenrpgCharacter(); ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        if (value == null) { value = new Domain.Genrpg.GenrpgCharacter(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    private static void Write(Domain.Genrpg.GenrpgCharacterStub value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.Genrpg.GenrpgCharacterStub))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Genrpg.GenrpgCharacterStub), value.GetType());
    }
    private static Domain.Genrpg.GenrpgCharacterStub Read(Domain.Genrpg.GenrpgCharacterStub value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) { value = new Domain.Genrpg.GenrpgCharacterStub(); ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        if (value == null) { value = new Domain.Genrpg.GenrpgCharacterStub(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    private static void Write(Domain.Genrpg.GenrpgConstants value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.Genrpg.GenrpgConstants))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Genrpg.GenrpgConstants), value.GetType());
    }
    private static Domain.Genrpg.GenrpgConstants Read(Domain.Genrpg.GenrpgConstants value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) { value = new Domain.Genrpg.GenrpgConstants(); ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        if (value == null) { value = new Domain.Genrpg.GenrpgConstants(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    private static void Write(Domain.Genrpg.GenrpgDataUser value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.Genrpg.GenrpgDataUser))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Genrpg.GenrpgDataUser), value.GetType());
    }
    private static Domain.Genrpg.GenrpgDataUser Read(Domain.Genrpg.GenrpgDataUser value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) { value = new Domain.Genrpg.GenrpgDataUser(); ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        if (value == null) { value = new Domain.Genrpg.GenrpgDataUser(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    private static void Write(Domain.Genrpg.GenrpgFriend value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.Genrpg.GenrpgFriend))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Genrpg.GenrpgFriend), value.GetType());
    }
    private static Domain.Genrpg.GenrpgFriend Read(Domain.Genrpg.GenrpgFriend value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) { value = new Domain.Genrpg.GenrpgFriend(); ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        if (value == null) { value = new Domain.Genrpg.GenrpgFriend(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    private static void Write(Domain.Genrpg.GenrpgGame value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.Genrpg.GenrpgGame))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Genrpg.GenrpgGame), value.GetType());
    }
    private static Domain.Genrpg.GenrpgGame Read(Domain.Genrpg.GenrpgGame value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) { value = new Domain.Genrpg.GenrpgGame(); ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        if (value == null) { value = new Domain.Genrpg.GenrpgGame(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    private static void Write(Domain.Genrpg.GenrpgGameData value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.Genrpg.GenrpgGameData))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Genrpg.GenrpgGameData), value.GetType());
    }
    private static Domain.Genrpg.GenrpgGameData Read(Domain.Genrpg.GenrpgGameData value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) { value = new Domain.Genrpg.GenrpgGameData(); ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        if (value == null) { value = new Domain.Genrpg.GenrpgGameData(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    private static void Write(Domain.Genrpg.GenrpgInterfaces value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.Genrpg.GenrpgInterfaces))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Genrpg.GenrpgInterfaces), value.GetType());
    }
    private static Domain.Genrpg.GenrpgInterfaces Read(Domain.Genrpg.GenrpgInterfaces value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) { value = new Domain.Genrpg.GenrpgInterfaces(); ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        if (value == null) { value = new Domain.Genrpg.GenrpgInterfaces(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    private static void Write(Domain.Genrpg.GenrpgRoomData value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.Genrpg.GenrpgRoomData))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Genrpg.GenrpgRoomData), value.GetType());
    }
    private static Domain.Genrpg.GenrpgRoomData Read(Domain.Genrpg.GenrpgRoomData value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) { value = new Domain.Genrpg.GenrpgRoomData(); ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        if (value == null) { value = new Domain.Genrpg.GenrpgRoomData(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    private static void Write(Domain.Genrpg.GenrpgScreenList value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.Genrpg.GenrpgScreenList))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Genrpg.GenrpgScreenList), value.GetType());
    }
    private static Domain.Genrpg.GenrpgScreenList Read(Domain.Genrpg.GenrpgScreenList value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) { value = new Domain.Genrpg.GenrpgScreenList(); ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        if (value == null) { value = new Domain.Genrpg.GenrpgScreenList(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    private static void Write(Domain.Genrpg.GenrpgServiceInterfaces value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.Genrpg.GenrpgServiceInterfaces))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Genrpg.GenrpgServiceInterfaces), value.GetType());
    }
    private static Domain.Genrpg.GenrpgServiceInterfaces Read(Domain.Genrpg.GenrpgServiceInterfaces value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) { value = new Domain.Genrpg.GenrpgServiceInterfaces(); ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        if (value == null) { value = new Domain.Genrpg.GenrpgServiceInterfaces(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    private static void Write(Domain.Genrpg.GenrpgUser value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.Genrpg.GenrpgUser))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.Genrpg.GenrpgUser), value.GetType());
    }
    private static Domain.Genrpg.GenrpgUser Read(Domain.Genrpg.GenrpgUser value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) { value = new Domain.Genrpg.GenrpgUser(); ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        if (value == null) { value = new Domain.Genrpg.GenrpgUser(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    private static void Write(Domain.ClientServer.SocketUtils value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.ClientServer.SocketUtils))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.ClientServer.SocketUtils), value.GetType());
    }
    private static Domain.ClientServer.SocketUtils Read(Domain.ClientServer.SocketUtils value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) { value = new Domain.ClientServer.SocketUtils(); ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        if (value == null) { value = new Domain.ClientServer.SocketUtils(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    private static void Write(Domain.ClientServer.ClientServerConstants value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.ClientServer.ClientServerConstants))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.ClientServer.ClientServerConstants), value.GetType());
    }
    private static Domain.ClientServer.ClientServerConstants Read(Domain.ClientServer.ClientServerConstants value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) { value = new Domain.ClientServer.ClientServerConstants(); ProtoReader.NoteObject(value, source); }
                    source.SkipField();
                    break;
            }
        if (value == null) { value = new Domain.ClientServer.ClientServerConstants(); ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// This writes nothing and, unlike the empty types above, makes no exact-type check, so an
    /// instance of any subclass passes.
    /// </summary>
    private static void Write(Domain.ClientServer.ResultResponseHandler value, ProtoWriter dest) {
    }
    /// <summary>
    /// No instance of this type is created here, so the caller must pass an existing one. With
    /// value null the method throws even for an empty message. Fields are only skipped and never
    /// applied to the instance.
    /// </summary>
    private static Domain.ClientServer.ResultResponseHandler Read(Domain.ClientServer.ResultResponseHandler value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    // The null check runs on the first field, so a null value fails before the
                    // rest of the message is read.
                    if (value == null) TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.ResultResponseHandler));
                    source.SkipField();
                    break;
            }
        if (value == null) TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.ResultResponseHandler));
        return value;
    }
    private static void Write(Domain.ClientServer.IRoomManager value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.ClientServer.IRoomManager))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.ClientServer.IRoomManager), value.GetType());
    }
    /// <summary>
    /// As with ResultResponseHandler, reading needs a caller-supplied instance and throws on null.
    /// The same holds for IServer, ICommandResultRoom, IRoom, ResponseHandler and the connection
    /// types below.
    /// </summary>
    private static Domain.ClientServer.IRoomManager Read(Domain.ClientServer.IRoomManager value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.IRoomManager));
                    source.SkipField();
                    break;
            }
        if (value == null) TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.IRoomManager));
        return value;
    }
    private static void Write(Domain.ClientServer.IServer value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.ClientServer.IServer))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.ClientServer.IServer), value.GetType());
    }
    private static Domain.ClientServer.IServer Read(Domain.ClientServer.IServer value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.IServer));
                    source.SkipField();
                    break;
            }
        if (value == null) TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.IServer));
        return value;
    }
    private static void Write(Domain.ClientServer.ICommandResultRoom value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.ClientServer.ICommandResultRoom))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.ClientServer.ICommandResultRoom), value.GetType());
    }
    private static Domain.ClientServer.ICommandResultRoom Read(Domain.ClientServer.ICommandResultRoom value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.ICommandResultRoom));
                    source.SkipField();
                    break;
            }
        if (value == null) TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.ICommandResultRoom));
        return value;
    }
    private static void Write(Domain.ClientServer.IRoom value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.ClientServer.IRoom))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.ClientServer.IRoom), value.GetType());
    }
    private static Domain.ClientServer.IRoom Read(Domain.ClientServer.IRoom value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.IRoom));
                    source.SkipField();
                    break;
            }
        if (value == null) TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.IRoom));
        return value;
    }
    /// <summary>
    /// ConnectionType goes out as field 1, a varint holding the enum's int value. Only Server,
    /// Client and Passthrough are accepted. Any other value, such as a cast from an unlisted
    /// number, throws.
    /// </summary>
    private static void Write(Domain.ClientServer.ConnectionType value, ProtoWriter dest) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (value) {
            case Domain.ClientServer.ConnectionType.Server:
                ProtoWriter.WriteInt32((int)Domain.ClientServer.ConnectionType.Server, dest);
                break;
            case Domain.ClientServer.ConnectionType.Client:
                ProtoWriter.WriteInt32((int)Domain.ClientServer.ConnectionType.Client, dest);
                break;
            case Domain.ClientServer.ConnectionType.Passthrough:
                ProtoWriter.WriteInt32((int)Domain.ClientServer.ConnectionType.Passthrough, dest);
                break;
            default:
                ProtoWriter.ThrowEnumException(dest, value);
                break;
        }
    }
    private static Domain.ClientServer.ConnectionType Read(Domain.ClientServer.ConnectionType value, ProtoReader source) {
        // No field header is read here, so the reader must already sit on the varint value.
        // Numbers that match none of the three members throw, so a member added to the enum cannot
        // be read until it is listed here.
        int num = source.ReadInt32();
        switch (num) {
            case (int)Domain.ClientServer.ConnectionType.Server: return Domain.ClientServer.ConnectionType.Server;
            case (int)Domain.ClientServer.ConnectionType.Client: return Domain.ClientServer.ConnectionType.Client;
            case (int)Domain.ClientServer.ConnectionType.Passthrough: return Domain.ClientServer.ConnectionType.Passthrough;
            // The default return is there because every path must return a value. Reading stops
            // with the enum exception first.
            default: source.ThrowEnumException(typeof(Domain.ClientServer.ConnectionType), num); return default(Domain.ClientServer.ConnectionType);
        }
    }
    /// <summary>
    /// ResponseHandler writes nothing and makes no type check, the same as ResultResponseHandler.
    /// </summary>
    private static void Write(Domain.ClientServer.ResponseHandler value, ProtoWriter dest) {
    }
    private static Domain.ClientServer.ResponseHandler Read(Domain.ClientServer.ResponseHandler value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.ResponseHandler));
                    source.SkipField();
                    break;
            }
        if (value == null) TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.ResponseHandler));
        return value;
    }
    private static void Write(Domain.ClientServer.IBaseConnection value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.ClientServer.IBaseConnection))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.ClientServer.IBaseConnection), value.GetType());
    }
    private static Domain.ClientServer.IBaseConnection Read(Domain.ClientServer.IBaseConnection value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.IBaseConnection));
                    source.SkipField();
                    break;
            }
        if (value == null) TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.IBaseConnection));
        return value;
    }
    private static void Write(Domain.ClientServer.IBaseClientConnection value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.ClientServer.IBaseClientConnection))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.ClientServer.IBaseClientConnection), value.GetType());
    }
    private static Domain.ClientServer.IBaseClientConnection Read(Domain.ClientServer.IBaseClientConnection value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.IBaseClientConnection));
                    source.SkipField();
                    break;
            }
        if (value == null) TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.IBaseClientConnection));
        return value;
    }
    private static void Write(Domain.ClientServer.IPassthroughClientConnection value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.ClientServer.IPassthroughClientConnection))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.ClientServer.IPassthroughClientConnection), value.GetType());
    }
    private static Domain.ClientServer.IPassthroughClientConnection Read(Domain.ClientServer.IPassthroughClientConnection value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                default:
                    if (value == null) TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.IPassthroughClientConnection));
                    source.SkipField();
                    break;
            }
        if (value == null) TypeModel.ThrowCannotCreateInstance(typeof(Domain.ClientServer.IPassthroughClientConnection));
        return value;
    }
    private static void Write(Domain.ClientServer.IBaseClientConnectionFactory value, ProtoWriter dest) {
        if (value.GetType() != typeof(Domain.ClientServer.IBaseClientConnectionFactory))
            TypeModel.ThrowUnexpectedSubtype(typeof(Domain.ClientServer.IBaseClientConnectionFactory), value.GetType());
    }
}
