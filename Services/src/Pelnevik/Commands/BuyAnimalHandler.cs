/*
 * Handles a "BuyAnimal" result by writing either the server's message or a success line into the
 * ErrorText element of the AnimalShow screen; on success it also adds the bought animal to the
 * client's animals.
 */
using Common;
using Domain;
using Domain.Rpg;
using Domain.Pelnevik;
using Services.Rpg;

namespace Services.Pelnevik.Commands
{
    public class BuyAnimalHandler : IResultHandler
    {
        public object GetKey()
        {
            return "BuyAnimal";
        }

        public bool HandleResult(GameState gs, Result res)
        {
            if (gs == null || res == null)
                return false;

            IScreenService screenService = gs.fact.GetInstance<IScreenService>();

            // Any message other than the empty string is shown as a failure, whatever res.Ok says,
            // and the value returned below still comes from res.Ok.
            if (res.Msg != "")
            {
                screenService.SetText(gs, "AnimalShow", "ErrorText", " " + res.Msg);
            }
            else
            {
                AnimalFull fa = res.Data as AnimalFull;

                // The animal is added only when the result carries an AnimalFull with Data, but
                // the success text is shown either way.
                if (fa != null && fa.Data != null)
                {
                    ClientUserAnimalService animalService = gs.fact.GetInstance<ClientUserAnimalService>();

                    animalService.AddMyFullAnimal(gs, res.Data as AnimalFull);
                }

                screenService.SetText(gs, "AnimalShow", "ErrorText", "Animal Purchased!");
            }

            return res.Ok;
        }
    }
}
