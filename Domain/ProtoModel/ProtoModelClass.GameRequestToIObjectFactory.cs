/*
 * Converts game request and game state objects to and from protocol buffer streams using
 * protobuf-net's ProtoReader and ProtoWriter, with one Write and one Read overload per type. Each
 * Read loops over field headers until the current message or sub-item ends, creates its target
 * instance on the first field if the caller passed null, branches on the field number, and skips
 * unknown fields. Nested objects and list entries go through the matching overload inside
 * StartSubItem/EndSubItem pairs. GameState carries its two subtypes as extra nested fields, and
 * Read switches the instance to the subtype when one appears. The interface-typed overloads carry
 * no fields and can only fill an instance that already exists.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Domain;
using Domain.Rpg;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
    public sealed partial class ProtoModelClass : TypeModel
    
    
    
    {
        /// <summary>
        /// Fills the given GameRequest, or a new one when value is null, from fields 1 to 7. Fields
        /// can come in any order, and a repeated scalar field overwrites the earlier one. A message
        /// with no fields still returns a new, default GameRequest.
        /// </summary>
        private static global::Domain.GameRequest Read(global::Domain.GameRequest value, ProtoReader source)
        {
            // These locals hold the last enum values read. Each is only set from a wire integer
            // that matches a listed member.
            Domain.GameRequestType _gameRequestType = default(Domain.GameRequestType);
            Domain.GameRequestStates _gameRequestStates = default(Domain.GameRequestStates);
            int num;
            // ReadFieldHeader returns zero at the end of the current message or sub-item, and that
            // ends the loop.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                string t;
                switch (num)
                {
                    case 1:
                        {
                            // The instance is created on the first field rather than at the top,
                            // so a caller-supplied value is filled in place. NoteObject registers
                            // the new object with the reader before any of its fields are read.
                            if ((object)value == null)
                            {
                                global::Domain.GameRequest __pf__instance = new global::Domain.GameRequest();
                                ProtoReader.NoteObject(__pf__instance, source);
                                value = __pf__instance;
                            }
                            t = source.ReadString();
                            // A null string leaves any existing Id unchanged instead of clearing
                            // it.
                            if (t != null)
                            {
                                value.Id = t;
                            }
                            break;
                        }
                    case 2:
                        {
                            if ((object)value == null)
                            {
                                global::Domain.GameRequest __pf__instance = new global::Domain.GameRequest();
                                ProtoReader.NoteObject(__pf__instance, source);
                                value = __pf__instance;
                            }
                            t = source.ReadString();
                            if (t != null)
                            {
                                value.SenderId = t;
                            }
                            break;
                        }
                    case 3:
                        {
                            if ((object)value == null)
                            {
                                global::Domain.GameRequest __pf__instance = new global::Domain.GameRequest();
                                ProtoReader.NoteObject(__pf__instance, source);
                                value = __pf__instance;
                            }
                            t = source.ReadString();
                            if (t != null)
                            {
                                value.GameName = t;
                            }
                            break;
                        }
                    case 4:
                        {
                            int n;
                            if ((object)value == null)
                            {
                                global::Domain.GameRequest __pf__instance = new global::Domain.GameRequest();
                                ProtoReader.NoteObject(__pf__instance, source);
                                value = __pf__instance;
                            }
                            // The enum is sent as its underlying int32. Only the six listed
                            // members are accepted.
                            n = source.ReadInt32();
                            switch (n)
                            {
                                case (int)GameRequestType.CounterOffer:
                                    _gameRequestType = GameRequestType.CounterOffer;
                                    break;
                                case (int)GameRequestType.Match:
                                    _gameRequestType = GameRequestType.Match;
                                    break;
                                case (int)GameRequestType.Rematch:
                                    _gameRequestType = GameRequestType.Rematch;
                                    break;
                                case (int)GameRequestType.AcceptLoan:
                                    _gameRequestType = GameRequestType.AcceptLoan;
                                    break;
                                case (int)GameRequestType.AcceptInGame:
                                    _gameRequestType = GameRequestType.AcceptInGame;
                                    break;
                                case (int)GameRequestType.ReconnectConnecting:
                                    _gameRequestType = GameRequestType.ReconnectConnecting;
                                    break;
                                default:
                                    // An integer that matches no listed member goes to
                                    // ThrowEnumException, so no unknown value reaches RequestType.
                                    source.ThrowEnumException(typeof(GameRequestType), n);
                                    break;
                            }

                            value.RequestType = _gameRequestType;
                            break;
                        }
                    case 5:
                        {
                            int n;
                            if ((object)value == null)
                            {
                                global::Domain.GameRequest __pf__instance = new global::Domain.GameRequest();
                                ProtoReader.NoteObject(__pf__instance, source);
                                value = __pf__instance;
                            }
                            // Only the five listed GameRequestStates members are accepted. Any
                            // other integer goes to ThrowEnumException.
                            n = source.ReadInt32();
                            switch (n)
                            {
                                case (int)GameRequestStates.Pending:
                                    _gameRequestStates = GameRequestStates.Pending;
                                    break;
                                case (int)GameRequestStates.Accepted:
                                    _gameRequestStates = GameRequestStates.Accepted;
                                    break;
                                case (int)GameRequestStates.Redused:
                                    _gameRequestStates = GameRequestStates.Redused;
                                    break;
                                case (int)GameRequestStates.All:
                                    _gameRequestStates = GameRequestStates.All;
                                    break;
                                case (int)GameRequestStates.Deleted:
                                    _gameRequestStates = GameRequestStates.Deleted;
                                    break;
                                default:
                                    source.ThrowEnumException(typeof(GameRequestStates), n);
                                    break;
                            }

                            value.RequestState = _gameRequestStates;
                            break;
                        }
                    case 6:
                        {
                            if ((object)value == null)
                            {
                                global::Domain.GameRequest __pf__instance = new global::Domain.GameRequest();
                                ProtoReader.NoteObject(__pf__instance, source);
                                value = __pf__instance;
                            }
                            // Decodes the DateTime in protobuf-net's BCL format. The value is
                            // assigned as read, with no null check.
                            var obj = BclHelpers.ReadDateTime(source);
                            value.SendTime = obj;
                            break;
                        }
                    case 7:
                        {
                            if ((object)value == null)
                            {
                                global::Domain.GameRequest __pf__instance = new global::Domain.GameRequest();
                                ProtoReader.NoteObject(__pf__instance, source);
                                value = __pf__instance;
                            }
                            // obj keeps the list the object already had, so that after the loop
                            // the code can tell whether a new list was built. An existing list is
                            // appended to, not replaced.
                            var list = value.Players;
                            var obj = list;
                            if (list == null)
                            {
                                list = new List<Domain.GameRequestPlayer>();
                            }
                            int fieldNumber;
                            // Each entry is its own length-prefixed sub-message under field 7.
                            // Each entry is read into a fresh GameRequestPlayer, because null is
                            // passed in.
                            do
                            {
                                var tmp = list;
                                var subItemToken = ProtoReader.StartSubItem(source);
                                var value2 = Read((Domain.GameRequestPlayer)null, source);
                                ProtoReader.EndSubItem(subItemToken, source);
                                tmp.Add(value2);
                            }
                            while (source.TryReadFieldHeader(fieldNumber = source.FieldNumber));

                            // If Players was null and three entries arrive, a new list of three is
                            // assigned here. If Players already held two, the three are appended
                            // to that same list, giving five, and the property is not set again.
                            obj = ((object)obj == list) ? null : list;
                            if (obj != null)
                            {
                                value.Players = obj;
                            }
                            break;
                        }
                    // Unknown field numbers are skipped. The instance is still created so the
                    // result is never null.
                    default:
                        {
                            if ((object)value == null)
                            {
                                global::Domain.GameRequest __pf__instance = new global::Domain.GameRequest();
                                ProtoReader.NoteObject(__pf__instance, source);
                                value = __pf__instance;
                            }
                            source.SkipField();
                            break;
                        }
                }
            }
            // Covers a message with no fields at all.
            if ((object)value == null)
            {
                global::Domain.GameRequest __pf__instance = new global::Domain.GameRequest();
                ProtoReader.NoteObject(__pf__instance, source);
                value = __pf__instance;
            }
            return value;
        }

        /// <summary>
        /// Writes the subtype's data first, as a nested length-delimited field (30711 for
        /// EditorGameState, 31497 for WorldSimGameState), and then the GameState fields 1 to 3. A
        /// runtime type other than GameState or these two subtypes goes to ThrowUnexpectedSubtype.
        /// The subtype tests run in this order, so an object matching EditorGameState never reaches
        /// the WorldSimGameState branch.
        /// </summary>
        private static void Write(GameState haveObject, ProtoWriter dest)
        {
            if (haveObject is Domain.EditorGameState)
            {
                ProtoWriter.WriteFieldHeader(30711, WireType.String, dest);
                var subItemToken = ProtoWriter.StartSubItem(null, dest);
                Write((Domain.EditorGameState)haveObject, dest);
                ProtoWriter.EndSubItem(subItemToken, dest);
            }
            else if (haveObject is WorldSimGameState)
            {
                ProtoWriter.WriteFieldHeader(31497, WireType.String, dest);
                var subItemToken = ProtoWriter.StartSubItem(null, dest);
                Write((WorldSimGameState)haveObject, dest);
                ProtoWriter.EndSubItem(subItemToken, dest);
            }
            else if ((haveObject.GetType() != typeof(Domain.GameState)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Domain.GameState), haveObject.GetType());
            }
            // A null playerId writes nothing. On read, the field is then absent and the target
            // keeps whatever playerId it had.
            if (haveObject.playerId != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(haveObject.playerId, dest);
            }
            // needSave is written even when false, so a reader always sees field 2.
            bool needSave = haveObject.needSave;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(needSave, dest);
            // rand is written as a nested message only when it is set.
            if (haveObject.rand != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                var subItemToken = ProtoWriter.StartSubItem(haveObject.rand, dest);
                Write(haveObject.rand, dest);
                ProtoWriter.EndSubItem(subItemToken, dest);
            }
        }
        /// <summary>
        /// Reads a GameState that may really be one of its two subtypes. A subtype field (30711 or
        /// 31497) makes the instance switch to that subtype and its fields go into the sub-item.
        /// Base fields 1 to 3 may come before or after the subtype field and land on whatever
        /// instance is current at that point. For example, a stream written from an EditorGameState
        /// starts with 30711: with value null, that branch creates the EditorGameState, reads
        /// fields 501 to 505 into it, and fields 1 to 3 then fill its inherited members.
        /// </summary>
        private static Domain.GameState Read(GameState value, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                string t;
                switch (num)
                {
                    case 1:
                        {
                            if ((object)value == null)
                            {
                                global::Domain.GameState __pf__instance = new global::Domain.GameState();
                                ProtoReader.NoteObject(__pf__instance, source);
                                value = __pf__instance;
                            }
                            t = source.ReadString();
                            if (t != null)
                            {
                                value.playerId = t;
                            }
                            break;
                        }
                    case 2:
                        {
                            bool f;
                            if ((object)value == null)
                            {
                                global::Domain.GameState __pf__instance = new global::Domain.GameState();
                                ProtoReader.NoteObject(__pf__instance, source);
                                value = __pf__instance;
                            }
                            f = source.ReadBoolean();
                            value.needSave = f;
                            break;
                        }
                    case 3:
                        {
                            if ((object)value == null)
                            {
                                global::Domain.GameState __pf__instance = new global::Domain.GameState();
                                ProtoReader.NoteObject(__pf__instance, source);
                                value = __pf__instance;
                            }
                            // The existing rand is handed to its Read so it is filled in place. It
                            // is replaced only when that call returns an object.
                            var obj2 = value.rand;
                            var subItemToken = ProtoReader.StartSubItem(source);
                            var obj = Read(obj2, source);
                            ProtoReader.EndSubItem(subItemToken, source);
                            if ((object)obj != null)
                            {
                                value.rand = obj;
                            }
                            break;
                        }
                    case 30711:
                        {
                            // If base fields arrived first and built a plain GameState, a new
                            // EditorGameState is created and ProtoReader.Merge copies the data
                            // already read into it. The merged object then becomes value, so
                            // fields read so far are kept.
                            if ((object)value != null && !(value is Domain.EditorGameState))
                            {
                                var editorState = new Domain.EditorGameState();
                                ProtoReader.NoteObject(editorState, source);
                                value = (GameState)ProtoReader.Merge(source, value, editorState);
                            }
                            // When value is still null, the cast passes null and the
                            // EditorGameState Read creates the instance itself.
                            var obj = (Domain.EditorGameState)value;
                            var subItemToken = ProtoReader.StartSubItem(source);
                            var value2 = Read(obj, source);
                            ProtoReader.EndSubItem(subItemToken, source);
                            // value now refers to the subtype instance, so later base fields go
                            // into it.
                            value = value2;
                            break;
                        }
                    case 31497:
                        {
                            // Same switch as the 30711 case, but to WorldSimGameState. Data read
                            // before the switch is carried over by Merge.
                            if ((object)value != null && !(value is Domain.Rpg.WorldSimGameState))
                            {
                                var worldSimState = new Domain.Rpg.WorldSimGameState();
                                ProtoReader.NoteObject(worldSimState, source);
                                value = (GameState)ProtoReader.Merge(source, value, worldSimState);
                            }
                            var obj = (Domain.Rpg.WorldSimGameState)value;
                            var subItemToken = ProtoReader.StartSubItem(source);
                            var value2 = Read(obj, source);
                            ProtoReader.EndSubItem(subItemToken, source);
                            value = value2;
                            break;
                        }
                    default:
                        {
                            if ((object)value == null)
                            {
                                global::Domain.GameState __pf__instance = new global::Domain.GameState();
                                ProtoReader.NoteObject(__pf__instance, source);
                                value = __pf__instance;
                            }
                            source.SkipField();
                            break;
                        }
                }
            }
            // A message with no fields yields a new plain GameState, never a subtype.
            if ((object)value == null)
            {
                global::Domain.GameState __pf__instance = new global::Domain.GameState();
                ProtoReader.NoteObject(__pf__instance, source);
                value = __pf__instance;
            }
            return value;
        }

        /// <summary>
        /// Only an object whose runtime type is exactly EditorGameState is accepted. Anything
        /// derived from it goes to ThrowUnexpectedSubtype. Fields 501 to 505 are all written inside
        /// the sub-item that the GameState Write opened.
        /// </summary>
        private static void Write(EditorGameState haveObject, ProtoWriter dest)
        {
            if ((haveObject.GetType() != typeof(Domain.EditorGameState)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Domain.EditorGameState), haveObject.GetType());
            }
            // Each list entry is written as its own field with the same number, one sub-message
            // per entry, not as one packed block. A null list and an empty list both write
            // nothing, so a reader cannot tell them apart.
            if (haveObject.editorChars != null)
            {
                foreach (var listItem in haveObject.editorChars)
                {
                    ProtoWriter.WriteFieldHeader(501, WireType.String, dest);
                    var subItemToken = ProtoWriter.StartSubItem(listItem, dest);
                    Write(listItem, dest);
                    ProtoWriter.EndSubItem(subItemToken, dest);
                }
            }
            if (haveObject.editorMaps != null)
            {
                foreach (var listItem in haveObject.editorMaps)
                {
                    ProtoWriter.WriteFieldHeader(502, WireType.String, dest);
                    var subItemToken = ProtoWriter.StartSubItem(listItem, dest);
                    Write(listItem, dest);
                    ProtoWriter.EndSubItem(subItemToken, dest);
                }
            }
            if (haveObject.editorQuests != null)
            {
                foreach (var listItem in haveObject.editorQuests)
                {
                    ProtoWriter.WriteFieldHeader(503, WireType.String, dest);
                    var subItemToken = ProtoWriter.StartSubItem(listItem, dest);
                    Write(listItem, dest);
                    ProtoWriter.EndSubItem(subItemToken, dest);
                }
            }
            // account and editorZoneList are single nested messages and are omitted when null.
            if (haveObject.account != null)
            {
                ProtoWriter.WriteFieldHeader(504, WireType.String, dest);
                var subItemToken = ProtoWriter.StartSubItem(haveObject.account, dest);
                Write(haveObject.account, dest);
                ProtoWriter.EndSubItem(subItemToken, dest);
            }
            if (haveObject.editorZoneList != null)
            {
                ProtoWriter.WriteFieldHeader(505, WireType.String, dest);
                var subItemToken = ProtoWriter.StartSubItem(haveObject.editorZoneList, dest);
                Write(haveObject.editorZoneList, dest);
                ProtoWriter.EndSubItem(subItemToken, dest);
            }

        }
        /// <summary>
        /// Fills the given EditorGameState, or a new one when value is null. That value can be an
        /// instance just produced by the merge in the GameState Read. The three list fields use the
        /// same append-or-create rule as Players, and the two single nested fields are filled in
        /// place.
        /// </summary>
        private static Domain.EditorGameState Read(EditorGameState value, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 501:
                        {
                            if ((object)value == null)
                            {
                                global::Domain.EditorGameState __pf__instance = new global::Domain.EditorGameState();
                                ProtoReader.NoteObject(__pf__instance, source);
                                value = __pf__instance;
                            }
                            // Entries are appended to an existing editorChars list. The field is
                            // assigned only when a new list had to be built.
                            var editorChars = value.editorChars;
                            var obj = editorChars;
                            if (editorChars == null)
                            {
                                editorChars = new List<Domain.Character>();
                            }
                            int fieldNumber;
                            do
                            {
                                var tmp = editorChars;
                                var subItemToken = ProtoReader.StartSubItem(source);
                                var value2 = Read((Domain.Character)null, source);
                                ProtoReader.EndSubItem(subItemToken, source);
                                tmp.Add(value2);
                            }
                            while (source.TryReadFieldHeader(fieldNumber = source.FieldNumber));

                            obj = ((object)obj == editorChars) ? null : editorChars;
                            if (obj != null)
                            {
                                value.editorChars = obj;
                            }
                            break;
                        }
                    case 502:
                        {
                            if ((object)value == null)
                            {
                                global::Domain.EditorGameState __pf__instance = new global::Domain.EditorGameState();
                                ProtoReader.NoteObject(__pf__instance, source);
                                value = __pf__instance;
                            }
                            // Same pattern for maps: each entry under field 502 becomes a new Map,
                            // read through its own overload.
                            var editorMaps = value.editorMaps;
                            var obj = editorMaps;
                            if (editorMaps == null)
                            {
                                editorMaps = new List<Domain.Map>();
                            }
                            int fieldNumber;
                            do
                            {
                                var tmp = editorMaps;
                                var subItemToken = ProtoReader.StartSubItem(source);
                                var value2 = Read((Domain.Map)null, source);
                                ProtoReader.EndSubItem(subItemToken, source);
                                tmp.Add(value2);
                            }
                            while (source.TryReadFieldHeader(fieldNumber = source.FieldNumber));

                            obj = ((object)obj == editorMaps) ? null : editorMaps;
                            if (obj != null)
                            {
                                value.editorMaps = obj;
                            }
                            break;
                        }
                    case 503:
                        {
                            if ((object)value == null)
                            {
                                global::Domain.EditorGameState __pf__instance = new global::Domain.EditorGameState();
                                ProtoReader.NoteObject(__pf__instance, source);
                                value = __pf__instance;
                            }
                            // Same pattern for quest lists under field 503. Each entry is a new
                            // CompletedQuestList.
                            var editorQuests = value.editorQuests;
                            var obj = editorQuests;
                            if (editorQuests == null)
                            {
                                editorQuests = new List<Domain.Rpg.CompletedQuestList>();
                            }
                            int fieldNumber;
                            do
                            {
                                var tmp = editorQuests;
                                var subItemToken = ProtoReader.StartSubItem(source);
                                var value2 = Read((Domain.Rpg.CompletedQuestList)null, source);
                                ProtoReader.EndSubItem(subItemToken, source);
                                tmp.Add(value2);
                            }
                            while (source.TryReadFieldHeader(fieldNumber = source.FieldNumber));

                            obj = ((object)obj == editorQuests) ? null : editorQuests;
                            if (obj != null)
                            {
                                value.editorQuests = obj;
                            }
                            break;
                        }
                    case 504:
                        {
                            if ((object)value == null)
                            {
                                global::Domain.EditorGameState __pf__instance = new global::Domain.EditorGameState();
                                ProtoReader.NoteObject(__pf__instance, source);
                                value = __pf__instance;
                            }
                            // The current account object is passed down so its data is merged into
                            // it. It is replaced only by a non-null result.
                            var obj2 = value.account;
                            var subItemToken = ProtoReader.StartSubItem(source);
                            var obj = Read(obj2, source);
                            ProtoReader.EndSubItem(subItemToken, source);
                            if ((object)obj != null)
                            {
                                value.account = obj;
                            }
                            break;
                        }
                    case 505:
                        {
                            if ((object)value == null)
                            {
                                global::Domain.EditorGameState __pf__instance = new global::Domain.EditorGameState();
                                ProtoReader.NoteObject(__pf__instance, source);
                                value = __pf__instance;
                            }
                            // Same in-place merge for editorZoneList under field 505.
                            var obj2 = value.editorZoneList;
                            var subItemToken = ProtoReader.StartSubItem(source);
                            var obj = Read(obj2, source);
                            ProtoReader.EndSubItem(subItemToken, source);
                            if ((object)obj != null)
                            {
                                value.editorZoneList = obj;
                            }
                            break;
                        }
                    // Unknown fields, including any GameState base field number appearing inside
                    // this sub-item, are skipped here.
                    default:
                        {
                            if ((object)value == null)
                            {
                                global::Domain.EditorGameState __pf__instance = new global::Domain.EditorGameState();
                                ProtoReader.NoteObject(__pf__instance, source);
                                value = __pf__instance;
                            }
                            source.SkipField();
                            break;
                        }
                }
            }
            if ((object)value == null)
            {
                global::Domain.EditorGameState __pf__instance = new global::Domain.EditorGameState();
                ProtoReader.NoteObject(__pf__instance, source);
                value = __pf__instance;
            }
            return value;
        }

        /// <summary>
        /// Writes no fields. Only an object whose runtime type is exactly IPieceHelper passes the
        /// check, and anything else goes to ThrowUnexpectedSubtype.
        /// </summary>
        private static void Write(IPieceHelper haveObject, ProtoWriter dest)
        {
            if ((haveObject.GetType() != typeof(IPieceHelper)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(IPieceHelper), haveObject.GetType());
            }
        }
        /// <summary>
        /// An interface cannot be instantiated, so a null value leads to ThrowCannotCreateInstance,
        /// whether or not any fields follow. With an existing instance, every field is skipped and
        /// the same instance is returned unchanged.
        /// </summary>
        private static Domain.IPieceHelper Read(IPieceHelper value, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if ((object)value == null)
                {
                    // Setting value to null after the throw call only matters if that call
                    // returns. Each later field repeats this check.
                    TypeModel.ThrowCannotCreateInstance(typeof(IPieceHelper));
                    value = null;
                }
                source.SkipField();
            }
            if ((object)value == null)
            {
                TypeModel.ThrowCannotCreateInstance(typeof(IPieceHelper));
                value = null;
            }
            return value;
        }

        /// <summary>
        /// Same shape as the IPieceHelper pair: no fields are written, and the only step is the
        /// exact-type check.
        /// </summary>
        private static void Write(IPieceHelperFactory haveObject, ProtoWriter dest)
        {
            if ((haveObject.GetType() != typeof(IPieceHelperFactory)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(IPieceHelperFactory), haveObject.GetType());
            }
        }
        /// <summary>
        /// Needs a non-null IPieceHelperFactory from the caller. Every field in the stream is
        /// skipped, and a null value goes to ThrowCannotCreateInstance.
        /// </summary>
        private static Domain.IPieceHelperFactory Read(IPieceHelperFactory value, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if ((object)value == null)
                {
                    TypeModel.ThrowCannotCreateInstance(typeof(IPieceHelperFactory));
                    value = null;
                }
                source.SkipField();
            }
            if ((object)value == null)
            {
                TypeModel.ThrowCannotCreateInstance(typeof(IPieceHelperFactory));
                value = null;
            }
            return value;
        }

        /// <summary>
        /// No IBoardCell member is written. The exact-type test is all this overload does.
        /// </summary>
        private static void Write(IBoardCell haveObject, ProtoWriter dest)
        {
            if ((haveObject.GetType() != typeof(IBoardCell)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(IBoardCell), haveObject.GetType());
            }
        }
        /// <summary>
        /// Consumes and discards every field of the sub-item so the reader stays aligned for the
        /// parent message. A null value cannot be replaced by a new instance.
        /// </summary>
        private static Domain.IBoardCell Read(IBoardCell value, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if ((object)value == null)
                {
                    TypeModel.ThrowCannotCreateInstance(typeof(IBoardCell));
                    value = null;
                }
                source.SkipField();
            }
            if ((object)value == null)
            {
                TypeModel.ThrowCannotCreateInstance(typeof(IBoardCell));
                value = null;
            }
            return value;
        }

        /// <summary>
        /// Writes nothing for IBoardPiece beyond the exact-type check.
        /// </summary>
        private static void Write(IBoardPiece haveObject, ProtoWriter dest)
        {
            if ((haveObject.GetType() != typeof(IBoardPiece)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(IBoardPiece), haveObject.GetType());
            }
        }
        /// <summary>
        /// Returns the caller's IBoardPiece unchanged after skipping all fields. With null, it goes
        /// to ThrowCannotCreateInstance.
        /// </summary>
        private static Domain.IBoardPiece Read(IBoardPiece value, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if ((object)value == null)
                {
                    TypeModel.ThrowCannotCreateInstance(typeof(IBoardPiece));
                    value = null;
                }
                source.SkipField();
            }
            if ((object)value == null)
            {
                TypeModel.ThrowCannotCreateInstance(typeof(IBoardPiece));
                value = null;
            }
            return value;
        }

        /// <summary>
        /// Same empty write for IGameService. Only the exact-type check runs.
        /// </summary>
        private static void Write(IGameService haveObject, ProtoWriter dest)
        {
            if ((haveObject.GetType() != typeof(IGameService)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(IGameService), haveObject.GetType());
            }
        }
        /// <summary>
        /// No field of IGameService is read. Fields are skipped, and a null value cannot be
        /// created.
        /// </summary>
        private static Domain.IGameService Read(IGameService value, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if ((object)value == null)
                {
                    TypeModel.ThrowCannotCreateInstance(typeof(IGameService));
                    value = null;
                }
                source.SkipField();
            }
            if ((object)value == null)
            {
                TypeModel.ThrowCannotCreateInstance(typeof(IGameService));
                value = null;
            }
            return value;
        }

        /// <summary>
        /// Same empty write for IGameUIHandler.
        /// </summary>
        private static void Write(IGameUIHandler haveObject, ProtoWriter dest)
        {
            if ((haveObject.GetType() != typeof(IGameUIHandler)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(IGameUIHandler), haveObject.GetType());
            }
        }
        /// <summary>
        /// Skips every field. A null IGameUIHandler goes to ThrowCannotCreateInstance, both inside
        /// the loop and after it.
        /// </summary>
        private static Domain.IGameUIHandler Read(IGameUIHandler value, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if ((object)value == null)
                {
                    TypeModel.ThrowCannotCreateInstance(typeof(IGameUIHandler));
                    value = null;
                }
                source.SkipField();
            }
            if ((object)value == null)
            {
                TypeModel.ThrowCannotCreateInstance(typeof(IGameUIHandler));
                value = null;
            }
            return value;
        }

        /// <summary>
        /// HashUtils has no serialized fields. Only an exact HashUtils passes the check, and
        /// nothing is written.
        /// </summary>
        private static void Write(HashUtils haveObject, ProtoWriter dest)
        {
            if ((haveObject.GetType() != typeof(HashUtils)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(HashUtils), haveObject.GetType());
            }
        }
        /// <summary>
        /// HashUtils is a concrete class, so unlike the interface overloads a null value is
        /// replaced by a new instance. Every incoming field is skipped, so the result is either the
        /// caller's object unchanged or a fresh default one.
        /// </summary>
        private static Domain.HashUtils Read(HashUtils value, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if ((object)value == null)
                {
                    global::Domain.HashUtils __pf__instance = new global::Domain.HashUtils();
                    ProtoReader.NoteObject(__pf__instance, source);
                    value = __pf__instance;
                }
                source.SkipField();
            }
            if ((object)value == null)
            {
                global::Domain.HashUtils __pf__instance = new global::Domain.HashUtils();
                ProtoReader.NoteObject(__pf__instance, source);
                value = __pf__instance;
            }
            return value;
        }

        /// <summary>
        /// Same empty write for IObjectFactory, guarded by the exact-type check.
        /// </summary>
        private static void Write(IObjectFactory haveObject, ProtoWriter dest)
        {
            if ((haveObject.GetType() != typeof(IObjectFactory)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(IObjectFactory), haveObject.GetType());
            }
        }
        /// <summary>
        /// Skips all fields and returns the existing IObjectFactory. A null value goes to
        /// ThrowCannotCreateInstance, since no instance can be made for an interface.
        /// </summary>
        private static Domain.IObjectFactory Read(IObjectFactory value, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if ((object)value == null)
                {
                    TypeModel.ThrowCannotCreateInstance(typeof(IObjectFactory));
                    value = null;
                }
                source.SkipField();
            }
            if ((object)value == null)
            {
                TypeModel.ThrowCannotCreateInstance(typeof(IObjectFactory));
                value = null;
            }
            return value;
        }

    }

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
