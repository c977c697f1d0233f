using System;

namespace Domain.Combinat
{
	/// <summary>
	/// Kinds of Combinat move, stored as the move's MoveType number and replayed by number in
	/// CombinatUIHandler.ShowNextMove: 1 move, 2 split, 3 place, 4 delete, 6 convert, 7 a queued
	/// piece created. 5 is left to PieceMoveType.NotMoving, the pass.
	/// </summary>
	[Serializable]
	public enum CombatActionType
	{
		PieceMove = 1,
		PieceSplit = 2,
		PiecePlace = 3,
		PieceDelete = 4,
		PieceConvert = 6,
		PieceCreate = 7,
	}
}
