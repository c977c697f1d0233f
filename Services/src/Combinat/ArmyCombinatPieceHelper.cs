/*
 * Army piece rules: piece type 1, ground movement and a conversion move cost of 1. All other
 * behaviour comes from the base helper.
 */
using Domain;
using Domain.Combinat;

namespace Services.Combinat
{
	public class ArmyCombinatPieceHelper : BaseCombinatPieceHelper, ICombinatPieceHelper
	{
		public override int GetPieceType ()
		{
			return 1;
		}
		
		public override GameMovement MoveType ()
		{
			return GameMovement.Army;
		}

		public override int GetConvertMoveCost ()
		{
			return 1;
		}

		/// <summary>
		/// An army piece has no defense radius, whatever piece, game or movement type is passed.
		/// </summary>
		public override int GetDefenseRadius (CombinatPiece piece, CombinatGame game, GameState gs, GameMovement moveType)
        {
            return 0;
        }
	}
}
