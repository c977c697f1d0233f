namespace Domain
{
	/// <summary>
	/// Move types that BaseGameService.OnFinishMove handles itself. NotMoving is 5, the number
	/// PassMove passes when a turn is passed without moving a piece. Attack buries the piece that
	/// made the move; it is 4, the number Combinat's DeletePiece passes
	/// (Domain.Combinat.CombatActionType.PieceDelete), which removes the piece this way. A game's
	/// other move types, passed to OnFinishMove as numbers, must keep clear of these values.
	/// </summary>
	public enum PieceMoveType
	{
		Attack = 4,
		NotMoving = 5
	}
}
