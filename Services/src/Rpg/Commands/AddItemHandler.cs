/*
 * Handles AddItem results by passing the result's Data, cast to ItemWorldGenData, to the item
 * generation service, returning false only without a game state or result.
 */
using Common;
using Domain;
using Domain.Rpg;
using Services.Rpg;

namespace Services.Rpg.Commands
{
public class AddItemHandler : IResultHandler
{
    public object GetKey()
    {
        return "AddItem";
    }

	public bool HandleResult(GameState gs, Result res)
    {
        if (gs == null || res == null) return false;
        ItemWorldGenData iwgd = res.Data as ItemWorldGenData;
        IItemGenService itemGenServ = gs.fact.GetInstance<IItemGenService>();
		itemGenServ.CreateWorldItem(gs, iwgd, null);
		return true;
    }
}
}
