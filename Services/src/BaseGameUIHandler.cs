/*
 * Base UI handler for a board game. It tracks drag state, highlights the cells a piece may move
 * to, switches piece interaction on and off, passes successful command results on to tutorial and
 * game-stub handling, and rebuilds a replay of recent turns. SetAllowedLocations owns the
 * allowedLocations list, which it uses to restore the previous highlights before marking new ones.
 * ShowReplayData trims game.Turns and resets the game's pieces and teams from the start turn's
 * snapshot. It then feeds copied moves through ShowNextMove until the move block of the team that
 * was current has finished. The drag hooks and ShowNextMove are virtual and, in this class, do
 * nothing but return true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Domain;
using Common;
namespace Services
{
    public class BaseGameUIHandler : IGameUIHandler, IService
    {
        /// <summary>
        /// Cells currently highlighted as legal targets; SetAllowedLocations reads it to know which
        /// cells to restore to terrain, so writing it directly would leave old highlights on the
        /// board.
        /// </summary>
        public IList<Loc> allowedLocations { get; set; }
        public MyPoint CurrentGrid { get; set; }
        public MyPoint StartGrid { get; set; }
        public MyPointF StartPos { get; set; }
        public IBoardPiece CurrentDragItem { get; set; }
        public int ClickedReplayTimes { get; set; }
        public IList<BaseMove> MovesBeingShown { get; set; }
        public DateTime LastMoveShowTime { get; set; }
        public BaseMove CurrentMoveShowing { get; set; }

        public BaseGameUIHandler()
        {
            this.allowedLocations = null;
            // (-1, -1) marks "no grid cell" for both the current and start grid until a drag sets
            // them.
            this.CurrentGrid = new MyPoint(-1, -1);
            this.StartGrid = new MyPoint(-1, -1);
            this.CurrentDragItem = null;
        }

        /// <summary>
        /// Compares by piece Id, so every board piece sharing bp's piece Id keeps its current flag
        /// (it is not set to true here), while pieces with no piece are disabled.
        /// </summary>
        public virtual void DisablePieceInteractionExcept(GameState gs, IBoardPiece bp)
        {
            if (gs == null || gs.fact == null || bp == null || bp.piece == null)
            {
                return;
            }
            IBoardPieceService svc = gs.fact.GetInstance<IBoardPieceService>();
            IList<IBoardPiece> locals = svc.GetAllPieces(gs);
            if (locals == null)
            {
                return;
            }
            foreach (IBoardPiece local in locals)
            {
                if (local.piece == null || local.piece.Id != bp.piece.Id)
                {
                    local.AllowInteraction = false;
                }
            }
        }

        /// <summary>
        /// Board pieces whose piece is null are skipped, so they keep whatever AllowInteraction
        /// value they had, including false from DisablePieceInteractionExcept.
        /// </summary>
        public virtual void EnablePieceInteraction(GameState gs)
        {
            if (gs == null || gs.fact == null)
            {
                return;
            }
            IBoardPieceService svc = gs.fact.GetInstance<IBoardPieceService>();
            IList<IBoardPiece> locals = svc.GetAllPieces(gs);
            if (locals == null)
            {
                return;
            }
            foreach (IBoardPiece local in locals)
            {
                if (local.piece == null)
                {
                    continue;
                }
                local.AllowInteraction = true;
            }
        }

        public virtual void OnTouchEmptyCell(GameState gs, int x, int y)
        {
        }

        /// <summary>
        /// Passing null restores the highlighted cells to terrain before the drag item is dropped.
        /// </summary>
        public virtual void ClearDragItem(GameState gs)
        {
            SetAllowedLocations(gs, null);
            CurrentDragItem = null;
        }

        /// <summary>
        /// Only clears the highlights; the game argument is not read.
        /// </summary>
        public virtual void ClearData(GameState gs, BaseGame game)
        {
            SetAllowedLocations(gs, null);

        }

        /// <summary>
        /// Returns without touching allowedLocations if gs, its factory or its game is missing.
        /// Otherwise the old cells are reset before the field is overwritten; reversing the order
        /// would lose track of them. Example: previous [(1,2)], new [(4,5)] sets cell (1,2) back to
        /// GetTerrainAt(1,2) and cell (4,5) to 3. Passing null just clears.
        /// </summary>
        public virtual void SetAllowedLocations(GameState gs, IBoardPiece bp, IList<Loc> locs = null)
        {
            if (gs == null || gs.fact == null || gs.game == null)
            {
                return;
            }
            IList<Loc> prevLocs = allowedLocations;
            BoardCellService cellService = gs.fact.GetInstance<BoardCellService>();
            IGameService gameService = gs.fact.GetInstance<IGameService>();
            if (prevLocs != null)
            {
                foreach (Loc prevLoc in prevLocs)
                {
                    cellService.SetCell(gs, prevLoc.X, prevLoc.Y, gs.game.GetTerrainAt(prevLoc.X, prevLoc.Y));
                }
            }
            allowedLocations = locs;
            if (locs != null)
            {
                foreach (Loc newLoc in locs)
                {
                    cellService.SetCell(gs, newLoc.X, newLoc.Y, 3);
                }
            }
        }

        /// <summary>
        /// Does nothing unless every argument is present and res.Ok is true. A matching tutorial
        /// command finishes the current tutorial step before the game type is checked.
        /// </summary>
        public virtual void SendResultsToServer(GameState gs, BaseGame game, Command comm, Result res)
        {
            if (gs == null || gs.fact == null || game == null || comm == null || res == null || !res.Ok)
            {
                return;
            }
            ITutorialService tutorialService = gs.fact.GetInstance<ITutorialService>();
            if (tutorialService.HaveTutorialCommand(gs) && tutorialService.CanPerformTutorialCommand(gs, comm))
            {
                tutorialService.FinishCurrentTutorialStep(gs);
            }
            IGameService gameService = gs.fact.GetInstance<IGameService>();
            // In a challenge game, commands are sent at once only when the team now current
            // belongs to another user, i.e. control has left this player; the game stub is
            // recorded either way.
            if (game.GameType == GameRequestType.Challenge)
            {
                ClientCommandService svc = gs.fact.GetInstance<ClientCommandService>();
                svc.GetData(gs, comm, false);
                if (gs.user != null
                    && game.Teams != null)
                {
                    BaseTeam ourTeam = game.GetTeamById(game.CurrentTeam);
                    if (ourTeam != null && ourTeam.UserId != gs.user.Id)
                    {
                        svc.TrySendCommands(gs, true);
                    }
                }
                gameService.AddCurrentGameStub(gs, game);
            }
            else if (game.GameType == GameRequestType.Finished)
            {
                // A finished game only gets its stub recorded; other game types go no further than
                // the tutorial check.
                gameService.AddCurrentGameStub(gs, game);
            }
        }

        /// <summary>
        /// Builds a "PassMove" command carrying the game id and returns true only when the service
        /// returns a non-null Ok result; a failed result is not passed on by SendResultsToServer.
        /// </summary>
        public virtual Boolean PassMove(GameState gs, BaseGame game)
        {
            if (game == null || gs == null || gs.fact == null)
            {
                return false;
            }
            Command comm = new Command();
            comm.Name = "PassMove";
            comm.SetVar("gameid", game.Id);
            IGameService gameService = gs.fact.GetInstance<IGameService>();
            Result res = gameService.PassMoveComm(gs, comm);
            SendResultsToServer(gs, game, comm, res);
            return res != null && res.Ok;
        }

        public virtual Boolean HandleStartDrag(IBoardPiece piece, MyPointF piecePos, GameState gs, BaseGame game, float screenWidth, float screenHeight)
        {
            return true;
        }
        public virtual Boolean HandleDragDrop(IBoardPiece pieceIn, GameState gs, BaseGame gameIn, float screenWidth, float screenHeight)
        {
            return true;
        }
        public virtual Boolean HandleMove(IBoardPiece bp, MyPointF piecePos, GameState gs, BaseGame game, float screenWidth, float screenHeight)
        {
            return true;
        }

        /// <summary>
        /// An empty list counts as not showing, the same as null.
        /// </summary>
        public virtual Boolean ShowingMoves()
        {
            return this.MovesBeingShown != null && this.MovesBeingShown.Count > 0;
        }


        /// <summary>
        /// Ignored while a replay is still playing or once a move has been taken this turn; a null
        /// game still reaches ShowReplayData, which returns at its guard.
        /// </summary>
        public virtual void OnReplayTurn(GameState gs, BaseGame game)
        {
            if (this.ShowingMoves())
            {
                return;
            }
            if (game != null && game.MovesTaken > 0)
            {
                return;
            }
            this.ClickedReplayTimes++;
            this.ShowReplayData(gs, game);
        }

        /// <summary>
        /// Leaves an in-progress replay alone; otherwise resets to an empty list, which
        /// ShowingMoves treats as idle.
        /// </summary>
        public virtual void ClearReplayData(GameState gs)
        {
            if (ShowingMoves())
            {
                return;
            }
            this.MovesBeingShown = new List<BaseMove>();
            this.CurrentMoveShowing = null;
        }

        /// <summary>
        /// Acts once per ReadyToShowMoves signal. The flag must be cleared before ShowReplayData is
        /// called, because that method refuses to run while ReadyToShowMoves is true.
        /// </summary>
        public void SetupReplayData(GameState gs, BaseGame game)
        {
            if (this.ShowingMoves() || game == null)
            {
                return;
            }
            if (game.ReadyToShowMoves == false)
            {
                return;
            }
            this.ClickedReplayTimes = 0;
            game.ReadyToShowMoves = false;
            game.ShowingMoves = false;
            this.ShowReplayData(gs, game);
        }

        public void ShowReplayData(GameState gs, BaseGame game)
        {
            if (gs == null
                || game == null
                || game.ShowingMoves == true
                || game.ReadyToShowMoves == true
                || this.ShowingMoves() == true
                )
            {
                return;
            }
            // Stale replay state is dropped before any of the early returns below.
            this.MovesBeingShown = null;
            this.CurrentMoveShowing = null;
            if (game.Turns == null || game.Turns.Count < 1)
            {
                return;
            }
            else
            {
                if (gs == null || gs.fact == null)
                {
                    return;
                }
                IGameService gameService = gs.fact.GetInstance<IGameService>();
                IList<BasePiece> startPieces = null;
                IList<BaseTeam> startTeams = null;
                int startNextPieceId = -1;
                int curTeam = game.CurrentTeam;
                Boolean getNewTeam = false;
                IList<BaseMove> movesBeingShown = new List<BaseMove>();
                BaseTurn startTurn = null;
                // Keeps only the last two turns, removing older ones from the game itself, not
                // from a copy.
                while (game.Turns.Count > 2)
                {
                    game.Turns.RemoveAt(0);
                }
                // With one turn the replay starts from it, and with two from the earlier one.
                // Example: Turns [T5, T6, T7] is trimmed to [T6, T7], and T6 is the start turn.
                if (game.Turns.Count == 1)
                {
                    startTurn = game.Turns[0];
                }
                else
                {
                    startTurn = game.Turns[game.Turns.Count - 2];
                }
                // Works on a copy, so the snapshot lists and moves of the stored turn are not
                // altered by clearing curTurn.Moves.
                BaseTurn curTurn = gameService.CopyTurn(startTurn);
                startPieces = curTurn.StartPieces;
                startTeams = curTurn.StartTeams;
                startNextPieceId = (int)curTurn.StartNextPieceId;
                curTurn.Moves = new List<BaseMove>();

                // Without a start snapshot of pieces and teams the board cannot be rebuilt, so
                // nothing is replayed.
                if (startPieces == null || startTeams == null)
                {
                    return;
                }
                int startTurnId = -1;
                int compareTo = 0;
                // Once the start turn's Id is found, moves of it and every later turn are copied
                // in order. Example: T6 with 3 moves and T7 with 2 gives 5 copies.
                for (int i = 0; i < game.Turns.Count; i++)
                {
                    BaseTurn thisTurn = game.Turns[i];
                    if (thisTurn.Id == curTurn.Id)
                    {
                        startTurnId = (int)curTurn.Id;
                    }
                    if (startTurnId >= 0 && thisTurn.Moves != null)
                    {
                        for (int a = 0; a < thisTurn.Moves.Count; a++)
                        {
                            BaseMove thisMove = thisTurn.Moves[a];
                            movesBeingShown.Add(gameService.CopyMove(thisMove));
                            compareTo++;
                        }
                    }
                }
                if (movesBeingShown.Count < 1)
                {
                    return;
                }
                // Removes the start turn and all turns after it, then appends the empty copy.
                // Example: [T6, T7] becomes [T6 copy].
                int startTurnIndex = -1;
                for (int i = 0; i < (int)game.Turns.Count; i++)
                {
                    if (game.Turns[i].Id == startTurnId)
                    {
                        startTurnIndex = i;
                        break;
                    }
                }

                if (startTurnIndex >= 0)
                {
                    while (game.Turns.Count > startTurnIndex)
                    {
                        game.Turns.RemoveAt(startTurnIndex);
                    }
                }
                game.Turns.Add(curTurn);


                // The board is reset to the start turn's piece snapshot before any move is
                // replayed.
                game.CurrentPieces = new List<BasePiece>();
                foreach (BasePiece piece in startPieces)
                {
                    game.CurrentPieces.Add(gameService.CopyPiece(gs, piece));
                }
                if (game.Teams == null)
                    game.Teams = new List<BaseTeam>();
                // The live teams are kept so SkinId and AIId can be carried over to the snapshot
                // copy with the same Id.
                IList<BaseTeam> oldTeams = game.Teams;
                game.Teams = new List<BaseTeam>();
                foreach (BaseTeam team in startTeams)
                {
                    BaseTeam copyTeam = gameService.CopyTeam(team);
                    if (copyTeam == null)
                    {
                        continue;
                    }
                    game.Teams.Add(copyTeam);
                    for (int i = 0; i < oldTeams.Count; i++)
                    {
                        if (copyTeam != null && oldTeams[i].Id == copyTeam.Id)
                        {
                            copyTeam.SkinId = oldTeams[i].SkinId;
                            copyTeam.AIId = oldTeams[i].AIId;
                        }
                    }
                }

                // CurrentTurn is saved before it is overwritten with the start turn's Id; the
                // replay loop uses the saved value as a stop condition.
                int curTeamPhase = game.CurrentTurn;
                game.CurrentTeam = 0;
                game.CurrentTurn = (int)curTurn.Id;
                game.NextPieceId = startNextPieceId;
                curTurn.Moves = new List<BaseMove>();
                this.MovesBeingShown = movesBeingShown;

                IList<BasePiece> allPieces = game.GetAllPieces();
                if (allPieces != null)
                {
                    foreach (BasePiece p in allPieces)
                    {
                        // Each piece's remaining moves are recomputed for the rebuilt position.
                        p.MovesRemaining = gameService.GetNumPieceMoves(gs, game, p);
                    }
                }
                game.ShowingMoves = true;
                game.ShowingFastMoves = true;

                // Replays moves until the team that was current before the replay (curTeam) has
                // moved and another team's move comes up. It also stops if the saved turn value
                // was 1 and team 0 is current, or once MovesBeingShown is empty. Example: curTeam
                // 1 and move teams [0, 0, 1, 1, 0] replay the first four and stop at the fifth,
                // which stays in MovesBeingShown.
                while (this.MovesBeingShown.Count > 0)
                {
                    this.CurrentMoveShowing = null;
                    if (curTeamPhase == 1
                        && game.CurrentTeam == 0)
                    {
                        break;
                    }

                    BaseMove thisMove = this.MovesBeingShown[0];

                    if (thisMove.TeamId == curTeam)
                    {
                        getNewTeam = true;
                    }
                    else if (getNewTeam)
                    {
                        break;
                    }
                    this.ShowNextMove(gs, game);
                    
                }
                // After the fast catch-up, each team's remaining moves are recalculated and the
                // pieces are redrawn.
                game.ShowingFastMoves = false;
                for (int i = 0; i < (int)game.Teams.Count; i++)
                {
                    BaseTeam t = game.Teams[i];

                    t.MovesRemaining = gameService.CalcMovesRemaining(gs, game, t.Id);
                }
                IBoardPieceService svcBP = gs.fact.GetInstance<IBoardPieceService>();
                svcBP.ShowPieces(gs, false);
            }
        }

        /// <summary>
        /// Advances the phase in three cases. An AI team with game moves remaining advances. A
        /// human team with no active pieces advances. An AI team with no moves remaining has
        /// CurrentTeam decremented before NextPhase. With valid inputs the game is saved and both
        /// events are dispatched even if no branch ran.
        /// </summary>
        public virtual void OnToNextPhase(GameState gs, BaseGame game)
        {
            if (game == null || gs == null || gs.fact == null)
            {
                return;
            }
            IGameService gameService = gs.fact.GetInstance<IGameService>();
            BaseTeam curTeam = game.GetTeamById(game.CurrentTeam);
            if (curTeam != null
                && curTeam.AIPlayer
                && game.MovesRemaining > 0)
            {
                game.ShowingMoves = false;
                game.MovesRemaining = 0;
                gameService.NextPhase(gs, game);
            }
            else if (curTeam != null
                && curTeam.AIPlayer == false)
            {
                IList<BasePiece> activePieces = gameService.GetActiveTeamPieces(game, game.CurrentTeam);
                if (activePieces == null || activePieces.Count < 1)
                {
                    game.ShowingMoves = false;
                    game.MovesRemaining = 0;
                    gameService.NextPhase(gs, game);
                }
            }
            else if (curTeam != null
                && curTeam.AIPlayer == true)
            {
                game.ShowingMoves = false;
                game.MovesRemaining = 0;
                game.CurrentTeam--;
                gameService.NextPhase(gs, game);
            }
            gameService.SaveGame(gs, game, false);
            gs.Dispatch("hud", null);
            gs.Dispatch("setupreplaydata", null);

        }

        /// <summary>
        /// Returns true without changing MovesBeingShown or the board.
        /// </summary>
        public virtual Boolean ShowNextMove(GameState gs, BaseGame game)
        {
            return true;
        }
    }
}
