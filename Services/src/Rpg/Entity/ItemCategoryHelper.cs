/*
 * Serves item categories to the entity-helper contract under PropType.ItemCategory and the
 * ItemCategories property name. Find returns the ItemCategory with that id from RpgGameData, or
 * null when state or data is missing. GiveReward grants nothing, and CanGetMore always returns
 * true.
 */
using Common;
using Domain;
using Domain.Rpg;
using Services.Rpg;

namespace Services.Rpg.Entity
{
public class ItemCategoryHelper : IEntityHelper
{
	public bool GiveReward(GameState gs, int entityKey, long quantity, bool isMonetized = false)
    {
        if (gs == null || gs.fact == null) return false;
        return true;
    }
    

    public object GetKey()
    {
        return (int)PropType.ItemCategory;
    }


    public string GetDataPropertyName()
    {
        return "ItemCategories";
    }

    public object Find(GameState gs, int id)
    {
        if (gs == null || gs.data == null) return null;
        RpgGameData gd = gs.data as RpgGameData;
        if (gd == null)
        {
            return null;
        }
        return gd.Get<ItemCategory>(id);
    }
    
    public bool CanGetMore(GameState gs, int entityKey, long quantity)
    {
        return true;
    }
}
}
