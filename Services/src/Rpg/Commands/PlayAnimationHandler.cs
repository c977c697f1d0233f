using System;
using Common;
using Domain;
using Domain.Rpg;
using Services.Rpg;

namespace Services.Rpg.Commands
{
public class PlayAnimationHandler : IResultHandler
{
    public object GetKey()
    {
        return "PlayAnimation";
    }

	/// <summary>
	/// Data is "name [playType [speed [skipAtEnd [equipSlot]]]]", split on spaces. For example,
	/// "Attack Loop 1.5 true Weapon".
	/// </summary>
	public bool HandleResult(GameState gs, Result res)
    {
        // False is returned only when a required input is null; every later path returns true.
        if (gs == null || gs.fact == null || gs.ch == null || res == null) return false;
        IMonsterGenService monServ = gs.fact.GetInstance<IMonsterGenService>();
        // Msg carries the monster id, while Data carries the animation settings.
        string monId = res.Msg;
        string aniName = "";
        string equipSlot = "";
        float speed = 1.0f;
        bool skipAtEnd = false;
        string playType = "Once";
        
        if (res.Data != null)
        {
            // Splitting on single spaces keeps empty entries, so a double space shifts later
            // fields: "Attack  Loop" gives playType "" and a speed parsed from "Loop", which is 0.
            string[] parts = res.Data.ToString().Split(new char[]{' '});
            if (parts.Length > 0)
            {
                aniName = parts[0];
            }
            if (parts.Length > 1)
            {
                playType = parts[1];
            }
            if (parts.Length > 2)
            {
                // Text that does not parse sets speed to 0 and skipAtEnd to false, not to the
                // defaults.
                float.TryParse(parts[2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out speed);
            }
            if (parts.Length > 3)
            {
                // bool.TryParse accepts "true" or "false" in any letter case.
                bool.TryParse(parts[3], out skipAtEnd);
            }
            if (parts.Length > 4)
            {
            	equipSlot = parts[4];
            }
        }
        
        IWorldMonster mon = monServ.FindMonster(gs, monId);
        if (mon != null)
        {
        	// Missing fields keep the defaults above: playType "Once", speed 1, no equip slot,
        	// skipAtEnd false.
        	mon.PlayAnimation(gs, aniName, playType, speed, equipSlot, skipAtEnd);
        }
		// A monster id that matches nothing still returns true, so the caller cannot tell whether
		// anything played.
		return true;
    }
}
}
