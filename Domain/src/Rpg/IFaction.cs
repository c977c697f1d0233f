/*
 * Declares a faction category id and an IAffinitySet returned by Reps.
 */
namespace Domain.Rpg
{
	public interface IFaction
	{
		int FactionCategoryId { get; set; }

		IAffinitySet Reps();
	}
}
