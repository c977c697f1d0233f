namespace Domain
{
	/// <summary>
	/// Currency type ids of the base currencies (see CurrencyType). Premium is currency 1, the
	/// Tokens kept on the user rather than the character; Exp is currency 3.
	/// </summary>
	public enum CurrencyEnum
	{
		Premium = 1,
		Exp = 3
	}
}
