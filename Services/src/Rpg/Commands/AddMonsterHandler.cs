/*
 * Creates a monster from the result's MonsterGenData through the monster generation service; a
 * failed result or missing data returns true and creates nothing.
 */
using Common;
using Domain;
using Domain.Rpg;
using Services.Rpg;

namespace Services.Rpg.Commands
{
public class AddMonsterHandler : IResultHandler
{
    public object GetKey()
    {
        return "AddMonster";
    }

	public bool HandleResult(GameState gs, Result res)
    {
        if (gs == null || res == null) return false;
        if (!res.Ok) return true;
        MonsterGenData mgd = res.Data as MonsterGenData;
        if (mgd == null) return true;
        IMonsterGenService monServ = gs.fact.GetInstance<IMonsterGenService>();
        
		monServ.Create(gs, mgd, null);
		return true;
			
    }
}
}
