/*
 * Logs the id from the result's Msg, finds the monster with that id and destroys it through the
 * monster generation service; an unknown id is logged but otherwise ignored.
 */
using Common;
using Domain;
using Domain.Rpg;
using Services.Rpg;

namespace Services.Rpg.Commands
{
public class RemovePlayerFromZoneHandler : IResultHandler
{
    public object GetKey()
    {
        return "RemovePlayerFromZone";
    }

    public bool HandleResult(GameState gs, Result res)
    {
        if (gs == null || res == null) return false;
        string removeId = res.Msg;
        gs.Log("REMOVING CLIENT: " + removeId);
        IMonsterGenService monServ = gs.fact.GetInstance<IMonsterGenService>();
        IWorldMonster removeMon = monServ.FindMonster(gs, removeId);
        if (removeMon == null)
        {
            return true;
        }
        
        monServ.Destroy(gs, removeMon);
        return true;
    }
}
}
