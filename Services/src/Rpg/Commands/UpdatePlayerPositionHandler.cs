/*
 * Applies the StubWorldObject in Data to the monster whose id is in Msg, with UpdateWorldObject's
 * last flag false. Unknown monsters, missing data and updates for this client's own character are
 * dropped.
 */
using Common;
using Domain;
using Domain.Rpg;
using Services.Rpg;

namespace Services.Rpg.Commands
{
public class UpdatePlayerPositionHandler : IResultHandler
{
    public object GetKey()
    {
        return "UpdatePlayerPosition";
    }

	public bool HandleResult(GameState gs, Result res)
    {
        if (gs == null || res == null || gs.fact == null) return false;
        string monId = res.Msg;
        StubWorldObject pd = res.Data as StubWorldObject;
        IMonsterGenService monServ = gs.fact.GetInstance<IMonsterGenService>();
        IWorldMonster mon = monServ.FindMonster(gs, monId);
        if (mon == null) return true;
        if (pd == null) return true;
        MyPointF pos = mon.GetPos();

        if (gs.ch != null && gs.ch.Id == monId)
        {
            // skip our own position updates
            return true;
        }
		monServ.UpdateWorldObject(gs, mon, pd, false);
		return true;

    }
}
}
