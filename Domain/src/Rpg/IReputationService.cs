
/*
 * Declares reputation between factions and lookups from a base item id and faction category id to
 * an item, faction or stub.
 */
namespace Domain.Rpg
{
    public interface IReputationService : IService
    {
		float GetReputationFromTo(GameState gs, IFaction from, IFaction to);

		ICasterIndexedGameItem GetBaseItemFromFaction(GameState gs, int baseItemId, int factionCategoryId);

		IFaction GetFactionFromBaseItem(GameState gs, int baseItemId, int factionCategoryId);

		FactionStub GetStubFromBaseItem(GameState gs, int baseItemId, int factionCategoryId);

		bool IsBaseFactionCategory(int fcid);

	}
}
