namespace Domain
{
	/// <summary>
	/// Which piece, if any, a step needs. NoRequirement has the value zero.
	/// </summary>
	public enum PieceRequired
	{
		NoRequirement,
		NoPiece,
		MyPiece,
		EnemyPiece
	}
}
