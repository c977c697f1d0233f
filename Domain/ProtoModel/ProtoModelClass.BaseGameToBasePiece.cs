/*
 * Reads and writes a game-state class hierarchy in protocol-buffer wire format using
 * protobuf-net's ProtoWriter and ProtoReader, covering BaseGameStub, BaseGame and BaseMove in both
 * directions and BasePiece for writing. Inheritance is encoded by nesting. Each Write checks for
 * its one known subclass, writes that subclass's data as a length-prefixed sub-item under a
 * reserved field number, and then writes the base type's own fields. A CombinatGame written as a
 * stub nests as field 29447, then field 30792, then the CombinatGame fields, followed by BaseGame
 * fields 501–511 and stub fields 1–9. Each Read creates its instance on the first field it sees
 * and switches to the subtype's Read when it meets the reserved field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelClass : TypeModel {
  /// <summary>
  /// Writes one BaseGame body. If the instance is a CombinatGame, its subclass data goes first,
  /// inside field 30792. Fields 501–511 follow. Callers such as the stub writer wrap this in their
  /// own sub-item, so this method writes no outer length or header of its own.
  /// </summary>
  private static void Write(Domain.BaseGame game, global::ProtoBuf.ProtoWriter writer) {
    Domain.Combinat.CombinatGame combinatGame = game as Domain.Combinat.CombinatGame;
    // The subclass's data is nested as a sub-item instead of being flattened into the same field
    // space. This lets a reader that only knows BaseGame skip it as one length-delimited field.
    if (game is Domain.Combinat.CombinatGame) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(30792, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.SubItemToken subToken = global::ProtoBuf.ProtoWriter.StartSubItem((object) null, writer);
      Write(combinatGame, writer);
      global::ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
    } else if (((object) game).GetType() != typeof(Domain.BaseGame)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.BaseGame), ((object) game).GetType());
    }
    Domain.BoardGridType gridType = game.GridType;
    // The header is written before the switch, so an out-of-range value throws after the header is
    // already in the output. Each known member is written as its plain integer value.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(501, global::ProtoBuf.WireType.Variant, writer);
    switch (gridType) {
      case (Domain.BoardGridType) 0:
        global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
        break;
      case (Domain.BoardGridType) 1:
        global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
        break;
      case (Domain.BoardGridType) 2:
        global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
        break;
      case (Domain.BoardGridType) 3:
        global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
        break;
      case (Domain.BoardGridType) 4:
        global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
        break;
      // An enum value outside 0–4 has no mapping here and raises ThrowEnumException instead of
      // writing the raw number.
      default:
        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, gridType);
        break;
    }
    // Every int and bool field is written on every call, even when it is zero or false. No
    // defaults are suppressed, so the output size does not depend on the values.
    int boardWidth = game.BoardWidth;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(502, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(boardWidth, writer);
    int boardHeight = game.BoardHeight;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(503, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(boardHeight, writer);
    int nextPieceId = game.NextPieceId;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(504, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(nextPieceId, writer);
    // Under protobuf Variant encoding, WriteInt32 encodes a negative value such as a seed of -1 in
    // ten bytes, while small positive values take one or two.
    int randomSeed = game.RandomSeed;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(505, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(randomSeed, writer);
    IList<Domain.BasePiece> currentPieces = game.CurrentPieces;
    // A null list writes nothing, and so does an empty list. The reader cannot tell these two
    // cases apart.
    if (currentPieces != null) {
      using (IEnumerator<Domain.BasePiece> pieceEnumerator = currentPieces.GetEnumerator()) {
        while (pieceEnumerator.MoveNext()) {
          Domain.BasePiece piece = pieceEnumerator.Current;
          // Each piece gets its own 506 header, making this a repeated field with one
          // length-prefixed entry per element rather than one packed block.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(506, global::ProtoBuf.WireType.String, writer);
          // StartSubItem reserves the length prefix, and EndSubItem fills it in after the nested
          // Write has produced the bytes, so the calls must stay paired in this order.
          global::ProtoBuf.SubItemToken pieceToken = global::ProtoBuf.ProtoWriter.StartSubItem(piece, writer);
          Write(piece, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(pieceToken, writer);
        }
      }
    }
    // Turns are written as repeated field 507, each as a nested sub-item, in the list's
    // enumeration order. Null and empty lists both produce no output.
    IList<Domain.BaseTurn> turns = game.Turns;
    if (turns != null) {
      using (IEnumerator<Domain.BaseTurn> turnEnumerator = turns.GetEnumerator()) {
        while (turnEnumerator.MoveNext()) {
          Domain.BaseTurn turn = turnEnumerator.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(507, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken turnToken = global::ProtoBuf.ProtoWriter.StartSubItem(turn, writer);
          Write(turn, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(turnToken, writer);
        }
      }
    }
    // The four flags use fields 508–511 and are written as Variant booleans.
    bool showingFastMoves = game.ShowingFastMoves;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(508, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteBoolean(showingFastMoves, writer);
    bool showingMoves = game.ShowingMoves;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(509, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteBoolean(showingMoves, writer);
    bool readyToShowMoves = game.ReadyToShowMoves;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(510, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteBoolean(readyToShowMoves, writer);
    bool tryingAIMove = game.TryingAIMove;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(511, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteBoolean(tryingAIMove, writer);
  }

  /// <summary>
  /// Fills in `game`, or a new BaseGame if it is null, from the fields of the current sub-item.
  /// Field order in the input does not matter, because each field is dispatched by number. If a
  /// later field repeats an earlier scalar number, the later value overwrites the earlier one.
  /// </summary>
  private static Domain.BaseGame Read(Domain.BaseGame game, global::ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    // Declared outside the loop and reused by case 501. It starts at the enum's default and holds
    // the value last mapped in that case.
    Domain.BoardGridType gridType = default(Domain.BoardGridType);
    // ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends the loop.
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 501: {
          // The instance is created on the first field that needs it. This lets a caller pass null
          // and still get an object built from the data.
          if (game == null) {
            Domain.BaseGame created = new Domain.BaseGame();
            // NoteObject registers the new instance with the reader as soon as it exists, before
            // any of its fields are filled.
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            game = created;
          }
          // Only the integers 0–4 map to BoardGridType. Any other stored number goes to
          // ThrowEnumException.
          int rawGridType = reader.ReadInt32();
          switch (rawGridType) {
            case 0:
              gridType = (Domain.BoardGridType) 0;
              break;
            case 1:
              gridType = (Domain.BoardGridType) 1;
              break;
            case 2:
              gridType = (Domain.BoardGridType) 2;
              break;
            case 3:
              gridType = (Domain.BoardGridType) 3;
              break;
            case 4:
              gridType = (Domain.BoardGridType) 4;
              break;
            default:
              reader.ThrowEnumException(typeof(Domain.BoardGridType), rawGridType);
              break;
          }
          game.GridType = gridType;
          break;
        }
        case 502: {
          if (game == null) {
            Domain.BaseGame created = new Domain.BaseGame();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            game = created;
          }
          int boardWidth = reader.ReadInt32();
          game.BoardWidth = boardWidth;
          break;
        }
        case 503: {
          if (game == null) {
            Domain.BaseGame created = new Domain.BaseGame();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            game = created;
          }
          int boardHeight = reader.ReadInt32();
          game.BoardHeight = boardHeight;
          break;
        }
        case 504: {
          if (game == null) {
            Domain.BaseGame created = new Domain.BaseGame();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            game = created;
          }
          int nextPieceId = reader.ReadInt32();
          game.NextPieceId = nextPieceId;
          break;
        }
        case 505: {
          if (game == null) {
            Domain.BaseGame created = new Domain.BaseGame();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            game = created;
          }
          int randomSeed = reader.ReadInt32();
          game.RandomSeed = randomSeed;
          break;
        }
        case 506: {
          if (game == null) {
            Domain.BaseGame created = new Domain.BaseGame();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            game = created;
          }
          // The incoming pieces are appended to the game's existing list when there is one. They
          // replace it only when the property was null.
          IList<Domain.BasePiece> pieces = game.CurrentPieces;
          IList<Domain.BasePiece> originalPieces = pieces;
          if (pieces == null) {
            pieces = new List<Domain.BasePiece>();
          }
          // The current field number is remembered so the loop below can keep consuming
          // consecutive entries with the same number without returning to the outer switch.
          int pieceField = reader.FieldNumber;
          do {
            IList<Domain.BasePiece> targetPieces = pieces;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            Domain.BasePiece piece = Read((Domain.BasePiece) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            targetPieces.Add(piece);
          } while (reader.TryReadFieldHeader(pieceField));
          // The property is assigned only when a new list was created here. If entries for 506 are
          // split by other fields, the second run appends to the list assigned by the first.
          IList<Domain.BasePiece> newPieces = ((object) originalPieces == pieces) ? null : pieces;
          if (newPieces != null) {
            game.CurrentPieces = newPieces;
          }
          break;
        }
        case 507: {
          if (game == null) {
            Domain.BaseGame created = new Domain.BaseGame();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            game = created;
          }
          // Same append-or-create handling as the pieces list, for repeated field 507. Each entry
          // is read by the BaseTurn reader.
          IList<Domain.BaseTurn> turns = game.Turns;
          IList<Domain.BaseTurn> originalTurns = turns;
          if (turns == null) {
            turns = new List<Domain.BaseTurn>();
          }
          int turnField = reader.FieldNumber;
          do {
            IList<Domain.BaseTurn> targetTurns = turns;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            Domain.BaseTurn turn = Read((Domain.BaseTurn) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            targetTurns.Add(turn);
          } while (reader.TryReadFieldHeader(turnField));
          IList<Domain.BaseTurn> newTurns = ((object) originalTurns == turns) ? null : turns;
          if (newTurns != null) {
            game.Turns = newTurns;
          }
          break;
        }
        case 508: {
          if (game == null) {
            Domain.BaseGame created = new Domain.BaseGame();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            game = created;
          }
          bool showingFastMoves = reader.ReadBoolean();
          game.ShowingFastMoves = showingFastMoves;
          break;
        }
        case 509: {
          if (game == null) {
            Domain.BaseGame created = new Domain.BaseGame();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            game = created;
          }
          bool showingMoves = reader.ReadBoolean();
          game.ShowingMoves = showingMoves;
          break;
        }
        case 510: {
          if (game == null) {
            Domain.BaseGame created = new Domain.BaseGame();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            game = created;
          }
          bool readyToShowMoves = reader.ReadBoolean();
          game.ReadyToShowMoves = readyToShowMoves;
          break;
        }
        case 511: {
          if (game == null) {
            Domain.BaseGame created = new Domain.BaseGame();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            game = created;
          }
          bool tryingAIMove = reader.ReadBoolean();
          game.TryingAIMove = tryingAIMove;
          break;
        }
        // Field 30792 carries the CombinatGame part. If a plain BaseGame was already built from
        // earlier fields, a CombinatGame is created and Merge carries the values read so far into
        // it, so they are not lost.
        case 30792: {
          if (!(game == null) && !(game is Domain.Combinat.CombinatGame)) {
            Domain.Combinat.CombinatGame upgraded = new Domain.Combinat.CombinatGame();
            global::ProtoBuf.ProtoReader.NoteObject(upgraded, reader);
            game = (Domain.BaseGame) global::ProtoBuf.ProtoReader.Merge(reader, game, upgraded);
          }
          // When `game` is still null, this cast yields null and the CombinatGame reader creates
          // the instance itself. When it is already a CombinatGame, it is passed on unchanged.
          Domain.Combinat.CombinatGame combinatGame = (Domain.Combinat.CombinatGame) game;
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          Domain.Combinat.CombinatGame readGame = Read(combinatGame, reader);
          global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          // From here on, `game` refers to the subtype instance, so later 501–511 fields are set
          // on that object.
          game = readGame;
          break;
        }
        default:
          if (game == null) {
            Domain.BaseGame created = new Domain.BaseGame();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            game = created;
          }
          // Unknown field numbers are skipped, so data carrying fields this model does not define
          // still reads. An instance is still created first.
          reader.SkipField();
          break;
      }
    }
    // An empty sub-item with no fields still produces a default BaseGame instead of null.
    if (game == null) {
      Domain.BaseGame created = new Domain.BaseGame();
      global::ProtoBuf.ProtoReader.NoteObject(created, reader);
      game = created;
    }
    return game;
  }

  /// <summary>
  /// Writes a BaseGameStub. For a BaseGame or CombinatGame instance, the game data is nested first
  /// under field 29447, then the stub fields 1–9 follow. Stub and game field numbers do not
  /// overlap, and changing any number makes previously written data read into the wrong property or
  /// be skipped.
  /// </summary>
  private static void Write(Domain.BaseGameStub stub, global::ProtoBuf.ProtoWriter writer) {
    Domain.BaseGame game = stub as Domain.BaseGame;
    if (stub is Domain.BaseGame) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(29447, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.SubItemToken subToken = global::ProtoBuf.ProtoWriter.StartSubItem((object) null, writer);
      Write(game, writer);
      global::ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
    } else if (((object) stub).GetType() != typeof(Domain.BaseGameStub)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.BaseGameStub), ((object) stub).GetType());
    }
    // Strings are optional. A null Id or Winner writes no field at all, and the reader then leaves
    // the property untouched.
    string id = stub.Id;
    if (id != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(id, writer);
    }
    // These ints are written on every call, including zero. Fields 2–5 are encoded as Variant.
    int currentTurn = stub.CurrentTurn;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(currentTurn, writer);
    int currentTeam = stub.CurrentTeam;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(currentTeam, writer);
    int movesRemaining = stub.MovesRemaining;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(movesRemaining, writer);
    int movesTaken = stub.MovesTaken;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(movesTaken, writer);
    string winner = stub.Winner;
    if (winner != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(winner, writer);
    }
    bool gameIsOver = stub.GameIsOver;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteBoolean(gameIsOver, writer);
    // GameRequestType has six mapped values: 0–4 and 100. Anything else throws after the field 8
    // header has been written.
    Domain.GameRequestType gameType = stub.GameType;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
    switch (gameType) {
      case (Domain.GameRequestType) 0:
        global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
        break;
      case (Domain.GameRequestType) 1:
        global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
        break;
      case (Domain.GameRequestType) 2:
        global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
        break;
      case (Domain.GameRequestType) 3:
        global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
        break;
      case (Domain.GameRequestType) 4:
        global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
        break;
      case (Domain.GameRequestType) 100:
        global::ProtoBuf.ProtoWriter.WriteInt32(100, writer);
        break;
      default:
        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, gameType);
        break;
    }
    // Teams are written as repeated field 9, each as a length-prefixed sub-item. A null or empty
    // list writes nothing.
    IList<Domain.BaseTeam> teams = stub.Teams;
    if (teams != null) {
      using (IEnumerator<Domain.BaseTeam> teamEnumerator = teams.GetEnumerator()) {
        while (teamEnumerator.MoveNext()) {
          Domain.BaseTeam team = teamEnumerator.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken teamToken = global::ProtoBuf.ProtoWriter.StartSubItem(team, writer);
          Write(team, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(teamToken, writer);
        }
      }
    }
  }

  /// <summary>
  /// Builds or fills a BaseGameStub from the current sub-item. Which concrete type comes back
  /// depends on the data: if field 29447 appears, the result is a BaseGame, or a deeper subtype
  /// produced by the BaseGame reader.
  /// </summary>
  private static Domain.BaseGameStub Read(Domain.BaseGameStub stub, global::ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    Domain.GameRequestType gameType = default(Domain.GameRequestType);
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1: {
          if (stub == null) {
            Domain.BaseGameStub created = new Domain.BaseGameStub();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            stub = created;
          }
          // A null result is not assigned, so any existing Id on a caller-supplied stub is kept.
          string id = reader.ReadString();
          if (id != null) {
            stub.Id = id;
          }
          break;
        }
        case 2: {
          if (stub == null) {
            Domain.BaseGameStub created = new Domain.BaseGameStub();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            stub = created;
          }
          int currentTurn = reader.ReadInt32();
          stub.CurrentTurn = currentTurn;
          break;
        }
        case 3: {
          if (stub == null) {
            Domain.BaseGameStub created = new Domain.BaseGameStub();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            stub = created;
          }
          int currentTeam = reader.ReadInt32();
          stub.CurrentTeam = currentTeam;
          break;
        }
        case 4: {
          if (stub == null) {
            Domain.BaseGameStub created = new Domain.BaseGameStub();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            stub = created;
          }
          int movesRemaining = reader.ReadInt32();
          stub.MovesRemaining = movesRemaining;
          break;
        }
        case 5: {
          if (stub == null) {
            Domain.BaseGameStub created = new Domain.BaseGameStub();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            stub = created;
          }
          int movesTaken = reader.ReadInt32();
          stub.MovesTaken = movesTaken;
          break;
        }
        case 6: {
          if (stub == null) {
            Domain.BaseGameStub created = new Domain.BaseGameStub();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            stub = created;
          }
          string winner = reader.ReadString();
          if (winner != null) {
            stub.Winner = winner;
          }
          break;
        }
        case 7: {
          if (stub == null) {
            Domain.BaseGameStub created = new Domain.BaseGameStub();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            stub = created;
          }
          bool gameIsOver = reader.ReadBoolean();
          stub.GameIsOver = gameIsOver;
          break;
        }
        case 8: {
          if (stub == null) {
            Domain.BaseGameStub created = new Domain.BaseGameStub();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            stub = created;
          }
          // The stored integer must be one of 0, 1, 2, 3, 4 or 100. For example, 5 reaches
          // ThrowEnumException even though it lies between the mapped values.
          int rawGameType = reader.ReadInt32();
          switch (rawGameType) {
            case 0:
              gameType = (Domain.GameRequestType) 0;
              break;
            case 1:
              gameType = (Domain.GameRequestType) 1;
              break;
            case 2:
              gameType = (Domain.GameRequestType) 2;
              break;
            case 3:
              gameType = (Domain.GameRequestType) 3;
              break;
            case 4:
              gameType = (Domain.GameRequestType) 4;
              break;
            case 100:
              gameType = (Domain.GameRequestType) 100;
              break;
            default:
              reader.ThrowEnumException(typeof(Domain.GameRequestType), rawGameType);
              break;
          }
          stub.GameType = gameType;
          break;
        }
        case 9: {
          if (stub == null) {
            Domain.BaseGameStub created = new Domain.BaseGameStub();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            stub = created;
          }
          // Teams use the same append-or-create pattern as the game's lists. A new list is only
          // assigned back when the property started as null.
          IList<Domain.BaseTeam> teams = stub.Teams;
          IList<Domain.BaseTeam> originalTeams = teams;
          if (teams == null) {
            teams = new List<Domain.BaseTeam>();
          }
          int teamField = reader.FieldNumber;
          do {
            IList<Domain.BaseTeam> targetTeams = teams;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            Domain.BaseTeam team = Read((Domain.BaseTeam) null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            targetTeams.Add(team);
          } while (reader.TryReadFieldHeader(teamField));
          IList<Domain.BaseTeam> newTeams = ((object) originalTeams == teams) ? null : teams;
          if (newTeams != null) {
            stub.Teams = newTeams;
          }
          break;
        }
        // A stub that was already built from earlier fields is upgraded to a BaseGame through
        // Merge before the nested game data is read into it.
        case 29447: {
          if (!(stub == null) && !(stub is Domain.BaseGame)) {
            Domain.BaseGame upgraded = new Domain.BaseGame();
            global::ProtoBuf.ProtoReader.NoteObject(upgraded, reader);
            stub = (Domain.BaseGameStub) global::ProtoBuf.ProtoReader.Merge(reader, stub, upgraded);
          }
          // A null stub gives a null BaseGame here, and the BaseGame reader then creates one. The
          // returned instance replaces `stub` for the rest of the loop.
          Domain.BaseGame game = (Domain.BaseGame) stub;
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          Domain.BaseGame readGame = Read(game, reader);
          global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          stub = readGame;
          break;
        }
        default:
          if (stub == null) {
            Domain.BaseGameStub created = new Domain.BaseGameStub();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            stub = created;
          }
          reader.SkipField();
          break;
      }
    }
    // With no fields at all, a plain BaseGameStub is returned.
    if (stub == null) {
      Domain.BaseGameStub created = new Domain.BaseGameStub();
      global::ProtoBuf.ProtoReader.NoteObject(created, reader);
      stub = created;
    }
    return stub;
  }

  /// <summary>
  /// Writes a BaseMove. A CombinatMove has its subclass data nested first under field 29253, then
  /// fields 1–7 are written. Any other subclass throws ThrowUnexpectedSubtype.
  /// </summary>
  private static void Write(Domain.BaseMove move, global::ProtoBuf.ProtoWriter writer) {
    Domain.Combinat.CombinatMove combinatMove = move as Domain.Combinat.CombinatMove;
    if (move is Domain.Combinat.CombinatMove) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(29253, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.SubItemToken subToken = global::ProtoBuf.ProtoWriter.StartSubItem((object) null, writer);
      Write(combinatMove, writer);
      global::ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
    } else if (((object) move).GetType() != typeof(Domain.BaseMove)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.BaseMove), ((object) move).GetType());
    }
    // Id, PieceId, TeamId, MoveType and the target coordinates are plain ints on fields 1–6,
    // written as Variant on every call.
    int id = move.Id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
    int pieceId = move.PieceId;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(pieceId, writer);
    int teamId = move.TeamId;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(teamId, writer);
    int moveType = move.MoveType;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(moveType, writer);
    int targetX = move.TargetX;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(targetX, writer);
    int targetY = move.TargetY;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(targetY, writer);
    // Args is written only when non-null, as a length-delimited string on field 7.
    string args = move.Args;
    if (args != null) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(args, writer);
    }
  }

  /// <summary>
  /// Reads a BaseMove from the current sub-item. It follows the same scheme as the game reader:
  /// create on first field, dispatch by number, skip unknown fields, and upgrade on the subtype
  /// field.
  /// </summary>
  private static Domain.BaseMove Read(Domain.BaseMove move, global::ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
        case 1: {
          if (move == null) {
            Domain.BaseMove created = new Domain.BaseMove();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            move = created;
          }
          int id = reader.ReadInt32();
          move.Id = id;
          break;
        }
        case 2: {
          if (move == null) {
            Domain.BaseMove created = new Domain.BaseMove();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            move = created;
          }
          int pieceId = reader.ReadInt32();
          move.PieceId = pieceId;
          break;
        }
        case 3: {
          if (move == null) {
            Domain.BaseMove created = new Domain.BaseMove();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            move = created;
          }
          int teamId = reader.ReadInt32();
          move.TeamId = teamId;
          break;
        }
        case 4: {
          if (move == null) {
            Domain.BaseMove created = new Domain.BaseMove();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            move = created;
          }
          int moveType = reader.ReadInt32();
          move.MoveType = moveType;
          break;
        }
        case 5: {
          if (move == null) {
            Domain.BaseMove created = new Domain.BaseMove();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            move = created;
          }
          int targetX = reader.ReadInt32();
          move.TargetX = targetX;
          break;
        }
        case 6: {
          if (move == null) {
            Domain.BaseMove created = new Domain.BaseMove();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            move = created;
          }
          int targetY = reader.ReadInt32();
          move.TargetY = targetY;
          break;
        }
        case 7: {
          if (move == null) {
            Domain.BaseMove created = new Domain.BaseMove();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            move = created;
          }
          // A missing or null Args leaves any existing value on a caller-supplied move unchanged.
          string args = reader.ReadString();
          if (args != null) {
            move.Args = args;
          }
          break;
        }
        // Field 29253 holds the CombinatMove part. An already-built plain BaseMove is merged into
        // a new CombinatMove so that fields read before this one are kept.
        case 29253: {
          if (!(move == null) && !(move is Domain.Combinat.CombinatMove)) {
            Domain.Combinat.CombinatMove upgraded = new Domain.Combinat.CombinatMove();
            global::ProtoBuf.ProtoReader.NoteObject(upgraded, reader);
            move = (Domain.BaseMove) global::ProtoBuf.ProtoReader.Merge(reader, move, upgraded);
          }
          Domain.Combinat.CombinatMove combinatMove = (Domain.Combinat.CombinatMove) move;
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          // The CombinatMove reader receives the possibly null instance and returns the object
          // that replaces `move` for any remaining fields.
          Domain.Combinat.CombinatMove readMove = Read(combinatMove, reader);
          global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          move = readMove;
          break;
        }
        default:
          if (move == null) {
            Domain.BaseMove created = new Domain.BaseMove();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            move = created;
          }
          reader.SkipField();
          break;
      }
    }
    // An empty sub-item still yields a default BaseMove rather than null.
    if (move == null) {
      Domain.BaseMove created = new Domain.BaseMove();
      global::ProtoBuf.ProtoReader.NoteObject(created, reader);
      move = created;
    }
    return move;
  }

  /// <summary>
  /// Writes a BasePiece. A CombinatPiece has its data nested first under field 31528, followed by
  /// the eleven int fields 1–11, each written on every call. Other subclasses are rejected.
  /// </summary>
  private static void Write(Domain.BasePiece piece, global::ProtoBuf.ProtoWriter writer) {
    Domain.Combinat.CombinatPiece combinatPiece = piece as Domain.Combinat.CombinatPiece;
    if (piece is Domain.Combinat.CombinatPiece) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(31528, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.SubItemToken subToken = global::ProtoBuf.ProtoWriter.StartSubItem((object) null, writer);
      Write(combinatPiece, writer);
      global::ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
    } else if (((object) piece).GetType() != typeof(Domain.BasePiece)) {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Domain.BasePiece), ((object) piece).GetType());
    }
    // Position, previous position, moves remaining, type and health are all written as Variant
    // ints. Negative values such as a PrevX of -1 still round-trip, but each takes ten bytes on
    // the wire.
    int id = piece.Id;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
    int teamId = piece.TeamId;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(teamId, writer);
    int level = piece.Level;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
    int x = piece.X;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(x, writer);
    int y = piece.Y;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(y, writer);
    int prevX = piece.PrevX;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(prevX, writer);
    int prevY = piece.PrevY;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(prevY, writer);
    int movesRemaining = piece.MovesRemaining;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(movesRemaining, writer);
    int pieceType = piece.PieceType;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(pieceType, writer);
    int currHealth = piece.CurrHealth;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(currHealth, writer);
    int maxHealth = piece.MaxHealth;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(maxHealth, writer);
  }
}
