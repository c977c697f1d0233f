/*
 * Turns PlayerWasKilled results into messages. Msg is the id of who died and Data, if present, the
 * killer. When that id is this client's character, the player sees a death message and a note
 * about returning to the zone entrance; otherwise the monster is looked up for its name, and an
 * unknown id produces no message.
 */
using Common;
using Domain;
using Domain.Rpg;
using Services.Rpg;

namespace Services.Rpg.Commands
{
public class PlayerWasKilledHandler : IResultHandler
{
    public object GetKey()
    {
        return "PlayerWasKilled";
    }

	public bool HandleResult(GameState gs, Result res)
    {
        if (gs == null || res == null) return false;
        if (!res.Ok) return true;
        string monId = res.Msg;
        if (gs.ch == null)
        {
            // ignore
            return true;
        }
        bool isPlayerOwn = gs.ch.Id == monId;
        string killedBy = "";
        
        if (res.Data != null)
        {
            // Any Data object becomes text through ToString; null Data gives the message without a
            // killer.
            killedBy = res.Data.ToString();
        }

        if (isPlayerOwn)
        {
            if (string.IsNullOrEmpty(killedBy))
            {
                gs.Message("You DIED!");
            }
            else
            {
                gs.Message("You were killed by " + killedBy);
            }

			gs.Message("You have been returned to the zone entrance.");
        }
        else
        {
            IMonsterGenService monServ = gs.fact.GetInstance<IMonsterGenService>();
            IWorldMonster mon = monServ.FindMonster(gs, monId);
            if (mon == null)
            {
                return true;
            }
            if (string.IsNullOrEmpty(killedBy))
            {
                gs.Message(mon.GetName(gs) + " DIED!");
            }
            else
            {
                gs.Message(mon.GetName(gs) + " was killed by " + killedBy);
            }
        }

        return true;
    }
}
}
