/*
 * Shared logic for turn-based board games. Command handlers (the methods ending in Comm) check the
 * command, load the game through LoadGame and check whose turn it is. They then hand the work to
 * abstract or virtual hooks that derived services supply. A finished move runs OnFinishMove, then
 * AddMove and TeamOnFinishMove, then UpdateAfterMove, which counts down MovesRemaining and calls
 * NextPhase to advance CurrentTeam; stepping past the last team calls NextTurn, which snapshots
 * the board into a new turn and starts again at team 0. GameState carries the shared state:
 * gs.game caches the active game, gs.ch.CurrentGames lists the character's game stubs, and other
 * players are reached by queueing Commands.
 */
using System; 
using System.Collections.Generic;
using Common;
using Domain; 

namespace Services 
{
    /// <summary>
    /// The new() constraints exist because the base class creates instances itself: new M() in
    /// AddMove, new R() in NextTurn, new S() in CopyStub, new P() and new T() in the copy helpers,
    /// and new F() in GetHelper.
    /// </summary>
    public abstract class BaseGameService<G, M, P, T, R, S, F> : IGameService 
        where G : BaseGame, new()
        where M : BaseMove, new ()
        where P : BasePiece, new ()
        where T : BaseTeam, new ()
        where R : BaseTurn, new ()
        where S : BaseGameStub, new ()
        where F : IPieceHelperFactory, new ()
	{
        /// <summary>
        /// Abstract hooks each derived game must supply. SetupNewGameComm calls SetupNewGame with
        /// the number of requested players. MovePieceComm calls MakeMove and treats
        /// GameMoveResult.Nothing as failure. DeletePieceComm calls DeletePiece. OnFinishMove calls
        /// TeamOnFinishMove after recording the move and before checking whether that team has
        /// lost.
        /// </summary>
        public abstract BaseGame SetupNewGame(GameState gs, GameRequest req, int numTeams = 0);
        public abstract void SetSkinId(GameState gs, BaseGame game, int skinId, int teamId);
        public abstract GameMoveResult MakeMove(GameState gs, int pieceId, int x, int y, BaseGame game);
        public abstract bool DeletePiece(GameState gs, BaseGame game, int pieceId);
        public abstract void TeamOnFinishMove(GameState gs, BaseGame gameIn, BaseTeam teamIn);

        /// <summary>
        /// Gets a piece helper for the the piece type
        /// </summary>
        public IPieceHelper GetHelper(GameState gs, int pieceType)
        {
            // A new factory is built on every call and nothing is cached, so any state the factory
            // holds does not survive between lookups.
            F fact = new F();
            return fact.GetHelper(gs, pieceType);
        }
        /// <summary>
        /// Gets the number of moves the piece type can do
        /// </summary>
        public virtual int GetNumPieceMoves(GameState gs, BaseGame game, BasePiece piece)
        {
            // ResetTeamMovement uses this value to refill each active piece, so an override
            // changes how many times a piece may act per phase; GetCanMovePieceResult rejects
            // pieces once their count drops below 1.
            return 1;
        }
        /// <summary>
        /// Moves a piece, command interface version
        /// </summary>
		public Result MovePieceComm(GameState gs, Command comm)
		{
            // Checks run in a fixed order: parameters, game id, loading, turn, piece permission,
            // and only then MakeMove, so a refused request never changes the game.
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);
			string gameId = comm.GetVar ("gameid");
			if (string.IsNullOrEmpty (gameId)) return new Result ("No game id sent", false);
			int pieceId = comm.GetInt ("pieceid");
			int x = comm.GetInt ("x");
			int y = comm.GetInt ("y");
			BaseGame game = LoadGame (gs, gameId);
			if (game == null) return new Result ("Game with that Id doesn't exist", false);

			// Passing false means a replay of earlier moves (ShowingMoves or ShowingFastMoves)
			// does not count as the user's turn here, unlike the default used by internal callers.
			if(!IsMyTurn(gs, game, false)) return new Result ("It's not your turn!", false);
            Result canMove = GetCanMovePieceResult(gs, pieceId, game);
            // An override of GetCanMovePieceResult may return null, and null is treated as a
            // refusal without the error sound.
            if (canMove == null) return new Result("Couldn't move piece", false);
            if (!canMove.Ok)
            {
                // PlayCombatSound decides on its own whether the click is audible; for example, it
                // stays silent while an AI team is current and no replay is running.
                PlayCombatSound(gs, game, "ErrorClick");
                return canMove;
            }
            GameMoveResult move = MakeMove (gs, pieceId, x, y, game);
            // Any result other than Nothing counts as success, and its enum name is sent back in
            // Msg.
            if (move == GameMoveResult.Nothing)
            {
                PlayCombatSound(gs, game, "ErrorClick");
                return new Result("Failed to make move successfully!", false);
            }
            Result retval = new Result()
            {
                Ok = true,
            };
            
            // The piece is looked up after the move so Data shows its new state; it is null if the
            // piece is no longer in CurrentPieces.
            retval.Data = game.GetPieceById(pieceId);
            retval.Msg = move.ToString();
            return retval;
		}
        /// <summary>
        /// Removes the piece from the game and unregisters it with the game board
        /// </summary>
        public virtual bool RemovePiece(GameState gs, BaseGame game, BasePiece piece, bool instant = false)
        {
            // Only null arguments return false; a piece that isn't found, or a null CurrentPieces,
            // still returns true.
            if (gs == null || game == null || piece == null) return false;
            if (game.CurrentPieces != null)
            {
                // Pieces match by Id, not by reference, so a copy of a piece (for example from
                // CopyPiece) still removes the live one. The loop breaks after the first match,
                // which also keeps the Remove call from disturbing the loop.
                for (int ind = 0; ind < game.CurrentPieces.Count; ++ind)
                {
                    BasePiece p = game.CurrentPieces[ind];
                    if (p.Id == piece.Id)
                    {
                        game.CurrentPieces.Remove(p);
                        IBoardPieceService svc = gs.fact.GetInstance<IBoardPieceService>() as IBoardPieceService;
                        // The board display removes its piece by id as well; instant is passed
                        // through so callers such as RemoveGameComm can skip the usual removal.
                        svc.RemovePieceById(gs, piece.Id, instant);
                        break;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Removes a current games when a player quits a game
        /// </summary>
        public Result RemoveGameComm(GameState gs, Command comm)
        {
            // Most early exits build a failure message but then set Ok back to true, so callers
            // see these outcomes as a finished quit that carries a message.
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);
            string gameId = comm.GetVar("gameid");
            string quitterId = comm.GetVar("quitterid");
            if (string.IsNullOrEmpty(gameId)) return new Result("Game id was blank", false) { Ok = true };
            if (gs.ch == null || gs.ch.CurrentGames == null) return new Result() { Ok = true };//no games, it's fine
            // The character's stub is removed before the game is loaded or membership is checked,
            // so the stub is gone even if a later check exits early.
            BaseGameStub stub = RemoveCurrentGameStub(gs, gameId);
            BaseGame game = LoadGame(gs, gameId);
            if (game == null) return new Result("Couldn't find game", false) { Ok = true };
            // Membership means some team in the game has this user's id.
            if (!IsValidUserId(gs, game, gs.user.Id)) return new Result("You aren't in this game", false) { Ok = true };
            BaseTeam team = null;
            if (game.Teams == null) game.Teams = new List<BaseTeam>();
            {
                // If several teams share the user's id, the last one in the list is the one whose
                // pieces get removed.
                for (int ind = 0; ind < game.Teams.Count; ++ind)
                {
                    BaseTeam check = game.Teams[ind];
                    if (check.UserId == gs.user.Id)
                    {
                        team = check;
                    }
                }
                if (team != null)
                {
                    // RemovePiece takes pieces out of game.CurrentPieces, so the loop walks a
                    // copy; enumerating the live list while it changes would throw.
                    IList<BasePiece> piecesCopy = new List<BasePiece>(game.CurrentPieces);
                    foreach (BasePiece p in piecesCopy)
                    {
                        if (p.TeamId == team.Id)
                        {
                            RemovePiece(gs, game, p, true); //remove instantly!
                        }
                    }
                }
            }
            // Counts human teams other than the quitter. In a two-player game of two humans, the
            // remaining player gives numHumanPlayers = 1.
            int numHumanPlayers = 0;
            if (game.Teams == null) { game.Teams = new List<BaseTeam>(); }
            for (int ind = 0; ind < game.Teams.Count; ++ind)
            {
                BaseTeam check = game.Teams[ind];
                if (check.UserId == gs.user.Id) continue;
                if (!check.AIPlayer)
                {
                    ++numHumanPlayers;
                }
            }
            //if it's empty, remove it and tell everyone they succeeded in quitting
            if (string.IsNullOrEmpty(quitterId))
            {
                // An empty quitterid marks a direct quit by this user. The queued command below
                // sets quitterid, so the other players who receive it take the else branch and
                // only try to delete. With fewer than two other humans, every other team is told
                // to remove the game and the game is deleted at once. With two or more, nothing is
                // queued here and the game stays.
                if (numHumanPlayers < 2)
                {
                    // The same RemoveGame command object is queued to every other team's user,
                    // carrying the game id and this user as quitter.
                    IQueueService q = gs.fact.GetInstance<IQueueService>() as IQueueService;
                    Command toQueue = new Command();
                    toQueue.Name = "RemoveGame";
                    toQueue.SetVar("gameid", gameId);
                    toQueue.SetVar("quitterid", gs.user.Id);
                    for (int ind = 0; ind < game.Teams.Count; ++ind)
                    {
                        BaseTeam check = game.Teams[ind];
                        if (check.UserId == gs.user.Id) continue;
                        else
                        {
                            q.AddMessage(toQueue, check.UserId);
                        }
                    }
                    // removeAnyway skips the check on other players. Deletion still depends on
                    // this character no longer holding the stub, which the earlier
                    // RemoveCurrentGameStub call ensures.
                    RemoveGameIfAllPlayersHaveRemovedIt(gs, gameId, true);
                }
            }
            else
            {
                //we're just removing this part of the game - someone must have quit
                RemoveGameIfAllPlayersHaveRemovedIt(gs, gameId, false);
            }
            // The loaded game goes back in Data even though it may just have been deleted from the
            // repository.
            return new Result() { Ok = true, Data = game };
        }

		/// <summary>
		/// Unlike MovePieceComm, there is no piece permission check here; only the turn is checked
		/// before PlacePiece.
		/// </summary>
		public virtual Result PlacePieceComm(GameState gs, Command comm)
		{
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);
			string gameId = comm.GetVar ("gameid");
			if (string.IsNullOrEmpty (gameId))
            { 
				return new Result ("No game id sent", false);
			}
			int pieceId = comm.GetInt ("pieceid");
			int x = comm.GetInt ("x");
			int y = comm.GetInt ("y");
			BaseGame game = LoadGame (gs, gameId);
			if (game == null) { 
				return new Result ("Game with that Id doesn't exist", false);
			}
			if (!IsMyTurn (gs, game, false))
				return new Result ("It's not your turn!", false);

            // PlacePiece returns the id of the new piece. The base version returns 0 without
            // placing anything.
            int newPieceId = PlacePiece(gs, pieceId, x, y, game);
            Result retval = new Result()
            {
                Ok = true,
            };
            retval.Data = game.GetPieceById(newPieceId);
            // Success depends only on whether a piece with the returned id exists. With the base
            // PlacePiece, Ok is true only if a piece with id 0 is already on the board.
            retval.Ok = null != retval.Data;
            return retval;
		}
        /// <summary>
        /// Returns empty cells that border at least one piece of teamId. Each empty cell's
        /// neighbours come from BoardService for the game's grid type. A cell is added once for
        /// each neighbouring piece of that team, so a cell next to two such pieces appears twice.
        /// </summary>
        public virtual IList<Loc> GetSquaresAdjacentToPieces(GameState gs, BaseGame game, int teamId)
        {
            IList<Loc> retval = new List<Loc>();
            if (gs == null || game == null || gs.fact == null) return retval;
            BaseTeam team = game.GetTeamById(teamId);
            if (team == null) return retval;
			// BoardService is resolved by its concrete type, not by an interface.
			BoardService boardService = gs.fact.GetInstance<BoardService>() as BoardService;
            for(int ix = 0; ix < game.BoardWidth; ++ix)
            {
                for (int iy = 0; iy < game.BoardHeight; ++iy)
                {
                    BasePiece piece = game.GetPieceAt(ix, iy);
                    if (piece != null) continue;
                    // A null neighbour list skips the cell.
                    IList<Loc> adjacents = boardService.GetAdjacentSpaces(game, ix, iy, 1, false, game.GridType);
                    if (adjacents == null) continue;
                    for (int ind = 0; ind < adjacents.Count; ++ind)
                    {
                        BasePiece adjMendel = game.GetPieceAt(adjacents[ind].X, adjacents[ind].Y);
                        if (adjMendel != null && adjMendel.TeamId == teamId)
                        {
                            retval.Add(new Loc(ix, iy));
                        }
                    }
                }
            }
            return retval;
        }
        /// <summary>
        /// Moves always go into the newest turn. With three stored turns, the move lands in
        /// Turns[2]. The power argument is accepted but not stored on the move.
        /// </summary>
        public virtual BaseMove AddMove(GameState gs, BaseGame game, int teamId, int pieceId, int x, int y,
            float power, int moveType, string args)
        {
            // With no turns there is nowhere to record the move, so null is returned; OnFinishMove
            // checks for turns before calling this for piece moves, but its pass branch does not.
            if (game == null || game.Turns == null || game.Turns.Count < 1) return null;
            BaseTurn turn = game.Turns[game.Turns.Count - 1];

            if (turn.Moves == null) turn.Moves = new List<BaseMove>();
            BaseMove move = new M();
            move.PieceId = pieceId;
            move.TeamId = teamId;
            move.TargetX = x;
            move.TargetY = y;
            move.MoveType = moveType;
            move.Args = args;
            turn.Moves.Add(move);
            return move;
        }
        /// <summary>
        /// Places a piece on the game board, returns the pieceId
        /// </summary>
        public virtual int PlacePiece(GameState gs, int pieceId, int x, int y, BaseGame game)
        {
            // The default places nothing and reports id 0; derived games override this to create
            // the piece and return its id.
            return 0;
        }
        /// <summary>
        /// Deleting counts as using the piece, so it passes the same checks as a move: the user's
        /// team in online games, the current team, and at least one move left.
        /// </summary>
        public virtual Result DeletePieceComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);
            string gameId = comm.GetVar("gameid");
            if (string.IsNullOrEmpty(gameId)) return new Result("No game id sent", false);
            int pieceId = comm.GetInt("pieceid");
            BaseGame game = LoadGame(gs, gameId);
            if (game == null) return new Result("Game with that Id doesn't exist", false);
            if (!IsMyTurn(gs, game, false)) return new Result("It's not your turn!", false);
            Result canMove = GetCanMovePieceResult(gs, pieceId, game);
            if (canMove == null)
            {
                return new Result("Couldn't move piece", false);
            }
            if (!canMove.Ok)
            {
                PlayCombatSound(gs, game, "ErrorClick");
                return canMove;
            }
            // The result carries only the hook's success flag, with no message or data.
            bool ret = DeletePiece(gs, game, pieceId);
            return new Result() { Ok = ret };
        }
        /// <summary>
        /// The turn is checked twice: once here with replays excluded, then again inside PassMove
        /// with the default that allows replays.
        /// </summary>
        public virtual Result PassMoveComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);
            string gameId = comm.GetVar("gameid");
            if (string.IsNullOrEmpty(gameId)) return new Result("No game id sent", false);
            BaseGame game = LoadGame(gs, gameId);
            if (game == null) return new Result("Game with that Id doesn't exist", false);
            if (!IsMyTurn(gs, game, false)) return new Result("It's not your turn!", false);
            PassMove(gs, game);
            return new Result() { Ok = true };
        }
        /// <summary>
        /// Passes a move without doing a move with pieces (click button not on a piece)
        /// </summary>
        public virtual void PassMove(GameState gs, BaseGame game)
        {
            // The default IsMyTurn lets replays through. It stops a pass when the game is over or
            // the current team is missing, and in online games when the current team belongs to
            // someone else.
            if(!IsMyTurn(gs, game)) return;//don't mess with pair board, etc.
            // A pass goes through OnFinishMove like any other move, with pieceId 0 and position
            // (-1, -1). OnFinishMove then records and counts it according to the move type given.
            OnFinishMove(gs, 0, -1, -1, game, 5);
        }
        /// <summary>
        /// Ends the current phase and moves to next phase (like Yellow -> Blue)
        /// </summary>
        public virtual void NextPhase(GameState gs, BaseGame game)
        {
            // Team ids are treated as 0 to Teams.Count - 1, since CurrentTeam is compared with
            // Teams.Count to detect the end of a round.
            if(gs == null || gs.user == null || gs.ch == null) return;
            if (game == null || game.Teams == null)return;
            // Steps to the next team, skipping teams with no active pieces. Only the first team
            // still in play has its pieces refilled. Example: with three teams, current team 0 and
            // team 1 wiped out, CurrentTeam becomes 1 (lost), then 2 (alive), and team 2 is reset.
            // Starting from team 2, CurrentTeam becomes 3 and the loop ends.
            do
            {
                ++game.CurrentTeam;
                BaseTeam team = game.GetTeamById (game.CurrentTeam);
                if (!HasLostGame (gs, game, team)) {
					ResetTeamMovement (gs, game, game.CurrentTeam);
					break;
				}
            } while (game.CurrentTeam < game.Teams.Count);

            // The allowance is computed even when CurrentTeam has run past the last team; in that
            // case NextTurn computes it again.
            game.MovesRemaining = CalcMovesRemaining(gs, game, game.CurrentTeam);
            game.MovesTaken = 0;
            BaseTeam t = game.GetTeamById(game.CurrentTeam);
            if (t != null)
            {
				t.MovesRemaining = game.MovesRemaining; 
            }
            // Within the round the next team is notified. Past the end, NextTurn starts a new
            // round, which sends its own notification.
            if (game.CurrentTeam < game.Teams.Count)
            {
                NotifyTurnStart(gs, game, game.CurrentTeam);
            }
            else
            {
                NextTurn(gs, game);
            }
            // let AI take a turn
            TryAITurn(gs, game);
        }
        /// <summary>
        /// Only active pieces are refilled. Inactive pieces keep their counts.
        /// </summary>
        public virtual void ResetTeamMovement(GameState gs, BaseGame game, int teamId)
        {
            if (gs == null || game == null) return;
            IList<BasePiece> pieces = GetActiveTeamPieces(game, teamId);
            foreach (BasePiece p in pieces)
            {
                int max = GetNumPieceMoves(gs, game, p);
                // Redrawing only pieces whose count actually changes avoids redrawing every piece
                // at each phase change.
                if (p.MovesRemaining != max)
                {
                    p.MovesRemaining = max;
                    p.Redraw(gs); // redraw with hasn't moved image
                }
            }
        }
        /// <summary>
        /// Pulls down data in case it's your turn
        /// </summary>
        public Result TakeTurnComm(GameState gs, Command comm)
        {
            // The character's stub for this game is removed and added again. AddCurrentGameStub no
            // longer finds the old one, so the fresh copy goes to the end of the list. Example:
            // stubs [A, B, C] with gameid B become [A, C, B].
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);
            string gameId = comm.GetVar("gameid");
            BaseGameStub stub = RemoveCurrentGameStub(gs, gameId);
            Result result = null;
            if (stub != null)
            {
                result = AddCurrentGameStub(gs, stub);
            }
            // Data and the TakeTurn message are set only when the stub was found and accepted.
            // AddCurrentGameStub accepts only Async and RealTime games.
            if (result != null && result.Ok && result.Data != null)
            {
                return new Result()
                {
                    Ok = true,
                    Name = "AddCurrentGameStub",
                    Data = result.Data,
                    Msg = "TakeTurn",
                };
            }
            // A missing gameid or stub still answers Ok, with the same Name and no Data.
            return new Result()
            {
                Name = "AddCurrentGameStub",
                Ok = true,
            };
        }
        /// <summary>
        /// Called after one player's turn finishes
        /// </summary>
        public virtual void NextTurn(GameState gs, BaseGame game)
        {
            // Starts a new round. The current pieces, teams and next piece id are snapshot into a
            // new turn, so the round can later be replayed from its starting state.
            if (game == null) return;
            if (game.Turns == null) game.Turns = new List<BaseTurn>();
            if (game.CurrentPieces == null) game.CurrentPieces = new List<BasePiece>();
            if (game.Teams == null) game.Teams = new List<BaseTeam>();
		    // Copied pieces have their board link cleared by CopyPiece, so the snapshot is not
		    // tied to anything on screen.
		    R turn = new R ();
            for (int ind = 0; ind < game.CurrentPieces.Count; ++ind)
            {
                turn.StartPieces.Add(CopyPiece(gs, game.CurrentPieces[ind]));
            }
            for (int ind = 0; ind < game.Teams.Count; ++ind)
            {
                BaseTeam t = game.Teams[ind];
                turn.StartTeams.Add(CopyTeam(t));
            }
            turn.StartNextPieceId = game.NextPieceId;
            turn.Moves = new List<BaseMove>();
            // The counter is raised before it is used as the turn's Id, so the new turn's Id
            // always equals the game's CurrentTurn.
            ++game.CurrentTurn;
            turn.Id = game.CurrentTurn;
            game.Turns.Add(turn);
            // After a fourth turn is added, Turns[0] is dropped. Only the last three turns exist,
            // which also limits GetTotalMovesTaken to those turns.
            while (game.Turns.Count > 3) //only 3 can be sent at a time
            {
                game.Turns.RemoveAt(0);
            }

			// Every team that still has active pieces gets its pieces refilled. CurrentTeam is set
			// along the way because ResetTeamMovement takes it as the team id, and it is
			// overwritten just below.
			for (int ind = 0; ind < game.Teams.Count; ++ind) {
				IList<BasePiece> pieces = GetActiveTeamPieces (game, game.Teams [ind].Id);
				if (pieces != null && pieces.Count > 0) {
					game.CurrentTeam = game.Teams [ind].Id;

					ResetTeamMovement (gs, game, game.CurrentTeam);
				}
			}
		    // The round always starts at team 0. If that team has lost, NextPhase moves forward.
		    // NextPhase can itself call NextTurn again if it passes the last team, and it also
		    // triggers TryAITurn.
		    game.CurrentTeam = 0;
            do
            {
                BaseTeam teami = game.GetTeamById(game.CurrentTeam);
                if (HasLostGame(gs, game, teami))
                {
                    NextPhase(gs, game);
                }
                else
                {
                    break;
                }
            } while (game.CurrentTeam < game.Teams.Count);
            // CurrentTeam reaching Teams.Count means every team was skipped as lost, so the game
            // is finished instead of started.
            if (game.CurrentTeam >= game.Teams.Count)
            {
                FinishGame(gs, game);
                return;
            }
            // The game's allowance is copied onto the current team so the team's MovesRemaining
            // matches the game's.
            game.MovesRemaining = CalcMovesRemaining(gs, game, 0);//how many can the team do?
            game.MovesTaken = 0;
            BaseTeam team = game.GetTeamById(game.CurrentTeam);
            if (team != null)
            {
                team.MovesRemaining = game.MovesRemaining;
            }
            NotifyTurnStart(gs, game, game.CurrentTeam);
        }
        /// <summary>
        /// Looks through teams for ai teams and causes the ai to take a turn if it's an ai team
        /// </summary>
        public virtual void TryAITurn(GameState gs, BaseGame game)
        {
            // The flag lives on the game object. Nested calls that happen while an AI move is
            // running (for example NextPhase calling TryAITurn again) return at once, and the
            // outer call continues.
            if (game.TryingAIMove) return;//recursion prevention
            game.TryingAIMove = true;
            TryAITurnInner(gs, game);
            game.TryingAIMove = false;
        }
        /// <summary>
        /// The base game has no AI; derived games put the AI's move logic here, and TryAITurn
        /// guards it against reentry.
        /// </summary>
        public virtual void TryAITurnInner(GameState gs, BaseGame game)
        {

        }
        /// <summary>
        /// Removes the game if all players quit it, remove anyway will remove current games
        /// even if a player is still in them, if it's empty or everyone quit. Used when a game
        /// ends.
        /// </summary>
        public void RemoveGameIfAllPlayersHaveRemovedIt(GameState gs, string gameId, bool removeAnyway = false)
        {
            // Nothing happens without a character, user and game id.
            if (gs == null || gs.ch == null || gs.user == null || string.IsNullOrEmpty(gameId)) return;
            // If this character still lists the game, it is never deleted here, even with
            // removeAnyway set. That is why callers remove the stub first.
            if (HaveCurrentGame(gs.ch, gameId)) return;//we have it, so we can't remove it at all
            BaseGame game = LoadGame(gs, gameId);
            if (game == null) return;
            bool someoneStillIn = false;
            // Each other team's user is loaded from the repository along with their current
            // character. If any of them still lists the game, it is kept. Teams with an empty user
            // id and the current user are skipped.
            if (!removeAnyway)
            {
                ICharacterService charService = gs.fact.GetInstance<ICharacterService>() as ICharacterService;
                for (int ind = 0; ind < game.Teams.Count; ++ind)
                {
                    string userId = game.Teams[ind].UserId;
                    if (string.IsNullOrEmpty(userId) || userId == gs.user.Id) continue;
                    IUserService userSvc = gs.fact.GetInstance<IUserService>() as IUserService;
                    User load = userSvc.Load(userId, gs.repoFact);
                    // A user without a current character cannot be holding the game, so they don't
                    // keep it alive.
                    if (load != null && load.Chars != null && !string.IsNullOrEmpty(load.Chars.CurrId))
                    {
                        Character ch = charService.Load(load.Chars.CurrId, gs.repoFact);
                        if (HaveCurrentGame(ch, gameId))
                        {
                            someoneStillIn = true;
                            break;
                        }
                    }
                }
            }
            // With removeAnyway the loop above is skipped and the game is always deleted once this
            // character has dropped it.
            if (removeAnyway || !someoneStillIn)
            {//we can remove it
                DeleteGame(gs, game);
            }
        }
        /// <summary>
        /// Called after finishing a move, can be overridden by children or other services
        /// </summary>
        public virtual void UpdateOnFinishMove(GameState gs, int x, int y, BaseGame game, int pieceId)
        {

        }
        /// <summary>
        /// Called after finishing a move on the board
        /// </summary>
        public virtual void OnFinishMove(GameState gs, int pieceId, int x, int y, BaseGame game, int moveType, string args = "")
        {
            // Handles both passes and piece moves. Both record a move and end in UpdateAfterMove,
            // which counts the move and may advance the phase or finish the game.
            if (gs == null || gs.user == null || gs.ch == null || game == null) return;
            BaseTeam currTeamObj = game.GetTeamById(game.CurrentTeam);
            // isMyTurn is true whenever the current team is human, not only when it is the local
            // user's team. Moves by AI teams are therefore never saved here.
            bool isMyTurn = false;
            if (currTeamObj != null && !currTeamObj.AIPlayer)
            {
                isMyTurn = true;
            }
            // A pass records a move with piece id -1 and target (-1, -1) in the newest turn, then
            // counts it like any other move.
            if (moveType == (int)PieceMoveType.NotMoving)
            {//just passing the turn
                AddMove(gs, game, game.CurrentTeam, -1, -1, -1, 0f, (int)PieceMoveType.NotMoving, "");
                if (UpdateAfterMove(gs, game))
                {
                    if (isMyTurn) SaveGame(gs, game);
                }
                return;
            }
            if (game.CurrentPieces == null) game.CurrentPieces = new List<BasePiece>();
            
            BasePiece activePiece = game.GetPieceById(pieceId);
            // An unknown piece id ends the call without recording or counting a move, so
            // MovesRemaining stays the same.
            if (activePiece == null)
            {
                return;
            }
            // The derived-game hook runs before the attacking piece is removed, so it still sees
            // the piece on the board.
            UpdateOnFinishMove(gs, x, y, game, activePiece.Id);
            //Bury the piece if it attacked
            if (moveType == (int)PieceMoveType.Attack)
            {
                // Removal happens before AddMove, but the activePiece object is still held, so its
                // TeamId and Level are still readable below.
                RemovePiece(gs, game, activePiece); 
            }
            // The piece's Level is recorded as the move's power.
            if (game.Turns != null && game.Turns.Count > 0)
            {
                AddMove(gs, game, activePiece.TeamId, pieceId, x, y, activePiece.Level, moveType, args);
            }
            // TeamOnFinishMove gets the current team, which is not necessarily the moved piece's
            // team.
            BaseTeam team = game.GetTeamById(game.CurrentTeam);
            TeamOnFinishMove(gs, game, team);
            // A team left with no active pieces gets its allowance zeroed. UpdateAfterMove then
            // takes it from 0 to -1, which ends the phase at once.
            if (HasLostGame(gs, game, team))
            {
                game.MovesRemaining = 0;
            }
            //Update the game stats, possibly ending the run
            if (UpdateAfterMove(gs, game))
            {
                // UpdateAfterMove returns true for every counted move, so human moves are saved
                // each time. On a client without forceSave, SaveGame only caches the game in
                // gs.game.
                if (isMyTurn) SaveGame(gs, game);
            }
        }
        /// <summary>
        /// True if the character has a current game stub with id gameId
        /// </summary>
        public bool HaveCurrentGame(Character ch, string gameId)
        {
            // Stubs match by game id only.
            if (ch == null || ch.CurrentGames == null || string.IsNullOrEmpty(gameId)) return false;
            foreach (BaseGameStub stub in ch.CurrentGames)
            {
                if (stub.Id == gameId) return true;
            }
            return false;
        }
        /// <summary>
        /// Notify a team that the game is starting (end turn of other player)
        /// </summary>
        public virtual void NotifyTurnStart(GameState gs, BaseGame game, int teamId)
        {
            // Nothing is sent while moves are replaying, or for AI teams.
            if (gs == null || gs.data == null || gs.fact == null || gs.settings == null || gs.user == null || gs.ch == null || game == null ||
                game.ShowingMoves) return;
            BaseTeam team = game.GetTeamById(teamId);
            if (team == null || team.AIPlayer) return;
            IQueueService queue = gs.fact.GetInstance<IQueueService>() as IQueueService;
            Command turnCmd = new Command() { Name = "TakeTurn" };
            turnCmd.SetVar("gameid", game.Id);

            INotificationService noteSvc = gs.fact.GetInstance<INotificationService>() as INotificationService;
            // On the server, a team that has lost is still saved, notified and sent a TakeTurn
            // command, with no on-screen message.
            if (gs.IsServer && HasLostGame(gs, game, team))
            {
                SaveGame(gs, game);
                noteSvc.SendNotification(gs, team.UserId, "It's your turn to move!", "TakeTurn gameid " + game.Id, (int)NotificationIntent.Forwards);
                queue.AddMessage(turnCmd, team.UserId);
            }
            else if(game.GameType == GameRequestType.Async || game.GameType == GameRequestType.RealTime ||
                game.GameType == GameRequestType.HotSeat)
            {
                // The on-screen message waits until every human team has a skin. Saving and
                // sending notices happen either way.
                if (AllTeamsHaveSkins(gs, game))
                {
                    string name = GetTeamName(gs, game, teamId);
                    string msg = "It's your turn!";
                    // In hot seat, or on the team's own device, the message addresses the player
                    // by team name. Otherwise it announces whose turn it is.
                    if (game.GameType == GameRequestType.HotSeat || team.UserId == gs.user.Id)
                    {
                        msg = name + " It's your turn!";
                    }
                    else
                    {
                        msg = "It's " + name + "'s turn!";
                    }
                    if(!game.GameIsOver) gs.Message(msg);
                }
                // The server always saves. A client saves only in hot seat, where forceSave is
                // needed because SaveGame skips client saves otherwise.
                if (gs.IsServer) SaveGame(gs, game);
                else if (game.GameType == GameRequestType.HotSeat) SaveGame(gs, game, true);
                noteSvc.SendNotification(gs, team.UserId, "It's your turn to move!", "TakeTurn gameid " + game.Id, (int)NotificationIntent.Forwards);
                queue.AddMessage(turnCmd, team.UserId);
            }
        }
        /// <summary>
        /// True if all the characters in this board have skins
        /// </summary>
        public virtual bool AllTeamsHaveSkins(GameState gs, BaseGame game)
        {
            // A human team with SkinId below 1 blocks only Async, RealTime, HotSeat and Story
            // games. For example, a human team with SkinId 0 in a Tutorial game still gives true.
            // AI teams never block.
            if (gs == null || game == null || (game.Teams == null && gs.user == null)) return false;
			for (int ind = 0; ind < game.Teams.Count; ++ind) {
				BaseTeam team = game.Teams [ind];
                if (team.SkinId < 1 && !team.AIPlayer) {
                    if (game.GameType == GameRequestType.Async || game.GameType == GameRequestType.RealTime ||
                        game.GameType == GameRequestType.HotSeat || game.GameType == GameRequestType.Story)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Loads the game with the given id, sets it to the active one
        /// </summary>
        public Result LoadGameComm(GameState gs, Command comm)
        {
            // As in RemoveGameComm, failures keep Ok true, and the game id is returned in Data.
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);
            string gameId = comm.GetVar("gameid");
            if (string.IsNullOrEmpty(gameId)) return new Result("Game id was blank", false) { Ok = true };
            BaseGame game = LoadGame(gs, gameId);
            if (game == null) return new Result("Couldn't find game", false) { Data = gameId, Ok = true };
            if (!IsValidUserId(gs, game, gs.user.Id)) return new Result("You aren't in this game", false) { Data = gameId, Ok = true };
            // The game is passed where a stub is expected. AddCurrentGameStub stores a CopyStub
            // copy, not the game itself, and stores it only for Async and RealTime games.
            AddCurrentGameStub(gs, game);
            return new Result() { Ok = true, Data = game };
        }

        /// <summary>
        /// Adds a game stub to the client's current games stub, command version (for NVPs)
        /// </summary>
        public Result AddCurrentGameStubComm(GameState gs, Command comm)
        {
            // Every team's user id is passed to AddFriend, including the current user's own.
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);
            string gameId = comm.GetVar("gameid");
            BaseGame game = LoadGame(gs, gameId);
            IFriendService fService = gs.fact.GetInstance<IFriendService>() as IFriendService;
            if (game != null && game.Teams != null)
            {
                //update the friends list to get this person to show up
                for (int ind = 0; ind < game.Teams.Count; ++ind)
                {
                    BaseTeam t = game.Teams[ind];
                    fService.AddFriend(gs, t.UserId);
                }
            }
            // A missing game reaches AddCurrentGameStub as null and comes back as a "Bad data"
            // failure.
            return AddCurrentGameStub(gs, game);
        }
        //removes a current game stub (if it exists) from the list of current games and returns it
        public virtual BaseGameStub RemoveCurrentGameStub(GameState gs, string gameId)
        {
            // Only the first stub with a matching id is removed. Returning right after Remove
            // keeps the foreach from running over the changed list.
            if (gs == null || gs.ch == null || gs.ch.CurrentGames == null || string.IsNullOrEmpty(gameId)) return null;
            foreach (BaseGameStub current in gs.ch.CurrentGames)
            {
                if (current.Id == gameId)
                {
                    gs.ch.CurrentGames.Remove(current);
                    return current;
                }
            }
            return null;
        }
        //adds a new game stub to current games, keeping its old position if it was already there
        public virtual Result AddCurrentGameStub(GameState gs, BaseGameStub stub)
        {
            // Only Async and RealTime stubs are kept in the list; other types are refused with Ok
            // still true.
            if (gs == null || gs.fact == null || gs.ch == null || stub == null) return new Result("Bad data for adding game stub", false);
            if (!IsValidUserId(gs, stub, gs.user.Id)) return new Result("You aren't in this game!", false) { Ok = true };
            if (stub.GameType != GameRequestType.Async && stub.GameType != GameRequestType.RealTime)
                return new Result("Cannot add this game type", false) { Ok = true };
            
            if (gs.ch.CurrentGames == null) gs.ch.CurrentGames = new List<BaseGameStub>();
            int oldIndex = -1;
            // An existing stub with the same id is taken out, and its index is remembered so the
            // copy can go back in the same place.
            for (int ind = 0; ind < gs.ch.CurrentGames.Count; ++ind)
            {
                BaseGameStub test = gs.ch.CurrentGames[ind];
                if (test.Id == stub.Id)
                {
                    oldIndex = ind;
                    gs.ch.CurrentGames.Remove(test);
                    break;
                }
            }
            BaseGameStub copy = CopyStub(stub);
            if (copy == null) return new Result("Could not create game stub", false);
            // Example: [A, B, C] with B re-added becomes [A, C] and then [A, B', C]. If B was
            // last, [A, B] becomes [A], the index 1 is no longer below Count, and Add gives [A,
            // B'], which is still the same position.
            if (oldIndex >= 0 && oldIndex < gs.ch.CurrentGames.Count)
            {
                gs.ch.CurrentGames.Insert(oldIndex, copy);
            }
            else
            {
                gs.ch.CurrentGames.Add(copy);
            }
			
            return new Result()
            {
                Ok = true,
                Name = "AddCurrentGameStub",
                Data = copy,
            };
        }
        /// <summary>
        /// The base game has no tutorial and returns null; derived games build one here.
        /// </summary>
        public virtual BaseGame SetupTutorialGame(GameState gs, string args)
        {
            return null;
        }
        /// <summary>
        /// The base game adds no tutorial pieces.
        /// </summary>
        public virtual void AddTutorialPiece(GameState gs, BaseGame game, string args)
        {

        }

        /// <summary>
        /// Sets up a new game - the command variables passed into it are userid0, name0, matchdata0, etc., for
        /// up to 10 players (userid0-userid9). The param gamerequesttype must be async or realtime.
        /// </summary>
        public Result SetupNewGameComm(GameState gs, Command comm)
        {
            // The game type string must match the enum name Async or RealTime exactly.
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);
            string reqType = comm.GetVar("gamerequesttype");
            if (reqType != nameof(GameRequestType.Async) && reqType != nameof(GameRequestType.RealTime)) return new Result("Game type must be async or realtime", false);

            GameRequest req = new GameRequest() { };
            if (reqType == nameof(GameRequestType.Async)) req.RequestType = GameRequestType.Async;
            if (reqType == nameof(GameRequestType.RealTime)) req.RequestType = GameRequestType.RealTime;
            req.Id = HashUtils.NewGuid();
            string addToGame = gs.settings.Find("NetworkName");

            // Players are read from slot 0 upward, and reading stops at the first slot missing an
            // id or a name. Given slots 0, 1 and 3, only two players are added.
            for (int ind = 0; ind < 10; ++ind)
            {
                string id = comm.GetVar("userid" + ind);
                string name = comm.GetVar("name" + ind);
                string data = comm.GetVar("matchdata" + ind);
                if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(name))
                {
                    break;
                }
                req.AddPlayer(id, name, data);
            }
            // The player count passed to SetupNewGame is however many slots were read before the
            // first gap.
            BaseGame retval = SetupNewGame(gs, req, req.Players.Count);

            IFriendService fService = gs.fact.GetInstance<IFriendService>() as IFriendService;
            if (retval != null)
            {
                IQueueService q = gs.fact.GetInstance<IQueueService>() as IQueueService;
                Command toQueue = new Command() { Name = "AddCurrentGameStub" };
                toQueue.SetVar("gameid", retval.Id);
                // Each other player is sent an AddCurrentGameStub command right away and added as
                // a friend. The creator is skipped.
                foreach (GameRequestPlayer player in req.Players)
                {
                    string userId = player.Id;
                    if (string.IsNullOrEmpty(userId) || userId == gs.user.Id) continue;
                    q.InstantAddMessage(gs, toQueue, userId);
                    fService.AddFriend(gs, userId);
                }
            }
            // Ok shows whether SetupNewGame returned a game.
            return new Result() { Ok = null != retval, Data = retval };
        }
        /// <summary>
        /// Shows a game on screen that the user may not currently have to action on
        /// </summary>
        public virtual void ShowGame(GameState gs, BaseGame game)
        {
            if (gs == null || gs.fact == null) return;
            // When the incoming game has the same id as the one on screen, it replaces it only if
            // it is newer: a later turn, or the same turn with a later team, or the same team with
            // fewer moves remaining. The game with id TutorialGame is exempt from this check.
            if (gs.game != null && game != null && gs.game.Id == game.Id && game.Id != "TutorialGame")
            {//don't overwrite our version of the game with an older one
                bool ok = false;
                // Example: the screen shows turn 4, team 1, 2 moves left. An incoming turn 4, team
                // 1, 1 move left replaces it; an incoming game with 2 moves left is rejected.
                if (game.CurrentTurn > gs.game.CurrentTurn) ok = true;
                else if (game.CurrentTurn == gs.game.CurrentTurn)
                {
                    if (game.CurrentTeam > gs.game.CurrentTeam) ok = true;
                    else if (game.CurrentTeam == gs.game.CurrentTeam)
                    {
                        if (game.MovesRemaining < gs.game.MovesRemaining) ok = true;
                        else ok = false;
                    }
                }
                // An incoming game that is neither Async nor RealTime is always accepted, whatever
                // its turn counters say.
                if ((game.GameType != GameRequestType.Async && game.GameType != GameRequestType.RealTime)
                    || (gs.game.GameType != GameRequestType.Async && game.GameType != GameRequestType.RealTime)) ok = true;
                if (!ok) return;
            }
            // gs.game is set before the board is drawn, since the cell and piece services are only
            // given gs.
            gs.game = game;
            gs.Dispatch("HUD", new EventData("ShowAction", ""));
            IScreenService screenSvc = gs.fact.GetInstance<IScreenService>() as IScreenService;
            BoardCellService cellSvc = gs.fact.GetInstance<BoardCellService>() as BoardCellService;
            IBoardPieceService pieceSvc = gs.fact.GetInstance<IBoardPieceService>() as IBoardPieceService;
            // The old cells and pieces are always cleared. The board is drawn again only for a
            // game that is still running, so a finished or null game leaves the board empty.
            cellSvc.ClearData(gs);
            pieceSvc.RemoveAllPieces(gs);
            if (game != null && !game.GameIsOver)
            {
                cellSvc.ShowBoard(gs);
                pieceSvc.ShowPieces(gs, true);
            }
            gs.Dispatch("hud", null);
        }
        /// <summary>
        /// Clears any visuals from the game screen, if it's running
        /// </summary>
        public virtual void ClearGameImages(GameState gs)
        {
            // Clears the same two services that ShowGame clears, without changing gs.game.
            if (gs == null || gs.fact == null) return;
            BoardCellService cellSvc = gs.fact.GetInstance<BoardCellService>() as BoardCellService;
            cellSvc.ClearData(gs);
            IBoardPieceService pieceSvc = gs.fact.GetInstance<IBoardPieceService>() as IBoardPieceService;
            pieceSvc.RemoveAllPieces(gs);
		}
        /// <summary>
        /// Deletes the game from the repository
        /// </summary>
        public void DeleteGame(GameState gs, BaseGame game)
        {
            if (game == null || gs == null || gs.repoFact == null || gs.settings == null) return;
            // Only games of this service's own game type can be deleted; any other BaseGame is
            // left in the repository.
            G gt = game as G;
            if (gt != null)
            {
                IRepository<G> repo = gs.repoFact.Find<G>();
                repo.Delete(gt);
            }
            // The cached game is cleared, so LoadGame cannot return the deleted game afterwards.
            if (gs.game != null && gs.game.Id == game.Id)
            {
                gs.game = null;
            }
        }
        /// <summary>
        /// Returns the game
        /// </summary>
        public BaseGame LoadGame(GameState gs, string id)
        {
            if (string.IsNullOrEmpty(id) || gs == null || gs.repoFact == null) return null;
            // The cached gs.game is returned without reading the repository, so unsaved changes in
            // memory win. UpdateCurrentGamesComm clears gs.game to force a real load.
            if (gs.game != null && gs.game.Id == id) return gs.game;
            IRepository<G> repo = gs.repoFact.Find<G>();
            G load = repo.Load(id);
            // On the server, a stored type of None is treated as Async. Only the loaded object is
            // changed here; it is written back only if it is saved later.
            if (gs.IsServer && load != null && load.GameType == GameRequestType.None)
                load.GameType = GameRequestType.Async;
            return load;
        }
        /// <summary>
        /// Saves the game
        /// </summary>
		public void SaveGame(GameState gs, BaseGame game, bool forceSave = false)
        {
            if (game == null || gs == null || gs.repoFact == null || gs.settings == null) return;
            // Replays are never saved, so replay state stays out of storage.
            if (game.ShowingMoves) return; // don't save in the middle of showing moves for tutorial
            // The game is cached even when the save itself is skipped below, so later LoadGame
            // calls return this in-memory version.
            gs.game = game;
            G gt = game as G;
            // The server always writes. A client writes only when forceSave is set and no tutorial
            // is running.
            if (!gs.IsServer)
            {
                if (!forceSave) return;
                //as long as we don't have a current tutorial step, we'll save the file
                ITutorialService tsvc = gs.fact.GetInstance<ITutorialService>() as ITutorialService;
                CharacterTutorial current = tsvc.GetCurrentTutorial(gs);
                if (current != null) return;
            }
                
            // As with DeleteGame, only this service's own game type is written.
            if (gt != null)
            {
                IRepository<G> repo = gs.repoFact.Find<G>();
                repo.Save(gt);
            }
        }
        /// <summary>
        /// Call to player finish the game
        /// </summary>
        public Result PlayerFinishGameComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);
            string gameId = comm.GetVar ("gameid");
            string winner = comm.GetVar("winner");
            int gameType = comm.GetInt("gametype");
            string data = comm.GetVar("data");
            // The numeric gametype variable is cast straight to GameRequestType, matching how
            // FinishGame writes it as an int.
            bool retval = PlayerFinishGame(gs, gameId, winner, (GameRequestType)gameType, data);

            // After the player's results are handled, the final game is sent back as a LoadGame
            // result so the client can show it. The game is then deleted from the repository.
            BaseGame load = LoadGame(gs, gameId);
            if (load != null)
            {
                gs.rs.AddResult(new Result() { Ok = true, Name = "LoadGame", Data = load });
                DeleteGame(gs, load);
            }

            Result final = new Result();
            final.Ok = retval;
            final.Msg = "GID: " + gameId + " winner: " + winner + " GT: " + gameType;
            return final;
        }
        /// <summary>
        /// Gets the rows of skins that will draw on the popup at the end of a game
        /// </summary>
        public IList<Skin> GetSkinList(GameState gs, BaseGame game, Character ch)
        {
            // Free skins are always listed. Other skins are listed only if the character owns
            // them. With no character, only free skins appear, in the order of gs.data.Skins.
            IList<Skin> retval = new List<Skin>();
            if (gs == null || gs.data == null || gs.data.Skins == null) return retval;
            if (ch != null && ch.Skins == null) ch.Skins = new List<CharacterSkin>();
            // A null ch.Skins is replaced with an empty list first, so the ownership loop can run.
            foreach (Skin check in gs.data.Skins)
            {
                if (check.Free)
                {
                    retval.Add(check);
                }
                else if(ch != null)
                {
                    foreach (CharacterSkin mySkin in ch.Skins)
                    {
                        if (mySkin.SkinId == check.Id)
                        {
                            retval.Add(check);
                            break;
                        }
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// Checks, without changing anything, that the user is in the game, the game is still
        /// running, and the current team is the user's.
        /// </summary>
        public virtual Result TurnIsAvailableComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);
            string gameId = comm.GetVar("gameid");
            BaseGame game = LoadGame(gs, gameId);
            if (game == null) return new Result("Game doesn't exist", false);
            if (!IsValidUserId(gs, game, gs.user.Id)) return new Result("You aren't in this game.", false);
            if (game.GameIsOver) return new Result("The game is over", false);
            BaseTeam team = game.GetTeamById(game.CurrentTeam);
            if (team == null || team.UserId != gs.user.Id) return new Result("Your team isn't the active one.", false);
            return new Result() { Ok = true, Data = game };
        }

		public virtual void PlayCombatSound(GameState gs, BaseGame game, string sound)
		{
            if (gs == null || gs.fact == null || game == null || string.IsNullOrEmpty(sound)) return;
            BaseTeam team = game.GetTeamById(game.CurrentTeam);
            // A sound plays when the current team is human, or during a normal replay even for an
            // AI team. It never plays during a fast replay.
            if (team != null && (!team.AIPlayer || game.ShowingMoves) && !game.ShowingFastMoves)
            {
                IAudioService a = gs.fact.GetInstance<IAudioService>();
                a.PlaySound(gs, sound, 1);
            }
		}
		/// <summary>
		/// Checks run in order: state, game, piece, ownership for online games, current team, moves
		/// left. The first failure is returned.
		/// </summary>
		public virtual Result GetCanMovePieceResult(GameState gs, int pieceId, BaseGame game)
		{
            if (gs == null || gs.user == null || gs.ch == null) return new Result("Bad game state", false);
			if (game == null) {
				return new Result ("No Combinat game found", false);
			}
			BasePiece piece = game.GetPieceById (pieceId);
			if (null == piece) {
				return new Result ("That piece doesn't exist", false);
			}
            if (game.GameType == GameRequestType.Async ||
                game.GameType == GameRequestType.RealTime)
            {
                int teamId = -1;
                // Only team ids 0 to 3 are searched for the user's team. If none matches, teamId
                // stays -1 and no piece passes the ownership check.
                for (int ind = 0; ind < 4; ++ind)
                {
                    BaseTeam t = game.GetTeamById(ind);
                    if (t != null && t.UserId == gs.user.Id)
                    {
                        teamId = ind;
                        break;
                    }
                }
                if (piece.TeamId != teamId)
                    return new Result ("This piece doesn't belong to you!", false);
            }
			// In offline games any piece of the current team may be used. Example: CurrentTeam 2
			// and a team-2 piece with 1 move left passes.
			if (piece.TeamId != game.CurrentTeam) {
				return new Result ("This team isn't moving.", false);
			}
			if (piece.MovesRemaining < 1) {
				return new Result ("This piece is out of moves", false);
			}
            Result retval = new Result();
            retval.Ok = true;
            return retval;
		}
        /// <summary>
        /// A user belongs to a game if any team carries their id.
        /// </summary>
        public virtual bool IsValidUserId(GameState gs, BaseGame game, string userId)
        {
            if (game == null || game.Teams == null || gs == null || string.IsNullOrEmpty(userId)) return false;
            for (int ind = 0; ind < game.Teams.Count; ++ind)
            {
                if (game.Teams[ind].UserId == userId) return true;
            }
            return false;
        }
        /// <summary>
        /// Same membership test on a stub's team list, used before a stub is added to the current
        /// games.
        /// </summary>
        public virtual bool IsValidUserId(GameState gs, BaseGameStub stub, string userId)
        {
            if (stub == null || stub.Teams == null || gs == null || string.IsNullOrEmpty(userId)) return false;
            for (int ind = 0; ind < stub.Teams.Count; ++ind)
            {
                if (stub.Teams[ind].UserId == userId) return true;
            }
            return false;
        }

		/// <summary>
		/// Returns a new list that holds the same piece objects, so callers can add to or remove
		/// from CurrentPieces while looping over it. Inactive pieces are included.
		/// </summary>
		public virtual IList<BasePiece> GetActivePieces (BaseGame game)
		{
            if (game == null || game.CurrentPieces == null) return new List<BasePiece>();
            return new List<BasePiece>(game.CurrentPieces);
		}
        public virtual IList<BasePiece> GetAllPieces(BaseGame game)
        {
            if (game == null || game.CurrentPieces == null) return new List<BasePiece>();
            return new List<BasePiece>(game.CurrentPieces);
        }
        /// <summary>
        /// Only pieces of the team that report IsActive are returned. HasLostGame and
        /// ResetTeamMovement depend on this filter.
        /// </summary>
        public virtual IList<BasePiece> GetActiveTeamPieces(BaseGame game, int teamId)
        {
            IList<BasePiece> retval = new List<BasePiece>();
            if (game == null || game.CurrentPieces == null) return retval;
            for (int ind = 0; ind < game.CurrentPieces.Count; ++ind)
            {
                BasePiece p = game.CurrentPieces[ind];
                if (p.TeamId == teamId && p.IsActive())
                {
                    retval.Add(p);
                }
            }
            return retval;
        }
        /// <summary>
        /// Uses the same team and IsActive filter as GetActiveTeamPieces.
        /// </summary>
        public virtual IList<BasePiece> GetAllTeamPieces(BaseGame game, int teamId)
        {
            IList<BasePiece> retval = new List<BasePiece>();
            if (game == null || game.CurrentPieces == null) return retval;
            for (int ind = 0; ind < game.CurrentPieces.Count; ++ind)
            {
                BasePiece p = game.CurrentPieces[ind];
                if (p.TeamId == teamId && p.IsActive())
                {
                    retval.Add(p);
                }
            }
            return retval;
        }
        /// <summary>
        /// A null source gives a fresh default piece rather than null.
        /// </summary>
        public virtual BasePiece CopyPiece(GameState gs, BasePiece from)
        {
            if (from == null) return new P();
            BasePiece copy = DomainSerializer.MakeCopy(from) as BasePiece;
            // The copy's board link is cleared, so snapshots stored in a turn don't point at
            // on-screen pieces.
            copy.SetBoardPiece(null);
            return copy;
        }
        /// <summary>
        /// Like the other copy helpers, a null source gives a new default instance.
        /// </summary>
        public virtual BaseTurn CopyTurn(BaseTurn from)
        {
            if (from == null) return new R();
            return DomainSerializer.MakeCopy(from) as BaseTurn;
        }
        public virtual BaseMove CopyMove(BaseMove from)
        {
            if (from == null) return new M();
            return DomainSerializer.MakeCopy(from) as BaseMove;
        }
        public virtual BaseTeam CopyTeam(BaseTeam from)
        {
            if (from == null) return new T();
            return DomainSerializer.MakeCopy(from) as BaseTeam;
        }
        /// <summary>
        /// Builds a light stub with only summary fields. Pieces and turns are never copied, so
        /// stubs stay small when kept in CurrentGames.
        /// </summary>
        public virtual BaseGameStub CopyStub(BaseGameStub from)
        {
            if (from == null) return new S();
            BaseGameStub stub = new S();
            stub.CurrentTeam = from.CurrentTeam;
            stub.CurrentTurn = from.CurrentTurn;
            stub.GameIsOver = from.GameIsOver;
            stub.Id = from.Id;
            stub.GameType = from.GameType;
            stub.MovesRemaining = from.MovesRemaining;
            stub.MovesTaken = from.MovesTaken;
            stub.Winner = from.Winner;
            if (from.Teams != null)
            {
                stub.Teams = new List<BaseTeam>();
                foreach (BaseTeam team in from.Teams)
                {
                    // Teams in a stub are plain BaseTeam objects, not the game's own team type,
                    // and only the fields listed are copied.
                    BaseTeam t = new BaseTeam();
                    t.AIId = team.AIId;
                    t.AIPlayer = team.AIPlayer;
                    t.Id = team.Id;
                    t.MovesRemaining = team.MovesRemaining;
                    t.Name = team.Name;
                    t.SkinId = team.SkinId;
                    t.UserId = team.UserId;
                    stub.Teams.Add(t);
                }
            }
            return stub;
        }
        /// <summary>
        /// Gets the total number of moves that have been taken in the game
        /// </summary>
        public virtual int GetTotalMovesTaken(GameState gs, BaseGame game)
        {
            // Counts moves only in the turns still stored, which NextTurn limits to three.
            if (gs == null || game == null) return 0;
            if (game.Turns == null) return 0;
            int count = 0;
            for (int ind = 0; ind < game.Turns.Count; ++ind)
            {
                BaseTurn t = game.Turns[ind];
                if (t.Moves == null) continue;
                count += t.Moves.Count;
            }
            return count;
        }
        /// <summary>
        /// Called by GameIsOver for every lost team each time it runs, so an override can be called
        /// repeatedly for the same team.
        /// </summary>
        public virtual void OnLoseGame(GameState gs, BaseGame game, BaseTeam team)
        {
            if (gs == null || game == null || team == null) 
            {
            }
        }
        /// <summary>
        /// A null team counts as lost. NextPhase and NextTurn rely on this when CurrentTeam runs
        /// past the last team.
        /// </summary>
        public virtual bool HasLostGame(GameState gs, BaseGame game, BaseTeam team)
        {
            if (gs == null || game == null || team == null) return true;
            IList<BasePiece> pieces = GetActiveTeamPieces(game, team.Id);
            return (pieces == null || pieces.Count < 1);
        }
        public virtual bool GameIsOver(GameState gs, BaseGame game)
        {
            if (gs == null || gs.user == null || gs.ch == null || game == null) return false;
            // Fewer than two teams, or no piece list, already counts as game over.
            if (game.Teams == null || game.Teams.Count < 2 || game.CurrentPieces == null) return true;
            int alive = 0;
            for (int ind = 0; ind < game.Teams.Count; ++ind)
            {
                if (!HasLostGame(gs, game, game.Teams[ind]))
                {
                    ++alive;
                }
                else
                {
                    OnLoseGame(gs, game, game.Teams[ind]);
                }
            }
            // Example: with three teams and only team 1 still having active pieces, alive is 1 and
            // the game is over.
            return alive < 2;
        }
        /// <summary>
        /// GameIsOver is checked first. It returns false for a null game, so a null game also leads
        /// to false.
        /// </summary>
        public bool FinishGame(GameState gs, BaseGame game)
        {
            if (gs == null || gs.user == null || gs.data == null || gs.ch == null || !GameIsOver(gs, game) || game == null 
                || game.Teams == null) return false;
            game.GameIsOver = true;
            bool wasAi = false;
            string winnerId = "";
            BaseTeam lastTeam = null;
            // The winner is the first team in list order that hasn't lost.
            for (int index = 0; index < game.Teams.Count; ++index)
            {
                BaseTeam team = game.Teams[index];
                if (!HasLostGame(gs, game, team))
                {
                    winnerId = team.UserId;
                    wasAi = team.AIPlayer;
                    lastTeam = team;
                    break;//only look for the winning team
                }
            }
            BaseTeam loseTeam = null;
            // The first team in list order that has lost is stored in loseTeam.
            for (int index = 0; index < game.Teams.Count; ++index)
            {
                BaseTeam team = game.Teams[index];
                if (HasLostGame(gs, game, team))
                {
                    loseTeam = team;
                    break;
                }
            }
            game.Winner = winnerId;
            // For online games, only the server hands out results: it runs PlayerFinishGame for
            // itself and queues the same command to every other team's user.
            if (game.GameType == GameRequestType.Async || game.GameType == GameRequestType.RealTime)
            {
                if (gs.IsServer)
                {
                    for (int ind = 0; ind < game.Teams.Count; ++ind)
                    {
                        BaseTeam team = game.Teams[ind];
                        if (team.UserId == gs.user.Id)
                        {//ourself
                            PlayerFinishGame(gs, game.Id, winnerId, game.GameType, "");
                        }
                        else
                        {//send a command to that person
                            Command toNotify = new Command();
                            toNotify.Name = "PlayerFinishGame";
                            toNotify.SetVar("gameid", game.Id);
                            toNotify.SetVar("winner", winnerId);
                            toNotify.SetVar("gametype", ((int)game.GameType) + "");
                            toNotify.SetVar("data", team.SkinId + "");
                            IQueueService queue = gs.fact.GetInstance<IQueueService>() as IQueueService;
                            queue.AddMessage(toNotify, team.UserId);
                            // Each other player is also sent a turn notice. NotifyTurnStart's
                            // server branch for lost teams covers players whose teams have been
                            // wiped out.
                            NotifyTurnStart(gs, game, team.Id);
                        }
                    }
                }
            }
            else if (game.GameType == GameRequestType.Tutorial)
            {
                // In tutorials, a human win is credited to the local user.
                if (!wasAi)
                {
                    game.Winner = gs.user.Id;
                    winnerId = gs.user.Id;//tutorial only
                }
            }
            else //story, arcade, hot seat - use the command version on the client
            {
                // Offline modes run the finish command through ClientCommandService at once, with
                // team 0's skin as data, and then call PlayerFinishGame directly as well.
                Command clientComm = new Command();
                clientComm.Name = "PlayerFinishGame";
                clientComm.SetVar("gameid", game.Id);
                clientComm.SetVar("winner", winnerId);
                clientComm.SetVar("gametype", ((int)game.GameType) + "");
                string skinId = "";
                if (game.Teams != null && game.Teams.Count > 0)
                {
                    skinId = game.Teams[0].SkinId + "";
                    clientComm.SetVar("data", skinId);
                }
                IList<Command> toTake = new List<Command>();
                toTake.Add(clientComm);
                ClientCommandService cService = gs.fact.GetInstance<ClientCommandService>() as ClientCommandService;
                cService.GetData(gs, toTake, false);
                PlayerFinishGame(gs, game.Id, winnerId, game.GameType, skinId);
            }
            MessageService msgSvc = gs.fact.GetInstance<MessageService>() as MessageService;
            string winSkin = "";
            if (loseTeam != null)
            {
                Skin s = gs.data.Get<Skin>(loseTeam.SkinId);
                if(s != null)
                {
                    winSkin = s.Name;
                }
            }
            IAudioService a = gs.fact.GetInstance<IAudioService>() as IAudioService;;
            
            // Outside online games, a human winning team is credited to the local user, so the
            // local player sees "You Win!".
            if (lastTeam != null && !string.IsNullOrEmpty(game.Winner))
            {
                string message = "Game Over!\n\n";
                if (game.GameType != GameRequestType.Async && game.GameType != GameRequestType.RealTime)
                {
                    if (!lastTeam.AIPlayer)
                    {
                        game.Winner = gs.user.Id;
                    }
                }
                if(game.Winner == gs.user.Id)
                {
                    message = "You Win!";
                }
                else
                {
                    message = GetTeamName(gs, game, lastTeam.Id) + " Won!";
                }
                gs.Message(message);
                a.PlaySound(gs, "Win1");
				a.PlaySound(gs, "Win2");
				
            }
            else if(string.IsNullOrEmpty(gs.user.Id) && string.IsNullOrEmpty(game.Winner))
            {
                // A user with no id and a game with no winner also gets the win message.
                gs.Message("You Win!");
                a.PlaySound(gs, "Win1");
				a.PlaySound(gs, "Win2");
            }

            // The end screen is shown for every game except the one with id TutorialGame.
            if (game != null && game.Id != "TutorialGame")
            {
                IScreenService scrSvc = gs.fact.GetInstance<IScreenService>() as IScreenService;
                scrSvc.ShowScreen(gs, "EndGameSocial"); //using the one screen for all games
            }
            // On a client this only caches the game in gs.game, because SaveGame needs forceSave
            // when not on the server.
            SaveGame(gs, game);
            return true;
        }
        /// <summary>
        /// Called when a player finishes the game - at that point, it cleans up a bit and gets skins/stats ready for end of game
        /// </summary>
        public virtual bool PlayerFinishGame(GameState gs, string gameId, string winner, GameRequestType gameType, string data)
        {
            // Gives out rewards, scores and the action log for one player. The server and
            // logged-out clients do this work, while logged-in clients stop early.
            if (Params.GSBad(gs)) return false;
            BaseGame game = LoadGame(gs, gameId);
            // A game that can't be loaded is treated as Story, so rewards follow the single-player
            // branch below.
            if (game == null)
            {
                gameType = GameRequestType.Story; //just adding score
            }
            BaseGameStub stubInProgress = null;
            IList<BaseGameStub> inProgress = gs.ch.CurrentGames;
            for(int ind = 0; inProgress != null && ind < inProgress.Count; ++ind)
            {
                if(inProgress[ind].Id == gameId)
                {
                    stubInProgress = inProgress[ind];
                    break;
                }
            }
            // A game not in the character's current games is also treated as Story.
            if (stubInProgress == null)
            {
                gameType = GameRequestType.Story; //just adding score
            }
            stubInProgress = null; //clear out for now
            // The stub is always dropped from the character's current games, whichever branch
            // follows.
            RemoveCurrentGameStub(gs, gameId);
            if (stubInProgress != null && !string.IsNullOrEmpty(stubInProgress.Winner))
            {
                return true; //already set what we needed to get from this
            }
            // An empty winner becomes "NoWinner", which matches no user id, so every player is
            // recorded as having lost.
            if (string.IsNullOrEmpty(winner))
            {
                winner = "NoWinner";
            }
            if (stubInProgress != null) stubInProgress.Winner = winner;
            if (game != null) game.Winner = winner;
            // Logged-in clients stop here, since the server hands out their rewards and stats.
            if (!gs.IsServer)
            {
                ClientLoginService lService = gs.fact.GetInstance<ClientLoginService>() as ClientLoginService;
                if (lService.AreLoggedIn(gs))
                {//skip skins, results are taken care of on the server
                    return true;
                }
            }

            int numberEntry = 0;
            int numberResult = 0;
            int coinProb = 0;
            int skinStat = 0;
            int coinReward = 0;
            // skinId comes from data, stays 0 if parsing fails, and is then replaced by the user's
            // own team skin if the game has one.
            int skinId = 0; //used for comparing skins and recording stats
            if (data != null)
            {
                int.TryParse(data, out skinId);
            }
            if (game != null && game.Teams != null)
            {
                for (int ind = 0; ind < game.Teams.Count; ++ind)
                {
                    BaseTeam t = game.Teams[ind];
                    if (t.UserId == gs.user.Id)
                    {
                        skinId = t.SkinId;
                        break;
                    }
                }
            }
            // Online games use separate score ids and reward settings. Example: a win with skin 3
            // updates entries 1, 10, 4003 and 6003, and a loss with skin 3 updates 2, 11, 5003 and
            // 7003.
            if (game != null && (gameType == GameRequestType.Async || gameType == GameRequestType.RealTime))
            {
                if (winner == gs.user.Id)
                {
                    numberEntry = 1;
                    numberResult = 10;
                    coinProb = 4000 + skinId;
                    skinStat = 6000 + skinId;
                    coinReward = gs.data.PvPWinCoinReward;
                }
                else
                {
                    numberEntry = 2;
                    numberResult = 11;
                    coinProb = 5000 + skinId;
                    skinStat = 7000 + skinId;
                    coinReward = gs.data.PvPLossCoinReward;
                }
                // The scale can only lower the reward, and the result is at least 1. Example: 20
                // coins at scale 0.3 gives 6; at scale 0.01 it gives 0, which is raised to 1.
                double scale = GetFinishGameRewardScale(gs, game);
                if (scale > 1) scale = 1;
                coinReward = (int)(coinReward * scale);
                if (coinReward < 1) coinReward = 1;
            }
            else
            {
                // Single-player results use entries 20 and 21 and skin stats from 8000 and 9000.
                // Example: a win with skin 3 updates 1, 20, 4003 and 8003.
                if (gs.user.Id == winner)
                {
                    numberEntry = 1;
                    numberResult = 20;
                    coinProb = 4000 + skinId;
                    skinStat = 8000 + skinId;
                    coinReward = gs.data.PvEWinCoinReward;
                }
                else
                {
                    numberEntry = 2;
                    numberResult = 21;
                    coinProb = 5000 + skinId;
                    skinStat = 9000 + skinId;
                    coinReward = gs.data.PvELossCoinReward;
                }
                if (gs.ch != null)
                {
                    // The reward drops to 3 if the last single-player finish was under five
                    // minutes ago, and to 1 if it was under one minute ago. Example: a finish
                    // three minutes ago pays 3; thirty seconds ago pays 1.
                    if (gs.ch.LastPvEWin > DateTime.UtcNow.AddMinutes(-5)) coinReward = 3;
                    if (gs.ch.LastPvEWin > DateTime.UtcNow.AddMinutes(-1)) coinReward = 1;
                    // The timestamp is updated on every single-player finish, win or loss.
                    gs.ch.LastPvEWin = DateTime.UtcNow;
                }
            }
            // A reward of 0 can only come from the single-player branch, and only when the
            // configured reward is 0 and no recent finish applied.
            if (coinReward != 0)
            {
                CurrencyService cService = gs.fact.GetInstance<CurrencyService>() as CurrencyService;
                cService.AddCurrency(gs, (int)CurrencyType.Coins, coinReward, 0, (int)AddCurrencyType.WinGame, 0, 1, gameId, false, true, true, "");
                // Off the server the player is told the amount, and the character is saved right
                // away.
                if (!gs.IsServer)
                {
                    gs.Message("You got " + coinReward + " " + cService.GetCurrencyName(gs, (int)CurrencyType.Coins));
                    ICharacterService cService2 = gs.fact.GetInstance<ICharacterService>() as ICharacterService;
                    cService2.Save(gs.ch, gs.repoFact);
                }
            }

            // All four entries chosen above are each increased by 1, then the achievement service
            // posts the scores.
            IScoreService scores = gs.fact.GetInstance<IScoreService>() as IScoreService;
            scores.UpdateScore(gs, numberEntry, 1);
            scores.UpdateScore(gs, numberResult, 1);
            scores.UpdateScore(gs, coinProb, 1); //some are with coin rewards, some aren't
            scores.UpdateScore(gs, skinStat, 1);
            
            IAchievementService aService = gs.fact.GetInstance<IAchievementService>() as IAchievementService;
            aService.PostScore(gs);

            //update the action log
            if (game != null && game.Teams != null)
            {
                // The log text is the winner's skin name, then _Beat_, then the other teams' skin
                // names run together. Example: the winner with skin A against B and C gives
                // "A_Beat_BC". Teams whose skin isn't found are left out.
                string player = "";
                string opp = "";
                for (int ind = 0; ind < game.Teams.Count; ++ind)
                {
                    BaseTeam t = game.Teams[ind];
                    Skin s = gs.data.Get<Skin>(t.SkinId);
                    if (s != null)
                    {
                        if (winner == t.UserId) player = s.Name;
                        else if (opp != null) opp += s.Name;
                    }
                }
                string res = "BadSkins";
                if (player != null && opp != null)
                {
                    res = player + "_Beat_" + opp;
                }
                ILogService logSvc = gs.fact.GetInstance<ILogService>() as ILogService;
                logSvc.AddPlayerActionLog(gs, "FinishGame", res, false, false);
            }
            return true;
        }

        /// <summary>
        /// Only online rewards are scaled. Overrides can return less than 1 to reduce the reward;
        /// anything above 1 is treated as 1.
        /// </summary>
        public virtual double GetFinishGameRewardScale(GameState gs, BaseGame game)
        {
            return 1;
        }

        /// <summary>
        /// Without a state or game, the id is shown as it is; otherwise team ids are shown counting
        /// from 1.
        /// </summary>
        public virtual string GetTeamName(GameState gs, BaseGame game, int teamId)
        {
            if (gs == null || gs.user == null || game == null) return "Team " + teamId;
            // A TeamColorName setting for the id replaces the numbered name. Example: team 0 with
            // no setting is "Team 1".
            string retval = "Team " + (teamId + 1);
            string colName = gs.settings.Find("TeamColorName" + teamId);
            if (!string.IsNullOrEmpty(colName)) retval = colName;
            BaseTeam team = game.GetTeamById(teamId);
            if (team != null)
            {
                // The local user's team, and every team in hot seat, is shown as "You -- " plus
                // the name. Other teams get their own Name in front.
                if (team.UserId == gs.user.Id || game.GameType == GameRequestType.HotSeat)
                {
                    retval = "You -- " + retval;
                }
                else
                {
                    retval = team.Name + " -- " + retval;
                }
            }
            return retval;
        }

        /// <summary>
        /// Returns false only for missing state or a game already over. Every counted move returns
        /// true, which OnFinishMove uses to decide whether to save.
        /// </summary>
        public virtual bool UpdateAfterMove(GameState gs, BaseGame game)
        {
            if (gs == null || gs.user == null || gs.ch == null) return false;
            if (game == null || game.GameIsOver) return false;
            
            // When the game ends, CurrentTeam is set to -1 and every allowance is zeroed, so no
            // team is current when FinishGame runs.
            if (GameIsOver (gs, game)) {
				game.CurrentTeam = -1;
                if (game.Teams == null) game.Teams = new List<BaseTeam>();
				for (int ind = 0; ind < game.Teams.Count; ++ind) {
					BaseTeam t = game.Teams [ind];
					t.MovesRemaining = 0;
				}
				game.MovesRemaining = 0;
                FinishGame(gs, game);
				return true;
			} else {
                // Example: with 1 move remaining, the counter drops to 0, the team's count is
                // refilled from CalcMovesRemaining, and NextPhase hands play to the next team.
                --game.MovesRemaining;
                ++game.MovesTaken;
				BaseTeam team = game.GetTeamById (game.CurrentTeam);
                if (null != team)
                    team.MovesRemaining = game.MovesRemaining;
				if (game.MovesRemaining < 1) {
					if (null != team)
						team.MovesRemaining = CalcMovesRemaining (gs, game, team.Id);
					NextPhase (gs, game);
				}
                return true;
			}
        }
        /// <summary>
        /// allowDuringShowMoves defaults to true, so internal calls go ahead during replays. The
        /// command handlers pass false.
        /// </summary>
        public virtual bool IsMyTurn(GameState gs, BaseGame game, bool allowDuringShowMoves = true)
        {
            if (gs == null || gs.user == null || game == null || game.GameIsOver) return false;
            // Replays pass this check without any ownership test.
            if (allowDuringShowMoves && (game.ShowingFastMoves || game.ShowingMoves)) return true; //way to move quickly through the visuals
            BaseTeam t = game.GetTeamById(game.CurrentTeam);
            if (t == null) return false;
            // Offline modes such as hot seat accept any user for the current team.
            if (game.GameType == GameRequestType.Async ||
                game.GameType == GameRequestType.RealTime
            ) 
            {
                if (t.UserId != gs.user.Id)
                {
                    return false; //in online games, only the active team's user may move
                }
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the character's stub list from stored games. Stubs whose game no longer loads
        /// are dropped, and the order is kept.
        /// </summary>
        public Result UpdateCurrentGamesComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            IList<BaseGameStub> gameStubs = new List<BaseGameStub>();
            IList<BaseGameStub> currentInDB = gs.ch.CurrentGames;
            if (currentInDB == null) currentInDB = new List<BaseGameStub>();
            BaseGame oldSaved = gs.game;
            foreach (BaseGameStub stub in currentInDB)
            {
                // Clearing the cache makes LoadGame read the stored version, not an unsaved
                // in-memory one. The cached game is put back after the loop.
                gs.game = null; //don't want to load that here (unsaved)
                BaseGame g = LoadGame(gs, stub.Id);
                if (g != null)
                {
                    gameStubs.Add(CopyStub(g));
                }
            }
            gs.game = oldSaved;
            gs.ch.CurrentGames = gameStubs;
            string gameId = comm.GetVar("gameid");
            // An optional gameid adds a LoadGame result, or an OnError result that still has Ok
            // set to true.
            if (!string.IsNullOrEmpty(gameId))
            {
                BaseGame loadWithId = LoadGame(gs, gameId);
                if (loadWithId != null)
                {
                    gs.rs.AddResult(new Result() { Ok = true, Name = "LoadGame", Data = loadWithId });
                }
                else
                {
                    gs.rs.AddResult(new Result("Couldn't find game to load: " + gameId, false) { Ok = true, Name = "OnError" });
                }
            }
            return new Result() { Ok = true, Data = gameStubs };
        }

        /// <summary>
        /// The allowance a team gets at the start of each phase. The base game allows one move;
        /// NextPhase, NextTurn and UpdateAfterMove all take it from here.
        /// </summary>
        public virtual int CalcMovesRemaining(GameState gs, BaseGame game, int teamId)
        {
            return 1; //one move in default abstract game, must be overridden by derived classes
        }
    }
}
