using Domain;
using Domain.Rpg;

using System;

namespace Services.Rpg.Commands
{
    /// <summary>
    /// Applies a batch of stat updates for many monsters, one monster per line of the message text.
    /// </summary>
    public class UpdateManyMonsterStatsHandler : IResultHandler
    {
        public object GetKey() {  return "UpdateManyMonsterStats"; }
        public bool HandleResult(GameState gs, Result res)
        {
            // False tells the caller the handler could not run at all, while true means the result
            // was consumed even if nothing changed.
            if (gs == null || res == null || gs.fact == null)
            {
                return false;
            }

            if (res.Msg == null)
            {
                return true;
            }

            // NOTE: We are maintaining two copies of monster objects. One copy is referenced
            // by the owning object (room or player) which is moved everywhere, and the second copy
            // is in lists in gs.data in order to compare against (update) as the player passes by
            // moving monsters.I'Im not sure if it is better to just engineer this so that each monster is
            // just a part of a list on its own object, but that complicates lots of other things like looking
            // for a monster by name during commands for example, so right now we make duplicate objects and update
            // them here.
            string stats = res.Msg;
            // Each line holds a monster name followed by groups of four numbers: stat id, base,
            // scale and current value.
            string[] fullList = stats.Split('\n');
            bool playerStatsUpdated = false;

            IMonsterGenService mgs = gs.fact.GetInstance<IMonsterGenService>();

            for (int i = 0; i < fullList.Length; i++)
            {
                string fullMonsterStatString = fullList[i];

                string[] pieces = fullMonsterStatString.Split(' ');

                // Split always returns at least one element, so a blank line reaches the lookup
                // with an empty name and is skipped when no monster matches.
                if (pieces.Length < 1)
                {
                    continue;
                }

                string monsterName = pieces[0];

                IWorldMonster wm = mgs.FindMonster(gs, monsterName);

                if (wm == null || wm.DataObject == null)
                {
                    continue;
                }

                IMonster m = wm.DataObject;

                // Only character updates need the HUD refreshed, so the refresh is done once after
                // the whole batch.
                if (m is RpgCharacter)
                {
                    playerStatsUpdated = true;
                }

                // Update player stats from server values
                for (int j = 1; j < pieces.Length - 3; j += 4)
                {
                    int statid = 0;
                    // A field that fails to parse becomes zero and is still applied rather than
                    // skipping the stat.
                    int.TryParse(pieces[j], out statid);

                    long basev = 0;
                    long.TryParse(pieces[j + 1], out basev);

                    long scale = 0;
                    long.TryParse(pieces[j + 2], out scale);

                    long curr = 0;
                    long.TryParse(pieces[j + 3], out curr);

                    Stat stat = new Stat() { StatTypeId = statid, Base = basev, Scale = scale, Curr = curr };
                   
                    m.ReplaceStatObject(stat);
                }
            }

            if (playerStatsUpdated)
            {
                // Refresh stats on screen for player - could exclude this if monsters statted moved
                // up to the server.
                gs.Dispatch("HUD", null);
            }
          
            return true;
        }
    }
}
