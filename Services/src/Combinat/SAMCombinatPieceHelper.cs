/*
 * Gives piece type 3, named SAM, its numbers for the base helper's calculations. Conversion costs
 * 2, it reports the MOVE movement type at a fixed speed of 2, and its maximum health is a quarter
 * of the base value, so base 40 gives 10. It defends a radius of 2 only for ATTACK.
 */
using Domain;
using Domain.Combinat;

namespace Services.Combinat
{
    public class SAMCombinatPieceHelper : BaseCombinatPieceHelper
    {
        public override int GetPieceType()
        {
            return 3;
        }

        public override int GetConvertMoveCost()
        {
            return 2;
        }

        public override GameMovement MoveType()
        {
            return GameMovement.MOVE;
        }

        public override int GetMaxHealth(CombinatPiece piece, CombinatGame game, GameState gs)
        {
            return base.GetMaxHealth(piece, game, gs) / 4;
        }

        public override int GetMovementSpeed(CombinatPiece piece, CombinatGame game, GameState gs)
        {
            return 2;
        }

        public override int GetDamage(CombinatPiece piece, CombinatGame game, GameState gs, GameMovement moveType)
        {
            // The multiplier depends on the movement type. Base damage 5 gives 100 for ATTACK but
            // 1 otherwise, because integer division by 4 rounds down.
            int status = base.GetDamage(piece, game, gs, moveType);
            if (moveType == GameMovement.ATTACK)
                status *= 20;
            else
                status /= 4;
            return status;
        }

        public override string GetName()
        {
            return "SAM";
        }

        public override int GetDefenseRadius(CombinatPiece piece, CombinatGame game, GameState gs, GameMovement moveType)
        {
            if (moveType == GameMovement.ATTACK)
                return 2;

            return 0;
        }
    }
}
