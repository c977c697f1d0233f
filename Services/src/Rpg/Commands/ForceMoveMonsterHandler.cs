/*
 * The result's Msg names the monster and Data carries a StubWorldObject, applied through
 * UpdateWorldObject with its last flag true, unlike UpdatePlayerPositionHandler's false. Any
 * missing piece or failed result returns true with no change.
 */
using Common;
using Domain;
using Domain.Rpg;
using Services.Rpg;

namespace Services.Rpg.Commands
{
public class ForceMoveMonsterHandler : IResultHandler
{
    public object GetKey()
    {
        return "ForceMoveMonster";
    }

	public bool HandleResult(GameState gs, Result res)
    {
        if (gs == null || res == null) return false;
        if (!res.Ok) return true;
        string monId = res.Msg;
        if (string.IsNullOrEmpty(monId))
        {
            return true;
        }
        
        IMonsterGenService monServ = gs.fact.GetInstance<IMonsterGenService>();
        IWorldMonster mon = monServ.FindMonster(gs, monId);
        if (mon == null) return true;
        
        StubWorldObject swo = res.Data as StubWorldObject;
        if (swo == null) return true;
        monServ.UpdateWorldObject(gs, mon, swo, true);
		return true;
    }
}
}
