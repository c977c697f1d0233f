/*
 * Entity helper for item categories. GiveReward accepts any reward and changes no state, and
 * CanGetMore always refuses more. Find returns a category by id only when the game state holds
 * game data of type RpgGameData.
 */
using Domain;
using Domain.Rpg;

namespace Services.Entity
{
    //  ItemCategory is more of a filter for icons and very little else.
    public class ItemCategoryHelper : IEntityHelper
    {
        public bool GiveReward(GameState gs, int entityKey, long quantity, bool isMonetized = false)
        {
            return true;
        }
        public object GetKey()
        {
            return 10;
        }

        public string GetDataPropertyName()
        {
            return "ItemCategories";
        }
        public bool CanGetMore(GameState gs, int entityKey, long quantity)
        {
            return false;
        }

        public object Find(GameState gs, int id)
        {
            if (gs == null || gs.data == null) return null;

            // The as-cast gives null for game data of any other type, so Find returns null in that
            // case instead of throwing.
            var data = gs.data as RpgGameData;

            if (data == null) return null;

            return data.Get<ItemCategory>(id);

        }
    }
}
