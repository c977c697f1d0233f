namespace Domain.Pelnevik
{
	/// <summary>
	/// Bits of Animal.Flags that the monthly turn clears: the action done this turn (training
	/// sets it), and public viewing, which a retiring horse loses.
	/// </summary>
	public enum PelnevikAnimalTag
	{
		CompetedThisTurnTag = AnimalFlags.CompletedAction,
		PubliclyViewableTag = AnimalFlags.PubliclyViewable
	}
}
