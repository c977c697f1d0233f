/*
 * Maps a piece type number to its helper: 2 is tower, 3 is SAM, 4 is plane and 5 is stash. Every
 * other value, including negatives, gets the army helper.
 */
using Domain;

namespace Services.Combinat
{
	public class CombinatPieceHelperFactory : IPieceHelperFactory
	{
		
		public IPieceHelper GetHelper(GameState gs, int type) {
			switch (type) {
			default: // default is soldier
				return new ArmyCombinatPieceHelper ();
			case 4:
				return new PlaneCombinatPieceHelper ();
			case 3:
				return new SAMCombinatPieceHelper ();
			case 2:
				return new TowerCombinatPieceHelper ();
			case 5:
				return new StashCombinatPieceHelper ();
			}
		}
		
	}
}
