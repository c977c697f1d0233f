using Common;
using Domain;
using Domain.Rpg;
using Services.Rpg;

namespace Services.Rpg.Commands
{
public class ExitZoneHandler : IResultHandler
{
    public object GetKey()
    {
        return "ExitZone";
    }

	/// <summary>
	/// Destroys the exiting monster, if it is found, and always dispatches "onexitzone", even when
	/// no monster matched.
	/// </summary>
	public bool HandleResult(GameState gs, Result res)
    {
        if (gs == null || res == null) return false;
        IMonsterGenService monServ = gs.fact.GetInstance<IMonsterGenService>();
        IWorldMonster mon = monServ.FindMonster(gs, res.Msg);
		if (mon != null) 
		{
			gs.Log("Destroy monster: " + res.Msg + " on exit ");
			monServ.Destroy(gs, mon);
		}
		
		// let any listeners know we are leaving the zone
		// they can ask us for our position/zone to see what it was anyway
		gs.Dispatch("onexitzone", null);
		return true;

    }
}
}
