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
		EnemyPiece,
		// Names the protobuf model (ProtoModel) uses for these values.
		None = NoRequirement,
		Triangle = NoPiece,
		Square = MyPiece,
		Circle = EnemyPiece,
	}
}
