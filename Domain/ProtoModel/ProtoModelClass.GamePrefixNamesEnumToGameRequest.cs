  public sealed partial class ProtoModelClass : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes the enum as field 1 with varint wire type, then its numeric value. Only Undefined,
    /// Owner and Guest are accepted. Any other integer cast to GamePrefixNamesEnum falls through to
    /// the default branch.
    /// </summary>
    private static void Write(global::Domain.GamePrefixNamesEnum value, global::ProtoBuf.ProtoWriter dest)
    {
      // The header is written before the value is checked, so an unknown value fails after the
      // field header is already in the stream.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch(value) {
      case global::Domain.GamePrefixNamesEnum.Undefined:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GamePrefixNamesEnum.Undefined, dest);
        break;
      case global::Domain.GamePrefixNamesEnum.Owner:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GamePrefixNamesEnum.Owner, dest);
        break;
      case global::Domain.GamePrefixNamesEnum.Guest:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GamePrefixNamesEnum.Guest, dest);
        break;
      default:
        // protobuf-net raises an exception here rather than writing a number the Read counterpart
        // would reject.
        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
        break;
      }
    }
    
    /// <summary>
    /// The value argument is never consulted; the result always starts from default. Only the
    /// integer is read, with no field header, so the caller must already have consumed the header
    /// that Write emitted.
    /// </summary>
    private static global::Domain.GamePrefixNamesEnum Read(global::Domain.GamePrefixNamesEnum value, global::ProtoBuf.ProtoReader source)
    {
      global::Domain.GamePrefixNamesEnum result = default(global::Domain.GamePrefixNamesEnum);
      // The wire value is matched against the known members one by one. For example, a raw value
      // equal to (int)Owner returns Owner.
      int rawValue = source.ReadInt32();
      switch(rawValue) {
      case (int)global::Domain.GamePrefixNamesEnum.Undefined:
        result = global::Domain.GamePrefixNamesEnum.Undefined;
        break;
      case (int)global::Domain.GamePrefixNamesEnum.Owner:
        result = global::Domain.GamePrefixNamesEnum.Owner;
        break;
      case (int)global::Domain.GamePrefixNamesEnum.Guest:
        result = global::Domain.GamePrefixNamesEnum.Guest;
        break;
      default:
        // An unknown number is reported through the reader instead of being cast blindly. After
        // the exception no value is returned, so default never leaks out for bad input.
        source.ThrowEnumException(typeof(global::Domain.GamePrefixNamesEnum), rawValue);
        break;
      }
      return result;
    }
    
    /// <summary>
    /// Only confirms that the runtime type is exactly GamePrefixNames and then writes no fields. An
    /// instance therefore serializes as an empty message. A derived class is rejected because this
    /// model has no mapping for it.
    /// </summary>
    private static void Write(global::Domain.GamePrefixNames instance, global::ProtoBuf.ProtoWriter dest)
    {
      global::System.Type actual = instance.GetType();
      if(actual != typeof(global::Domain.GamePrefixNames)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.GamePrefixNames), actual);
    }
    
    /// <summary>
    /// Reads until ReadFieldHeader returns 0, which marks the end of the message or sub-item. Every
    /// field is skipped because the type has no mapped members.
    /// </summary>
    private static global::Domain.GamePrefixNames Read(global::Domain.GamePrefixNames instance, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      {
        // The object is created only when the first field appears, so a caller-supplied instance
        // is reused and merged into rather than replaced. NoteObject registers the new object with
        // the reader.
        if(instance == null) { instance = new global::Domain.GamePrefixNames(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        source.SkipField();
      }
      // An empty message never enters the loop, and this line still yields a fresh object. The
      // method therefore never returns null.
      if(instance == null) { instance = new global::Domain.GamePrefixNames(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
      return instance;
    }
    
    /// <summary>
    /// Same header-then-value scheme as the GamePrefixNamesEnum writer, with five accepted members.
    /// </summary>
    private static void Write(global::Domain.ClientPlatformNamesEnum value, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch(value) {
      case global::Domain.ClientPlatformNamesEnum.Browser:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.ClientPlatformNamesEnum.Browser, dest);
        break;
      case global::Domain.ClientPlatformNamesEnum.Android:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.ClientPlatformNamesEnum.Android, dest);
        break;
      case global::Domain.ClientPlatformNamesEnum.iOS:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.ClientPlatformNamesEnum.iOS, dest);
        break;
      // iOS and IOS are separate case labels in one switch, so C# requires them to hold different
      // numeric values. Each one round-trips as its own number.
      case global::Domain.ClientPlatformNamesEnum.IOS:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.ClientPlatformNamesEnum.IOS, dest);
        break;
      case global::Domain.ClientPlatformNamesEnum.WindowsPhone:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.ClientPlatformNamesEnum.WindowsPhone, dest);
        break;
      default:
        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
        break;
      }
    }
    
    /// <summary>
    /// Mirrors the writer: it expects the header to be already consumed, and only the five listed
    /// numbers map to a member.
    /// </summary>
    private static global::Domain.ClientPlatformNamesEnum Read(global::Domain.ClientPlatformNamesEnum value, global::ProtoBuf.ProtoReader source)
    {
      global::Domain.ClientPlatformNamesEnum result = default(global::Domain.ClientPlatformNamesEnum);
      int rawValue = source.ReadInt32();
      switch(rawValue) {
      case (int)global::Domain.ClientPlatformNamesEnum.Browser:
        result = global::Domain.ClientPlatformNamesEnum.Browser;
        break;
      case (int)global::Domain.ClientPlatformNamesEnum.Android:
        result = global::Domain.ClientPlatformNamesEnum.Android;
        break;
      case (int)global::Domain.ClientPlatformNamesEnum.iOS:
        result = global::Domain.ClientPlatformNamesEnum.iOS;
        break;
      case (int)global::Domain.ClientPlatformNamesEnum.IOS:
        result = global::Domain.ClientPlatformNamesEnum.IOS;
        break;
      case (int)global::Domain.ClientPlatformNamesEnum.WindowsPhone:
        result = global::Domain.ClientPlatformNamesEnum.WindowsPhone;
        break;
      default:
        // Any number outside the five listed values throws. That includes values added to the enum
        // later but not added to this switch.
        source.ThrowEnumException(typeof(global::Domain.ClientPlatformNamesEnum), rawValue);
        break;
      }
      return result;
    }
    
    /// <summary>
    /// Type check only; ClientPlatformNames carries no fields on the wire.
    /// </summary>
    private static void Write(global::Domain.ClientPlatformNames instance, global::ProtoBuf.ProtoWriter dest)
    {
      global::System.Type actual = instance.GetType();
      if(actual != typeof(global::Domain.ClientPlatformNames)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.ClientPlatformNames), actual);
    }
    
    /// <summary>
    /// Skips every incoming field and lazily creates the object, so unknown data from a newer
    /// sender is tolerated and discarded.
    /// </summary>
    private static global::Domain.ClientPlatformNames Read(global::Domain.ClientPlatformNames instance, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      {
        if(instance == null) { instance = new global::Domain.ClientPlatformNames(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        source.SkipField();
      }
      // Guarantees a non-null result for an empty payload.
      if(instance == null) { instance = new global::Domain.ClientPlatformNames(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
      return instance;
    }
    
    /// <summary>
    /// Writes field 1 as a varint holding Default, Test or Live. Any other value throws.
    /// </summary>
    private static void Write(global::Domain.EnvNamesEnum value, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch(value) {
      case global::Domain.EnvNamesEnum.Default:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.EnvNamesEnum.Default, dest);
        break;
      case global::Domain.EnvNamesEnum.Test:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.EnvNamesEnum.Test, dest);
        break;
      case global::Domain.EnvNamesEnum.Live:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.EnvNamesEnum.Live, dest);
        break;
      default:
        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
        break;
      }
    }
    
    /// <summary>
    /// The reader must be positioned on the value; rawValue is compared against the three known
    /// members.
    /// </summary>
    private static global::Domain.EnvNamesEnum Read(global::Domain.EnvNamesEnum value, global::ProtoBuf.ProtoReader source)
    {
      global::Domain.EnvNamesEnum result = default(global::Domain.EnvNamesEnum);
      int rawValue = source.ReadInt32();
      switch(rawValue) {
      case (int)global::Domain.EnvNamesEnum.Default:
        result = global::Domain.EnvNamesEnum.Default;
        break;
      case (int)global::Domain.EnvNamesEnum.Test:
        result = global::Domain.EnvNamesEnum.Test;
        break;
      case (int)global::Domain.EnvNamesEnum.Live:
        result = global::Domain.EnvNamesEnum.Live;
        break;
      default:
        source.ThrowEnumException(typeof(global::Domain.EnvNamesEnum), rawValue);
        break;
      }
      return result;
    }
    
    /// <summary>
    /// EnvNames writes nothing beyond the exact-type check, so its payload is always empty.
    /// </summary>
    private static void Write(global::Domain.EnvNames instance, global::ProtoBuf.ProtoWriter dest)
    {
      global::System.Type actual = instance.GetType();
      if(actual != typeof(global::Domain.EnvNames)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.EnvNames), actual);
    }
    
    /// <summary>
    /// Same skip-all reading loop as the other field-less types. Incoming fields are read past and
    /// never stored.
    /// </summary>
    private static global::Domain.EnvNames Read(global::Domain.EnvNames instance, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      {
        if(instance == null) { instance = new global::Domain.EnvNames(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        source.SkipField();
      }
      if(instance == null) { instance = new global::Domain.EnvNames(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
      return instance;
    }
    
    /// <summary>
    /// ProtoOffsets is handled as an empty message; a subclass instance throws before anything is
    /// written.
    /// </summary>
    private static void Write(global::Domain.ProtoOffsets instance, global::ProtoBuf.ProtoWriter dest)
    {
      global::System.Type actual = instance.GetType();
      if(actual != typeof(global::Domain.ProtoOffsets)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.ProtoOffsets), actual);
    }
    
    /// <summary>
    /// All fields are skipped, and a new ProtoOffsets is created when the caller passes null.
    /// </summary>
    private static global::Domain.ProtoOffsets Read(global::Domain.ProtoOffsets instance, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      {
        if(instance == null) { instance = new global::Domain.ProtoOffsets(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        source.SkipField();
      }
      if(instance == null) { instance = new global::Domain.ProtoOffsets(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
      return instance;
    }
    
    /// <summary>
    /// SettingsNames contributes nothing to the stream except passing the exact-type check.
    /// </summary>
    private static void Write(global::Domain.SettingsNames instance, global::ProtoBuf.ProtoWriter dest)
    {
      global::System.Type actual = instance.GetType();
      if(actual != typeof(global::Domain.SettingsNames)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.SettingsNames), actual);
    }
    
    /// <summary>
    /// Consumes and discards any fields, returning the caller's instance or a new one.
    /// </summary>
    private static global::Domain.SettingsNames Read(global::Domain.SettingsNames instance, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      {
        if(instance == null) { instance = new global::Domain.SettingsNames(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        source.SkipField();
      }
      if(instance == null) { instance = new global::Domain.SettingsNames(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
      return instance;
    }
    
    /// <summary>
    /// The subtype block, field 30498, is written before the base fields 1 to 3. The reader relies
    /// on this to build the right type before base values arrive. A PelnevikGameValues thus yields
    /// 30498, then 1, 2, 3 on the wire.
    /// </summary>
    private static void Write(global::Domain.GameValues instance, global::ProtoBuf.ProtoWriter dest)
    {
      if(instance is global::Domain.Pelnevik.PelnevikGameValues) {
        // The String wire type marks a length-delimited block. The derived type's own fields are
        // nested inside it.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(30498, global::ProtoBuf.WireType.String, dest);
        // The token from StartSubItem must be passed to the matching EndSubItem, which closes the
        // block and fixes its length. Passing null as the object adds no reference to track.
        var tok = global::ProtoBuf.ProtoWriter.StartSubItem(null, dest);
        global::ProtoModelClass.Write((global::Domain.Pelnevik.PelnevikGameValues)instance, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
      } else {
        // Any GameValues subclass other than PelnevikGameValues has no mapping and throws here.
        global::System.Type actual = instance.GetType();
        if(actual != typeof(global::Domain.GameValues)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.GameValues), actual);
      }
      // Base fields are written unconditionally, so zero and false values still appear on the wire
      // and overwrite existing values on read.
      int tmpMaxLevel = instance.MaxLevel;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(tmpMaxLevel, dest);
      bool tmpPreloadAudio = instance.PreloadAudio;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(tmpPreloadAudio, dest);
      bool tmpPreloadImages = instance.PreloadImages;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(tmpPreloadImages, dest);
    }
    
    /// <summary>
    /// Builds either a plain GameValues or a PelnevikGameValues, depending on whether field 30498
    /// appears. Base fields 1 to 3 are assigned directly to whichever object exists at the time.
    /// </summary>
    private static global::Domain.GameValues Read(global::Domain.GameValues instance, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      {
        // Creation is deferred for field 30498 so that the subtype reader, not this method, can
        // supply the derived object when the subtype block comes first.
        if(instance == null && fieldNumber != 30498) { instance = new global::Domain.GameValues(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        switch(fieldNumber) {
        case 1:
        {
          // MaxLevel is taken as written, with no range check. Booleans in fields 2 and 3 are
          // handled the same way.
          instance.MaxLevel = source.ReadInt32();
          break;
        }
        case 2:
        {
          instance.PreloadAudio = source.ReadBoolean();
          break;
        }
        case 3:
        {
          instance.PreloadImages = source.ReadBoolean();
          break;
        }
        case 30498:
        {
          // Base fields arrived before the subtype block, so a plain GameValues already exists.
          // Merge moves its values into a new PelnevikGameValues so they are not lost when the type
          // changes.
          if(instance != null && instance is global::Domain.Pelnevik.PelnevikGameValues == false) {
            var created = new global::Domain.Pelnevik.PelnevikGameValues();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = (global::Domain.GameValues)global::ProtoBuf.ProtoReader.Merge(source, instance, created);
          }
          // Confines the nested read to the length-delimited block. EndSubItem then verifies that
          // the reader is back at the block's end.
          var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // Here instance is null, an existing PelnevikGameValues, or the merged object from
          // above, so the cast cannot fail on a plain GameValues. The returned object replaces
          // instance for any base fields that follow.
          instance = global::ProtoModelClass.Read((global::Domain.Pelnevik.PelnevikGameValues)instance, source);
          global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
          break;
        }
        // Unknown field numbers are skipped, so extra data from other senders does not break
        // decoding.
        default: source.SkipField(); break;
        }
      }
      // A message with no fields at all produces a default plain GameValues.
      if(instance == null) { instance = new global::Domain.GameValues(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
      return instance;
    }
    
    /// <summary>
    /// Covers six request types, each written as its numeric value under field 1.
    /// </summary>
    private static void Write(global::Domain.GameRequestType value, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch(value) {
      case global::Domain.GameRequestType.Invite:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestType.Invite, dest);
        break;
      case global::Domain.GameRequestType.Pending:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestType.Pending, dest);
        break;
      case global::Domain.GameRequestType.Declined:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestType.Declined, dest);
        break;
      case global::Domain.GameRequestType.AutoRefused:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestType.AutoRefused, dest);
        break;
      case global::Domain.GameRequestType.Expired:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestType.Expired, dest);
        break;
      case global::Domain.GameRequestType.Failed:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestType.Failed, dest);
        break;
      default:
        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
        break;
      }
    }
    
    /// <summary>
    /// Expects the header already consumed. Any number outside the six known members throws instead
    /// of producing an undefined enum value.
    /// </summary>
    private static global::Domain.GameRequestType Read(global::Domain.GameRequestType value, global::ProtoBuf.ProtoReader source)
    {
      global::Domain.GameRequestType result = default(global::Domain.GameRequestType);
      int rawValue = source.ReadInt32();
      switch(rawValue) {
      case (int)global::Domain.GameRequestType.Invite:
        result = global::Domain.GameRequestType.Invite;
        break;
      case (int)global::Domain.GameRequestType.Pending:
        result = global::Domain.GameRequestType.Pending;
        break;
      case (int)global::Domain.GameRequestType.Declined:
        result = global::Domain.GameRequestType.Declined;
        break;
      case (int)global::Domain.GameRequestType.AutoRefused:
        result = global::Domain.GameRequestType.AutoRefused;
        break;
      case (int)global::Domain.GameRequestType.Expired:
        result = global::Domain.GameRequestType.Expired;
        break;
      case (int)global::Domain.GameRequestType.Failed:
        result = global::Domain.GameRequestType.Failed;
        break;
      default:
        source.ThrowEnumException(typeof(global::Domain.GameRequestType), rawValue);
        break;
      }
      return result;
    }
    
    /// <summary>
    /// Writes Undefined, Horse, Car or Pig under field 1 as a varint. Other values throw after the
    /// header is written.
    /// </summary>
    private static void Write(global::Domain.GameRequestGame value, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch(value) {
      case global::Domain.GameRequestGame.Undefined:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestGame.Undefined, dest);
        break;
      case global::Domain.GameRequestGame.Horse:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestGame.Horse, dest);
        break;
      case global::Domain.GameRequestGame.Car:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestGame.Car, dest);
        break;
      case global::Domain.GameRequestGame.Pig:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestGame.Pig, dest);
        break;
      default:
        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
        break;
      }
    }
    
    /// <summary>
    /// Maps the raw integer back to one of the four members. The value parameter plays no part in
    /// the result.
    /// </summary>
    private static global::Domain.GameRequestGame Read(global::Domain.GameRequestGame value, global::ProtoBuf.ProtoReader source)
    {
      global::Domain.GameRequestGame result = default(global::Domain.GameRequestGame);
      int rawValue = source.ReadInt32();
      switch(rawValue) {
      case (int)global::Domain.GameRequestGame.Undefined:
        result = global::Domain.GameRequestGame.Undefined;
        break;
      case (int)global::Domain.GameRequestGame.Horse:
        result = global::Domain.GameRequestGame.Horse;
        break;
      case (int)global::Domain.GameRequestGame.Car:
        result = global::Domain.GameRequestGame.Car;
        break;
      case (int)global::Domain.GameRequestGame.Pig:
        result = global::Domain.GameRequestGame.Pig;
        break;
      default:
        source.ThrowEnumException(typeof(global::Domain.GameRequestGame), rawValue);
        break;
      }
      return result;
    }
    
    /// <summary>
    /// The states are written the same way. These are a separate enum from GameRequestType even
    /// though both have Declined and AutoRefused, so their numbers are checked independently.
    /// </summary>
    private static void Write(global::Domain.GameRequestStates value, global::ProtoBuf.ProtoWriter dest)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      switch(value) {
      case global::Domain.GameRequestStates.None:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestStates.None, dest);
        break;
      case global::Domain.GameRequestStates.Accepted:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestStates.Accepted, dest);
        break;
      case global::Domain.GameRequestStates.Joined:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestStates.Joined, dest);
        break;
      case global::Domain.GameRequestStates.Declined:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestStates.Declined, dest);
        break;
      case global::Domain.GameRequestStates.AutoRefused:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestStates.AutoRefused, dest);
        break;
      default:
        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
        break;
      }
    }
    
    /// <summary>
    /// Accepts exactly the five listed state numbers; everything else throws through the reader.
    /// </summary>
    private static global::Domain.GameRequestStates Read(global::Domain.GameRequestStates value, global::ProtoBuf.ProtoReader source)
    {
      global::Domain.GameRequestStates result = default(global::Domain.GameRequestStates);
      int rawValue = source.ReadInt32();
      switch(rawValue) {
      case (int)global::Domain.GameRequestStates.None:
        result = global::Domain.GameRequestStates.None;
        break;
      case (int)global::Domain.GameRequestStates.Accepted:
        result = global::Domain.GameRequestStates.Accepted;
        break;
      case (int)global::Domain.GameRequestStates.Joined:
        result = global::Domain.GameRequestStates.Joined;
        break;
      case (int)global::Domain.GameRequestStates.Declined:
        result = global::Domain.GameRequestStates.Declined;
        break;
      case (int)global::Domain.GameRequestStates.AutoRefused:
        result = global::Domain.GameRequestStates.AutoRefused;
        break;
      default:
        source.ThrowEnumException(typeof(global::Domain.GameRequestStates), rawValue);
        break;
      }
      return result;
    }
    
    /// <summary>
    /// Strings are written only when non-null, so a null Id, Name or Data leaves that field out of
    /// the message entirely.
    /// </summary>
    private static void Write(global::Domain.GameRequestPlayer instance, global::ProtoBuf.ProtoWriter dest)
    {
      global::System.Type actual = instance.GetType();
      if(actual != typeof(global::Domain.GameRequestPlayer)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.GameRequestPlayer), actual);
      // Each property is read once into a local, so the null check and the write see the same
      // value.
      string tmpId = instance.Id;
      if(tmpId != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmpId, dest);
      }
      string tmpName = instance.Name;
      if(tmpName != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmpName, dest);
      }
      string tmpData = instance.Data;
      if(tmpData != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmpData, dest);
      }
    }
    
    /// <summary>
    /// Fields may arrive in any order or more than once. A repeated field overwrites the earlier
    /// value, so the last occurrence wins.
    /// </summary>
    private static global::Domain.GameRequestPlayer Read(global::Domain.GameRequestPlayer instance, global::ProtoBuf.ProtoReader source)
    {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0)
      {
        if(instance == null) { instance = new global::Domain.GameRequestPlayer(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
        switch(fieldNumber) {
        case 1:
        {
          string newId = source.ReadString();
          // A null read result leaves the property unchanged. Omitted fields therefore keep
          // whatever the constructor or an existing instance held.
          if(newId != null) instance.Id = newId;
          break;
        }
        case 2:
        {
          string newName = source.ReadString();
          if(newName != null) instance.Name = newName;
          break;
        }
        case 3:
        {
          string newData = source.ReadString();
          if(newData != null) instance.Data = newData;
          break;
        }
        // Fields other than 1 to 3 are skipped, so a sender with extra player fields still
        // decodes.
        default: source.SkipField(); break;
        }
      }
      // Guarantees a GameRequestPlayer even when the sub-item is empty. This happens when a player
      // with all-null strings was written.
      if(instance == null) { instance = new global::Domain.GameRequestPlayer(); global::ProtoBuf.ProtoReader.NoteObject(instance, source); }
      return instance;
    }
    
    /// <summary>
    /// Writes fields 1 to 7 in order. Strings are optional, the two enums and SendTime are always
    /// present, and each player becomes its own repeated field 7 entry.
    /// </summary>
    private static void Write(global::Domain.GameRequest instance, global::ProtoBuf.ProtoWriter dest)
    {
      // Only the exact GameRequest type is supported; a derived instance throws before any bytes
      // are written.
      global::System.Type actual = instance.GetType();
      if(actual != typeof(global::Domain.GameRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.GameRequest), actual);
      // Null Id, SenderId or GameName are simply omitted. A reader then leaves those properties at
      // its own defaults.
      string tmpId = instance.Id;
      if(tmpId != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmpId, dest);
      }
      string tmpSenderId = instance.SenderId;
      if(tmpSenderId != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmpSenderId, dest);
      }
      string tmpGameName = instance.GameName;
      if(tmpGameName != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(tmpGameName, dest);
      }
      // The enum is encoded inline rather than through the GameRequestType writer, because that
      // writer always uses field number 1 and this value belongs in field 4.
      global::Domain.GameRequestType tmpRequestType = instance.RequestType;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
      switch(tmpRequestType) {
      case global::Domain.GameRequestType.Invite:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestType.Invite, dest);
        break;
      case global::Domain.GameRequestType.Pending:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestType.Pending, dest);
        break;
      case global::Domain.GameRequestType.Declined:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestType.Declined, dest);
        break;
      case global::Domain.GameRequestType.AutoRefused:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestType.AutoRefused, dest);
        break;
      case global::Domain.GameRequestType.Expired:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestType.Expired, dest);
        break;
      case global::Domain.GameRequestType.Failed:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestType.Failed, dest);
        break;
      // An undefined RequestType aborts serialization partway through, after fields 1 to 3 and the
      // field 4 header are already written.
      default:
        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmpRequestType);
        break;
      }
      // RequestState is inlined the same way under field 5, with the same five accepted members as
      // the standalone writer.
      global::Domain.GameRequestStates tmpRequestState = instance.RequestState;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
      switch(tmpRequestState) {
      case global::Domain.GameRequestStates.None:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestStates.None, dest);
        break;
      case global::Domain.GameRequestStates.Accepted:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestStates.Accepted, dest);
        break;
      case global::Domain.GameRequestStates.Joined:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestStates.Joined, dest);
        break;
      case global::Domain.GameRequestStates.Declined:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestStates.Declined, dest);
        break;
      case global::Domain.GameRequestStates.AutoRefused:
        global::ProtoBuf.ProtoWriter.WriteInt32((int)global::Domain.GameRequestStates.AutoRefused, dest);
        break;
      default:
        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmpRequestState);
        break;
      }
      // SendTime is always written, even when it holds default(DateTime).
      global::System.DateTime tmpSendTime = instance.SendTime;
      // BclHelpers.WriteDateTime writes the DateTime as a nested message, which is why the header
      // uses the length-delimited String wire type rather than Variant.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
      global::ProtoBuf.BclHelpers.WriteDateTime(tmpSendTime, dest);
      // A null Players list writes nothing, and so does an empty one; the reader cannot tell the
      // two apart.
      global::System.Collections.Generic.IList<global::Domain.GameRequestPlayer> tmpPlayers = instance.Players;
      if(tmpPlayers != null) {
        global::System.Collections.Generic.IEnumerable<global::Domain.GameRequestPlayer> tmpList = tmpPlayers ;
        {
          // Players are not packed. A list of two players yields two separate field 7 entries,
          // each holding one nested GameRequestPlayer message.
          foreach(global::Domain.GameRequestPlayer obj in tmpList) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
            // Each element is expected to be non-null, because the nested Write calls GetType on
            // it to enforce the exact-type rule.
            var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest);
            // The player's fields are written inside the sub-item opened just above. EndSubItem
            // then closes it with the same token, so every entry is self-delimited.
            global::ProtoModelClass.Write(obj, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
          }
        }
      }
    }
  }
  
