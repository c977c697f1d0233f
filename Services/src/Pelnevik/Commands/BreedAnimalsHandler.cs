/*
 * Handles the BreedAnimals result: the new animal is added to the player's own full animals and a
 * success text is set on the AnimalBreed screen.
 */
using Domain;
using Domain.Pelnevik;

using Common;
using Common.Repo;

namespace Services.Pelnevik.Commands
{
  public class BreedAnimalsHandler : IResultHandler, ISetupDictionary
  {
    public object GetKey()
    {
      return "BreedAnimals";
    }

    public bool HandleResult(GameState gs, Result res)
    {
      if (gs == null || res == null) return false;
      // A failed result returns false with no screen change.
      if (!res.Ok)
      {
        return false;
      }

      var ss = gs.fact.GetInstance<IScreenService>();

      var af = res.Data as AnimalFull;
      // An Ok result with no animal still reports on screen, using a default text when the message
      // is empty, and returns true.
      if (af == null || af.Data == null)
      {
        if (string.IsNullOrEmpty(res.Msg))
        {
          res.Msg = "Error on creating animal";
        }
        ss.SetText(gs, "AnimalBreed", "ErrorText", res.Msg);
        return true;
      }

      var cs = gs.fact.GetInstance<ClientUserAnimalService>();
      cs.AddMyFullAnimal(gs, af);

      var fa = cs.GetMyFullAnimal(gs, af.Data.MotherId);

      ss.SetText(gs, "AnimalBreed", "ErrorText", $"Animals succesfully bred!");

      return res.Ok;
    }

  }
}
