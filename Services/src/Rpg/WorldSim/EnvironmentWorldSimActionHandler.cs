/*
 * Answers world sim actions for key 6: HandleAction returns false when OkWorldSimGameState rejects
 * the state or the action is null, otherwise true without modifying anything.
 */
using Domain;
using Domain.Rpg;

namespace Services.Rpg.WorldSim
{
    public class EnvironmentWorldSimActionHandler : IWorldSimActionHandler, ISetupDictionary
    {
        public object GetKey()
        {
            return 6;
        }

        public bool HandleAction(WorldSimGameState gs, WorldSimAction act)
        {
            if (!WorldSimService.OkWorldSimGameState(gs) || act == null) return false;

            return true;
        }
    }
}
