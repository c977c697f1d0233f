/*
 * Implements the rules of a tile-combining battle game on top of a generic game service. Pieces
 * are placed from a three-slot queue next to friendly pieces, then moved, made to attack, split,
 * converted, and merged when three or more matching pieces touch. Most actions end in
 * OnFinishMove, and the UpdateOnFinishMove override runs CombinePieces at the acted-on cell.
 * SetUpgrades can itself trigger CombinePieces when a piece levels up, so levels, upgrades and
 * health pass through these methods recursively. Tuning numbers come from the game's base data and
 * the team's AI record, which are added together throughout via GetBaseData and GetTeamAI. Setup
 * methods build teams, queues, one type 5 reserve piece per team and blocked terrain, and a team
 * has lost once its reserve piece is gone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Domain;

namespace Services.Combinat
{
    /// <summary>
    /// Service for the Combinat game type. Behaviour that differs by PieceType is delegated to
    /// ICombinatPieceHelper instances obtained through GetHelper, and nearly every method here
    /// fetches one and asks it for damage, health, move counts or permissions.
    /// </summary>
    public class CombinatService : BaseGameService<Domain.Combinat.CombinatGame, Domain.Combinat.CombinatMove, Domain.Combinat.CombinatPiece, 
        Domain.Combinat.CombinatTeam, Domain.Combinat.CombinatTurn, Domain.BaseGameStub, CombinatPieceHelperFactory>, Domain.IGameService, Domain.IService
    {
        /// <summary>
        /// Moves a piece to (x, y) or attacks the piece standing there, returning Invalid without
        /// changing any state when a check fails. Checks run in this order: arguments, turn, game
        /// data, piece lookup, non-zero distance, helper, the helper's move rule, target
        /// compatibility, and at least one move left. Success means a plain move.
        /// SuccessWithCapture means the target died. SuccessCapturedPiece means the attack landed
        /// but the target survived.
        /// </summary>
        public override GameMoveResult MakeMove(GameState gs, int pieceId, int x, int y, BaseGame gameIn) 
        {
            Domain.Combinat.CombinatGame game = gameIn as Domain.Combinat.CombinatGame;
            if (gs == null || gs.user == null || gs.ch == null || gs.data == null || gs.fact == null || game == null)
                return GameMoveResult.Invalid;

            if (!IsMyTurn(gs, game, true))
                return GameMoveResult.Invalid;

            if (game.CurrentPieces == null)
                game.CurrentPieces = new List<Domain.BasePiece>();

            Domain.Combinat.CombinatGameData data = gs.data as Domain.Combinat.CombinatGameData;
            if (data == null)
                return GameMoveResult.Invalid;

            Domain.Combinat.CombinatPiece piece = gameIn.GetPieceById(pieceId) as Domain.Combinat.CombinatPiece;
            if (piece == null)
                return GameMoveResult.Invalid;

            // Moving onto the piece's own cell is rejected, so a piece can never become its own
            // target through GetPieceAt.
            if (piece.X == x && piece.Y == y)
                return GameMoveResult.Invalid;

            ICombinatPieceHelper helper = GetHelper(gs, piece.PieceType) as ICombinatPieceHelper;
            if (helper == null)
                return GameMoveResult.Invalid;

            if (!helper.IsAvailableMove(piece, game, gs, x, y))
                return GameMoveResult.Invalid;

            // takePiece is null when the cell is empty; CanMovePieceToPiece is called either way,
            // so the helper rules on both plain moves and attacks.
            Domain.Combinat.CombinatPiece takePiece = gameIn.GetPieceAt(x, y) as Domain.Combinat.CombinatPiece;
            if (!helper.CanMovePieceToPiece(piece, takePiece))
                return GameMoveResult.Invalid;

            if (piece.MovesRemaining < 1)
                return GameMoveResult.Invalid;

            // The move is spent and the starting cell saved before any combat, because an attack
            // on a surviving defender later sends the piece back to PrevX/PrevY.
            piece.MovesRemaining--;
            piece.PrevX = piece.X;
            piece.PrevY = piece.Y;


            // gdata and tai are read once here and are used only in the attack branch, to size the
            // upgrade rewards.
            Domain.Combinat.CombinatBaseData gdata = GetBaseData(gs, game);

            Domain.Combinat.CombinatAI tai = GetTeamAI(gs, game, piece.TeamId);

            piece.Redraw(gs);

            // Plain move: enemies around the destination strike the mover first, and it takes the
            // cell only if it survives. If it dies, RetaliateFromPosition has already set its
            // position to (-1, -1).
            if (takePiece == null)
            {
                RetaliateFromPosition(gs, game, piece, x, y);

                if (piece.CurrHealth > 0)
                {
                    piece.X = x;
                    piece.Y = y;
                }

                PlayCombatSound(gs, game, "PlacePiece");

                OnFinishMove(gs, piece.Id, x, y, game, (int)Domain.Combinat.CombatActionType.PieceMove, "");

                piece.Redraw(gs);

                return GameMoveResult.Success;
            }
            else
            {
                // Attack: the attacker takes the cell only if the defender dies. Damage comes from
                // the attacker's helper, given the defender's MoveType, and is applied as a
                // negative health change through the defender's helper.
                ICombinatPieceHelper takeHelper = GetHelper(gs, takePiece.PieceType) as ICombinatPieceHelper;
                if (takeHelper == null)
                    return GameMoveResult.Invalid;

                // Picks one of four punch sounds, Punch1 to Punch4, since Next(4) yields 0 to 3.
                PlayCombatSound(gs, game, "Punch" + (gs.rand.Next(4) + 1));

                int dmg = helper.GetDamage(piece, game, gs, takeHelper.MoveType());
                takeHelper.AddHealth(takePiece, game, gs, -dmg);

                takePiece.Redraw(gs);

                double upgradesEarned = 0;
                double xpEarned = 0;

                // Clamping the attacker to at least level 1 keeps the level ratios below from
                // dividing by zero.
                if (piece.Level < 1)
                    piece.Level = 1;

                if (gdata != null)
                {
                    // Rewards scale with defender level over attacker level. With
                    // AttackUpgradesPerLevel 1 from base data and none from the AI, a level 3
                    // defender hit by a level 2 attacker gives 1 * 3 / 2 = 1.5 upgrades. The kill
                    // amount is computed the same way but is paid only if the defender dies.
                    upgradesEarned += gdata.AttackUpgradesPerLevel * takePiece.Level / piece.Level;
                    xpEarned += gdata.KillUpgradesPerLevel * takePiece.Level / piece.Level;
                }

                if (tai != null)
                {
                    upgradesEarned += tai.AttackUpgradesPerLevel * takePiece.Level / piece.Level;
                    xpEarned += tai.KillUpgradesPerLevel * takePiece.Level / piece.Level;
                }

                // The defender's helper scales both amounts, so hitting some piece types can be
                // worth more or less than others.
                upgradesEarned *= takeHelper.OnAttackUpgradeMultiplier(takePiece, game, gs);
                xpEarned *= takeHelper.OnAttackUpgradeMultiplier(takePiece, game, gs);

                // Attack upgrades are granted before the kill check. AddCombatUpgrades may level
                // the attacker up through SetUpgrades, which also refreshes its health and moves.
                AddCombatUpgrades(piece, upgradesEarned, game, gs);

                bool attackerKilled = false;

                // attackerKilled becomes true when the defender's health is below 1, and only then
                // is the kill reward added.
                if (takePiece.CurrHealth < 1)
                {
                    AddCombatUpgrades(piece, xpEarned, game, gs);
                    attackerKilled = true;
                }

                // A surviving defender, together with any enemy whose defense radius covers (x,
                // y), strikes back at the attacker as if the attacker stood on that cell.
                if (!attackerKilled)
                {
                    RetaliateFromPosition(gs, game, piece, x, y);
                }

                // On a kill the attacker takes the cell, and the defender is moved off board with
                // zero health before RemovePiece runs.
                if (attackerKilled)
                {
                    piece.X = x;
                    piece.Y = y;
                    piece.Redraw(gs);

                    takePiece.X = -1;
                    takePiece.Y = -1;
                    takePiece.CurrHealth = 0;

                    RemovePiece(gs, game, takePiece, true);
                }
                else
                {
                    // When the defender survives, the attacker returns to its starting cell, and
                    // its board piece, if any, is moved back there too. If retaliation already
                    // killed the attacker, PrevX/PrevY replace the (-1, -1) set by
                    // RetaliateFromPosition. TeamOnFinishMove still removes it, because its health
                    // is below 1.
                    piece.X = piece.PrevX;
                    piece.Y = piece.PrevY;
                    piece.Redraw(gs);

                    if (piece.GetBoardPiece() != null)
                    {
                        piece.GetBoardPiece().MoveToCell(gs, piece.X, piece.Y);
                    }
                }


                // OnFinishMove receives the requested (x, y) even when the attacker bounced back
                // to its own cell.
                OnFinishMove(gs, piece.Id, x, y, game, (int)Domain.Combinat.CombatActionType.PieceMove, "");

                if (!attackerKilled)
                    return GameMoveResult.SuccessCapturedPiece;
                else
                    return GameMoveResult.SuccessWithCapture;
            }
        }

        /// <summary>
        /// Applies defensive damage to piece as though it stood at (x, y), and returns false only
        /// for null arguments. An enemy occupant of (x, y) always strikes. Other enemies within two
        /// spaces strike only if their helper's defense radius reaches. Every striking defender
        /// that is still alive earns upgrades. The summed damage is applied once at the end and
        /// sets the piece's position to (-1, -1) if its health falls below 1.
        /// </summary>
        public bool RetaliateFromPosition(GameState gs, Domain.Combinat.CombinatGame game, Domain.Combinat.CombinatPiece piece, int x, int y)
        {
            if (gs == null || game == null || piece == null)
                return false;

            Domain.Combinat.CombinatBaseData gdata = GetBaseData(gs, game);
            Domain.Combinat.CombinatAI tai = GetTeamAI(gs, game, piece.TeamId);
            ICombinatPieceHelper helper = GetHelper(gs, piece.PieceType) as ICombinatPieceHelper;

            Domain.Combinat.CombinatPiece takePiece = game.GetPieceAt(x, y) as Domain.Combinat.CombinatPiece;
            double upgradesEarned = 0;
            int dmg = 0;
            Domain.Combinat.CombinatAI tkai = null;

            // Only an enemy occupant retaliates; a friendly or empty cell adds no damage here.
            if (takePiece != null && takePiece.TeamId != piece.TeamId)
            {
                tkai = GetTeamAI(gs, game, takePiece.TeamId);

                ICombinatPieceHelper takeHelper = GetHelper(gs, takePiece.PieceType) as ICombinatPieceHelper;
                // Damage is computed before the health check, so an occupant already at zero
                // health still contributes damage but earns no upgrades.
                dmg = GetRetaliateDamage(takePiece, game, gs, helper.MoveType());

                if (takePiece.CurrHealth > 0)
                {
                    upgradesEarned = 0;

                    if (gdata != null)
                    {
                        // The defender's reward grows with the intruder's level and shrinks with
                        // the defender's own. With a per-level rate of 2, a level 3 intruder and a
                        // level 2 defender give 2 * 3 / 2 = 3 upgrades. The intruder helper's
                        // multiplier is then applied.
                        upgradesEarned += gdata.RetaliateUpgradesPerLevel * piece.Level;
                    }

                    if (tkai != null)
                    {
                        upgradesEarned += tkai.RetaliateUpgradesPerLevel * piece.Level;
                    }

                    if (takePiece.Level > 0)
                        upgradesEarned = upgradesEarned / takePiece.Level;

                    upgradesEarned *= helper.OnAttackUpgradeMultiplier(piece, game, gs);

                    if (upgradesEarned > 0)
                        AddCombatUpgrades(takePiece, upgradesEarned, game, gs);
                }
            }

            BoardService board = gs.fact.GetInstance<BoardService>();
            // Scans up to two steps from (x, y), using the intruder's flying flag, so that
            // defenders with radius 2 can reach the cell.
            IList<Loc> adjLocs = board.GetAdjacentSpaces(game, x, y, 2, helper.isFlying(), game.GridType);

            if (adjLocs != null)
            {
                for (int i = 0; i < adjLocs.Count; i++)
                {
                    Loc loc = adjLocs[i];
                    Domain.Combinat.CombinatPiece piece2 = game.GetPieceAt(loc.X, loc.Y) as Domain.Combinat.CombinatPiece;

                    // Skips empty cells, allies, the intruder itself, and the occupant, which was
                    // already counted above.
                    if (piece2 == null || piece2.TeamId == piece.TeamId || piece2 == piece || piece2 == takePiece)
                        continue;

                    int defRadius = 0;


                    ICombinatPieceHelper takeHelper = GetHelper(gs, piece2.PieceType) as ICombinatPieceHelper;
                    defRadius = takeHelper.GetDefenseRadius(piece2, game, gs, helper.MoveType());

                    // A radius below 1 means this piece does not defend. Radius 1 requires direct
                    // adjacency to (x, y). Radius 2 or more accepts anything the two-step scan
                    // found.
                    if (defRadius < 1)
                        continue;

                    if (defRadius == 1 && !board.AreAdjacent(game, x, y, piece2.X, piece2.Y, helper.isFlying(), game.GridType))
                        continue;

                    int tmpDmg = GetRetaliateDamage(piece2, game, gs, helper.MoveType());
                    dmg += tmpDmg;

                    if (piece2.CurrHealth > 0)
                    {
                        // Same reward formula as for the occupant, except that the AI rate comes
                        // from this defender's own team.
                        upgradesEarned = 0;

                        if (gdata != null)
                        {
                            upgradesEarned += gdata.RetaliateUpgradesPerLevel * piece.Level;
                        }

                        Domain.Combinat.CombinatAI p2ai = GetTeamAI(gs, game, piece2.TeamId);
                        if (p2ai != null)
                        {
                            upgradesEarned += p2ai.RetaliateUpgradesPerLevel * piece.Level;
                        }

                        if (piece2.Level > 0)
                            upgradesEarned = upgradesEarned / piece2.Level;

                        upgradesEarned *= helper.OnAttackUpgradeMultiplier(piece, game, gs);

                        if (upgradesEarned > 0)
                            AddCombatUpgrades(piece2, upgradesEarned, game, gs);
                    }
                }
            }

            // All retaliation lands as a single health change, so the piece's position is cleared
            // at most once.
            if (dmg > 0)
            {
                helper.AddHealth(piece, game, gs, -dmg);

                if (piece.CurrHealth < 1)
                {
                    piece.X = -1;
                    piece.Y = -1;
                }
            }

            return true;
        }

        /// <summary>
        /// Retaliation damage is the defender's normal damage, scaled by the summed
        /// RetaliateDamagePercent of base data and the defender's team AI, then by the helper's
        /// RetaliateDamageMultiplier, and truncated toward zero. For example, damage 20, percents
        /// 0.25 and 0.25, and multiplier 1.2 give (int)(20 * 0.5 * 1.2) = 12. With neither data
        /// source present the percent stays 0 and no damage results.
        /// </summary>
        public int GetRetaliateDamage(Domain.Combinat.CombinatPiece defendPiece, Domain.Combinat.CombinatGame game, GameState gs, GameMovement attackerMoveType)
        {
            if (defendPiece == null || game == null || gs == null)
                return 0;

            Domain.Combinat.CombinatBaseData gdata = GetBaseData(gs, game);
            Domain.Combinat.CombinatAI tai = GetTeamAI(gs, game, defendPiece.TeamId);
            double retMult = 0;

            if (gdata != null)
            {
                retMult += gdata.RetaliateDamagePercent;
            }

            if (tai != null)
            {
                retMult += tai.RetaliateDamagePercent;
            }

            ICombinatPieceHelper helper = GetHelper(gs, defendPiece.PieceType) as ICombinatPieceHelper;

            return (int)(helper.GetDamage(defendPiece, game, gs, attackerMoveType) * retMult * helper.RetaliateDamageMultiplier(defendPiece, game, gs));
        }

        /// <summary>
        /// Command entry point for splitting. It reads gameid, pieceid, x and y from the command,
        /// loads the game, checks the turn with the false flag, and delegates to SplitPiece. A
        /// failed split plays ErrorClick. The result carries whatever piece is found for the
        /// returned id and is Ok only when that lookup finds one.
        /// </summary>
        public virtual Result SplitPieceComm(GameState gs, Command comm) 
        {
            if (Common.Params.Bad(gs, comm))
                return Common.Params.Failure(gs, comm);

            string gameId = comm.GetVar("gameid");
            if (string.IsNullOrEmpty(gameId))
                return new Result("No game id sent", false);

            int pieceId = comm.GetInt("pieceid");
            int x = comm.GetInt("x");
            int y = comm.GetInt("y");

            Domain.Combinat.CombinatGame game = (Domain.Combinat.CombinatGame)(object)LoadGame(gs, gameId);
            if (game == null)
            {
                return new Result("Game with that Id doesn't exist", false);
            }

            if (!IsMyTurn(gs, game, false))
                return new Result("It's not your turn!", false);

            int newId = SplitPiece(gs, pieceId, x, y, game);
            if (newId < 1)
            {
                PlayCombatSound(gs, game, "ErrorClick");
            }

            Result ret = new Result() { Ok = true };
            ret.Data = game.GetPieceById(newId);
            ret.Ok = ret.Data != null;

            return ret;
        }

        /// <summary>
        /// Falls back to speed 1 when an argument or the Combinat game data is missing; otherwise
        /// the piece type's helper decides.
        /// </summary>
        public int GetPieceMoveSpeed(Domain.Combinat.CombinatPiece piece, GameState gs, Domain.Combinat.CombinatGame game)
        {
            if (piece == null || gs == null || game == null)
                return 1;

            Domain.Combinat.CombinatGameData data = gs.data as Domain.Combinat.CombinatGameData;
            if (data == null)
                return 1;

            ICombinatPieceHelper helper = GetHelper(gs, piece.PieceType) as ICombinatPieceHelper;

            return helper.GetMovementSpeed(piece, game, gs);
        }

        /// <summary>
        /// Defaults to 100 when any argument, the game data or the helper is missing; otherwise the
        /// piece type's helper supplies the maximum.
        /// </summary>
        public int GetMaxHealth(Domain.Combinat.CombinatPiece piece, GameState gs, Domain.Combinat.CombinatGame game)
        {
            int ret = 100;

            if (piece == null || gs == null || game == null)
                return ret;

            Domain.Combinat.CombinatGameData data = gs.data as Domain.Combinat.CombinatGameData;
            if (data == null)
                return ret;

            ICombinatPieceHelper helper = GetHelper(gs, piece.PieceType) as ICombinatPieceHelper;
            if (helper == null)
                return ret;

            ret = helper.GetMaxHealth(piece, game, gs);

            return ret;
        }

        /// <summary>
        /// Splits a piece of level 2 or more into two pieces one level lower. Returns the id to
        /// report, or 0 when any precondition fails. The target must be a valid, empty cell
        /// directly adjacent to the piece under non-flying adjacency. The piece must belong to the
        /// current team, have a move left, and be allowed to split by its helper. Nothing changes
        /// until every check has passed.
        /// </summary>
        public int SplitPiece(GameState gs, int pieceId, int x, int y, Domain.Combinat.CombinatGame game)
        {
            if (Common.Params.GSBad(gs)) return 0;

            if (!IsMyTurn(gs, game, true)) return 0;

            if (game == null) return 0;

            if (!game.IsValidPosition(x, y, false)) return 0;

            Domain.Combinat.CombinatPiece toPiece = game.GetPieceAt(x, y) as Domain.Combinat.CombinatPiece;
            if (toPiece != null)
                return 0;

            Domain.Combinat.CombinatPiece piece = game.GetPieceById(pieceId) as Domain.Combinat.CombinatPiece;
            if (piece == null || piece.TeamId != game.CurrentTeam)
            {
                return 0;
            }

            if (piece.Level <= 1)
                return 0;

            if (piece.MovesRemaining < 1)
            {
                return 0;
            }

            ICombinatPieceHelper helper = GetHelper(gs, piece.PieceType) as ICombinatPieceHelper;
            if (!helper.CanBeSplit(piece, game, gs))
            {
                return 0;
            }

            BoardService board = gs.fact.GetInstance<BoardService>();
            if (!board.AreAdjacent(game, x, y, piece.X, piece.Y, false, game.GridType))
                return 0;

            // healthPercent keeps both halves at the same fraction of full health. For example, 60
            // of 100 health on a level 4 piece gives 0.6, so each level 3 half gets 0.6 of its new
            // maximum, rounded by adding 0.5 before truncation.
            int oldHealth = piece.CurrHealth;

            float healthPercent = (float)piece.CurrHealth / helper.GetMaxHealth(piece, game, gs);

            if (game.CurrentPieces == null)
                game.CurrentPieces = new List<Domain.BasePiece>();

            // The move is spent before MovesRemaining is copied, so both halves are left with the
            // same reduced count.
            piece.MovesRemaining--;

            // The new piece is created on the original cell; the original piece then moves to (x,
            // y). Upgrades is a double, so 5 upgrades give 2.5 to each half.
            Domain.Combinat.CombinatPiece newPiece = CreateNewPiece(gs, game, piece.PieceType, piece.TeamId,
                piece.Level - 1, piece.Upgrades / 2, piece.X, piece.Y);

            game.CurrentPieces.Add(newPiece);
            newPiece.MovesRemaining = piece.MovesRemaining;

            newPiece.Redraw(gs);

            newPiece.MaxHealth = GetMaxHealth(newPiece, gs, game);
            newPiece.CurrHealth = (int)(newPiece.MaxHealth * healthPercent + 0.5f);

            if (newPiece.CurrHealth > newPiece.MaxHealth)
                newPiece.CurrHealth = newPiece.MaxHealth;

            piece.Redraw(gs);

            // The original loses a level and keeps half its upgrades through SetUpgrades, which
            // recomputes health only when no level-up happens.
            --piece.Level;
            SetUpgrades(piece, piece.Upgrades / 2, game, gs);
            piece.CurrHealth = (int)(newPiece.MaxHealth * healthPercent + 0.5f);

            if (piece.CurrHealth > piece.MaxHealth)
                piece.CurrHealth = piece.MaxHealth;

            piece.X = x;
            piece.Y = y;

            PlayCombatSound(gs, game, "PlacePiece");

            // Retaliation is checked for the new piece on the vacated cell, not for the piece that
            // moved.
            RetaliateFromPosition(gs, game, newPiece, newPiece.X, newPiece.Y);

            OnFinishMove(gs, piece.Id, x, y, game, (int)Domain.Combinat.CombatActionType.PieceSplit, newPiece.Id.ToString());

            // If the new piece can no longer be found after OnFinishMove, the moved piece's id is
            // returned instead.
            Domain.BasePiece bp = game.GetPieceById(newPiece.Id);
            if (bp == null)
                return piece.Id;

            return newPiece.Id;
        }

        /// <summary>
        /// Places a queued piece on the board and returns its id. Returns 0 if the cell is invalid
        /// or occupied, if no current-team piece is within one step, or if pieceId is not in one of
        /// the team's three next slots. The placed piece leaves the queue and is healed to its
        /// helper's maximum. It gets its move count, adds its power to the team's
        /// PiecesPlacedPower, and then faces retaliation on arrival.
        /// </summary>
        public override int PlacePiece(GameState gs, int pieceId, int x, int y, BaseGame gameIn)
        {
            Domain.Combinat.CombinatGame game = gameIn as Domain.Combinat.CombinatGame;
            if (Common.Params.GSBad(gs)) return 0;

            if (!IsMyTurn(gs, game, true)) return 0;

            if (game == null) return 0;

            if (!game.IsValidPosition(x, y, false)) return 0;

            Domain.Combinat.CombinatPiece toPiece = game.GetPieceAt(x, y) as Domain.Combinat.CombinatPiece;
            if (toPiece != null)
                return 0;

            BoardService board = gs.fact.GetInstance<BoardService>();
            // Any current-team piece in the one-step neighbourhood allows placement, including the
            // type 5 reserve piece.
            IList<Loc> adjSpots = board.GetAdjacentSpaces(game, x, y, 1, false, game.GridType);
            bool allied = false;
            if (adjSpots != null)
            {
                for (int i = 0; i < adjSpots.Count; i++)
                {
                    Domain.BasePiece sp = game.GetPieceAt(adjSpots[i].X, adjSpots[i].Y);
                    if (sp != null && sp.TeamId == game.CurrentTeam)
                    {
                        allied = true;
                        break;
                    }
                }
            }

            if (!allied)
                return 0;

            // go for it
            Domain.Combinat.CombinatTeam nextTeam = game.GetTeamById(game.CurrentTeam) as Domain.Combinat.CombinatTeam;

            if (nextTeam == null)
                return 0;

            Domain.Combinat.CombinatPiece nextPiece = null;

            // Searches only the three queue slots. A non-matching slot resets nextPiece to null,
            // so it stays null unless pieceId is found.
            for (int i = 0; i < 3; i++)
            {
                nextPiece = nextTeam.GetNextPiece(i);
                if (nextPiece == null)
                    continue;

                if (nextPiece.Id != pieceId)
                    nextPiece = null;
                else
                    break;
            }

            if (nextPiece == null)
                return 0;

            // Empties the slot that held the piece, so TeamOnFinishMove will refill it later.
            for (int i = 0; i < 3; i++)
            {
                Domain.Combinat.CombinatPiece tmpNext = nextTeam.GetNextPiece(i);
                if (tmpNext == nextPiece)
                {
                    nextTeam.SetNextPiece(gs, i, null);
                    break;
                }
            }

            nextPiece.X = x;
            nextPiece.Y = y;

            ICombinatPieceHelper helper = GetHelper(gs, nextPiece.PieceType) as ICombinatPieceHelper;
            if (helper != null)
            {
                nextPiece.MaxHealth = helper.GetMaxHealth(nextPiece, game, gs);
                nextPiece.CurrHealth = nextPiece.MaxHealth;
            }

            nextPiece.MovesRemaining = GetNumPieceMoves(gs, game, nextPiece);

            // Power depends only on level; for example, a level 3 piece adds 16.
            nextTeam.PiecesPlacedPower += GetPiecePower(nextPiece.Level, nextPiece.Upgrades, nextPiece.PieceType);

            game.CurrentPieces.Add(nextPiece);

            nextPiece.Redraw(gs);

            RetaliateFromPosition(gs, game, nextPiece, nextPiece.X, nextPiece.Y);

            int prevLevel = nextPiece.Level;
            if (nextPiece.Level == prevLevel)
            {
                PlayCombatSound(gs, game, "PlacePiece");
            }

            OnFinishMove(gs, nextPiece.Id, x, y, game, (int)Domain.Combinat.CombatActionType.PiecePlace, "");

            return nextPiece.Id;
        }

        /// <summary>
        /// Returns 4 to the power of (level - 1), so level 1 or lower gives 1 and level 4 gives 64.
        /// </summary>
        public int GetPiecePower(int level, double upgrades, int pieceType)
        {
            int power = 1;

            for (int i = 2; i <= level; i++)
            {
                power *= 4;
            }

            return power;
        }

        /// <summary>
        /// Requests deletion of a piece on the current team's turn. The PlacePiece sound plays
        /// before the lookup, so it also plays for a missing id or a refusal. When the helper
        /// allows it, OnFinishMove is called with a PieceDelete action at the piece's cell and true
        /// is returned. A missing piece still triggers OnFinishMove, with action 0 at (-1, -1), and
        /// false is returned.
        /// </summary>
        public override bool DeletePiece(GameState gs, BaseGame game, int pieceId)
        {
            if (!IsMyTurn(gs, game, true))
                return false;

            if (game == null)
                return false;

            Domain.Combinat.CombinatPiece piece = game.GetPieceById(pieceId) as Domain.Combinat.CombinatPiece;

            PlayCombatSound(gs, game, "PlacePiece");
            if (piece != null)
            {
                    ICombinatPieceHelper helper = GetHelper(gs, piece.PieceType) as ICombinatPieceHelper;
                    if (helper != null && !helper.CanBeDeleted(piece, game as Domain.Combinat.CombinatGame, gs))
                        return false;

                OnFinishMove(gs, pieceId, piece.X, piece.Y, game as Domain.Combinat.CombinatGame, 
                    (int)Domain.Combinat.CombatActionType.PieceDelete, "");

                return true;
            }

            OnFinishMove(gs, pieceId, -1, -1, game as Domain.Combinat.CombinatGame, 0, "");
            return false;
        }

        /// <summary>
        /// Finds pieces of the same team, level and type connected to (x, y) and merges them into
        /// one piece a level higher, then repeats at the next level by recursion. With
        /// actuallyCombine false it only previews: levels are restored and nothing is removed.
        /// Returns the absorbed pieces, including those from deeper recursion, so the count tells
        /// callers how long the chain was. An empty list means no combine.
        /// </summary>
        public IList<Domain.Combinat.CombinatPiece> CombinePieces(GameState gs, int x, int y, 
            Domain.Combinat.CombinatGame game, bool actuallyCombine = false, int pieceId = 0,
            bool splitting = false, int depth = 1)
        {
            IList<Domain.Combinat.CombinatPiece> ret = new List<Domain.Combinat.CombinatPiece>();

            if (gs == null || gs.fact == null || game == null)
            {
                return ret;
            }

            IList<Loc> locs = new List<Loc>();
            locs.Add(new Loc(x, y));

            Domain.Combinat.CombinatPiece piece = game.GetPieceAt(x, y) as Domain.Combinat.CombinatPiece;
            Domain.Combinat.CombinatPiece initialPiece = piece;

            // This makes it so you can only combine via splitting
            if (pieceId > 0)
            {
                // Applies when pieceId names a piece other than the cell's occupant. A real
                // combine stops at once. A preview continues only if that piece is not queued,
                // belongs to a different team from the occupant, and its Adjacent damage would at
                // least match the occupant's health. The named piece, not the occupant, then
                // becomes the reference for matching.
                piece = game.GetPieceById(pieceId) as Domain.Combinat.CombinatPiece;

                if (initialPiece != null && piece != null && initialPiece != piece)
                {
                    if (actuallyCombine)
                        return ret;

                    Domain.Combinat.CombinatTeam team = game.GetTeamById(piece.TeamId) as Domain.Combinat.CombinatTeam;
                    if (team != null && team.NextPieces != null)
                    {
                        // Don't check pieces in the 'next' queue of their own team
                        for (int i = 0; i < team.NextPieces.Length; i++)
                        {
                            if (team.NextPieces[i] != null && team.NextPieces[i].Id == piece.Id)
                            {
                                return ret;
                            }
                        }
                    }

                    if (initialPiece.TeamId == piece.TeamId)
                        return ret;


                    // We are splitting - piece must be within range to be sapped.
                    ICombinatPieceHelper helper = GetHelper(gs, piece.PieceType) as ICombinatPieceHelper;
                    double dmg = helper.GetDamage(piece, game, gs, GameMovement.Adjacent);
                    if (dmg < initialPiece.CurrHealth)
                        return ret;
                }
            }

            // Without a reference piece there is nothing to match. In splitting mode the cell must
            // be empty and the source piece must exist. (x, y) is added again along with the
            // source's cell, so both neighbourhoods are searched.
            if (piece == null)
            {
                return ret;
            }
            else if (splitting)
            {
                BasePiece cellPiece = game.GetPieceAt(x, y);
                BasePiece sourcePiece = game.GetPieceById(pieceId);

                if (cellPiece != null || sourcePiece == null)
                    return ret;

                locs.Add(new Loc(x, y));
                locs.Add(new Loc(sourcePiece.X, sourcePiece.Y));
            }

            ICombinatPieceHelper helper2 = GetHelper(gs, piece.PieceType) as ICombinatPieceHelper;
            if (!helper2.CanBeCombined(piece, game, gs))
            {
                return ret;
            }

            BoardService board = gs.fact.GetInstance<BoardService>();

            // locs.Count is read on every iteration, so cells appended during a pass are scanned
            // in that same pass and the whole connected group is collected. The check against
            // existing entries keeps each cell in the list once.
            for (int d = 1; d <= 2; d++)
            {
                for (int a = 0; a < locs.Count; a++)
                {
                    Loc loc = locs[a];
                    IList<Loc> adjs = board.GetAdjacentSpaces(game, loc.X, loc.Y, 1, false, game.GridType);
                    for (int i = 0; i < adjs.Count; ++i)
                    {
                        Loc loc2 = adjs[i];
                        Domain.Combinat.CombinatPiece p = game.GetPieceAt(loc2.X, loc2.Y) as Domain.Combinat.CombinatPiece;
                        if (p != null && p.TeamId == piece.TeamId && p.Level == piece.Level && p.PieceType == piece.PieceType && p.Id != piece.Id)
                        {
                            // This is for piece splitting, when we have more than 3 items in the input
                            bool skip = false;
                            for (int j = 0; j < locs.Count; j++)
                            {
                                Loc loc3 = locs[j];
                                if (loc3.X == loc2.X && loc3.Y == loc2.Y)
                                {
                                    skip = true;
                                    break;
                                }
                            }

                            if (!skip)
                            {
                                locs.Add(loc2);
                            }
                        }
                    }
                }
            }

            // Fewer than three cells, counting the start cell, ends the search before any pieces
            // are gathered.
            if (locs.Count < 3)
            {
                return ret;
            }

            // Re-reads each cell and keeps only matching pieces, so an empty start cell or split
            // target drops out here.
            IList<Domain.Combinat.CombinatPiece> combinePieces = new List<Domain.Combinat.CombinatPiece>();
            for (int i = 0; i < locs.Count; i++)
            {
                Domain.Combinat.CombinatPiece tmp = game.GetPieceAt(locs[i].X, locs[i].Y) as Domain.Combinat.CombinatPiece;

                if (tmp == null || tmp.TeamId != piece.TeamId || tmp.Level != piece.Level || tmp.PieceType != piece.PieceType)
                    continue;

                combinePieces.Add(tmp);
            }

            // Always include the correct piece
            if (pieceId > 0 && !combinePieces.Contains(piece))
            {
                combinePieces.Add(piece);
            }

            // A normal combine needs three matching pieces; splitting mode accepts two.
            if (combinePieces.Count < 2 || (!splitting && combinePieces.Count < 3))
            {
                return ret;
            }

            // Upgrades carried into the merged piece are one per piece beyond three, plus the
            // configured bonus, plus every member's upgrades. Three pieces holding 2, 3 and 4
            // upgrades with a bonus of 1 give 0 + 1 + 9 = 10. A two-piece split group starts at -1
            // and is floored at 0 if nothing else is added.
            double upgradesEarned = combinePieces.Count - 3;
            Domain.Combinat.CombinatBaseData gdata = GetBaseData(gs, game);
            Domain.Combinat.CombinatAI tai = GetTeamAI(gs, game, piece.TeamId);

            double bonusUpPerPiece = 0;

            if (gdata != null)
                bonusUpPerPiece += gdata.ExtraUpgradesOnCombine;

            if (tai != null)
                bonusUpPerPiece += tai.ExtraUpgradesOnCombine;

            upgradesEarned += bonusUpPerPiece;

            for (int i = 0; i < combinePieces.Count; i++)
            {
                upgradesEarned += combinePieces[i].Upgrades;

                // Every member except the reference piece is returned. In a real combine each of
                // them is also marked Combined and removed.
                if (combinePieces[i] != piece)
                {
                    ret.Add(combinePieces[i]);
                    if (actuallyCombine)
                    {
                        combinePieces[i].Combined = true;
                        RemovePiece(gs, game, combinePieces[i], false);
                    }
                }
            }

            if (upgradesEarned < 0)
                upgradesEarned = 0;

            // The level is raised even in preview mode, so the recursive call below looks for the
            // next-level chain. A preview undoes the raise afterwards.
            ++piece.Level;
            if (actuallyCombine)
            {
                SetUpgrades(piece, upgradesEarned, game, gs);
                CalcStatsOnLevelUp(piece, gs, game);
            }

            // The recursion passes splitting false and depth + 1. Depth only limits the sound and
            // achievement checks to the outermost call.
            IList<Domain.Combinat.CombinatPiece> add = CombinePieces(gs, x, y, game, actuallyCombine, pieceId, false, depth + 1);

            if (ret != null)
            {
                for (int i = 0; i < add.Count; i++)
                {
                    ret.Add(add[i]);
                }
            }

            if (!actuallyCombine)
            {
                --piece.Level;
            }
            else
            {
                if (depth == 1)
                {
                    PlayCombatSound(gs, game, "CombinePiece");

                    // Achievements are checked only on a client, outside fast or replayed moves,
                    // for chains of four or more absorbed pieces, and only for the local user's
                    // team. newLevel is the absorbed count plus one: 6 absorbed gives 7, which
                    // posts combine5 and combine7. The loop covers the odd values 5 to 13.
                    if (!gs.IsServer && !game.ShowingFastMoves && !game.ShowingMoves && ret != null && ret.Count >= 4)
                    {
                        int newLevel = ret.Count + 1;

                        Domain.BaseTeam team = game.GetTeamById(piece.TeamId);
                        if (team != null && team.UserId == gs.user.Id)
                        {
                            Domain.IAchievementService achieveService = gs.fact.GetInstance<Domain.IAchievementService>();

                            for (int i = 5; i <= 13; i += 2)
                            {
                                if (i > newLevel)
                                    break;
                                achieveService.CheckPostAchievement(gs, "combine" + i);
                            }
                        }
                    }
                }

                piece.Redraw(gs);
            }

            return ret;
        }

        /// <summary>
        /// Runs a real combine at the acted-on cell, with the acting piece as the reference.
        /// </summary>
        public override void UpdateOnFinishMove(GameState gs, int x, int y, BaseGame game, int pieceId)
        {
            CombinePieces(gs, x, y, game as Domain.Combinat.CombinatGame, true, pieceId, false, 1);
        }

        /// <summary>
        /// Clears dead or off-board pieces and refills empty queue slots. It walks a copy of
        /// CurrentPieces, so removals during the loop do not shift the indices being read. Dead
        /// pieces first get X, Y, PrevX and PrevY set to -1. New queue pieces are created for
        /// game.CurrentTeam, and each fill adjusts the levels of the other slots.
        /// </summary>
        public override void TeamOnFinishMove(GameState gs, BaseGame gameIn, BaseTeam teamIn)
        {
            Domain.Combinat.CombinatTeam team = teamIn as Domain.Combinat.CombinatTeam;
            Domain.Combinat.CombinatGame game = gameIn as Domain.Combinat.CombinatGame;

            if (gs == null || game == null || team == null)
                return;

            List<BasePiece> eligible = new List<BasePiece>(game.CurrentPieces);

            for (int i = 0; i < eligible.Count; i++)
            {
                Domain.Combinat.CombinatPiece piece = eligible[i] as Domain.Combinat.CombinatPiece;
                if (piece.CurrHealth < 1)
                {
                    piece.X = -1;
                    piece.Y = -1;
                    piece.PrevX = -1;
                    piece.PrevY = -1;
                }

                if (piece.CurrHealth < 1 || !game.IsValidPosition(piece.X, piece.Y, false))
                {
                    RemovePiece(gs, game, piece, false);
                }
            }

            if (team != null)
            {
                for (int i = 0; i < 3; i++)
                {
                    if (team.GetNextPiece(i) != null)
                        continue;

                    team.SetNextPiece(gs, i, CreateNextPlacementPiece(gs, game, game.CurrentTeam, i));

                    UpdateNextPieceLevels(gs, game, game.CurrentTeam, i);
                }
            }
        }

        /// <summary>
        /// Raises the other two queue slots so they trail the newly added piece by at most one and
        /// then two levels. Slots are visited in rotation after indexAdded. With a level 5 piece
        /// added at index 1, slot 2 at level 2 becomes 4 and lvl drops to 3, then slot 0 at level 1
        /// becomes 3. A slot already high enough is left alone and does not lower lvl. Skipped for
        /// the tutorial game and for queues that are not exactly three long.
        /// </summary>
        public void UpdateNextPieceLevels(GameState gs, Domain.Combinat.CombinatGame game, int teamId, int indexAdded)
        {
            if (gs == null || game == null)
                return;

            if (game.Id == "TutorialGame")
                return;

            Domain.Combinat.CombinatTeam team = game.GetTeamById(teamId) as Domain.Combinat.CombinatTeam;
            if (team == null)
            {
                return;
            }

            if (team.NextPieces == null || team.NextPieces.Length != 3)
                return;

            Domain.Combinat.CombinatPiece addedPiece = team.GetNextPiece(indexAdded);
            if (addedPiece == null)
                return;

            int lvl = addedPiece.Level - 1;

            for (int i = 1; i < 3; i++)
            {
                int curIndex = (i + indexAdded) % 3;
                Domain.Combinat.CombinatPiece tmpPiece = team.GetNextPiece(curIndex);
                if (tmpPiece == null)
                    continue;

                if (tmpPiece.Level < lvl)
                {
                    tmpPiece.Level = lvl;
                    CalcStatsOnLevelUp(tmpPiece, gs, game);

                    lvl--;
                }
            }
        }

        /// <summary>
        /// Stores the power argument, truncated, as the move's level; CreateNewPiece passes the
        /// piece's level in that position.
        /// </summary>
        public  override BaseMove AddMove(GameState gs, BaseGame game, int teamId, int pieceId, int x, int y, float power, int moveType, string args)
        {
            Domain.Combinat.CombinatMove move = base.AddMove(gs, game, teamId, pieceId, x, y, power, moveType, args) 
                as Domain.Combinat.CombinatMove;

            if (move != null)
                move.Level = (int)power;

            return move;
        }

        /// <summary>
        /// Base data is the Combinat game data entry picked by the game's BaseDataId. Returns null
        /// when the state or the data is missing.
        /// </summary>
        public Domain.Combinat.CombinatBaseData GetBaseData(GameState gs, Domain.Combinat.CombinatGame game)
        {
            if (gs == null || game == null)
                return null;

            Domain.Combinat.CombinatGameData data = gs.data as Domain.Combinat.CombinatGameData;
            if (data == null)
                return null;

            return data.GetData(game.BaseDataId);
        }

        /// <summary>
        /// Returns the AI record named by the team's AIId, or null when the game, the data or the
        /// team is missing.
        /// </summary>
        public Domain.Combinat.CombinatAI GetTeamAI(GameState gs, BaseGame game, int teamId)
        {
            if (game == null || gs.data == null)
                return null;

            Domain.Combinat.CombinatTeam tm = game.GetTeamById(teamId) as Domain.Combinat.CombinatTeam;
            if (tm == null)
                return null;

            return gs.data.Get<Domain.Combinat.CombinatAI>(tm.AIId);
        }

        /// <summary>
        /// Computes a team's moves for a turn. Start with the starting moves, add one move per
        /// TurnPiecesForExtraMove live on-board pieces, then add ExtraMovesPerTurn times the turn
        /// number, capped at twice the running total. Base data and AI values add up. Example:
        /// TurnStartMoves 2, one extra move per 3 pieces with 6 pieces, and rate 0.1 at turn 10
        /// give 2 + 2 + 1 = 5. Returns 1 when data is missing and 0 when the team has no live
        /// pieces on the board.
        /// </summary>
        public override int CalcMovesRemaining(GameState gs, BaseGame game, int teamId)
        {
            if (gs == null || game == null)
                return 1;

            Domain.Combinat.CombinatGameData data = gs.data as Domain.Combinat.CombinatGameData;
            if (data == null)
            {
                return 1;
            }

            double extraMovesPerUnit = 0;

            Domain.Combinat.CombinatBaseData gdata = GetBaseData(gs, game as Domain.Combinat.CombinatGame);

            if (gdata == null)
                return 1;

            extraMovesPerUnit += gdata.ExtraMovesPerTurn;

            double movesForTurn = gdata.TurnStartMoves;
            if (movesForTurn < 1)
                movesForTurn = 1;

            int numTeamPieces = 0;
            double movesCalcPerxPieces = gdata.TurnPiecesForExtraMove;

            if (game.CurrentPieces == null)
                game.CurrentPieces = new List<BasePiece>();

            Domain.Combinat.CombinatAI tai = GetTeamAI(gs, game as Domain.Combinat.CombinatGame, teamId);

            if (tai != null)
            {
                movesForTurn += tai.TurnStartMoves;
                movesCalcPerxPieces += tai.TurnPiecesForExtraMove;
                extraMovesPerUnit += tai.ExtraMovesPerTurn;
            }

            // Oops, this can lead to overflow error below
            if (movesForTurn < 1)
                movesForTurn = 1;

            if (movesCalcPerxPieces < 1)
                movesCalcPerxPieces = 1;

            for (int i = 0; i < game.CurrentPieces.Count; i++)
            {
                Domain.Combinat.CombinatPiece piece = game.CurrentPieces[i] as Domain.Combinat.CombinatPiece;
                if (piece == null)
                    continue;

                if (piece.TeamId != teamId || piece.CurrHealth < 1)
                    continue;

                if (!game.IsValidPosition(piece.X, piece.Y, false))
                    continue;

                numTeamPieces++;
            }

            if (numTeamPieces < 1)
                return 0;

            double dPieces = numTeamPieces;
            movesForTurn += dPieces / movesCalcPerxPieces;

            extraMovesPerUnit *= game.CurrentTurn;
            if (extraMovesPerUnit > movesForTurn * 2)
                extraMovesPerUnit = movesForTurn * 2;

            movesForTurn += extraMovesPerUnit;

            BaseTeam team = game.GetTeamById(teamId);
            // Above 8 moves, an AI team in a Local_AI game keeps 8 plus the excess scaled by a
            // score percentage capped at 200. For example, 10 moves with a percentage of 50 become
            // 8 + 2 * 50 / 100 = 9.
            if (movesForTurn > 8)
            {
                if (game.GameType == GameRequestType.Local_AI && team != null && team.AIPlayer)
                {
                    IScoreService scoreService = gs.fact.GetInstance<IScoreService>();
                    long scrPerc = scoreService.GetScore(gs, 20);
                    if (scrPerc > 200)
                        scrPerc = 200;

                    double extraMoves = movesForTurn - 8;
                    movesForTurn = 8;
                    extraMoves = extraMoves * scrPerc / 100;
                    movesForTurn += extraMoves;
                }
            }

            // Team ids above 0 get one extra move during the first TurnsForSecondPlayerExtraMove
            // turns of AI_Game, Offline_Online and Test_Local games. The total is then truncated
            // to an int.
            if (game.CurrentTurn <= gdata.TurnsForSecondPlayerExtraMove
                && teamId > 0
                && (game.GameType == GameRequestType.AI_Game || game.GameType == GameRequestType.Offline_Online || game.GameType == GameRequestType.Test_Local)
                )
            {
                movesForTurn++;
            }

            return (int)movesForTurn;
        }

        /// <summary>
        /// Besides the base reset, queued pieces also get their move counts from their helper,
        /// ready for placement.
        /// </summary>
        public override void ResetTeamMovement(GameState gs, BaseGame game, int teamId)
        {
            base.ResetTeamMovement(gs, game, teamId);

            Domain.Combinat.CombinatTeam team = game.GetTeamById(teamId) as Domain.Combinat.CombinatTeam;
            if (team != null && team.NextPieces != null)
            {
                for (int i = 0; i < team.NextPieces.Length; i++)
                {
                    if (team.NextPieces[i] != null)
                    {
                        team.NextPieces[i].MovesRemaining = GetNumPieceMoves(gs, game, team.NextPieces[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Pieces that are not Combinat pieces get 0 moves.
        /// </summary>
        public override int GetNumPieceMoves(GameState gs, BaseGame game, BasePiece pieceIn)
        {
            Domain.Combinat.CombinatPiece piece = pieceIn as Domain.Combinat.CombinatPiece;
            if (piece == null)
                return 0;

            ICombinatPieceHelper helper = GetHelper(gs, piece.PieceType) as ICombinatPieceHelper;

            return helper.GetMoveCount(piece, game, gs);
        }

        /// <summary>
        /// Plays consecutive AI turns quickly until the game ends, a human team is current, or no
        /// moves remain. Before each AI turn, copies of the queue are saved in PrevNextPieces.
        /// ShowingFastMoves stays set for the whole loop, which also suppresses combine
        /// achievements. Afterwards ReadyToShowMoves is true only if play advanced past the
        /// starting turn and team.
        /// </summary>
        public override void TryAITurnInner(GameState gs, BaseGame gameIn)
        {
            if (Common.Params.GSBad(gs)) return;

            Domain.Combinat.CombinatGame game = gameIn as Domain.Combinat.CombinatGame;
            if (game == null || game.Teams == null || game.CurrentPieces == null)
                return;

            if (game.Teams == null)
                return;

            if (game.ShowingMoves)
                return;

            int startTurn = game.CurrentTurn;
            int startTeam = game.CurrentTeam;

            game.ShowingFastMoves = true;

            while (true)
            {
                if (game.GameIsOver)
                    break;

                Domain.Combinat.CombinatTeam team = game.GetTeamById(game.CurrentTeam) as Domain.Combinat.CombinatTeam;
                if (team == null || !team.AIPlayer || game.MovesRemaining < 1)
                    break;

                if (team.NextPieces != null)
                {
                    team.PrevNextPieces = new Domain.Combinat.CombinatPiece[team.NextPieces.Length];
                    for (int i = 0; i < team.NextPieces.Length; i++)
                    {
                        team.PrevNextPieces[i] = CopyPiece(gs, team.NextPieces[i]) as Domain.Combinat.CombinatPiece;
                        if (team.PrevNextPieces[i] != null)
                            team.PrevNextPieces[i].Redraw(gs);
                    }
                }

                CombinatAIService aiService = gs.fact.GetInstance<CombinatAIService>();

                int curTeam = game.CurrentTeam;

                aiService.TakeTurn(gs, game);

                // Stop infinite loops
                if (game.CurrentTeam == curTeam && game.MovesRemaining > 0)
                {
                    game.MovesRemaining = 0;

                    NextPhase(gs, game);
                }
            }

            game.ShowingFastMoves = false;

            int curTurn = game.CurrentTurn;
            int curTeam2 = game.CurrentTeam;

            // For example, starting at turn 3 with team 1, ending at turn 3 with team 2 or at turn
            // 4 with team 0 counts as progress.
            if (curTurn > startTurn || (curTurn == startTurn && curTeam2 > startTeam))
            {
                game.ReadyToShowMoves = true;
            }
            else
            {
                game.ReadyToShowMoves = false;
            }
        }

        /// <summary>
        /// Adds every team's queued pieces to the base result, so callers such as GetNextPieceLevel
        /// count them too.
        /// </summary>
        public override IList<BasePiece> GetAllPieces(BaseGame game)
        {
            IList<BasePiece> ret = base.GetAllPieces(game);

            if (ret == null)
                ret = new List<BasePiece>();

            if (game.Teams != null)
            {
                for (int i = 0; i < game.Teams.Count; i++)
                {
                    Domain.Combinat.CombinatTeam ct = game.Teams[i] as Domain.Combinat.CombinatTeam;
                    if (ct == null)
                        continue;

                    if (ct.NextPieces != null)
                    {
                        for (int j = 0; j < ct.NextPieces.Length; j++)
                        {
                            if (ct.NextPieces[j] != null)
                            {
                                ret.Add(ct.NextPieces[j]);
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Like GetAllPieces, but for one team: the base team pieces plus that team's queued
        /// pieces.
        /// </summary>
        public override IList<BasePiece> GetAllTeamPieces(BaseGame game, int teamId)
        {
            IList<BasePiece> ret = base.GetAllTeamPieces(game, teamId);

            if (ret == null)
                ret = new List<BasePiece>();

            Domain.Combinat.CombinatTeam ct = game.GetTeamById(teamId) as Domain.Combinat.CombinatTeam;
            if (ct != null && ct.NextPieces != null)
            {
                for (int j = 0; j < ct.NextPieces.Length; j++)
                {
                    if (ct.NextPieces[j] != null)
                    {
                        ret.Add(ct.NextPieces[j]);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Empties the losing team's queue, then removes each of its active pieces by matching ids
        /// against CurrentPieces.
        /// </summary>
        public override void OnLoseGame(GameState gs, BaseGame game, BaseTeam team)
        {
            Domain.Combinat.CombinatTeam ct = team as Domain.Combinat.CombinatTeam;

            if (ct == null || ct.NextPieces == null)
                return;

            for (int i = 0; i < ct.NextPieces.Length; i++)
            {
                ct.NextPieces[i] = null;
            }

            IList<BasePiece> pieces = GetActiveTeamPieces(game, team.Id);

            if (pieces == null)
                return;

            foreach (BasePiece piece in pieces)
            {
                for (int i = 0; i < game.CurrentPieces.Count; i++)
                {
                    BasePiece piece2 = game.CurrentPieces[i];
                    if (piece2.Id == piece.Id)
                    {
                        RemovePiece(gs, game, piece2, false);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Lists the team's pieces whose helper reports (x, y) as reachable, leaving out excludeId
        /// and any piece already on (x, y). Pieces without a helper are skipped.
        /// </summary>
        public List<Domain.Combinat.CombinatPiece> GetPiecesThatCanReachLocationExcept(Domain.Combinat.CombinatGame game, GameState gs, int x, int y, int team, int excludeId)
        {
            List<Domain.Combinat.CombinatPiece> ret = new List<Domain.Combinat.CombinatPiece>();

            if (game == null || game.CurrentPieces == null)
                return ret;

            for (int pos = 0; pos < game.CurrentPieces.Count; pos++)
            {
                Domain.Combinat.CombinatPiece piece = game.CurrentPieces[pos] as Domain.Combinat.CombinatPiece;
                if (piece.TeamId != team || piece.Id == excludeId)
                    continue;

                if (piece.X == x && piece.Y == y)
                    continue;

                ICombinatPieceHelper helper = GetHelper(gs, piece.PieceType) as ICombinatPieceHelper;
                if (helper == null)
                    continue;

                if (!helper.IsReachablePosition(piece, game, gs, x, y))
                    continue;

                ret.Add(piece);
            }

            return ret;
        }

        /// <summary>
        /// Changes a current-team piece into another type. The cost comes from the target type's
        /// helper and must not exceed the game's remaining moves; the cost minus one is charged
        /// here. Health keeps its fraction, truncated: 30 of 40 is 0.75, so a new maximum of 60
        /// gives 45. Type 0, the piece's current type, and pieces without a maximum health are
        /// refused.
        /// </summary>
        public bool ConvertMove(GameState gs, Domain.Combinat.CombinatGame game, int pieceId, int toType)
        {
            if (Common.Params.GSBad(gs)) return false;

            if (game == null)
                return false;

            Domain.Combinat.CombinatPiece piece = game.GetPieceById(pieceId) as Domain.Combinat.CombinatPiece;
            if (piece == null || piece.TeamId != game.CurrentTeam)
            {
                return false;
            }

            if (toType == 0)
                return false;

            if (toType == piece.PieceType)
                return false;

            ICombinatPieceHelper helper = GetHelper(gs, toType) as ICombinatPieceHelper;

            int moveCost = helper.GetConvertMoveCost();
            if (moveCost > game.MovesRemaining)
            {
                return false;
            }

            if (piece.MaxHealth < 1)
                return false;

            double healthPercent = 1.0 * piece.CurrHealth / piece.MaxHealth;

            game.MovesRemaining -= moveCost - 1;
            game.MovesTaken += moveCost - 1;

            piece.PieceType = toType;

            piece.MaxHealth = GetMaxHealth(piece, gs, game);
            piece.CurrHealth = (int)(healthPercent * piece.MaxHealth);

            OnFinishMove(gs, piece.Id, piece.X, piece.Y, game, (int)Domain.Combinat.CombatActionType.PieceConvert, toType.ToString());

            return true;
        }

        /// <summary>
        /// Queue pieces are type 1, off board at (-1, -1), with a level from GetNextPieceLevel. pos
        /// goes into the creation move's arguments.
        /// </summary>
        public Domain.Combinat.CombinatPiece CreateNextPlacementPiece(GameState gs, Domain.Combinat.CombinatGame game, int teamId, int pos)
        {
            int lvl = GetNextPieceLevel(gs, game, teamId);

            Domain.Combinat.CombinatPiece ret = CreateNewPiece(gs, game, 1, teamId, lvl, 0, -1, -1, pos);

            return ret;
        }

        /// <summary>
        /// Builds a deterministic seed from the game's RandomSeed, the team id and NextPieceId.
        /// Because NextPieceId grows with each created piece, successive queue pieces draw
        /// different values. A null game gives 17.
        /// </summary>
        public int GetGameSeed(Domain.Combinat.CombinatGame game, int teamId)
        {
            if (game == null)
                return 17;

            int teamMul = 1249741;
            int turnMul = 3607;
            int pieceMul = 19;

            int ret = game.RandomSeed * pieceMul;
            ret += teamMul * teamId;

            int mv = game.NextPieceId;
            ret += turnMul * mv;

            return ret;
        }

        /// <summary>
        /// Chooses a level for a new queued piece by a weighted draw from 1 up to a cap. The cap
        /// starts from the team's board pieces. It rises when the team is far behind in power, when
        /// its reserve is damaged, and as turns pass. It is adjusted by score for AI teams in
        /// Local_AI games. Lower levels get more weight. The tutorial game and a missing team
        /// always get 1.
        /// </summary>
        public int GetNextPieceLevel(GameState gs, Domain.Combinat.CombinatGame game, int teamId)
        {
            int ret = 1;

            if (game.Id == "TutorialGame")
                return 1;

            Domain.Combinat.CombinatGameData gameData = null;
            if (gs != null)
            {
                gameData = gs.data as Domain.Combinat.CombinatGameData;
            }

            if (game.CurrentPieces == null)
                game.CurrentPieces = new List<BasePiece>();

            Domain.Combinat.CombinatTeam team = game.GetTeamById(teamId) as Domain.Combinat.CombinatTeam;
            if (team == null)
            {
                return 1;
            }

            int gameSeed = GetGameSeed(game, teamId);

            int maxLevel = -1;
            int totalLvls = 0;
            int numPieces = 0;
            double useMaxLvl = 0;
            int reserveHealth = 0;
            int initialReserveHealth = 0;

            double avgL;

            for (int i = 0; i < game.CurrentPieces.Count; i++)
            {
                Domain.Combinat.CombinatPiece piece = game.CurrentPieces[i] as Domain.Combinat.CombinatPiece;
                if (piece == null || piece.TeamId != teamId)
                    continue;

                // Cache
                if (piece.PieceType == 5)
                {
                    // Type 5 pieces are kept out of the level statistics; their health is
                    // remembered for the damage bonus below.
                    reserveHealth = piece.CurrHealth;
                    initialReserveHealth = piece.MaxHealth;
                }
                else
                {
                    totalLvls += piece.Level;
                    numPieces++;

                    if (piece.Level > maxLevel)
                        maxLevel = piece.Level;
                }
            }

            avgL = 1;
            if (numPieces > 0)
            {
                avgL = 1.0 * totalLvls / numPieces;
            }

            // Example: a highest level of 4 and an average of 2.5 give 1 + 1.6 + 1.5 = 4.1. The
            // cap is then limited to the number of non-reserve pieces, so with two such pieces it
            // becomes 2.
            useMaxLvl = 1.0 + 0.4 * maxLevel + avgL * 0.6;
            double ntmp = 1.0;

            if (useMaxLvl > numPieces * ntmp)
            {
                useMaxLvl = numPieces * ntmp;
            }

            int totalNum = 0;
            int totalNum2 = 0;
            // Power totals use 4^(level - 1) per piece and include queued pieces, because
            // GetAllPieces adds them.
            IList<BasePiece> allPieces = GetAllPieces(game);
            if (allPieces != null)
            {
                foreach (BasePiece boardPiece in allPieces)
                {
                    Domain.Combinat.CombinatPiece piece = boardPiece as Domain.Combinat.CombinatPiece;
                    if (piece == null || piece.PieceType == 5)
                        continue;

                    int mod = GetPiecePower(piece.Level, piece.Upgrades, piece.PieceType);
                    if (piece.TeamId == teamId)
                        totalNum2 += mod;
                    else
                        totalNum += mod;
                }
            }

            // From turn 4, with more than one team, the team's own power is compared with the
            // average opposing power per other team. Being below a third of that average adds 1,
            // and below a ninth adds another. The average uses integer division before conversion
            // to float.
            if (game.CurrentTurn >= 4 && game.Teams != null && game.Teams.Count > 1)
            {
                float avg = totalNum / (game.Teams.Count - 1);
                for (int mult = 1; mult <= 2; mult++)
                {
                    if (totalNum2 < avg / (2 * mult * mult + 1))
                        useMaxLvl++;
                }
            }

            double totRand = 0;
            double baseDiff = 1.5;
            double remainDiff = 0;

            // A damaged reserve raises the cap by up to 1.5; half health adds 0.75.
            if (initialReserveHealth > 0)
            {
                remainDiff = baseDiff * (1 - 1.0 * reserveHealth / initialReserveHealth);
            }

            useMaxLvl += remainDiff;

            Domain.Combinat.CombinatBaseData gdata = GetBaseData(gs, game);
            Domain.Combinat.CombinatAI tai = gs.data.Get<Domain.Combinat.CombinatAI>(team.AIId);

            if (gdata != null)
                useMaxLvl += gdata.ExtraNewPieceLevelsPerTurn * game.CurrentTurn;

            if (tai != null)
                useMaxLvl += tai.ExtraNewPieceLevelsPerTurn * game.CurrentTurn;

            // Extra for achieve score
            if (game.GameType == GameRequestType.Local_AI && team.AIPlayer)
            {
                IScoreService scoreService = gs.fact.GetInstance<IScoreService>();
                long scrPerc = scoreService.GetScore(gs, 20);

                // For scores below 200 the cap changes by scrPerc / 20 - 5, using integer
                // division: 40 lowers it by 3, 100 leaves it unchanged, and 150 raises it by 2.
                if (scrPerc < 200)
                    useMaxLvl -= 5 - scrPerc / 20;
            }

            // The cap is clamped to at least 1, reduced by one if it is 4 or more, raised to at
            // least 2, then truncated. For example, 5.7 becomes 4.
            if (useMaxLvl < 1) useMaxLvl = 1;
            if (useMaxLvl >= 4) useMaxLvl--;

            if (useMaxLvl < 2) useMaxLvl = 2;
            useMaxLvl = (int)useMaxLvl;

            // The weight for level i is (int)((cap - i) / 2) + 1. For cap 4 the weights are 2, 2,
            // 1, 1, totalling 6. A seed draw of 1 or 2 gives level 1, 3 or 4 gives level 2, 5
            // gives level 3 and 6 gives level 4.
            for (int i = 1; i <= useMaxLvl; i++)
            {
                totRand += (int)((useMaxLvl - i) / 2) + 1;
            }

            if (totRand < 1)
                return 1;

            int result = gameSeed % (int)totRand + 1;

            for (int i = 1; i <= useMaxLvl; i++)
            {
                result -= (int)((useMaxLvl - i) / 2) + 1;
                if (result <= 0)
                {
                    ret = i;
                    break;
                }
            }


            return ret;
        }

        /// <summary>
        /// Averages the per-team average levels across the teams that have pieces, so each team
        /// counts equally. Team averages of 2 and 4 give 3, whatever the piece counts. Returns 1
        /// when no team has pieces, and creates empty piece and team lists when they are missing.
        /// </summary>
        public double GetAveragePieceLevel(GameState gs, Domain.Combinat.CombinatGameData data, Domain.Combinat.CombinatGame game)
        {
            //find average level for team
            int totalLVL = 0;
            int numPiecesTeam = 0;
            float totalTeamLevels = 0;
            int totalTeamsWithPieces = 0;

            if (game.CurrentPieces == null)
                game.CurrentPieces = new List<BasePiece>();

            if (game.Teams == null)
                game.Teams = new List<BaseTeam>();

            for (int j = 0; j < game.Teams.Count; j++)
            {
                Domain.Combinat.CombinatTeam team = game.Teams[j] as Domain.Combinat.CombinatTeam;

                //count team pieces
                numPiecesTeam = 0;
                totalLVL = 0;

                for (int i = 0; i < game.CurrentPieces.Count; i++)
                {
                    Domain.Combinat.CombinatPiece piece = game.CurrentPieces[i] as Domain.Combinat.CombinatPiece;
                    if (piece.TeamId != team.Id)
                        continue;

                    totalLVL += piece.Level;
                    numPiecesTeam++;
                }

                if (totalLVL > 0 && numPiecesTeam > 0)
                {
                    float levels = (float)(1.0 * totalLVL / numPiecesTeam);
                    totalTeamLevels += levels;
                    totalTeamsWithPieces++;
                }
            }

            double avgPiece = 1;
            if (totalTeamLevels > 0 && totalTeamsWithPieces > 0)
            {
                avgPiece = totalTeamLevels / totalTeamsWithPieces;
            }

            return avgPiece;
        }

        /// <summary>
        /// Catches any exception thrown during setup, logs its message and stack trace, and returns
        /// null.
        /// </summary>
        public override BaseGame SetupNewGame(GameState gs, GameRequest req, int numTeams = 0)
        {
            BaseGame ret = null;

            try
            {
                ret = SetupNewGameInner(gs, req, numTeams);
            }
            catch (Exception ex)
            {
                gs.Log(ex.Message + " -- " + ex.StackTrace);
            }
            return ret;
        }

        /// <summary>
        /// Reserve positions on a 0..2 grid, later scaled by (size - 1) * coordinate / 2. Corners
        /// come first, so teams 0 and 1 get opposite corners. On an 8 by 8 board, (2, 2) maps to
        /// (7, 7) and (1, 0) maps to (3, 0).
        /// </summary>
        public IList<Domain.Loc> GetStashPositions(GameState gs)
        {
            IList<Domain.Loc> ret = new List<Domain.Loc>();

            ret.Add(new Domain.Loc(0, 0));
            ret.Add(new Domain.Loc(2, 2));
            ret.Add(new Domain.Loc(2, 0));
            ret.Add(new Domain.Loc(0, 2));

            ret.Add(new Domain.Loc(1, 0));
            ret.Add(new Domain.Loc(1, 2));
            ret.Add(new Domain.Loc(0, 1));
            ret.Add(new Domain.Loc(2, 1));

            return ret;
        }



        /// <summary>
        /// Builds a new game with 2 to 4 teams. Each team starts with default names and AI 1. It
        /// then takes a player from the request if one exists at its index; otherwise it gets
        /// local-test or AI settings. Each team receives three queued pieces and a reserve piece.
        /// After that, blocked terrain is added, the first turn is started, the game is saved, and
        /// a stub is added to the character's game list.
        /// </summary>
        public BaseGame SetupNewGameInner(GameState gs, GameRequest request, int numTeams = 0)
        {
            if (gs == null || gs.data == null || request == null)
                return null;

            Domain.Combinat.CombinatGameData data = gs.data as Domain.Combinat.CombinatGameData;
            if (data == null)
                return null;

            if (numTeams < 2) numTeams = 2;
            if (numTeams > 4) numTeams = 4;

            IList<Loc> sg = GetStashPositions(gs);

            Domain.Combinat.CombinatGame game = new Domain.Combinat.CombinatGame();

            if (request != null)
            {
                game.GameType = request.RequestType;
            }

            // Shouldn't usually hit this, but to be safe.
            game.Id = Domain.HashUtils.NewGuid();
            // The id starts as a new GUID. For game types other than AI_Game and Offline_Online it
            // is replaced by the user id or LocalGameId, and a non-empty request id overrides
            // both.
            if (game.GameType != GameRequestType.AI_Game && game.GameType != GameRequestType.Offline_Online)
            {
                if (gs.user != null && gs.user.Id != "LocalUserId" && !string.IsNullOrEmpty(gs.user.Id))
                    game.Id = gs.user.Id;
                else
                    game.Id = "LocalGameId";
            }

            game.CurrentTurn = 0;
            game.Turns = new List<Domain.BaseTurn>();
            game.CurrentPieces = new List<Domain.BasePiece>();
            game.Teams = new List<Domain.BaseTeam>();
            game.BaseDataId = 1;
            game.GameType = Domain.GameRequestType.Local_AI;
            game.Teams = new List<Domain.BaseTeam>();

            if (!string.IsNullOrEmpty(request.Id))
                game.Id = request.Id;
            game.GameType = request.RequestType;

            Domain.Combinat.CombinatTeam team = null;
            int seedPiece = 0;

            IUserService userService = gs.fact.GetInstance<IUserService>();
            ICharacterService chService = gs.fact.GetInstance<ICharacterService>();

            for (int i = 0; i < numTeams; i++)
            {
                team = new Domain.Combinat.CombinatTeam();
                game.Teams.Add(team);
                team.Id = i;
                team.UserId = "Team" + i + "Id";
                team.Name = "Team " + i;
                team.AIId = 1;
                team.SkinId = 0;

                GameRequestPlayer grp = request.GetPlayerAtIndex(i);

                // Local game - human player
                if (grp != null)
                {
                    team.UserId = grp.Id;
                    team.Name = grp.Name;
                    team.AIPlayer = false;
                    // The requested skin comes from the player's Data string. On the server the
                    // user and character are loaded from storage; on a client the current ones are
                    // used. An unparsable value, or a skin missing from the character's skin list,
                    // falls back to skin 1.
                    int parsedSkin = 0;
                    int.TryParse(grp.Data, out parsedSkin);
                    team.SkinId = parsedSkin;

                    bool skinFound = false;
                    // Check to make sure they unlocked this skin
                    User tmpUser = null;
                    Character userChar = null;
                    if (gs.IsServer)
                    {
                        tmpUser = userService.Load(team.UserId, gs.repoFact);
                    }
                    else
                    {
                        tmpUser = gs.user;
                    }

                    if (tmpUser != null && tmpUser.Chars != null)
                    {
                        if (gs.IsServer)
                        {
                            userChar = chService.Load(tmpUser.Chars.CurrId, gs.repoFact);
                        }
                        else
                        {
                            userChar = gs.ch;
                        }

                        if (userChar != null)
                        {
                            IList<Skin> sList = GetSkinList(gs, game, userChar);
                            if (sList != null)
                            {
                                foreach (Skin skn in sList)
                                {
                                    if (skn.Id == team.SkinId)
                                    {
                                        skinFound = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    if (!skinFound)
                    {
                        team.SkinId = 1;
                    }
                }
                else
                {
                    if (request.RequestType == GameRequestType.Test_Local)
                    {
                        team.UserId = gs.user.Id;
                        team.AIPlayer = false;
                        team.SkinId = 0;
                        team.AIId = 1;
                    }
                    else if (request.RequestType == GameRequestType.Local_AI)
                    {
                        team.AIPlayer = true;

                        // Local_AI opponents pick a random skin, which is kept only if it has a
                        // positive id and a file prefix.
                        if (gs.data != null && gs.data.Skins != null && gs.data.Skins.Count > 0)
                        {
                            Skin sk = gs.data.Skins[gs.rand.Next(gs.data.Skins.Count)];
                            if (sk != null && sk.Id > 0 && !string.IsNullOrEmpty(sk.FileNamePrefix))
                            {
                                team.SkinId = sk.Id;
                            }
                        }
                    }
                }

                // A skin with a positive ExtraId selects the team's AI record; an AIId of 0 falls
                // back to 1.
                Skin sk2 = gs.data.Get<Skin>(team.SkinId);
                if (sk2 != null && sk2.ExtraId > 0)
                {
                    Domain.Combinat.CombinatGameData cgd = gs.data as Domain.Combinat.CombinatGameData;
                    if (cgd != null)
                    {
                        Domain.Combinat.CombinatAI ai = cgd.Get<Domain.Combinat.CombinatAI>(sk2.ExtraId);
                        if (ai != null)
                        {
                            team.AIId = ai.Id;
                        }
                    }
                }

                if (team.AIId == 0)
                {
                    team.AIId = 1;
                }

                // Slot 0 starts at level 1 and slots 1 and 2 at level 2. The value named pType is
                // passed as the level, while the type is fixed at 1.
                for (int p = 0; p < 3; p++)
                {
                    int pType = p == 0 ? 1 : 2;
                    team.SetNextPiece(gs, p, CreateNewPiece(gs, game, 1, team.Id, pType, 0, -1, -1, p));
                }

                Domain.Combinat.CombinatPiece piece = null;

                // Each team's reserve is a type 5 piece at level 7 on its stash position;
                // seedPiece, which is 0 here, is its upgrade count.
                Domain.Loc loc = new Domain.Loc(1, 1);
                if (sg != null && sg.Count >= i)
                    loc = sg[i];

                    int pType2 = 7;
                    piece = CreateNewPiece(gs, game, 5, i, pType2, seedPiece,
                        (game.BoardWidth - 1) * loc.X / 2, (game.BoardHeight - 1) * loc.Y / 2);

                game.CurrentPieces.Add(piece);

                // Moves are computed after the reserve is added, since CalcMovesRemaining counts
                // only live on-board pieces.
                team.MovesRemaining = CalcMovesRemaining(gs, game, team.Id);
                game.MovesTaken = 0;
            }


            AddBlockedSpaces(gs, game);

            NextTurn(gs, game);
            SaveGame(gs, game, true);

            if (gs.ch != null)
            {
                if (gs.ch.CurrentGames == null)
                {
                    gs.ch.CurrentGames = new List<BaseGameStub>();
                }

                BaseGameStub bgs = CopyStub(game);
                if (bgs != null)
                {
                    AddCurrentGameStub(gs, bgs);
                    if (gs.rs != null)
                        gs.rs.AddResult(new Result() { Ok = true, Name = "AddCurrentGameStub", Data = bgs });
                }
            }

            return game;
        }

        /// <summary>
        /// Marks about BlockedCellChance of the board as terrain 2, choosing among empty valid
        /// cells by selection sampling. Each cell is taken with probability remaining-to-pick over
        /// remaining candidates, which yields exactly numCells cells when enough candidates exist.
        /// With 2 to pick from 4 candidates, the first is taken if Next(4) returns 0 or 1.
        /// ConnectMap runs afterwards.
        /// </summary>
        public bool AddBlockedSpaces(GameState gs, Domain.Combinat.CombinatGame game)
        {
            if (gs == null || gs.fact == null || game == null)
                return false;

            Domain.Combinat.CombinatBaseData gdata = GetBaseData(gs, game);
            if (gdata == null)
                return false;

            if (game.Terrain == null)
                return false;

            int numCells = (int)(game.BoardWidth * game.BoardHeight * gdata.BlockedCellChance);
            int numUnknown = 0;
            int i2 = 0;
            int j2 = 0;
            Domain.Combinat.CombinatPiece piece = null;

            // Set up initial unknowns
            for (i2 = 0; i2 < game.BoardWidth; i2++)
            {
                for (j2 = 0; j2 < game.BoardHeight; j2++)
                {
                    piece = game.GetPieceAt(i2, j2) as Domain.Combinat.CombinatPiece;
                    if (piece == null && game.IsValidPosition(i2, j2, false))
                    {
                        numUnknown++;
                    }
                }
            }

            // Decrement the amount as you see how many blocked index
            // Algorithm - for square i with b blocked squares until now
            // b/i = blocked board squares / total board squares
            for (i2 = 0; i2 < game.BoardWidth; i2++)
            {
                for (j2 = 0; j2 < game.BoardHeight; j2++)
                {
                    piece = game.GetPieceAt(i2, j2) as Domain.Combinat.CombinatPiece;
                    if (piece == null && game.IsValidPosition(i2, j2, false))
                    {
                        if (gs.rand.Next(numUnknown) < numCells)
                        {
                            game.SetTerrainAt(i2, j2, 2);// block it off
                            numCells--;
                        }

                        numUnknown--;
                    }
                }
            }

            ConnectMap(gs, game);

            return true;
        }

        /// <summary>
        /// Repeatedly converts cells to terrain 1 until a search spreading from the first terrain-1
        /// cell in the lower-right quarter reaches at least numBlocked - 1 cells. Each round
        /// prefers a candidate that touches both reached and unreached terrain-1 cells, so it joins
        /// two regions. Failing that, it takes a cell touching an unreached one, and failing that,
        /// any candidate. A null search result resets all terrain to 1.
        /// </summary>
        public bool ConnectMap(GameState gs, Domain.Combinat.CombinatGame game)
        {
            if (gs == null || gs.fact == null || game == null)
                return false;

            if (game.CurrentPieces == null)
                game.CurrentPieces = new List<BasePiece>();

            if (game.Terrain == null)
                return true;

            IList<Loc> unknowns = new List<Loc>();

            BoardService board = gs.fact.GetInstance<BoardService>();

            int numBlocked = 0;
            int numNotBlocked = 0;
            int firstI = -1;
            int firstJ = -1;

            for (int i = 0; i < game.BoardWidth; i++)
            {
                for (int j = 0; j < game.BoardHeight; j++)
                {
                    // The counts treat terrain value 1 as numBlocked and every other value as a
                    // candidate for conversion.
                    if (game.GetTerrainAt(i, j) != 1)
                    {
                        numNotBlocked++;
                        unknowns.Add(new Loc(i, j));
                    }
                    else
                    {
                        numBlocked++;

                        if (firstI < 0 && firstJ < 0 && i >= game.BoardWidth / 2 && j >= game.BoardHeight / 2)
                        {
                            firstI = i;
                            firstJ = j;
                        }
                    }
                }
            }

            IList<Loc> all = null;
            bool success = true;
            do
            {
                success = true;
                // Adjacency data is cleared before each search, because terrain may have changed
                // since the previous one.
                game.ClearAdjacencyData();
                // The radius of (width + height) * 3 / 2 steps bounds how far the region search
                // spreads; on an 8 by 8 board it is 24.
                all = board.GetAdjacentSpaces(game, firstI, firstJ, (game.BoardWidth + game.BoardHeight) * 3 / 2, false, game.GridType);

                if (all == null)
                {
                    ClearTerrainBlocks(game);
                    return true;
                }

                // Finish - no islands
                if (all.Count < numBlocked - 1)
                {
                    success = false;

                    if (numNotBlocked < 1)
                    {
                        return true;
                    }

                    IList<Loc> validUnknowns = new List<Loc>();
                    IList<Loc> hold = new List<Loc>();

                    for (int i = 0; i < unknowns.Count; i++)
                    {
                        Loc loc = unknowns[i];

                        game.ClearAdjacencyData();

                        IList<Loc> adjs = board.GetAdjacentSpaces(game, loc.X, loc.Y, 1, false, game.GridType);
                        if (adjs == null)
                            continue;

                        bool found = false;
                        bool otherGotThere = false;
                        for (int j = 0; j < adjs.Count; j++)
                        {
                            Loc loc2 = adjs[j];
                            if (game.GetTerrainAt(loc2.X, loc2.Y) != 1)
                                continue;

                            bool yes = false;
                            for (int a = 0; a < all.Count; a++)
                            {
                                Loc loc3 = all[a];
                                if (loc3.X == loc2.X && loc3.Y == loc2.Y)
                                {
                                    otherGotThere = true;
                                    yes = true;
                                    break;
                                }
                            }

                            if (!yes)
                            {
                                found = true;
                                break;
                            }
                        }

                        // hold gets candidates where a reached terrain-1 neighbour was seen before
                        // the first unreached one. validUnknowns gets every candidate with an
                        // unreached terrain-1 neighbour.
                        if (otherGotThere & found)
                        {
                            hold.Add(loc);
                        }

                        if (found)
                        {
                            validUnknowns.Add(loc);
                        }
                    }

                    if (hold.Count > 0)
                    {
                        int idx = gs.rand.Next(hold.Count);
                        Loc rem = hold[idx];
                        unknowns.Remove(rem);
                        game.SetTerrainAt(rem.X, rem.Y, 1);
                        numBlocked++;
                        numNotBlocked--;
                    }
                    else
                    {
                        // When no candidate touches an unreached cell, any remaining candidate may
                        // be converted.
                        if (validUnknowns.Count < 1)
                            validUnknowns = unknowns;

                        int idx = gs.rand.Next(validUnknowns.Count);
                        Loc rem = validUnknowns[idx];
                        unknowns.Remove(rem);
                        game.SetTerrainAt(rem.X, rem.Y, 1);
                        numBlocked++;
                        numNotBlocked--;
                    }
                }
            } while (!success);

            return true;
        }

        /// <summary>
        /// Sets every cell on the board to terrain 1.
        /// </summary>
        public void ClearTerrainBlocks(Domain.Combinat.CombinatGame game)
        {
            if (game == null || game.Terrain == null)
                return;

            for (int i = 0; i < game.BoardWidth; i++)
            {
                for (int j = 0; j < game.BoardHeight; j++)
                {
                    game.SetTerrainAt(i, j, 1);
                }
            }
        }

        /// <summary>
        /// Creates a piece and records a PieceCreate move with piecePos as its argument; the piece
        /// is not added to the board or to a queue. A pieceId below 1 takes game.NextPieceId and
        /// advances it. Upgrades go through SetUpgrades, which can level the piece and run
        /// CombinePieces at (x, y), before health is set to the full maximum. A null game or state
        /// returns a blank piece.
        /// </summary>
        public Domain.Combinat.CombinatPiece CreateNewPiece(GameState gs, Domain.Combinat.CombinatGame game, int ptype,
            int teamId, int level, double upgrades, int x, int y, int piecePos = 0, int pieceId = 0)
        {
            if (game == null || gs == null)
                return new Domain.Combinat.CombinatPiece();

            Domain.Combinat.CombinatPiece piece = new Domain.Combinat.CombinatPiece();
            piece.Id = pieceId;
            if (piece.Id < 1)
            {
                piece.Id = game.NextPieceId++;
            }
            piece.PieceType = ptype;
            piece.TeamId = teamId;
            piece.Level = level;
            piece.X = x;
            piece.Y = y;
            SetUpgrades(piece, upgrades, game, gs);
            piece.MaxHealth = GetMaxHealth(piece, gs, game);
            piece.CurrHealth = piece.MaxHealth;

            piece.Redraw(gs);

            piece.MovesRemaining = GetNumPieceMoves(gs, game, piece);

            AddMove(gs, game, piece.TeamId, piece.Id, piece.X, piece.Y, piece.Level, 
                (int)Domain.Combinat.CombatActionType.PieceCreate, piecePos.ToString());

            return piece;
        }

        /// <summary>
        /// Upgrades needed per level: the base data value (12 if base data is absent) plus the AI's
        /// value, never below 4.
        /// </summary>
        public int GetUpgradesToLevelUp(GameState gs, Domain.Combinat.CombinatGame game, int teamId)
        {
            int ret = 12;
            
            if (gs == null || game == null)
                return ret;

            Domain.Combinat.CombinatBaseData baseData = GetBaseData(gs, game);
            Domain.Combinat.CombinatAI tai = GetTeamAI(gs, game, teamId);

            if (baseData != null)
            {
                ret = baseData.UpgradesForLevelUp;
            }

            if (tai != null)
                ret += tai.UpgradesForLevelUp;

            if (ret < 4)
                ret = 4;

            return ret;
        }

        /// <summary>
        /// Sets a piece's upgrades and converts them to levels when they exceed the threshold.
        /// Pieces whose helper refuses upgrades are left untouched. Negative values become 0, and
        /// levels above 15 are first cut to 15. The check is strict: with a threshold of 12,
        /// exactly 12 upgrades stay as upgrades, while 25 become two extra levels with 1 left over.
        /// </summary>
        public void SetUpgrades(Domain.Combinat.CombinatPiece piece, double upgrades, Domain.Combinat.CombinatGame game, GameState gs)
        {
            if (piece == null || game == null || gs == null)
                return;

            ICombinatPieceHelper helper = GetHelper(gs, piece.PieceType) as ICombinatPieceHelper;

            if (!helper.CanBeUpgraded(piece, game, gs))
                return;

            if (upgrades < 0)
                upgrades = 0;

            if (piece.Level > 15)
                piece.Level = 15;

            int curHealth = piece.MaxHealth;
            piece.Upgrades = upgrades;

            int upToLvlUp = GetUpgradesToLevelUp(gs, game, piece.TeamId);
            if (piece.Upgrades > upToLvlUp)
            {
                while (piece.Upgrades >= upToLvlUp)
                {
                    piece.Upgrades -= upToLvlUp;
                    piece.Level++;
                }

                // After a level-up the piece may match neighbours of its new level, so a real
                // combine runs at its cell before it is healed to full and given fresh moves.
                CombinePieces(gs, piece.X, piece.Y, game, true, piece.Id, false, 1);

                CalcStatsOnLevelUp(piece, gs, game);
            }
            else
            {
                // Without a level-up, current health moves by the change in maximum health, so the
                // amount missing stays the same.
                piece.MaxHealth = GetMaxHealth(piece, gs, game);
                piece.CurrHealth += piece.MaxHealth - curHealth;
                piece.Redraw(gs);
            }
        }

        /// <summary>
        /// Level-ups fully heal the piece and reset its moves.
        /// </summary>
        public void CalcStatsOnLevelUp(Domain.Combinat.CombinatPiece piece, GameState gs, Domain.Combinat.CombinatGame game)
        {
            if (piece == null || gs == null || game == null)
                return;

            piece.MaxHealth = GetMaxHealth(piece, gs, game);
            piece.CurrHealth = piece.MaxHealth;

            piece.MovesRemaining = GetNumPieceMoves(gs, game, piece);
            piece.Redraw(gs);
        }

        /// <summary>
        /// Adds combat upgrades, boosted by the summed bonus multipliers when that sum is positive;
        /// 2 upgrades with a total bonus of 0.5 become 3. Zero or negative amounts do nothing.
        /// </summary>
        public void AddCombatUpgrades(Domain.Combinat.CombinatPiece piece, double upgrades, Domain.Combinat.CombinatGame game, GameState gs)
        {
            if (piece == null || game == null || gs == null || upgrades <= 0)
                return;

            Domain.Combinat.CombinatBaseData gdata = GetBaseData(gs, game);
            Domain.Combinat.CombinatAI tai = GetTeamAI(gs, game, piece.TeamId);

            double upgradesPay = 0;
            if (gdata != null)
            {
                upgradesPay += gdata.UpgradeCombatIncreaseBonusMult;
            }

            if (tai != null)
                upgradesPay += tai.UpgradeCombatIncreaseBonusMult;

            if (upgradesPay > 0)
            {
                upgrades *= 1 + upgradesPay;
            }

            SetUpgrades(piece, piece.Upgrades + upgrades, game, gs);
        }

        /// <summary>
        /// Sets a team's skin once: only while SkinId is 0, and only to a skin in the current
        /// character's list. The skin may switch the team's AI. All team pieces, queued ones
        /// included, then get a recomputed maximum health and are healed to full.
        /// </summary>
        public override void SetSkinId(GameState gs, BaseGame igame, int skinId, int teamId)
        {
            if (igame == null || gs == null || gs.fact == null || gs.ch == null || gs.data == null)
                return;

            Domain.Combinat.CombinatGame game = igame as Domain.Combinat.CombinatGame;
            if (game == null)
                return;

            Domain.Combinat.CombinatTeam tm = game.GetTeamById(teamId) as Domain.Combinat.CombinatTeam;
            if (tm == null)
                return;

            // Once it's set at the beginning of the game it's set.
            if (tm.SkinId > 0)
                return;

            IList<Skin> skins = GetSkinList(gs, game, gs.ch);
            if (skins == null)
                return;

            bool skinFound = false;
            foreach (Skin skn in skins)
            {
                if (skn.Id == skinId)
                {
                    skinFound = true;
                    break;
                }
            }

            if (!skinFound)
                return;

            tm.SkinId = skinId;

            IList<BasePiece> pieces = GetAllTeamPieces(game, teamId);
            if (pieces == null)
                return;

            Skin ss = gs.data.Get<Skin>(tm.SkinId);

            if (ss != null && ss.ExtraId > 0)
            {
                Domain.Combinat.CombinatGameData cgd = gs.data as Domain.Combinat.CombinatGameData;
                if (cgd != null)
                {
                    Domain.Combinat.CombinatAI ai = cgd.Get<Domain.Combinat.CombinatAI>(ss.ExtraId);
                    if (ai != null)
                    {
                        tm.AIId = ai.Id;
                    }
                }
            }

            if (tm.AIId == 0)
            {
                tm.AIId = 1;
            }

            foreach (BasePiece bp in pieces)
            {
                Domain.Combinat.CombinatPiece cp = bp as Domain.Combinat.CombinatPiece;
                if (cp == null)
                    continue;

                cp.MaxHealth = GetMaxHealth(cp, gs, game);
                cp.CurrHealth = cp.MaxHealth;
                cp.Redraw(gs);
            }
        }

        /// <summary>
        /// Appends the AI name in brackets. An empty base name becomes Team n, numbered from 1.
        /// </summary>
        public override string GetTeamName(GameState gs, BaseGame game, int teamId)
        {
            string ret = base.GetTeamName(gs, game, teamId);

            if (string.IsNullOrEmpty(ret))
                return "Team " + (teamId + 1);

            Domain.Combinat.CombinatAI tai = GetTeamAI(gs, game, teamId);
            if (tai == null)
                return ret;

            return ret + " [" + tai.Name + "]";
        }

        public override bool PlayerFinishGame(GameState gs, string gameId, string winner, GameRequestType gameType, string data)
        {
            if (!base.PlayerFinishGame(gs, gameId, winner, gameType, data))
                return false;

            return true;
        }

        /// <summary>
        /// Reward fraction based on pieces created: (NextPieceId - 5) / PiecesPlacedForMaxReward,
        /// with the divisor at least 50, clamped to 0..1. NextPieceId 30 with a divisor of 50 gives
        /// 0.5.
        /// </summary>
        public override double GetFinishGameRewardScale(GameState gs, BaseGame game)
        {
            if (gs == null || game == null)
                return 0;

            Domain.Combinat.CombinatGameData cData = gs.data as Domain.Combinat.CombinatGameData;
            if (cData == null)
                return 0;

            float piecesPer = 50;
            if (gs.data != null)
                piecesPer = cData.PiecesPlacedForMaxReward;

            if (piecesPer < 50)
                piecesPer = 50;

            float ret = ((game.NextPieceId - 5) / piecesPer);
            if (ret > 1)
                ret = 1;

            if (ret < 0)
                ret = 0;

            return ret;
        }

        /// <summary>
        /// A team has lost when none of its active pieces is the type 5 reserve, or when the
        /// arguments or its piece list are missing.
        /// </summary>
        public override bool HasLostGame(GameState gs, BaseGame game, BaseTeam team)
        {
            if (gs == null || game == null || team == null)
                return true;

            IList<BasePiece> pieces = GetActiveTeamPieces(game, team.Id);
            int reserveCount = 0;

            if (pieces == null)
                return true;

            foreach (Domain.BasePiece pp in pieces)
            {
                Domain.Combinat.CombinatPiece piece = pp as Domain.Combinat.CombinatPiece;
                if (piece.PieceType == 5)//reserve
                {
                    reserveCount++;
                    break;
                }
            }

            return reserveCount < 1;
        }

        /// <summary>
        /// Builds the tutorial game from space-separated numbers: width, height, teams, block and
        /// queue level, then for each team i a move count at index 2i + 5 and reserve health at
        /// index 2i + 6. For "6 6 2 1 2 5 30 8", team 0 gets 5 moves and a reserve with 30 health,
        /// and team 1 gets 8 moves. Sizes are clamped to 3..8, teams to 2..4, and block to 1.
        /// </summary>
        public override BaseGame SetupTutorialGame(GameState gs, string args)
        {
            if (Common.Params.GSBad(gs)) return null;

            int bWidth = 8;
            int bHeight = 8;
            int numTeams = 2;
            int block = 1;
            int moves = 1;

            if (string.IsNullOrEmpty(args))
                args = "";

            string[] splitArgs = args.Split(' ');
            if (splitArgs.Length >= 1)
                int.TryParse(splitArgs[0], out bWidth);
            if (splitArgs.Length >= 2)
                int.TryParse(splitArgs[1], out bHeight);
            if (splitArgs.Length >= 3)
                int.TryParse(splitArgs[2], out numTeams);
            if (splitArgs.Length >= 4)
                int.TryParse(splitArgs[3], out block);
            if (splitArgs.Length >= 5)
                int.TryParse(splitArgs[4], out moves);
            if (bWidth < 3) bWidth = 3;
            if (bHeight < 3) bHeight = 3;
            if (bWidth > 8) bWidth = 8;
            if (bHeight > 8) bHeight = 8;
            if (numTeams < 2) numTeams = 2;
            if (numTeams > 4) numTeams = 4; // Hard code this for now until more UI changes happen.
            if (block < 1) block = 1;
            if (block > 1) block = 1;
            if (moves < 1) moves = 1;

            Domain.Combinat.CombinatGame game = new Domain.Combinat.CombinatGame(bWidth, bHeight, block);
            game.Id = "TutorialGame";
            game.MovesRemaining = 10;
            game.GameType = GameRequestType.Tutorial;
            for (int i = 0; i < numTeams; i++)
            {
                Domain.Combinat.CombinatTeam tm = new Domain.Combinat.CombinatTeam();
                tm.Id = i;
                if (i > 0)
                    tm.AIPlayer = true;

                // Team 0 is human. AI and skin ids are i + 1, capped at 2.
                tm.AIId = Math.Min(2, i + 1);
                tm.SkinId = Math.Min(2, i + 1);
                tm.UserId = "Team" + i + "Id";
                game.Teams.Add(tm);

                tm.MovesRemaining = 10;
                if (splitArgs.Length > 2 * i + 5)
                {
                    int mcount = 10;
                    int.TryParse(splitArgs[2 * i + 5], out mcount);
                    if (mcount > 0)
                    {
                        tm.MovesRemaining = mcount;
                    }
                }

                int pAmount = 0;
                if (splitArgs.Length > 2 * i + 6)
                {
                    int.TryParse(splitArgs[2 * i + 6], out pAmount);
                }

                Domain.Combinat.CombinatPiece piece = null;

                Domain.Loc loc = new Domain.Loc(1, 1);
                IList<Loc> sg = GetStashPositions(gs);
                if (sg != null && sg.Count >= i)
                    loc = sg[i];

                int pType2 = 7;
                piece = CreateNewPiece(gs, game, 5, i, pType2, 0,
                    (game.BoardWidth - 1) * loc.X / 2, (game.BoardHeight - 1) * loc.Y / 2);

                if (pAmount > 0)
                {
                    piece.CurrHealth = pAmount;
                }
                game.CurrentPieces.Add(piece);

                // All three queued pieces use the moves value as their level.
                for (int j = 0; j < 3; j++)
                {
                    int pType = moves;
                    tm.SetNextPiece(gs, j, CreateNewPiece(gs, game, 1, tm.Id, pType, 0, -1, -1, j));
                }
            }

            return game;
        }

        /// <summary>
        /// Adds a piece described by up to 20 space-separated numbers: type, team, level, upgrades,
        /// x, y, id and start health. Unparsable or absent values are 0, and id 0 takes the game's
        /// next id. Off-board coordinates put the piece in the team's first empty queue slot;
        /// otherwise it joins the board.
        /// </summary>
        public override void AddTutorialPiece(GameState gs, BaseGame gameIn, string args)
        {
            Domain.Combinat.CombinatGame game = gameIn as Domain.Combinat.CombinatGame;
            if (Common.Params.GSBad(gs) || game == null || string.IsNullOrEmpty(args))
                return;

            double[] piecevals = new double[20];
            string[] vals = args.Split(' ');
            for (int i = 0; i < vals.Length; i++)
            {
                if (i >= piecevals.Length)
                    continue;

                double tmp = 0;
                double.TryParse(vals[i], out tmp);
                piecevals[i] = tmp;
            }

            int pos = 0;
            int pieceType = (int)piecevals[pos++];
            int teamId = (int)piecevals[pos++];
            int level = (int)piecevals[pos++];
            double ups = piecevals[pos++];
            int x = (int)piecevals[pos++];
            int y = (int)piecevals[pos++];
            int pieceId = (int)piecevals[pos++];
            if (pieceId == 0)
                pieceId = game.GetNextPieceId();

            int piecePos = 0;
            int startHealth = (int)piecevals[pos++];
            
            Domain.Combinat.CombinatPiece piece = CreateNewPiece(gs, game, pieceType, teamId, level, ups, x, y, piecePos, pieceId);

            if (x < 0 || y < 0 || x >= game.BoardWidth || y >= game.BoardHeight)
            {
                Domain.Combinat.CombinatTeam team = game.GetTeamById(teamId) as Domain.Combinat.CombinatTeam;
                if (team.NextPieces != null)
                {
                    for (int i = 0; i < team.NextPieces.Length; i++)
                    {
                        if (team.NextPieces[i] == null)
                        {
                            team.SetNextPiece(gs, i, piece);
                            break;
                        }
                    }
                }
            }
            else
            {
                if (game.CurrentPieces == null)
                    game.CurrentPieces = new List<BasePiece>();

                game.CurrentPieces.Add(piece);
            }

            if (piece == null)
                return;

            if (startHealth > 0)
                piece.CurrHealth = startHealth;

        }


        #region ui stuff

        /// <summary>
        /// Chooses a background frame from progress toward the next level. Progress is upgrades
        /// over the threshold plus 0.33 over the threshold, times 12, truncated and zero-padded.
        /// For example, 6 of 12 gives (0.5 + 0.0275) * 12 = 6.33, so the result is Piece_Back_06.
        /// The game is read from gs.game.
        /// </summary>
        public string GetBGImageName(GameState gs, Domain.BasePiece piece)
        {
            if (gs == null)
                return GetBGImageName(gs, "00");

            // more gets less circled
            int movesPerCircles = 12;
            int upgradesToLevelUp = 12;

            Domain.Combinat.CombinatGame cnet = gs.game as Domain.Combinat.CombinatGame;
            
            if (gs == null || piece == null || cnet == null || gs.fact == null)
                return GetBGImageName(gs, "00");
            
            CombinatService service = gs.fact.GetInstance<CombinatService>();

            upgradesToLevelUp = service.GetUpgradesToLevelUp(gs, cnet, piece.TeamId);

            Domain.Combinat.CombinatPiece p = piece as Domain.Combinat.CombinatPiece;
            if (p == null)
                return GetBGImageName(gs, "00");
            
            //percent towards level up
            if (upgradesToLevelUp < 1)
                upgradesToLevelUp = 1;

            double percComp = (1.0 * p.Upgrades / upgradesToLevelUp);

            percComp += 0.33 / upgradesToLevelUp;

            int percCol = (int)(percComp * movesPerCircles);

            string numText = percCol.ToString();
            if (percCol < 10)
                numText = "0" + numText;

            return GetBGImageName(gs, numText);
        }

        /// <summary>
        /// Prefixes the frame index with Piece_Back_, using 00 when the index is empty.
        /// </summary>
        public string GetBGImageName(GameState gs, string indexStr)
        {
            if (string.IsNullOrEmpty(indexStr))
                indexStr = "00";

            return "Piece_Back_" + indexStr;
        }
        /// <summary>
        /// Builds the skin image key from a prefix (dog when empty) and a rank clamped to 1..8 and
        /// zero-padded; for example, prefix cat at rank 3 gives AB cat cat_image_03. Returns an
        /// empty string when the factory or settings are missing.
        /// </summary>
        public string GetAnimalSkinName(GameState gs, string prefix, int rank)
        {
            if (string.IsNullOrEmpty(prefix))
                prefix = "dog";

            if (rank < 1)
                rank = 1;

            if (rank > 8)
                rank = 8;

            string rankStr = rank.ToString();
            if (rank < 10)
                rankStr = "0" + rankStr;

            if (gs == null || gs.fact == null || gs.settings == null)
                return "";

            IArtService artService = gs.fact.GetInstance<IArtService>();
            string artPre = artService.GetArtURLPrefix(gs);
            string tmp = artPre + prefix + "_image_" + rankStr + ".png";

            tmp = "AB " + prefix + " " + prefix + "_image_" + rankStr;

            return tmp;
        }

        /// <summary>
        /// Maps a piece to its team skin's image at rank (level - 1) / LevelsPerSkinRank + 1,
        /// capped at MaxSkinRank; level 7 with 3 levels per rank gives rank 3. Reserve pieces use
        /// Piece_Stash. Missing data falls back to the dog image at rank 1.
        /// </summary>
        public string GetAnimalImageName(GameState gs, BaseGame game, BasePiece piece)
        {
            string skinFilePrefix = "dog";

            if (gs == null || gs.data == null || gs.fact == null || gs.data.Skins == null
                || piece == null || game == null)
                return GetAnimalSkinName(gs, skinFilePrefix, 1);

            Domain.Combinat.CombinatGame cnet = game as Domain.Combinat.CombinatGame;
            if (cnet == null || piece.PieceType == 5)
            {
                IArtService artService = gs.fact.GetInstance<IArtService>();
                return "Piece_Stash";
            }

            Domain.Combinat.CombinatTeam team = game.GetTeamById(piece.TeamId) as Domain.Combinat.CombinatTeam;
            if (team == null)
                return GetAnimalSkinName(gs, skinFilePrefix, 1);

            Domain.Skin skin = gs.data.Get<Domain.Skin>(team.SkinId);

            if (skin == null || string.IsNullOrEmpty(skin.FileNamePrefix))
            {
                return GetAnimalSkinName(gs, skinFilePrefix, 1);
            }

            Domain.Combinat.CombinatGameData dt = gs.data as Domain.Combinat.CombinatGameData;
            if (dt == null)
                return GetAnimalSkinName(gs, skinFilePrefix, 1);

            Domain.Combinat.CombinatBaseData bd = dt.GetData(cnet.BaseDataId);
            if (bd == null)
                return GetAnimalSkinName(gs, skinFilePrefix, 1);
            
            int lpr = 1;
            
            if (bd.LevelsPerSkinRank > 0)
                lpr = bd.LevelsPerSkinRank;
            int numSets = (piece.Level - 1) / lpr + 1 ;

            if (numSets > bd.MaxSkinRank)
                numSets = bd.MaxSkinRank;

            if (numSets < 0)
                numSets = 0;
            
            return GetAnimalSkinName(gs, skin.FileNamePrefix, numSets);
        }
        #endregion
    }
}
