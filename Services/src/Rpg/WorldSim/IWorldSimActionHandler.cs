/*
 * Declares a handler that applies one world-simulation action to its game state.
 */
using Domain;
using Domain.Rpg;


namespace Services.Rpg.WorldSim
{
    public interface IWorldSimActionHandler : ISetupDictionary
    {
        bool HandleAction(WorldSimGameState gs, WorldSimAction action);   
    }
}
