/*
 * Turns touch and drag input on a Combinat board into game commands and on-screen highlights.
 * HandleStartDrag works out which cells the dragged piece may reach and hands them to
 * SetAllowedLocations, which also previews damage on pieces at those cells. Each HandleMove tracks
 * the cell under the pointer, asks GetCombinePieces which pieces would merge there, and lets
 * OnChangedGrid mark attack and combine targets and tell the HUD. HandleDragDrop then picks one
 * command (place, delete, split or move), runs it through CombinatService and passes it to
 * SendResultsToServer. The public deleting, splitting and convertType fields are mode flags that
 * these handlers read and clear, and tutorial steps can override them; ShowNextMove replays a
 * queue of recorded moves, one per call.
 */
using Domain;
using Domain.Combinat;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Services.Combinat
{
    public class CombinatUIHandler : BaseGameUIHandler, IGameUIHandler
    {
        /// <summary>
        /// Board piece currently marked with ActionAttack; OnChangedGrid clears its mark before
        /// each recompute, because the target can change as the pointer moves.
        /// </summary>
        public IBoardPiece beingAttacked { get; set; }
        /// <summary>
        /// Replaced with a new empty list on every HandleMove.
        /// </summary>
        public IList<IBoardPiece> combinePieces { get; set; }

        /// <summary>
        /// When true, a drag offers no destinations and the drop sends DeletePiece instead of a
        /// move; dropping on the start cell still counts as a delete.
        /// </summary>
        public bool deleting;
        /// <summary>
        /// When true, a drag offers only adjacent cells, the combine preview treats the piece as
        /// one level lower, and the drop sends SplitPiece.
        /// </summary>
        public bool splitting;
        /// <summary>
        /// Pending conversion type that ConvertPiece consumes; 0 means no conversion is pending.
        /// </summary>
        public int convertType;

        public CombinatUIHandler()
        {
        }

        /// <summary>
        /// Tapping an empty cell cancels delete and convert modes. Split mode survives only while
        /// the current tutorial's PlayerMove actions include one named SplitPiece; if there is
        /// none, split mode is cancelled and the event is dispatched.
        /// </summary>
        public override void OnTouchEmptyCell(GameState gs, int x, int y)
        {
            base.OnTouchEmptyCell(gs, x, y);

            deleting = false;
            convertType = 0;

            if (splitting)
            {
                bool found = false;
                if (gs != null && gs.fact != null)
                {
                    ITutorialService ts = gs.fact.GetInstance<ITutorialService>() as ITutorialService;
                    IList<TutorialStepAction> steps = ts.GetCurrentActions(gs, TutorialStepActionTypes.PlayerMove);
                    if (steps != null)
                    {
                        foreach (TutorialStepAction step in steps)
                        {
                            if (step.Name == "SplitPiece")
                            {
                                found = true;
                                break;
                            }
                        }
                    }
                }
                if (!found)
                {
                    gs.Dispatch("No tutorial split action", null);
                    splitting = false;
                }

            }
        }

        /// <summary>
        /// Returns true whenever a conversion was pending, even if ConvertMove rejects it, and
        /// false when an argument is missing or nothing is pending.
        /// </summary>
        public bool ConvertPiece(CombinatPiece piece, GameState gs, CombinatGame game)
        {
            if (piece == null || game == null || gs == null || gs.fact == null)
                return false;

            CombinatService cs = gs.fact.GetInstance<CombinatService>();
            if (convertType != 0)
            {
                int convert = convertType;
                // The pending type is cleared before the service call, so a rejected conversion is
                // not attempted again on the next tap.
                convertType = 0;
                if (cs.ConvertMove(gs, game, piece.Id, convert))
                {
                    piece.Redraw(gs);
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps the screen position to a grid cell and returns the pieces that CombinePieces
        /// reports for dropping pieceId there. It returns an empty list when there is no factory or
        /// game, or when the cell is off the board.
        /// </summary>
        public IList<CombinatPiece> GetCombinePieces(MyPointF pos, int pieceId, GameState gs, CombinatGame game, float screenWidth, float screenHeight)
        {
            IList<CombinatPiece> ret = new List<CombinatPiece>();
            if (gs.fact == null || game == null)
                return ret;

            BoardService bs = gs.fact.GetInstance<BoardService>();
            MyPoint gridPoint = bs.LocToGrid(gs, pos, screenWidth, screenHeight);
            if (!game.IsValidPosition(gridPoint.X, gridPoint.Y))
                return ret;

            CombinatService cs = gs.fact.GetInstance<CombinatService>() as CombinatService;
            CombinatPiece movingPiece = game.GetPieceById(pieceId) as CombinatPiece;
            // A split places a piece one level below the original, so the shared piece's Level is
            // lowered only for the preview: a level-3 piece is checked as level 2, then restored
            // below. The decrement and increment must stay paired, because Level is changed on the
            // live piece.
            if (splitting && movingPiece != null)
            {
                movingPiece.Level--;
            }

            ret = cs.CombinePieces(gs, gridPoint.X, gridPoint.Y, game, false, pieceId, splitting, 1);

            if (splitting && movingPiece != null)
            {
                movingPiece.Level++;
            }

            return ret;
        }

        /// <summary>
        /// Recomputes highlights for the current drag cell. An enemy piece at CurrentGrid gets
        /// ActionAttack, pieces whose X and Y match an entry in combineLocs get ActionCombine, and
        /// every other piece is cleared. A null combineLocs counts as empty.
        /// </summary>
        public void OnChangedGrid(GameState gs, IList<CombinatPiece> combineLocs = null)
        {
            if (combineLocs == null)
                combineLocs = new List<CombinatPiece>();

            string actionType = "";

            IBoardPiece dragItem = CurrentDragItem;

            if (beingAttacked != null)
                beingAttacked.ShowAction(gs, "");

            CombinatGame game = gs.game as CombinatGame;
            int beingAttackedId = 0;

            if (game != null)
            {
                // An attack target is sought only while the dragged piece's own X and Y form a
                // valid position. The target is whichever piece stands at CurrentGrid and belongs
                // to another team; 0 means there is no target.
                if (dragItem != null && 
                    dragItem.piece != null &&
                    game.IsValidPosition(dragItem.piece.X, dragItem.piece.Y))
                    {
                        CombinatPiece cp = game.GetPieceAt(CurrentGrid.X, CurrentGrid.Y) as CombinatPiece;
                        if (cp != null && cp.TeamId != dragItem.piece.TeamId)
                        {
                            beingAttackedId = cp.Id;
                        }
                    }
            }

            bool foundAttack = false;
            bool foundCombine = false;

            IBoardPieceService bps = gs.fact.GetInstance<IBoardPieceService>();
            IList<IBoardPiece> pieces = bps.GetAllPieces(gs);
            if (pieces == null)
                pieces = new List<IBoardPiece>();

            foreach (IBoardPiece bp in pieces)
            {
                if (bp == null || bp.piece == null)
                    continue;

                // The attack target skips the combine check, so the blank reset below cannot
                // overwrite its ActionAttack mark.
                if (bp.piece.Id == beingAttackedId)
                {
                    foundAttack = true;
                    beingAttacked = bp;
                    bp.ShowAction(gs, "ActionAttack");
                    continue;
                }

                bool isCombine = false;
                for (int i = 0; i < combineLocs.Count; i ++)
                {
                    CombinatPiece cpCombine = combineLocs[i];
                    if (cpCombine.X == bp.piece.X && cpCombine.Y == bp.piece.Y)
                    {
                        bp.ShowAction(gs, "ActionCombine");
                        isCombine = true;
                        foundCombine = true;
                        break;
                    }
                }
                // Once the target has been met in the list, the dragged piece is re-marked as
                // attacking on every remaining iteration.
                if (foundAttack && dragItem != null)
                {
                    dragItem.ShowAction(gs, "ActionAttack");
                }
                if (!isCombine)
                {
                    bp.ShowAction(gs, "");
                }
            }
            if (foundCombine)
                actionType = "ActionCombine";
            // Checked after combine, so the HUD shows ActionAttack when both kinds of target are
            // present.
            if (foundAttack)
                actionType = "ActionAttack";
            gs.Dispatch("HUD", new EventData("ShowAction", actionType));
        }

        /// <summary>
        /// Builds the destination list in steps, where each later step overrides the earlier ones:
        /// the helper's available moves; squares adjacent to the team's pieces for a next-slot
        /// piece; nothing when deleting; adjacent cells when splitting; only its own cell when no
        /// moves remain; tutorial locations. Returns false for missing objects, when there is no
        /// current team, or when split mode is on and the piece cannot be split.
        /// </summary>
        public override bool HandleStartDrag(IBoardPiece bp,
           MyPointF piecePos, GameState gs, BaseGame gameIn,
           float screenWidth, float screenHeight)
        {
            if (bp == null)
                return false;

            CombinatPiece cp = bp.piece as CombinatPiece;
            CombinatGame game = gameIn as CombinatGame;
            if (cp == null || game == null || gs == null || gs.fact == null)
                return false;

            base.HandleStartDrag(bp, piecePos, gs, gameIn, screenWidth, screenHeight);

            CombinatService cs = gs.fact.GetInstance<CombinatService>();
            CombinatPieceHelperFactory cphf = new CombinatPieceHelperFactory();
            ICombinatPieceHelper helper = cphf.GetHelper(gs, cp.PieceType) as ICombinatPieceHelper;

            IList<Loc> locs = null;
            locs = helper.GetAvailableMoves(cp, game, gs);

            CombinatTeam team = game.GetTeamById(game.CurrentTeam) as CombinatTeam;
            if (team == null)
                return false;

            CurrentDragItem = bp;

            bool isNextPiece = false;

            BoardService bs = gs.fact.GetInstance<BoardService>();
            MyPoint point = bs.LocToGrid(gs, piecePos, screenWidth, screenHeight);
            // StartGrid and CurrentGrid both start at the pickup cell; HandleDragDrop compares
            // them to tell a real drop from a return to the start.
            CurrentGrid = point;
            StartGrid = point;

            // A piece held in one of the team's three next-piece slots is sent as PlacePiece on
            // drop, so its targets become squares adjacent to the current team's pieces. The
            // comparison is by reference.
            for (int i = 0; i < 3; i++)
            {
                if (cp == team.GetNextPiece(i))
                {
                    locs = cs.GetSquaresAdjacentToPieces(gs, game, game.CurrentTeam);
                    isNextPiece = true;
                    break;
                }
            }

            if (deleting)
            {
                locs = new List<Loc>(); // no moves if deleting
            }
            if (splitting)
            {
                if (!helper.CanBeSplit(cp, game, gs))
                {
                    return false;
                }
                locs = bs.GetAdjacentSpaces(game, cp.X, cp.Y, 1, false, game.GridType);
            }
            // With no moves left, only the piece's own cell is allowed. This replaces even the
            // empty delete list and the split list.
            if (cp.MovesRemaining < 1)
            {
                locs = new List<Loc>() { new Loc(cp.X, cp.Y) };
            }
            ITutorialService ts = gs.fact.GetInstance<ITutorialService>() as ITutorialService;

            IList<TutorialStepAction> steps = ts.GetCurrentActions(gs, TutorialStepActionTypes.PlayerMoveLocations);
            // Each tutorial step's Args is read as "x y", so "3 4" adds Loc(3,4). Steps with fewer
            // than two tokens or off-board cells are skipped. TryParse writes 0 on failure, so a
            // non-numeric token becomes 0, not -1. If steps exist but none is usable, no
            // destination is allowed.
            if (steps != null && steps.Count > 0)
            {
                locs = new List<Loc>();
                foreach (TutorialStepAction step in steps)
                {
                    if (string.IsNullOrEmpty(step.Args))
                        continue;

                    string[] args = step.Args.Split(' ');
                    if (args.Length < 2)
                        continue;

                    int gridx = -1;
                    int gridy = -1;
                    int.TryParse(args[0], out gridx);
                    int.TryParse(args[1], out gridy);
                    if (!game.IsValidPosition(gridx, gridy))
                        continue;

                    locs.Add(new Loc(gridx, gridy));
                }
            }

            // locs is null only if the helper returned null and no later step replaced it. In that
            // case no locations are set, highlights are recomputed with no combines, and the drag
            // still starts.
            if (locs != null)
            {
                IBoardPiece bpSet = bp;
                // Next-slot pieces pass a null piece, so SetAllowedLocations computes no damage
                // preview for them.
                if (isNextPiece)
                    bpSet = null;
                SetAllowedLocations(gs, bpSet, locs);
                return true;
            }
            else
            {
                OnChangedGrid(gs, null);

                bp.Redraw(gs);

                return true;
            }
        }

        /// <summary>
        /// Resets the damage preview to 0 on pieces at the cells in allowedLocations, so old
        /// numbers don't linger. If the dragged piece deals MOVE damage, it shows that damage on
        /// every non-friendly piece at the new cells, then hands the list to the base.
        /// </summary>
        public override void SetAllowedLocations(GameState gs, IBoardPiece bp, 
            IList<Loc> locs = null)
        {
            if (gs == null || gs.fact == null || gs.game == null)
                return;

            IList<Loc> allowed = allowedLocations;
            BoardCellService bcs = gs.fact.GetInstance<BoardCellService>();
            IGameService game = gs.fact.GetInstance<IGameService>();
            IBoardPieceService bps = gs.fact.GetInstance<IBoardPieceService>();

            float dmg = 0;
            // With no piece, dragTeamId stays -1 and dmg stays 0, so the damage loop below is
            // skipped entirely.
            int dragTeamId = -1;
            if (bp != null && bp.piece != null)
            {
                dragTeamId = bp.piece.TeamId;
                ICombinatPieceHelper helper = game.GetHelper(gs, bp.piece.PieceType) as ICombinatPieceHelper;
                if (helper != null)
                {
                    // For example, PlaneCombinatPieceHelper halves the base value, so base damage
                    // 9 previews as 4.
                    dmg = helper.GetDamage(bp.piece as CombinatPiece, gs.game as CombinatGame, gs, GameMovement.MOVE);
                }
            }

            BasePiece clearPiece = null;
            if (allowed != null)
            {
                foreach (Loc loc in allowed)
                {
                    clearPiece = gs.game.GetPieceAt(loc.X, loc.Y);
                    if (clearPiece != null)
                    {
                        bps.ShowPotentialDamage(gs, clearPiece, 0);
                    }
                }
            }

            if (dmg > 0 && locs != null)
            {
                foreach (Loc loc in locs)
                {
                    clearPiece = gs.game.GetPieceAt(loc.X, loc.Y);
                    if (clearPiece != null && clearPiece.TeamId != dragTeamId) // can't shoot at friendly
                    {
                        bps.ShowPotentialDamage(gs, clearPiece, dmg);
                    }
                }
            }

            base.SetAllowedLocations(gs, bp, locs);
        }

        /// <summary>
        /// After the base accepts the move, records the cell under the pointer in CurrentGrid, then
        /// refreshes the combine preview and highlights. Returns false if the piece's game is not
        /// gs.game.
        /// </summary>
        public override bool HandleMove(IBoardPiece bp,
           MyPointF piecePos, GameState gs, BaseGame gameIn,
           float screenWidth, float screenHeight)
        {
            if (bp == null)
                return false;

            CombinatPiece dragItem = bp.piece as CombinatPiece;
            CombinatGame game = gameIn as CombinatGame;
            if (dragItem == null || gs == null || gs.fact == null || game == null || gs.game != game)
                return false;

            if (!base.HandleMove(bp, piecePos, gs, gameIn, screenWidth, screenHeight))
            {
                return false;
            }
            BoardService bgs = gs.fact.GetInstance<BoardService>();
            MyPoint point = bgs.LocToGrid(gs, piecePos, screenWidth, screenHeight);
            // When no grid point is returned, CurrentGrid keeps the last cell, so the drop uses
            // the last valid position.
            if (point != null)
            {
                if (CurrentGrid == null ||
                    CurrentGrid.X != point.X || CurrentGrid.Y != point.Y)
                {
                    CurrentGrid = point;
                }
            }

            combinePieces = new List<IBoardPiece>();
            IList<CombinatPiece> combineLocs = GetCombinePieces(piecePos, dragItem.Id, gs, game, screenWidth, screenHeight);

            OnChangedGrid(gs, combineLocs);

            return true;
        }

        public override bool HandleDragDrop(IBoardPiece bp, GameState gs, 
            BaseGame gameIn, float screenWidth, float screenHeight)
        {
            // The drag is ended before any check, so every early return below still leaves pieces
            // interactive and the drag item cleared.
            EnablePieceInteraction(gs);
            ClearDragItem(gs);

            if (bp == null)
                return false;

            CombinatPiece dragItem = bp.piece as CombinatPiece;
            CombinatGame game = gameIn as CombinatGame;

            if (dragItem == null || gs == null || gs.fact == null || game == null || gs.game != game)
                return false;

            // detect delete steps
            ITutorialService ts = gs.fact.GetInstance<ITutorialService>() as ITutorialService;
            IList<TutorialStepAction> steps = ts.GetCurrentActions(gs, TutorialStepActionTypes.PlayerMove);
            bool foundDeleting = false;
            bool foundSplitting = false;
            // When the tutorial lists PlayerMove steps, their names decide both modes, whatever
            // was set before; with no steps, the flags are left as they are.
            if (steps != null && steps.Count > 0)
            {

                foreach (TutorialStepAction step in steps)
                {
                    if (step.Name == "SplitPiece")
                    {
                        foundSplitting = true;
                    }

                    if (step.Name == "DeletePiece")
                    {
                        foundDeleting = true;
                    }
                }
                if (!foundDeleting)
                    deleting = false;
                else
                    deleting = true;

                if(!foundSplitting)
                {
                    splitting = false;
                }
                else
                    splitting = true;
            }
            // Snapshots of the flags pick the command, because deleting and splitting can be
            // cleared partway through, after the delete or split call.
            bool setDeleting = false;
            bool setSplitting = false;
            if (deleting)
            {
                setDeleting = true;
            }
            if (splitting)
            {
                setSplitting = true;
            }

            CombinatGameData data = gs.data as CombinatGameData;
            if (data == null)
                return false;

            if (game.CurrentPieces == null)
                game.CurrentPieces = new List<BasePiece>();

            // CurrentGrid holds the cell recorded by the last HandleMove.
            if (!game.IsValidPosition(CurrentGrid.X, CurrentGrid.Y))
                return false;

            if (dragItem.TeamId != game.CurrentTeam)
                return false;

            IGameService gameService = gs.fact.GetInstance<IGameService>();
            CombinatService cs = gs.fact.GetInstance<CombinatService>();
            CombinatTeam team = game.GetTeamById(dragItem.TeamId) as CombinatTeam;            

            if (team == null)
                return false;

            Command comm = null;
            Result res = null;

            // A next-slot piece is always placed. A failed placement sets res to null but keeps
            // comm, so the delete, split and move branches are skipped and the failure is still
            // passed to SendResultsToServer.
            for (int i = 0; i < 3; i++)
            {
                CombinatPiece nextPiece = team.GetNextPiece(i);
                if (nextPiece != null &&
                    nextPiece.Id == dragItem.Id)
                {
                    comm = new Domain.Command()
                    {
                        Name = "PlacePiece"
                    };

                    comm.SetVar("gameid", game.Id);
                    comm.SetVar("pieceid", dragItem.Id.ToString());
                    comm.SetVar("x", CurrentGrid.X.ToString());
                    comm.SetVar("y", CurrentGrid.Y.ToString());

                    res = cs.PlacePieceComm(gs, comm);
                    if (res == null || !res.Ok)
                        res = null;
                    else
                    {
                        CombinatPiece place = res.Data as CombinatPiece;
                        if (place == null)
                        {
                            return false;
                        }
                    }
                    break;
                }
            }

            // A drop back on the start cell sends nothing and returns false, unless deleting,
            // which needs no destination. Split mode ends here unless the tutorial requires it.
            if (comm == null &&
                StartGrid.X == CurrentGrid.X &&
                StartGrid.Y == CurrentGrid.Y &&
                !setDeleting)
            {
                if (!foundSplitting)
                    splitting = false;

                return false;
            }

            // see if needs deleting
            if (comm == null && setDeleting)
            {
                comm = new Domain.Command()
                {
                    Name = "DeletePiece"
                };

                comm.SetVar("pieceid", dragItem.Id.ToString());
                comm.SetVar("gameid", game.Id);
                
                res = cs.DeletePieceComm(gs, comm);
                // Outside the game with Id "TutorialGame", delete mode ends after any attempt;
                // inside it, delete mode ends only on success, at the end of this method.
                if (game.Id != "TutorialGame")
                    deleting = false;

                if (res == null || !res.Ok)
                {
                    res = null;
                }
                else
                {
                    // The piece is removed from the game only after the service accepted the
                    // delete.
                    gameService.RemovePiece(gs, game, dragItem, false);
                }
            }
            if (comm == null && setSplitting)
            {
                // The split target must be empty. On an occupied cell the method returns without
                // sending anything, and split mode stays on.
                BasePiece donePiece = game.GetPieceAt(CurrentGrid.X, CurrentGrid.Y);
                if (donePiece != null)
                {
                    return false;
                }

                comm = new Domain.Command()
                {
                    Name = "SplitPiece"
                };

                comm.SetVar("gameid", game.Id);
                comm.SetVar("pieceid", dragItem.Id.ToString());
                comm.SetVar("x", CurrentGrid.X.ToString());
                comm.SetVar("y", CurrentGrid.Y.ToString());

                res = cs.SplitPieceComm(gs, comm);
                if (game.Id != "TutorialGame")
                    splitting = false;

                if (res == null || !res.Ok)
                    res = null;
                else
                {
                    CombinatPiece newCp = res.Data as CombinatPiece;
                    if (newCp == null)
                    {
                        return false;
                    }

                    IBoardPieceService bps = gs.fact.GetInstance<IBoardPieceService>();
                    // The piece created by the split is added to the board view.
                    bps.AddPiece(gs, newCp, true);
                }
            }
            // see if it moved
            if (comm == null)
            {
                comm = new Domain.Command()
                {
                    Name = "MovePiece"
                };

                comm.SetVar("gameid", game.Id);
                comm.SetVar("pieceid", dragItem.Id.ToString());
                comm.SetVar("x", CurrentGrid.X.ToString());
                comm.SetVar("y", CurrentGrid.Y.ToString());

                res = cs.MovePieceComm(gs, comm);
                dragItem.Redraw(gs);                
            }

            // Called with the chosen command even when res is null.
            SendResultsToServer(gs, game, comm, res);

            // Success ends split or delete mode, including in the tutorial game.
            if (res != null && res.Ok)
            {
                if (comm.Name == "SplitPiece")
                {
                    splitting = false;
                    gs.Dispatch("Splitfalse on command", null);
                }
                if (comm.Name == "DeletePiece")
                    deleting = false;
            }

            return res != null && res.Ok;
        }


        /// <summary>
        /// Applies the first queued move through CombinatService and stamps LastMoveShowTime. When
        /// the queue empties, it ends showing and calls OnToNextPhase. Returns false when no move
        /// was applied.
        /// </summary>
        public override bool ShowNextMove(GameState gs, BaseGame gameIn)
        {
            CombinatGame game = gameIn as CombinatGame;
            if (gs == null || gs.fact == null || game == null)
                return false;

            // On an empty queue the wrap-up runs only if a move was showing, so repeated calls
            // after the end do nothing.
            if (MovesBeingShown == null || MovesBeingShown.Count < 1)
            {
                if (CurrentMoveShowing != null)
                {
                    game.ShowingMoves = false;
                    CurrentMoveShowing = null;
                    OnToNextPhase(gs, game);
                }
                return false;
            }

            CombinatMove move = MovesBeingShown[0] as CombinatMove;             
            MovesBeingShown.RemoveAt(0);

            // An entry that is not a CombinatMove is discarded and false is returned.
            if (move == null)
            {
                return false;
            }

            CurrentMoveShowing = move;

            LastMoveShowTime = DateTime.UtcNow;

            CombinatService cs = gs.fact.GetInstance<CombinatService>();

            // The turn switches to the move's team and its moves are recalculated, except for the
            // last queued move, because Count is checked after removal.
            if (move.TeamId != game.CurrentTeam &&
                    (MovesBeingShown.Count > 0))
            {
                game.CurrentTeam = move.TeamId;
                game.MovesRemaining = cs.CalcMovesRemaining(gs, game, game.CurrentTeam);
                game.MovesTaken = 0;
            }

            BaseMove nextMove = null;

            // A type-7 entry on its own triggers the next-piece refill below. A type-3 placement
            // also consumes a directly following type-7 entry, but refills using the placement
            // move's team, level and piece id.
            if (move.MoveType == 7)
            {
                nextMove = move;
            }

            if (move.MoveType == 1)
            {
                cs.MakeMove(gs, move.PieceId, move.TargetX, move.TargetY, game);
            }
            else if (move.MoveType == 6)
            {
                int upgradeType = 1;
                // The first element of Args is the conversion type, and it defaults to 1 when Args
                // is empty. Any exception, such as a null Args, is traced and the default is kept.
                try
                {
                    if (move.Args.Length > 0)
                    {
                        upgradeType = move.Args[0];
                    }
                }
                catch(Exception ex)
                {
                    LocalTrace.TraceException(ex, "");
                    LocalTrace.TraceException(ex, "CombinatUIHandler.ShowNextMove");
                }

                cs.ConvertMove(gs, game, move.PieceId, upgradeType);
            }
            else if (move.MoveType == 2)
            {
                cs.SplitPiece(gs, move.PieceId, move.TargetX, move.TargetY, game);
            }
            else if (move.MoveType == 4)
            {
                cs.DeletePiece(gs, game, move.PieceId);
            }
            else if (move.MoveType == 5)
            {
                cs.PassMove(gs, game);
            }
            else if (move.MoveType == 3)
            {
                cs.PlacePiece(gs, move.PieceId, move.TargetX, move.TargetY, game);
                if (MovesBeingShown != null && MovesBeingShown.Count > 0)
                {
                    BaseMove move2 = MovesBeingShown[0] as BaseMove;
                    if (move2 != null && move2.MoveType == 7)
                    {
                        MovesBeingShown.RemoveAt(0);
                        nextMove = move;
                    }
                }
            }

            if (nextMove != null)
            {
                move = nextMove as CombinatMove;
                if (move != null)
                {
                    CombinatTeam team = game.GetTeamById(move.TeamId) as CombinatTeam;
                    if (team != null)
                    {
                        // Each of the three empty slots gets a new piece, and NextPieceId grows by
                        // one per created piece: two empty slots raise it by 2. Levels are updated
                        // for game.CurrentTeam, not for move.TeamId.
                        for (int i = 0; i < 3; i++)
                        {
                            CombinatPiece nextPiece = team.GetNextPiece(i);
                            if (nextPiece == null)
                            {
                                team.SetNextPiece(gs, i, cs.CreateNewPiece(gs, game, 1, move.TeamId, move.Level, 0, -1, -1, i, move.PieceId));
                                cs.UpdateNextPieceLevels(gs, game, game.CurrentTeam, i);
                                game.NextPieceId++;
                            }
                        }
                    }
                }
            }

            // Checked again after applying, so the last move ends showing in the same call.
            if (MovesBeingShown == null || MovesBeingShown.Count < 1)
            {
                game.ShowingMoves = false;
                CurrentMoveShowing = null;
                OnToNextPhase(gs, game);
            }

            gs.Dispatch("hud", null);

            return true;
        }

    }
}
