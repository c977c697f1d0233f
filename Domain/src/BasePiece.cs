/*
 * Serializable piece state: identity, team, position, previous position, health and moves. It also
 * holds a link to an on-board view object that is not serialized, and redrawing goes through that
 * view.
 */
using System;

namespace Domain
{
	[Serializable]
    public class BasePiece
    {
		/// <summary>
		/// After deserialization this is null until SetBoardPiece is called, so Redraw does nothing
		/// in the meantime.
		/// </summary>
		[NonSerialized]
		private IBoardPiece boardPiece;

        public int Id { get; set; }
        public int TeamId { get; set; }
        public int Level { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int PrevX { get; set; }
        public int PrevY { get; set; }
        public int MovesRemaining { get; set; }
        public int PieceType { get; set; }
        public int CurrHealth { get; set; }
        public int MaxHealth { get; set; }

		public virtual IBoardPiece GetBoardPiece()
        {
			return boardPiece;
        }
		
		public virtual void SetBoardPiece(IBoardPiece bp) { 
			boardPiece = bp;
		}
			
		public virtual bool IsActive() { 
			return true;        
		}
		
		public virtual void Redraw(GameState gs) { 
			if (boardPiece != null) { 
				boardPiece.Redraw(gs);
			}
		}
	}

	class BasePieceHelper
	{ 
		
	}
}
