/*
 * Reacts to an "AddFullAnimal" result: when the result succeeds, it passes the returned AnimalFull
 * to ClientUserAnimalService.AddMyFullAnimal, which adds it to the client's own animals.
 */
using Common;
using Domain;
using Domain.Pelnevik;
using Services.Rpg;

namespace Services.Pelnevik.Commands
{
    public class AddFullAnimalHandler : IResultHandler
    {
        public object GetKey()
        {
            return "AddFullAnimal";
        }

        public bool HandleResult(GameState gs, Result res)
        {
            if (gs == null || res == null)
                return false;

            // A failed result leaves the client's animals untouched and returns false.
            if (!res.Ok)
            {
                return false;
            }

            ClientUserAnimalService animalService = gs.fact.GetInstance<ClientUserAnimalService>();

            animalService.AddMyFullAnimal(gs, res.Data as AnimalFull);

            return res.Ok;
        }
    }
}
