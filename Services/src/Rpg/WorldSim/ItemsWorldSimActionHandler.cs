/*
 * Answers world sim actions for key 2: HandleAction returns false when OkWorldSimGameState rejects
 * the state or the action is null, otherwise true with nothing changed.
 */
using Domain;
using Domain.Rpg;

namespace Services.Rpg.WorldSim
{
    public class ItemsWorldSimActionHandler : IWorldSimActionHandler, ISetupDictionary
    {
        public object GetKey()
        {
            return 2;
        }

        public bool HandleAction(WorldSimGameState gs, WorldSimAction act)
        {
            if (!WorldSimService.OkWorldSimGameState(gs) || act == null) return false;

            return true;
        }
    }
}
