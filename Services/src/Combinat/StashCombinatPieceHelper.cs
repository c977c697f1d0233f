/*
 * Gives piece type 5, named Stash, its numbers for the base helper's calculations. It is displayed
 * with level "?", has movement speed and move count of 1, costs 3 to convert and reports the MOVE
 * movement type. It has no defense radius and refuses split, combine, upgrade and delete. Its
 * retaliation multiplier is 1.0 and its attack-upgrade multiplier is 0.5. Maximum health and
 * damage pass through GetDifficultyScaling, which changes them only for AI teams in single-player
 * Combinat games.
 */
using Domain;
using Domain.Combinat;

namespace Services.Combinat
{
    public class StashCombinatPieceHelper : BaseCombinatPieceHelper
    {
        public override int GetPieceType()
        {
            return 5;
        }

        public override int GetConvertMoveCost()
        {
            return 3;
        }

        public override int GetMovementSpeed(CombinatPiece piece, CombinatGame game, GameState gs)
        {
            return 1;
        }

        public override int GetMoveCount(CombinatPiece piece, BaseGame game, GameState gs)
        {
            return 1;
        }

        public override double RetaliateDamageMultiplier(CombinatPiece piece, CombinatGame game, GameState gs)
        {
            return 1.0;
        }

        public override string GetName()
        {
            return "Stash";
        }

        public override bool CanBeSplit(CombinatPiece piece, CombinatGame game, GameState gs)
        {
            return false;
        }

        public override bool CanBeCombined(CombinatPiece piece, CombinatGame game, GameState gs)
        {
            return false;
        }

        public override bool CanBeUpgraded(CombinatPiece piece, CombinatGame game, GameState gs)
        {
            return false;
        }

        public override bool CanBeDeleted(CombinatPiece piece, CombinatGame game, GameState gs)
        {
            return false;
        }

        public override double OnAttackUpgradeMultiplier(CombinatPiece piece, CombinatGame game, GameState gs)
        {
            return 0.5;
        }

        public override string GetDisplayLevel(CombinatPiece piece)
        {
            return "?";
        }

        /// <summary>
        /// Returns 1.0 unless the game is SINGLE_PLAYER_COMBINAT and the piece's team is an AI
        /// player; then it returns 0.2 + 0.02 × score, capped at 2.0. A score of 0 gives 0.2, so AI
        /// stashes start weaker than the base value; 10 gives 0.4, and 90 or more gives 2.0.
        /// </summary>
        private double GetDifficultyScaling(CombinatPiece piece, 
            GameState gs, BaseGame game)
        {
            if (gs == null || gs.fact == null || game == null)
                return 1.0;
            if (piece == null)
                return 1.0;

            if (game.GameType != GameRequestType.SINGLE_PLAYER_COMBINAT)
                return 1.0;

            BaseTeam team = game.GetTeamById(piece.TeamId);
            if (!team.AIPlayer)
                return 1.0;

            double pcnt = 0.25;
            IScoreService ss = gs.fact.GetInstance<IScoreService>();
            long score = ss.GetScore(gs, 20);

            pcnt = 0.2 + (0.02 * score);
            if (pcnt > 2.0)
                pcnt = 2.0;
            return pcnt;
        }

        public override int GetMaxHealth(CombinatPiece piece, CombinatGame game, GameState gs)
        {
            // The cast truncates: base health 50 at scaling 0.4 gives 20, and at scaling 0.2 base
            // 4 gives 0.
            return (int)(base.GetMaxHealth(piece, game, gs) * 
                GetDifficultyScaling(piece, gs, game) * 1.0);
        }

        public override GameMovement MoveType()
        {
            return GameMovement.MOVE;
        }

        public override int GetDamage(CombinatPiece piece, CombinatGame game, GameState gs, GameMovement moveType)
        {
            int status = base.GetDamage(piece, game, gs, moveType) * 20 / 20;
            // Truncated like health: base damage 7 at scaling 0.5 gives 3.
            return (int)(status * GetDifficultyScaling(piece, gs, game));
        }

        public override int GetDefenseRadius(CombinatPiece piece, CombinatGame game, GameState gs, GameMovement moveType)
        {
            if (moveType == GameMovement.MOVE)
                return 0;

            return 0;
        }
    }
}
