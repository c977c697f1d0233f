namespace Domain
{
	/// <summary>
	/// Score ids by name. Score is the main score that is added to the achievement points:
	/// total wins (ScoreType.TotalWins), a basic score that every game's data gets.
	/// </summary>
	public enum ScoreTypes
	{
		Score = ScoreType.TotalWins
	}
}
