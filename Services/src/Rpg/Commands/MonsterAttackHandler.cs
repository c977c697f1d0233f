/*
 * Acknowledges MonsterAttack results without acting: false when game state, factory or result is
 * missing, true otherwise.
 */
using Common;
using Domain;
using Domain.Rpg;
using Services.Rpg;

namespace Services.Rpg.Commands
{
public class MonsterAttackHandler : IResultHandler
{
    public object GetKey()
    {
        return "MonsterAttack";
    }

	public bool HandleResult(GameState gs, Result res)
    {
        if (gs == null || gs.fact == null || res == null) return false;
		return true;
    }
}
}
