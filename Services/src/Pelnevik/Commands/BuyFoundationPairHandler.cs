/*
 * Handles the BuyFoundationPair result by adding the returned animal to the player's own full
 * animals when the result is Ok.
 */
using Domain;
using Domain.Pelnevik;

using Common;
using Common.Repo;

namespace Services.Pelnevik.Commands
{
  public class BuyFoundationPairHandler : IResultHandler, ISetupDictionary
  {
    public object GetKey()
    {
      return "BuyFoundationPair";
    }

    public bool HandleResult(GameState gs, Result res)
    {
      if (gs == null || res == null) return false;
      if (!res.Ok)
      {
        return false;
      }

      var cs = gs.fact.GetInstance<ClientUserAnimalService>();
      // Data goes through an as-cast, so a value that is not an AnimalFull is passed on as null.
      cs.AddMyFullAnimal(gs, res.Data as AnimalFull);

      return res.Ok;
    }

  }
}
