/*
 * Serializes ScoreType to and from the protobuf wire format with protobuf-net's ProtoWriter and
 * ProtoReader, as static Write/Read pairs on this TypeModel subclass, and gives the other listed
 * types matching pairs that carry no data. ScoreType maps eight properties to field numbers 1 to
 * 8, and its Read decodes the same numbers that its Write emits. The other writers emit no fields,
 * and their readers skip every field in the payload. Readers for ScreenList, UIConstants and
 * UIWidgetType build an empty instance when none is supplied. Readers for the interfaces and for
 * OnDownloadHandler call ThrowCannotCreateInstance instead, because those types cannot be
 * constructed with new. Every Read either merges into the instance passed in or builds one lazily,
 * and it registers a new instance with ProtoReader.NoteObject before setting any values on it.
 */
using System;
using Domain;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelClass : TypeModel
{
  /// <summary>
  /// Emits fields 1 to 8 in ascending order. Id, IsCumulative and Version are always written, even
  /// when they hold default values. Each string is written only when it is non-null, so null and ""
  /// differ on the wire: null leaves the field out, while "" writes a header followed by a zero
  /// length.
  /// </summary>
  private static void Write(ScoreType a, ProtoBuf.ProtoWriter b)
  {
    // Only an object whose runtime type is exactly ScoreType gets past this check. A subclass
    // instance is rejected here instead of being written as a plain ScoreType.
    if (a.GetType() != typeof(ScoreType))
      TypeModel.ThrowUnexpectedSubtype(typeof (ScoreType), a.GetType());
    int id = a.Id;
    // The field 1 varint header is (1 << 3) | 0 = 0x08, so Id 150 is written as 08 96 01. Id 0 is
    // still written, as 08 00.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant,b);
    ProtoWriter.WriteInt32(id,b);
    string name = a.Name;
    // When Name is null, no field 2 is written at all. A Read that merges into an existing object
    // then leaves that object's Name unchanged.
    if (name != null)
    {
      // The field 2 length-delimited header is (2 << 3) | 2 = 0x12, followed by the UTF-8 byte
      // count and the bytes themselves, so "ab" becomes 12 02 61 62.
      ProtoWriter.WriteFieldHeader(2, WireType.String, b);
      ProtoWriter.WriteString(name, b);
    }
    string nameId = a.NameId;
    if (nameId != null)
    {
      // NameId goes out as field 3 with header (3 << 3) | 2 = 0x1A, and only when it is non-null.
      ProtoWriter.WriteFieldHeader(3, WireType.String, b);
      ProtoWriter.WriteString(nameId, b);
    }
    string description = a.Description;
    if (description != null)
    {
      // Description goes out as field 4 with header 0x22, and only when it is non-null.
      ProtoWriter.WriteFieldHeader(4, WireType.String, b);
      ProtoWriter.WriteString(description, b);
    }
    string iconUrl = a.IconUrl;
    if (iconUrl != null)
    {
      // IconUrl goes out as field 5 with header 0x2A, and only when it is non-null.
      ProtoWriter.WriteFieldHeader(5, WireType.String, b);
      ProtoWriter.WriteString(iconUrl, b);
    }
    bool isCumulative = a.IsCumulative;
    // The bool is always written as varint field 6 with header 0x30: true becomes 30 01 and false
    // becomes 30 00.
    ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
    ProtoWriter.WriteBoolean(isCumulative, b);
    string artUrl = a.ArtUrl;
    if (artUrl != null)
    {
      // ArtUrl goes out as field 7 with header 0x3A. It sits between the two always-written
      // varints, so the field order stays 6, 7, 8.
      ProtoWriter.WriteFieldHeader(7, WireType.String, b);
      ProtoWriter.WriteString(artUrl, b);
    }
    int version = a.Version;
    // Version goes last as varint field 8 with header 0x40. A negative value such as -1 is
    // sign-extended to ten varint bytes, as with any protobuf int32.
    ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
    ProtoWriter.WriteInt32(version,b);
  }

  /// <summary>
  /// Merges the payload into a, or into a new ScoreType when a is null, and returns that instance.
  /// Fields may arrive in any order and may repeat; for a repeated number the last value read wins.
  /// Any property whose field is absent keeps its existing value, or its default on a new object.
  /// </summary>
  private static ScoreType Read(ScoreType a, ProtoBuf.ProtoReader b)
  {
    int field;
    // ReadFieldHeader returns 0 at the end of the message, which ends the loop. Each branch must
    // consume the whole payload of its field so that the next header is read from the right
    // position.
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        // Every branch repeats this lazy creation so the instance exists before any property is
        // set, whichever field number comes first.
        if (a == null)
        {
          // The new object is handed to the reader through NoteObject as soon as it is created,
          // before any of its fields are filled in.
          ProtoReader.NoteObject(a = new ScoreType(), b);
        }
        
        // For example, the bytes 08 96 01 set Id to 150. A second field 1 later in the stream
        // overwrites it.
        int num = b.ReadInt32();
        a.Id = num;
      }
      else if (field == 2)
      {
        if (a == null)
        {
          ProtoReader.NoteObject(a = new ScoreType(), b);
        }

        string str;
		    str = b.ReadString();
        // When ReadString returns null, the target keeps its previous Name instead of being set to
        // null.
        if (str != null)
		      a.Name = str;
      }
      else if (field == 3)
      {
        if (a == null)
        {
          ProtoReader.NoteObject(a = new ScoreType(), b);
        }

        string str;
        str = b.ReadString();
        // NameId follows the same rule: a null read leaves the current value in place.
        if (str != null)
          a.NameId = str;
		  }
		  else if (field == 4)
      {
        if (a == null)
        {
          ProtoReader.NoteObject(a = new ScoreType(), b);
        }

        string str;
        str = b.ReadString();
        // A null read leaves the current Description unchanged.
        if (str != null)
          a.Description = str;
		  }
		  else if (field == 5)
      {
        if (a == null)
        {
          ProtoReader.NoteObject(a = new ScoreType(), b);
        }

        string str;
        str = b.ReadString();
        // A null read leaves the current IconUrl unchanged.
        if (str != null)
          a.IconUrl = str;
		  }
		  else if (field == 6)
      {
        if (a == null)
        {
          ProtoReader.NoteObject(a = new ScoreType(), b);
        }

        // The bytes 30 01 set IsCumulative to true, and 30 00 set it to false.
        bool flag = b.ReadBoolean();
        a.IsCumulative = flag;
      }
      else if (field == 7)
      {
        if (a == null)
        {
          ProtoReader.NoteObject(a = new ScoreType(), b);
        }

        string str;
        str = b.ReadString();
        // A null read leaves the current ArtUrl unchanged.
        if (str != null)
          a.ArtUrl = str;
		  }
		  else if (field == 8)
      {
        if (a == null)
        {
          ProtoReader.NoteObject(a = new ScoreType(), b);
        }

        // The bytes 40 03 set Version to 3.
        int num = b.ReadInt32();
        a.Version = num;
      }
      else
      {
        // An unknown field number, such as 9, still causes an instance to be created, so a payload
        // made only of unknown fields returns a ScoreType rather than null.
        if (a == null)
        {
          ProtoReader.NoteObject(a = new ScoreType(), b);
        }
        // SkipField discards the unknown payload according to its wire type, which keeps the
        // following header aligned.
        b.SkipField();
      }
    }
    // For an empty payload the loop body never runs. This check makes a zero-length input with a
    // null target return a ScoreType with all default values.
    if (a == null)
    {
      ProtoReader.NoteObject(a = new ScoreType(),b);
    }
    return a;
  }

  /// <summary>
  /// ScreenList has no serialized members. After the exact-type check, the message is empty.
  /// </summary>
  private static void Write(ScreenList a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(ScreenList))
      TypeModel.ThrowUnexpectedSubtype(typeof (ScreenList), a.GetType());
  }

  /// <summary>
  /// Every incoming field is discarded. The result is either the supplied instance, unchanged, or a
  /// new empty ScreenList.
  /// </summary>
  private static ScreenList Read(ScreenList a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      // The instance is created on the first field, so even a payload of skipped fields yields an
      // object.
      if (a == null)
      {
        ProtoReader.NoteObject(a = new ScreenList(), b);
      }
      
      b.SkipField();
    }
    if (a == null)
    {
      // An empty payload with a null target still returns a new ScreenList.
      ProtoReader.NoteObject(a = new ScreenList(),b);
    }
    return a;
  }

  /// <summary>
  /// UIConstants has no serialized members: the writer rejects any type other than exactly
  /// UIConstants and writes no bytes.
  /// </summary>
  private static void Write(UIConstants a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(UIConstants))
      TypeModel.ThrowUnexpectedSubtype(typeof (UIConstants), a.GetType());
  }

  /// <summary>
  /// Skips all fields and returns the given UIConstants, or a new one that NoteObject has
  /// registered.
  /// </summary>
  private static UIConstants Read(UIConstants a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ProtoReader.NoteObject(a = new UIConstants(), b);
      }
      b.SkipField();
    }
    if (a == null)
    {
      ProtoReader.NoteObject(a = new UIConstants(),b);
    }
    return a;
  }

  /// <summary>
  /// UIWidgetType writes no fields and accepts only an exact UIWidgetType.
  /// </summary>
  private static void Write(UIWidgetType a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(UIWidgetType))
      TypeModel.ThrowUnexpectedSubtype(typeof (UIWidgetType), a.GetType());
  }

  /// <summary>
  /// Skips all fields and returns the supplied instance, or a new empty UIWidgetType when none is
  /// supplied.
  /// </summary>
  private static UIWidgetType Read(UIWidgetType a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ProtoReader.NoteObject(a = new UIWidgetType(), b);
      }
      b.SkipField();
    }
    if (a == null)
    {
      ProtoReader.NoteObject(a = new UIWidgetType(),b);
    }
    return a;
  }

  /// <summary>
  /// Applies the same exact-runtime-type check as the other writers, and writes no fields.
  /// </summary>
  private static void Write(IService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(IService))
      TypeModel.ThrowUnexpectedSubtype(typeof (IService), a.GetType());
  }

  /// <summary>
  /// An interface cannot be instantiated, so wherever a new object would be needed this reader
  /// calls ThrowCannotCreateInstance instead of using new. When a non-null target is supplied,
  /// every field is skipped and the target is returned as it was.
  /// </summary>
  private static IService Read(IService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        // This is reached on the first field, and only when no target was supplied.
        ThrowCannotCreateInstance(typeof (IService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      // An empty payload with a null target also reaches ThrowCannotCreateInstance here.
      ThrowCannotCreateInstance(typeof (IService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// This writer only checks that the runtime type is exactly ISetupDictionary.
  /// </summary>
  private static void Write(ISetupDictionary a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(ISetupDictionary))
      TypeModel.ThrowUnexpectedSubtype(typeof (ISetupDictionary), a.GetType());
  }

  /// <summary>
  /// Follows the IService pattern: fields are skipped, and a missing target leads to
  /// ThrowCannotCreateInstance.
  /// </summary>
  private static ISetupDictionary Read(ISetupDictionary a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ThrowCannotCreateInstance(typeof (ISetupDictionary));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ThrowCannotCreateInstance(typeof (ISetupDictionary));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// IAchievementService writes no fields beyond the type check.
  /// </summary>
  private static void Write(IAchievementService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(IAchievementService))
      TypeModel.ThrowUnexpectedSubtype(typeof (IAchievementService), a.GetType());
  }

  /// <summary>
  /// Returns the supplied target after skipping its fields. With no target, it calls
  /// ThrowCannotCreateInstance.
  /// </summary>
  private static IAchievementService Read(IAchievementService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ThrowCannotCreateInstance(typeof (IAchievementService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ThrowCannotCreateInstance(typeof (IAchievementService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// ITokenTransactionService has only the exact-type check and writes no fields.
  /// </summary>
  private static void Write(ITokenTransactionService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(ITokenTransactionService))
      TypeModel.ThrowUnexpectedSubtype(typeof (ITokenTransactionService), a.GetType());
  }

  /// <summary>
  /// Follows the same skip-or-throw pattern as the IService reader.
  /// </summary>
  private static ITokenTransactionService Read(ITokenTransactionService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ThrowCannotCreateInstance(typeof (ITokenTransactionService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ThrowCannotCreateInstance(typeof (ITokenTransactionService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// IAnalyticsService writes no fields beyond the type check.
  /// </summary>
  private static void Write(IAnalyticsService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(IAnalyticsService))
      TypeModel.ThrowUnexpectedSubtype(typeof (IAnalyticsService), a.GetType());
  }

  /// <summary>
  /// Skips fields into an existing target. A null target leads to ThrowCannotCreateInstance, both
  /// inside the loop and after it.
  /// </summary>
  private static IAnalyticsService Read(IAnalyticsService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ThrowCannotCreateInstance(typeof (IAnalyticsService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ThrowCannotCreateInstance(typeof (IAnalyticsService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// Writes no bytes for any value, including null, because this body never dereferences a.
  /// </summary>
  private static void Write(OnDownloadHandler a, ProtoBuf.ProtoWriter b)
  {
  }

  /// <summary>
  /// No OnDownloadHandler is ever constructed here. A supplied instance is returned after its
  /// fields are skipped; otherwise ThrowCannotCreateInstance is called.
  /// </summary>
  private static OnDownloadHandler Read(OnDownloadHandler a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ThrowCannotCreateInstance(typeof (OnDownloadHandler));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ThrowCannotCreateInstance(typeof (OnDownloadHandler));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// IArtService has only the exact-type check.
  /// </summary>
  private static void Write(IArtService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(IArtService))
      TypeModel.ThrowUnexpectedSubtype(typeof (IArtService), a.GetType());
  }

  /// <summary>
  /// Follows the skip-or-throw pattern for an interface target.
  /// </summary>
  private static IArtService Read(IArtService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ThrowCannotCreateInstance(typeof (IArtService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ThrowCannotCreateInstance(typeof (IArtService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// IBoardPieceService writes no fields.
  /// </summary>
  private static void Write(IBoardPieceService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(IBoardPieceService))
      TypeModel.ThrowUnexpectedSubtype(typeof (IBoardPieceService), a.GetType());
  }

  /// <summary>
  /// A non-null target passes through unchanged, while a null target reaches
  /// ThrowCannotCreateInstance.
  /// </summary>
  private static IBoardPieceService Read(IBoardPieceService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ThrowCannotCreateInstance(typeof (IBoardPieceService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ThrowCannotCreateInstance(typeof (IBoardPieceService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// ICharacterService has only the exact-type check.
  /// </summary>
  private static void Write(ICharacterService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(ICharacterService))
      TypeModel.ThrowUnexpectedSubtype(typeof (ICharacterService), a.GetType());
  }

  /// <summary>
  /// Follows the skip-or-throw pattern for an interface target.
  /// </summary>
  private static ICharacterService Read(ICharacterService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ThrowCannotCreateInstance(typeof (ICharacterService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ThrowCannotCreateInstance(typeof (ICharacterService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// IClientConnectorService writes no fields.
  /// </summary>
  private static void Write(IClientConnectorService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(IClientConnectorService))
      TypeModel.ThrowUnexpectedSubtype(typeof (IClientConnectorService), a.GetType());
  }

  /// <summary>
  /// Returns the target untouched, or calls ThrowCannotCreateInstance when there is none.
  /// </summary>
  private static IClientConnectorService Read(IClientConnectorService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ThrowCannotCreateInstance(typeof (IClientConnectorService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ThrowCannotCreateInstance(typeof (IClientConnectorService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// IFactorySetupService has only the exact-type check.
  /// </summary>
  private static void Write(IFactorySetupService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(IFactorySetupService))
      TypeModel.ThrowUnexpectedSubtype(typeof (IFactorySetupService), a.GetType());
  }

  /// <summary>
  /// Follows the skip-or-throw pattern for an interface target.
  /// </summary>
  private static IFactorySetupService Read(IFactorySetupService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ThrowCannotCreateInstance(typeof (IFactorySetupService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ThrowCannotCreateInstance(typeof (IFactorySetupService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// IFriendService writes no fields.
  /// </summary>
  private static void Write(IFriendService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(IFriendService))
      TypeModel.ThrowUnexpectedSubtype(typeof (IFriendService), a.GetType());
  }

  /// <summary>
  /// Skips every field, and calls ThrowCannotCreateInstance when no target was supplied.
  /// </summary>
  private static IFriendService Read(IFriendService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ThrowCannotCreateInstance(typeof (IFriendService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ThrowCannotCreateInstance(typeof (IFriendService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// IGameDataService has only the exact-type check.
  /// </summary>
  private static void Write(IGameDataService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(IGameDataService))
      TypeModel.ThrowUnexpectedSubtype(typeof (IGameDataService), a.GetType());
  }

  /// <summary>
  /// Follows the skip-or-throw pattern for an interface target.
  /// </summary>
  private static IGameDataService Read(IGameDataService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ThrowCannotCreateInstance(typeof (IGameDataService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ThrowCannotCreateInstance(typeof (IGameDataService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// IGameStateService writes no fields.
  /// </summary>
  private static void Write(IGameStateService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(IGameStateService))
      TypeModel.ThrowUnexpectedSubtype(typeof (IGameStateService), a.GetType());
  }

  /// <summary>
  /// Returns the supplied target unchanged, or calls ThrowCannotCreateInstance when there is none.
  /// </summary>
  private static IGameStateService Read(IGameStateService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ThrowCannotCreateInstance(typeof (IGameStateService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ThrowCannotCreateInstance(typeof (IGameStateService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// IGuildDataService has only the exact-type check.
  /// </summary>
  private static void Write(IGuildDataService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(IGuildDataService))
      TypeModel.ThrowUnexpectedSubtype(typeof (IGuildDataService), a.GetType());
  }

  /// <summary>
  /// Follows the skip-or-throw pattern for an interface target.
  /// </summary>
  private static IGuildDataService Read(IGuildDataService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ThrowCannotCreateInstance(typeof (IGuildDataService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ThrowCannotCreateInstance(typeof (IGuildDataService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// ILocalizationService writes no fields.
  /// </summary>
  private static void Write(ILocalizationService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(ILocalizationService))
      TypeModel.ThrowUnexpectedSubtype(typeof (ILocalizationService), a.GetType());
  }

  /// <summary>
  /// The qualified ProtoModelClass.ThrowCannotCreateInstance calls behave the same as the
  /// unqualified ones used earlier.
  /// </summary>
  private static ILocalizationService Read(ILocalizationService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ProtoModelClass.ThrowCannotCreateInstance(typeof (ILocalizationService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ProtoModelClass.ThrowCannotCreateInstance(typeof (ILocalizationService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// ILogService has only the exact-type check.
  /// </summary>
  private static void Write(ILogService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(ILogService))
      TypeModel.ThrowUnexpectedSubtype(typeof (ILogService), a.GetType());
  }

  /// <summary>
  /// Follows the skip-or-throw pattern for an interface target.
  /// </summary>
  private static ILogService Read(ILogService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ProtoModelClass.ThrowCannotCreateInstance(typeof (ILogService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ProtoModelClass.ThrowCannotCreateInstance(typeof (ILogService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// IMailService writes no fields.
  /// </summary>
  private static void Write(IMailService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(IMailService))
      TypeModel.ThrowUnexpectedSubtype(typeof (IMailService), a.GetType());
  }

  /// <summary>
  /// Returns the target unchanged, or calls ThrowCannotCreateInstance when there is none.
  /// </summary>
  private static IMailService Read(IMailService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ProtoModelClass.ThrowCannotCreateInstance(typeof (IMailService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ProtoModelClass.ThrowCannotCreateInstance(typeof (IMailService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// IMonetizationService has only the exact-type check.
  /// </summary>
  private static void Write(IMonetizationService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(IMonetizationService))
      TypeModel.ThrowUnexpectedSubtype(typeof (IMonetizationService), a.GetType());
  }

  /// <summary>
  /// Follows the skip-or-throw pattern for an interface target.
  /// </summary>
  private static IMonetizationService Read(IMonetizationService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ProtoModelClass.ThrowCannotCreateInstance(typeof (IMonetizationService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ProtoModelClass.ThrowCannotCreateInstance(typeof (IMonetizationService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// INotificationService writes no fields.
  /// </summary>
  private static void Write(INotificationService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(INotificationService))
      TypeModel.ThrowUnexpectedSubtype(typeof (INotificationService), a.GetType());
  }

  /// <summary>
  /// Skips every field, and calls ThrowCannotCreateInstance when no target was supplied.
  /// </summary>
  private static INotificationService Read(INotificationService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ProtoModelClass.ThrowCannotCreateInstance(typeof (INotificationService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ProtoModelClass.ThrowCannotCreateInstance(typeof (INotificationService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// IQueueService has only the exact-type check.
  /// </summary>
  private static void Write(IQueueService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(IQueueService))
      TypeModel.ThrowUnexpectedSubtype(typeof (IQueueService), a.GetType());
  }

  /// <summary>
  /// Follows the skip-or-throw pattern for an interface target.
  /// </summary>
  private static IQueueService Read(IQueueService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ProtoModelClass.ThrowCannotCreateInstance(typeof (IQueueService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ProtoModelClass.ThrowCannotCreateInstance(typeof (IQueueService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// IScoreService writes no fields.
  /// </summary>
  private static void Write(IScoreService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(IScoreService))
      TypeModel.ThrowUnexpectedSubtype(typeof (IScoreService), a.GetType());
  }

  /// <summary>
  /// Returns the target unchanged, or calls ThrowCannotCreateInstance when there is none.
  /// </summary>
  private static IScoreService Read(IScoreService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ProtoModelClass.ThrowCannotCreateInstance(typeof (IScoreService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ProtoModelClass.ThrowCannotCreateInstance(typeof (IScoreService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// IScreenService has only the exact-type check.
  /// </summary>
  private static void Write(IScreenService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(IScreenService))
      TypeModel.ThrowUnexpectedSubtype(typeof (IScreenService), a.GetType());
  }

  /// <summary>
  /// Follows the skip-or-throw pattern for an interface target.
  /// </summary>
  private static IScreenService Read(IScreenService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ProtoModelClass.ThrowCannotCreateInstance(typeof (IScreenService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ProtoModelClass.ThrowCannotCreateInstance(typeof (IScreenService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// IShopService writes no fields.
  /// </summary>
  private static void Write(IShopService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(IShopService))
      TypeModel.ThrowUnexpectedSubtype(typeof (IShopService), a.GetType());
  }

  /// <summary>
  /// Skips every field, and calls ThrowCannotCreateInstance when no target was supplied.
  /// </summary>
  private static IShopService Read(IShopService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ProtoModelClass.ThrowCannotCreateInstance(typeof (IShopService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ProtoModelClass.ThrowCannotCreateInstance(typeof (IShopService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// ITutorialService has only the exact-type check.
  /// </summary>
  private static void Write(ITutorialService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(ITutorialService))
      TypeModel.ThrowUnexpectedSubtype(typeof (ITutorialService), a.GetType());
  }

  /// <summary>
  /// Follows the skip-or-throw pattern for an interface target.
  /// </summary>
  private static ITutorialService Read(ITutorialService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ProtoModelClass.ThrowCannotCreateInstance(typeof (ITutorialService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ProtoModelClass.ThrowCannotCreateInstance(typeof (ITutorialService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// IUserDataService writes no fields.
  /// </summary>
  private static void Write(IUserDataService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(IUserDataService))
      TypeModel.ThrowUnexpectedSubtype(typeof (IUserDataService), a.GetType());
  }

  /// <summary>
  /// Returns the target unchanged, or calls ThrowCannotCreateInstance when there is none.
  /// </summary>
  private static IUserDataService Read(IUserDataService a, ProtoBuf.ProtoReader b)
  {
    int field;
    while ((field = b.ReadFieldHeader()) > 0)
    {
      if (a == null)
      {
        ProtoModelClass.ThrowCannotCreateInstance(typeof (IUserDataService));
        a = null;
      }
      b.SkipField();
    }
    if (a == null)
    {
      ProtoModelClass.ThrowCannotCreateInstance(typeof (IUserDataService));
      a = null;
    }
    return a;
  }

  /// <summary>
  /// IUserService writes no fields: it only requires a runtime type of exactly IUserService.
  /// </summary>
  private static void Write(IUserService a, ProtoBuf.ProtoWriter b)
  {
    if (a.GetType() != typeof(IUserService))
      TypeModel.ThrowUnexpectedSubtype(typeof (IUserService), a.GetType());
  }
}
