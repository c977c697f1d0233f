/*
 * Converts tutorial data to and from the protobuf wire format using protobuf-net's ProtoReader and
 * ProtoWriter, with one static Read or Write overload per type. Reading goes from a Tutorial down
 * through its TutorialStep list to each step's TutorialStepAction list: each nested message is
 * wrapped in StartSubItem/EndSubItem, and the matching Read overload is called with a null value
 * so that it creates the object. Writing mirrors this from TutorialStep downwards.
 * TutorialStepActionTypes is stored as a fixed integer code from 0 to 11. Any change to that
 * mapping or to a field number makes data already written unreadable or misread.
 */
using Domain;
using ProtoBuf.Meta;

public sealed partial class ProtoModelClass : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Fills a Tutorial from the reader's current message and returns it. If value is null, the
	/// object is created on the first field. Fields 1–11 map to properties, and unknown fields are
	/// skipped. If the message has no fields at all, a fresh Tutorial is still returned.
	/// </summary>
	private static global::Domain.Tutorial Read(global::Domain.Tutorial value, ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2;
			if (num == 1)
			{
				// The target object is created only on the first field and not before the loop. A
				// caller-supplied instance is therefore reused, and a null one is replaced by a
				// new Tutorial exactly once.
				if (value == null)
				{
					global::Domain.Tutorial result = new global::Domain.Tutorial();
					// Registers the new instance with the reader before any of its fields are set.
					ProtoBuf.ProtoReader.NoteObject(result, source);
					value = result;
				}
				// The int fields are assigned whatever was read, including 0. A field that is
				// absent from the message leaves the property as it was.
				num2 = source.ReadInt32();
				value.Id = num2;
				continue;
			}
			string text;
			if (num == 2)
			{
				if (value == null)
				{
					global::Domain.Tutorial result2 = new global::Domain.Tutorial();
					ProtoBuf.ProtoReader.NoteObject(result2, source);
					value = result2;
				}
				text = source.ReadString();
				// A null string is not assigned, so the property keeps its existing value.
				if (text != null)
				{
					value.NameId = text;
				}

				continue;
			}
			if (num == 3)
			{
				if (value == null)
				{
					global::Domain.Tutorial result3 = new global::Domain.Tutorial();
					ProtoBuf.ProtoReader.NoteObject(result3, source);
					value = result3;
				}
				text = source.ReadString();
				if (text != null)
				{
					value.Name = text;
				}

				continue;
			}
			if (num == 4)
			{
				if (value == null)
				{
					global::Domain.Tutorial result4 = new global::Domain.Tutorial();
					ProtoBuf.ProtoReader.NoteObject(result4, source);
					value = result4;
				}
				text = source.ReadString();
				if (text != null)
				{
					value.Description = text;
				}

				continue;
			}
			if (num == 5)
			{
				if (value == null)
				{
					global::Domain.Tutorial result5 = new global::Domain.Tutorial();
					ProtoBuf.ProtoReader.NoteObject(result5, source);
					value = result5;
				}
				text = source.ReadString();
				if (text != null)
				{
					value.IconUrl = text;
				}

				continue;
			}
			if (num == 6)
			{
				if (value == null)
				{
					global::Domain.Tutorial result6 = new global::Domain.Tutorial();
					ProtoBuf.ProtoReader.NoteObject(result6, source);
					value = result6;
				}
				// Field 6 is read as a boolean. Every other scalar field in this method is an int
				// or a string.
				bool active = source.ReadBoolean();
				value.Active = active;
				continue;
			}
			if (num == 7)
			{
				if (value == null)
				{
					global::Domain.Tutorial result7 = new global::Domain.Tutorial();
					ProtoBuf.ProtoReader.NoteObject(result7, source);
					value = result7;
				}
				num2 = source.ReadInt32();
				value.FinishSpawnTableId = num2;
				continue;
			}
			if (num == 8)
			{
				if (value == null)
				{
					global::Domain.Tutorial result8 = new global::Domain.Tutorial();
					ProtoBuf.ProtoReader.NoteObject(result8, source);
					value = result8;
				}
				num2 = source.ReadInt32();
				value.StartSpawnTableId = num2;
				continue;
			}
			if (num == 9)
			{
				if (value == null)
				{
					global::Domain.Tutorial result9 = new global::Domain.Tutorial();
					ProtoBuf.ProtoReader.NoteObject(result9, source);
					value = result9;
				}
				// The current Steps list is kept in list so that, after reading, the code can tell
				// whether a new list was created and needs to be stored.
				global::System.Collections.Generic.IList<global::Domain.TutorialStep> steps = value.Steps;
				global::System.Collections.Generic.IList<global::Domain.TutorialStep> list = steps;
				// A new list is created only when Steps is null. Otherwise new steps are appended
				// to the existing list in place.
				if (steps == null)
				{
					steps = new global::System.Collections.Generic.List<global::Domain.TutorialStep>();
				}

				// Saves the current field number, 9, so the loop below can consume every
				// consecutive entry of the same repeated field.
				num2 = source.FieldNumber;
				// Each pass reads one length-delimited TutorialStep. TryReadFieldHeader(9)
				// continues only while the next header is also 9. A different field number is left
				// for the outer loop to handle.
				do
				{
					global::System.Collections.Generic.IList<global::Domain.TutorialStep> list2 = steps;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing null makes the TutorialStep overload build a new step for each
					// entry.
					global::Domain.TutorialStep tutorialStep = Read((global::Domain.TutorialStep)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					list2.Add(tutorialStep);
				}
				while (source.TryReadFieldHeader(num2));
				// Steps are assigned back only when a new list was created. Example: Steps is
				// null, and two field 9 entries arrive. A new list gets both steps and is
				// assigned. If another field 9 run arrives later, Steps is no longer null, so
				// those steps are appended to the same list.
				list = ((list == steps) ? null : steps);

				if (list != null)
				{
					value.Steps = list;
				}

				continue;
			}
			if (num == 10)
			{
				if (value == null)
				{
					global::Domain.Tutorial result10 = new global::Domain.Tutorial();
					ProtoBuf.ProtoReader.NoteObject(result10, source);
					value = result10;
				}
				text = source.ReadString();
				if (text != null)
				{
					value.ArtUrl = text;
				}

				continue;
			}
			if (num == 11)
			{
				if (value == null)
				{
					global::Domain.Tutorial result11 = new global::Domain.Tutorial();
					ProtoBuf.ProtoReader.NoteObject(result11, source);
					value = result11;
				}
				num2 = source.ReadInt32();
				value.Version = num2;
				continue;
			}
			// Any field number other than 1–11 is skipped with SkipField, so newer data with extra
			// fields can still be read.
			if (value == null)
			{
				global::Domain.Tutorial result12 = new global::Domain.Tutorial();
				ProtoBuf.ProtoReader.NoteObject(result12, source);
				value = result12;
			}
			source.SkipField();
		}
		// An empty message never enters the loop, so this creates the default Tutorial.
		if (value == null)
		{
			global::Domain.Tutorial result13 = new global::Domain.Tutorial();
			ProtoBuf.ProtoReader.NoteObject(result13, source);
			value = result13;
		}
		return value;
	}

	/// <summary>
	/// Writes a TutorialStep's fields 1–7. The int fields are written even when they are 0. The
	/// Actions entries and Message are written only when they are non-null.
	/// </summary>
	private static void Write(global::Domain.TutorialStep value, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact TutorialStep type is accepted. A derived instance makes
		// ThrowUnexpectedSubtype throw instead of being written as the base type.
		if (value.GetType() != typeof(global::Domain.TutorialStep))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.TutorialStep), value.GetType());
		}

		int i = value.Id;
		// Id and NextId get a field header and value every time, so a zero value still takes space
		// on the wire.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(i, dest);
		int nextId = value.NextId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(nextId, dest);
		global::System.Collections.Generic.IList<global::Domain.TutorialStepAction> list = value.Actions;
		// A null Actions list writes nothing for field 3. On reading, that produces no actions and
		// leaves Actions unchanged.
		if (list != null)
		{
			global::System.Collections.Generic.IList<global::Domain.TutorialStepAction> list2 = list;
			ProtoBuf.SubItemToken token;
			using (global::System.Collections.Generic.IEnumerator<global::Domain.TutorialStepAction> enumerator = list2.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					global::Domain.TutorialStepAction tutorialStepAction = enumerator.Current;
					// Each action is a separate field 3 entry of wire type String, meaning
					// length-delimited. The reader's do/while loop in the TutorialStep Read
					// overload collects consecutive entries of this kind.
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
					// StartSubItem and EndSubItem bracket the nested Write so the writer can frame
					// the action's bytes with their length.
					token = ProtoBuf.ProtoWriter.StartSubItem(tutorialStepAction, dest);
					Write(tutorialStepAction, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}

		string message = value.Message;
		// Message is omitted when null, which matches the reader leaving Message unchanged when
		// field 4 is absent.
		if (message != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(message, dest);
		}

		int messageX = value.MessageX;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(messageX, dest);
		int messageY = value.MessageY;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(messageY, dest);
		// localId is written as field 7 in the same Variant form as MessageX and MessageY.
		int localId = value.localId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(localId, dest);
	}

	/// <summary>
	/// Fills a TutorialStep from the current sub-item and returns it. It follows the same pattern
	/// as the Tutorial reader: the object is created on the first field, unknown fields are
	/// skipped, and an empty message still returns a new step.
	/// </summary>
	private static global::Domain.TutorialStep Read(global::Domain.TutorialStep value, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2;
			if (num == 1)
			{
				if (value == null)
				{
					global::Domain.TutorialStep result = new global::Domain.TutorialStep();
					ProtoBuf.ProtoReader.NoteObject(result, source);
					value = result;
				}
				num2 = source.ReadInt32();
				value.Id = num2;
				continue;
			}
			if (num == 2)
			{
				if (value == null)
				{
					global::Domain.TutorialStep result2 = new global::Domain.TutorialStep();
					ProtoBuf.ProtoReader.NoteObject(result2, source);
					value = result2;
				}
				num2 = source.ReadInt32();
				value.NextId = num2;
				continue;
			}
			if (num == 3)
			{
				if (value == null)
				{
					global::Domain.TutorialStep result3 = new global::Domain.TutorialStep();
					ProtoBuf.ProtoReader.NoteObject(result3, source);
					value = result3;
				}
				// Actions gets the same treatment as Tutorial.Steps: new actions are appended to
				// an existing list, or a new list is created when Actions is null.
				global::System.Collections.Generic.IList<global::Domain.TutorialStepAction> actions = value.Actions;
				global::System.Collections.Generic.IList<global::Domain.TutorialStepAction> list = actions;
				if (actions == null)
				{
					actions = new global::System.Collections.Generic.List<global::Domain.TutorialStepAction>();
				}

				num2 = source.FieldNumber;
				do
				{
					global::System.Collections.Generic.IList<global::Domain.TutorialStepAction> list2 = actions;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					global::Domain.TutorialStepAction tutorialStepAction = Read((global::Domain.TutorialStepAction)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					list2.Add(tutorialStepAction);
				}
				while (source.TryReadFieldHeader(num2));
				// The list is stored back only when it was newly created. An existing list already
				// holds the appended actions.
				list = ((list == actions) ? null : actions);

				if (list != null)
				{
					value.Actions = list;
				}

				continue;
			}

			if (num == 4)
			{
				if (value == null)
				{
					global::Domain.TutorialStep result6 = new global::Domain.TutorialStep();
					ProtoBuf.ProtoReader.NoteObject(result6, source);
					value = result6;
				}
				string text = source.ReadString();
				if (text != null)
				{
					value.Message = text;
				}

				continue;
			}
			if (num == 5)
			{
				if (value == null)
				{
					global::Domain.TutorialStep result7 = new global::Domain.TutorialStep();
					ProtoBuf.ProtoReader.NoteObject(result7, source);
					value = result7;
				}
				num2 = source.ReadInt32();
				value.MessageX = num2;
				continue;
			}
			if (num == 6)
			{
				if (value == null)
				{
					global::Domain.TutorialStep result8 = new global::Domain.TutorialStep();
					ProtoBuf.ProtoReader.NoteObject(result8, source);
					value = result8;
				}
				num2 = source.ReadInt32();
				value.MessageY = num2;
				continue;
			}
			if (num == 7)
			{
				if (value == null)
				{
					global::Domain.TutorialStep result9 = new global::Domain.TutorialStep();
					ProtoBuf.ProtoReader.NoteObject(result9, source);
					value = result9;
				}
				num2 = source.ReadInt32();
				value.localId = num2;
				continue;
			}
			// Unknown field numbers are skipped, and the step is still created so it is never
			// returned as null.
			if (value == null)
			{
				global::Domain.TutorialStep result10 = new global::Domain.TutorialStep();
				ProtoBuf.ProtoReader.NoteObject(result10, source);
				value = result10;
			}
			source.SkipField();
		}
		// A step sub-item with no fields still yields a new TutorialStep with default values.
		if (value == null)
		{
			global::Domain.TutorialStep result11 = new global::Domain.TutorialStep();
			ProtoBuf.ProtoReader.NoteObject(result11, source);
			value = result11;
		}
		return value;
	}

	/// <summary>
	/// Writes a TutorialStepActionTypes as field 1 with a fixed integer code, for example actSpawn
	/// → 5 and actFade → 11. Any other value goes to ThrowEnumException.
	/// </summary>
	private static void Write(global::Domain.TutorialStepActionTypes value, ProtoBuf.ProtoWriter dest)
	{
		// The field header is written before the value is checked, so a value that throws has
		// already emitted a header.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		// actAddUI is handled in the fall-through path at the end and is written as 0.
		if (value != global::Domain.TutorialStepActionTypes.actAddUI)
		{
			if (value == global::Domain.TutorialStepActionTypes.actRemoveUI)
			{
				ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				return;
			}
			if (value == global::Domain.TutorialStepActionTypes.actObject)
			{
				ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				return;
			}
			if (value == global::Domain.TutorialStepActionTypes.actEvent)
			{
				ProtoBuf.ProtoWriter.WriteInt32(3, dest);
				return;
			}
			if (value == global::Domain.TutorialStepActionTypes.actWait)
			{
				ProtoBuf.ProtoWriter.WriteInt32(4, dest);
				return;
			}
			if (value == global::Domain.TutorialStepActionTypes.actSpawn)
			{
				ProtoBuf.ProtoWriter.WriteInt32(5, dest);
				return;
			}
			if (value == global::Domain.TutorialStepActionTypes.actMessage)
			{
				ProtoBuf.ProtoWriter.WriteInt32(6, dest);
				return;
			}
			if (value == global::Domain.TutorialStepActionTypes.actFurniture)
			{
				ProtoBuf.ProtoWriter.WriteInt32(7, dest);
				return;
			}
			if (value == global::Domain.TutorialStepActionTypes.actMove)
			{
				ProtoBuf.ProtoWriter.WriteInt32(8, dest);
				return;
			}
			if (value == global::Domain.TutorialStepActionTypes.actChat)
			{
				ProtoBuf.ProtoWriter.WriteInt32(9, dest);
				return;
			}
			if (value == global::Domain.TutorialStepActionTypes.actTut)
			{
				ProtoBuf.ProtoWriter.WriteInt32(10, dest);
				return;
			}
			if (value == global::Domain.TutorialStepActionTypes.actFade)
			{
				ProtoBuf.ProtoWriter.WriteInt32(11, dest);
				return;
			}
			// A value outside the eleven mapped members is reported through ThrowEnumException
			// instead of being written as a raw number.
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
			return;
		}
		ProtoBuf.ProtoWriter.WriteInt32(0, dest);
	}

	/// <summary>
	/// Decodes an integer code back to TutorialStepActionTypes. The value parameter is not used, so
	/// the result depends only on the integer read.
	/// </summary>
	private static global::Domain.TutorialStepActionTypes Read(global::Domain.TutorialStepActionTypes value, ProtoBuf.ProtoReader source)
	{
		
		// The code is read as a plain Int32 with no field header, so the caller must already have
		// consumed the header.
		int tok = source.ReadInt32();
		if (tok != 0)
		{
			if (tok == 1)
			{
				return global::Domain.TutorialStepActionTypes.actRemoveUI;
			}
			if (tok == 2)
			{
				return global::Domain.TutorialStepActionTypes.actObject;
			}
			if (tok == 3)
			{
				return global::Domain.TutorialStepActionTypes.actEvent;
			}
			if (tok == 4)
			{
				return global::Domain.TutorialStepActionTypes.actWait;
			}
			if (tok == 5)
			{
				return global::Domain.TutorialStepActionTypes.actSpawn;
			}
			if (tok == 6)
			{
				return global::Domain.TutorialStepActionTypes.actMessage;
			}
			if (tok == 7)
			{
				return global::Domain.TutorialStepActionTypes.actFurniture;
			}
			if (tok == 8)
			{
				return global::Domain.TutorialStepActionTypes.actMove;
			}
			if (tok == 9)
			{
				return global::Domain.TutorialStepActionTypes.actChat;
			}
			if (tok == 10)
			{
				return global::Domain.TutorialStepActionTypes.actTut;
			}
			if (tok == 11)
			{
				return global::Domain.TutorialStepActionTypes.actFade;
			}
			// Codes above 11, and negative codes, are passed to ThrowEnumException together with
			// the enum type and the number read.
			source.ThrowEnumException(typeof(global::Domain.TutorialStepActionTypes), tok);
		}
		// Code 0 maps to actAddUI.
		return global::Domain.TutorialStepActionTypes.actAddUI;
	}

	/// <summary>
	/// Writes a TutorialStepAction. ActionType is written inline as field 1, using the same 0–11
	/// codes as the enum Write overload. Name and Args are written as fields 2 and 3, each only
	/// when non-null.
	/// </summary>
	private static void Write(global::Domain.TutorialStepAction value, ProtoBuf.ProtoWriter dest)
	{
		// As with TutorialStep, a subclass of TutorialStepAction is rejected rather than written.
		if (value.GetType() != typeof(global::Domain.TutorialStepAction))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Domain.TutorialStepAction), value.GetType());
		}
		global::Domain.TutorialStepActionTypes actionType = value.ActionType;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		// The mapping here must stay identical to the enum Read/Write overloads and to the reader
		// below. For example, actChat is 9 in all of them.
		if (actionType == global::Domain.TutorialStepActionTypes.actAddUI)
		{
			ProtoBuf.ProtoWriter.WriteInt32(0, dest);
		}
		else if (actionType == global::Domain.TutorialStepActionTypes.actRemoveUI)
		{
			ProtoBuf.ProtoWriter.WriteInt32(1, dest);
		}
		else if (actionType == global::Domain.TutorialStepActionTypes.actObject)
		{
			ProtoBuf.ProtoWriter.WriteInt32(2, dest);
		}
		else if (actionType == global::Domain.TutorialStepActionTypes.actEvent)
		{
			ProtoBuf.ProtoWriter.WriteInt32(3, dest);
		}
		else if (actionType == global::Domain.TutorialStepActionTypes.actWait)
		{
			ProtoBuf.ProtoWriter.WriteInt32(4, dest);
		}
		else if (actionType == global::Domain.TutorialStepActionTypes.actSpawn)
		{
			ProtoBuf.ProtoWriter.WriteInt32(5, dest);
		}
		else if (actionType == global::Domain.TutorialStepActionTypes.actMessage)
		{
			ProtoBuf.ProtoWriter.WriteInt32(6, dest);
		}
		else if (actionType == global::Domain.TutorialStepActionTypes.actFurniture)
		{
			ProtoBuf.ProtoWriter.WriteInt32(7, dest);
		}
		else if (actionType == global::Domain.TutorialStepActionTypes.actMove)
		{
			ProtoBuf.ProtoWriter.WriteInt32(8, dest);
		}
		else if (actionType == global::Domain.TutorialStepActionTypes.actChat)
		{
			ProtoBuf.ProtoWriter.WriteInt32(9, dest);
		}
		else if (actionType == global::Domain.TutorialStepActionTypes.actTut)
		{
			ProtoBuf.ProtoWriter.WriteInt32(10, dest);
		}
		else
		{
			// This branch is the last one, so any value that is not actFade is unmapped and goes
			// to ThrowEnumException.
			if (actionType != global::Domain.TutorialStepActionTypes.actFade)
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, actionType);
			}
			else
			{
				ProtoBuf.ProtoWriter.WriteInt32(11, dest);
			}
		}
		// Name and Args are optional on the wire, and the reader leaves them unchanged when they
		// are missing.
		string name = value.Name;
		if (name != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(name, dest);
		}
		string args = value.Args;
		if (args != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(args, dest);
		}
	}

	/// <summary>
	/// Reads a TutorialStepAction with fields 1 (ActionType code), 2 (Name) and 3 (Args). Other
	/// fields are skipped, and a new action is returned even for an empty sub-item.
	/// </summary>
	private static global::Domain.TutorialStepAction Read(global::Domain.TutorialStepAction value, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (value == null)
				{
					global::Domain.TutorialStepAction result = new global::Domain.TutorialStepAction();
					ProtoBuf.ProtoReader.NoteObject(result, source);
					value = result;
				}
				int num2 = source.ReadInt32();
				// actionType starts at the enum's default. It is overwritten for codes 0–11 and is
				// only relevant if ThrowEnumException returns.
				global::Domain.TutorialStepActionTypes actionType = default(global::Domain.TutorialStepActionTypes);
				if (num2 == 0)
				{										
					actionType = global::Domain.TutorialStepActionTypes.actAddUI;
				}
				else if (num2 == 1)
				{					
					actionType = global::Domain.TutorialStepActionTypes.actRemoveUI;
				}
				else if (num2 == 2)
				{
					actionType = global::Domain.TutorialStepActionTypes.actObject;
				}
				else if (num2 == 3)
				{
					actionType = global::Domain.TutorialStepActionTypes.actEvent;
				}
				else if (num2 == 4)
				{
					actionType = global::Domain.TutorialStepActionTypes.actWait;
				}
				else if (num2 == 5)
				{
					actionType = global::Domain.TutorialStepActionTypes.actSpawn;
				}
				else if (num2 == 6)
				{
					actionType = global::Domain.TutorialStepActionTypes.actMessage;
				}
				else if (num2 == 7)
				{
					actionType = global::Domain.TutorialStepActionTypes.actFurniture;
				}
				else if (num2 == 8)
				{
					actionType = global::Domain.TutorialStepActionTypes.actMove;
				}
				else if (num2 == 9)
				{
					actionType = global::Domain.TutorialStepActionTypes.actChat;
				}
				else if (num2 == 10)
				{
					actionType = global::Domain.TutorialStepActionTypes.actTut;
				}
				else
				{
					// Any code other than 0–11 reaches ThrowEnumException. Example: a code of 12
					// written by a newer enum is not mapped here.
					if (num2 != 11)
					{
						source.ThrowEnumException(typeof(global::Domain.TutorialStepActionTypes), num2);
					}
					else
					{
						actionType = global::Domain.TutorialStepActionTypes.actFade;
					}
				}
				global::Domain.TutorialStepActionTypes tutorialStepActionTypes = actionType;
				// ActionType is assigned after decoding. If field 1 appears twice, the last value
				// wins.
				value.ActionType = tutorialStepActionTypes;
			}
			else if (num == 2)
			{
				if (value == null)
				{
					global::Domain.TutorialStepAction result3 = new global::Domain.TutorialStepAction();
					ProtoBuf.ProtoReader.NoteObject(result3, source);
					value = result3;
				}

				// A null string leaves Name unchanged, in the same way as Args below.
				string text = source.ReadString();
				if (text != null)
				{
					value.Name = text;
				}

			}
			else if (num == 3)
			{
				if (value == null)
				{
					global::Domain.TutorialStepAction result4 = new global::Domain.TutorialStepAction();
					ProtoBuf.ProtoReader.NoteObject(result4, source);
					value = result4;
				}

				string text2 = source.ReadString();
				if (text2 != null)
				{
					value.Args = text2;
				}
			}
			else
			{
				// Unknown field numbers are skipped with SkipField so that the remaining fields of
				// this action can still be read.
				if (value == null)
				{
					global::Domain.TutorialStepAction result5 = new global::Domain.TutorialStepAction();
					ProtoBuf.ProtoReader.NoteObject(result5, source);
					value = result5;
				}

				source.SkipField();
			}
		}

		// A sub-item without fields never enters the loop, so the action is created here with
		// default values.
		if (value == null)
		{
			global::Domain.TutorialStepAction result6 = new global::Domain.TutorialStepAction();
			ProtoBuf.ProtoReader.NoteObject(result6, source);
			value = result6;
		}

		return value;
	}
}
