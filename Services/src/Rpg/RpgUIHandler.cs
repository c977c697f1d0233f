/*
 * Declines both drag gestures for the RPG game: starting a drag and dropping a piece each return
 * false.
 */
using Domain;
using Domain.Rpg;
using Common;

namespace Services.Rpg
{
	public class RpgUIHandler : BaseGameUIHandler
	{
		public  override bool HandleStartDrag(IBoardPiece piece, MyPointF piecePos, Domain.GameState gs, BaseGame game, float screenWidth, float screenHeight)
		{
			return false;
		}
		public  override bool HandleDragDrop(IBoardPiece bp, Domain.GameState gs, BaseGame gameIn, float screenWidth, float screenHeight)
		{
			return false;
		}
	}
}
