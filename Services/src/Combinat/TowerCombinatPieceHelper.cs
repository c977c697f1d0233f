/*
 * Piece rules for the tower type. A tower never moves, has five times the base health, attacks in
 * melee, deals no damage on a transform move, and defends at radius 1 only against melee.
 */
using Domain.Combinat;
using Domain;

namespace Services.Combinat
{
    public class TowerCombinatPieceHelper : BaseCombinatPieceHelper
    {
        public override int GetPieceType()
        {
            return (int) CombinatPieceTypes.Tower;
        }
        
        public override int GetConvertMoveCost()
        {
            // Converting a piece into a tower costs 3 moves.
            return 3;
        }

        public override int GetMovementSpeed(CombinatPiece piece, CombinatGame game, GameState gs)
        {
            // Zero speed keeps the tower in place.
            return 0;
        }
        
        public override int GetMaxHealth(CombinatPiece piece, CombinatGame game, GameState gs)
        {
            // Example: if the base maximum health is 10, a tower gets 50.
            return base.GetMaxHealth(piece, game, gs) * 5;
        }
        
        public override GameMovement MoveType()
        {
            return GameMovement.Melee;
        }

        public override int GetDamage(CombinatPiece piece, CombinatGame game, GameState gs, GameMovement moveType)
        {
            // A transform move deals no damage; every other move type uses the base damage.
            if (moveType == GameMovement.Transform)
                return 0;

            return base.GetDamage(piece, game, gs, moveType);
        }

        public override int GetDefenseRadius(CombinatPiece piece, CombinatGame game, GameState gs, GameMovement moveType)
        {
            // The tower covers radius 1 only against melee; every other move type gets 0.
            if (moveType == GameMovement.Melee)
                return 1;

            return 0;
        }
    }
}
