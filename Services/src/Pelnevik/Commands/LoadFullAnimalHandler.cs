/*
 * Handles the LoadFullAnimal result: on success the animal is added to the player's own full
 * animals and the AnimalShow screen opens on it.
 */
using Domain;
using Domain.Pelnevik;

using Common;
using Common.Repo;

namespace Services.Pelnevik.Commands
{
  public class LoadFullAnimalHandler : IResultHandler, ISetupDictionary
  {
    public object GetKey()
    {
      return "LoadFullAnimal";
    }

    public bool HandleResult(GameState gs, Result res)
    {
      if (gs == null || res == null) return false;
      // A failed result returns false before either step runs.
      if (!res.Ok)
      {
        return false;
      }
      var cs = gs.fact.GetInstance<ClientUserAnimalService>();
      cs.AddMyFullAnimal(gs, res.Data as AnimalFull);
      
      var ss = gs.fact.GetInstance<IScreenService>();
      ss.ShowScreen(gs, "AnimalShow", true, res.Data);
      
      return res.Ok;
    }
  }
}
