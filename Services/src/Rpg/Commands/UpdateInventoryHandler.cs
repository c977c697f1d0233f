/*
 * Acknowledges UpdateInventory results without acting, returning false only when the game state or
 * result is null.
 */
using Common;
using Domain;
using Domain.Rpg;
using Services.Rpg;

namespace Services.Rpg.Commands
{
public class UpdateInventoryHandler : IResultHandler
{
    public object GetKey()
    {
        return "UpdateInventory";
    }

	public bool HandleResult(GameState gs, Result res)
    {
        if (gs == null || res == null) return false;
        return true;
    }
}
}
