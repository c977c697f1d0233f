namespace Domain
{
	/// <summary>
	/// Why currency was added, passed as the entity type of CurrencyService.AddCurrency for its
	/// log. Callers that give no reason pass 0, so the reasons start at 1.
	/// </summary>
	public enum AddCurrencyType
	{
		WinGame = 1
	}
}
