/*
 * Entity helper for recipes. Recipes can't be granted as rewards, and CanGetMore is always false.
 * Find returns a recipe by id, but only from game data of type RpgGameData.
 */
using Domain;
using Domain.Rpg;

namespace Services.Entity
{
    public class RecipeHelper : IEntityHelper
    {
        public bool GiveReward(GameState gs, int entityKey, long quantity, bool isMonetized = false)
        {
            //  Should  just discover from item pickups/crafting
            return false;
        }
        public object GetKey()
        {
            return 12;
        }

        //  Just used if reward time uses "none"
        public string GetDataPropertyName()
        {
            return "Recipes"; 
        }
        public bool CanGetMore(GameState gs, int entityKey, long quantity)
        {
            return false;
        }

        public object Find(GameState gs, int id)
        {
            if (gs == null || gs.data == null) return null;

            // Game data of any other type makes the cast yield null, and Find then returns null
            // rather than failing on the Get call.
            var data = gs.data as RpgGameData;

            if (data == null) return null;

            return data.Get<Recipe>(id);

        }
    }
}
