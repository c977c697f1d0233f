namespace Domain
{
	/// <summary>
	/// Move types that BaseGameService.OnFinishMove handles itself. NotMoving is 5, the number
	/// PassMove passes when a turn is passed without moving a piece. A game's own move types,
	/// passed to OnFinishMove as numbers, must keep clear of these values.
	/// </summary>
	public enum PieceMoveType
	{
		Attack = 1,
		NotMoving = 5
	}
}
