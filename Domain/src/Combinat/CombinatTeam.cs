/*
 * Combinat team holding three upcoming pieces; SetNextPiece writes a slot, then registers a
 * non-null piece with the board piece service when a game state and its fact are supplied.
 */
using System;

namespace Domain.Combinat
{
	[Serializable]
	public class CombinatTeam : BaseTeam
	{
		public const int NumNextPieces = 3;
		public CombinatPiece[] NextPieces { get; set; }
		public CombinatPiece[] PrevNextPieces { get; set; }

		public int PiecesPlacedPower { get; set; }

		public CombinatTeam()
		{
			NextPieces = new CombinatPiece[NumNextPieces];
			PrevNextPieces = new CombinatPiece[NumNextPieces];
		}

		public CombinatPiece GetNextPiece(int n)
		{
			if (NextPieces != null && n >= 0 && n < NextPieces.Length)
				return NextPieces[n];
			return null;
		}

		public void SetNextPiece(GameState gs, int n, CombinatPiece piece)
		{
			if (NextPieces == null)
				NextPieces = new CombinatPiece[NumNextPieces];
			// The index is checked against NumNextPieces rather than the array's length, so a
			// replaced NextPieces array needs at least three slots.
			if (n < 0 || n >= NumNextPieces)
				return;
			NextPieces[n] = piece;
			if (piece == null)
				return;
			if (gs == null || gs.fact == null)
				return;
			IBoardPieceService bpService = gs.fact.GetInstance<IBoardPieceService>();
			bpService.AddPiece(gs, piece, true);
		}
	}

}
