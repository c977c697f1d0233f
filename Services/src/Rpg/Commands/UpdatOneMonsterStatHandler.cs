/*
 * Handles the "UpdateOneMonsterStat" result. It looks up the monster whose name is in res.Msg and
 * replaces one of its stat objects with the Stat in res.Data. A missing monster, data object or
 * stat ends the call with true and changes nothing.
 */
using Domain;
using Domain.Rpg;


namespace Services.Rpg.Commands
{
    //Handles update on a client of a damage dealt to monster by another player
    public class UpdatOneMonsterStatHandler : IResultHandler
    {
        public object GetKey() { return "UpdateOneMonsterStat"; }
        public bool HandleResult(GameState gs, Result res)
        {
            if (gs == null || res == null || gs.fact == null)
            {
                return false;
            }

            IMonsterGenService mgs = gs.fact.GetInstance<IMonsterGenService>();
            IWorldMonster wm = mgs.FindMonster(gs, res.Msg);

            if (wm == null)
            {
                return true;
            }

            IMonster m = wm.DataObject;

            if (m == null)
            {
                return true;
            }

            Stat s = res.Data as Stat;
            if (s == null)
            {
                return true;
            }

            m.ReplaceStatObject(s);

            // Player characters are also found through the monster service, so when the updated
            // entity is an RpgCharacter the HUD is told to refresh.
            if (m is RpgCharacter)
            {
                gs.Dispatch("HUD", null);
            }

            return true;
        }
    }
}
