/*
 * Gives piece type 4 its numbers for the base helper's calculations. Conversion costs 7, movement
 * speed is inherited, and it reports the ATTACK movement type. Maximum health and damage are half
 * the base values for every movement type, with integer division, so base 15 gives 7. It has no
 * defense radius.
 */
using Domain;
using Domain.Combinat;

namespace Services.Combinat
{
    public class PlaneCombinatPieceHelper : BaseCombinatPieceHelper
    {
        public override int GetPieceType()
        {
            return 4;
        }

        public override int GetConvertMoveCost()
        {
            return 7;
        }

        public override int GetMovementSpeed(CombinatPiece piece, CombinatGame game, GameState gs)
        {
            return base.GetMovementSpeed(piece, game, gs);
        }

        public override int GetMaxHealth(CombinatPiece piece, CombinatGame game, GameState gs)
        {
            return base.GetMaxHealth(piece, game, gs) / 2;
        }

        public override GameMovement MoveType()
        {
            return GameMovement.ATTACK;
        }

        public override int GetDamage(CombinatPiece piece, CombinatGame game, GameState gs, GameMovement moveType)
        {
            if (moveType == GameMovement.MOVE)
            {
                return base.GetDamage(piece, game, gs, moveType) / 2;
            }

            return base.GetDamage(piece, game, gs, moveType) / 2;
        }

        public override int GetDefenseRadius(CombinatPiece piece, CombinatGame game, GameState gs, GameMovement moveType)
        {
            return 0;
        }
    }
}
