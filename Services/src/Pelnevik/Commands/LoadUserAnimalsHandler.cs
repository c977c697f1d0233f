/*
 * Handles the LoadUserAnimals result by opening the AnimalList screen on the result data as given,
 * whatever its type.
 */
using Domain;
using Domain.Pelnevik;

using Common;
using Common.Repo;

namespace Services.Pelnevik.Commands
{
  public class LoadUserAnimalsHandler : IResultHandler, ISetupDictionary
  {
    public object GetKey()
    {
      return "LoadUserAnimals";
    }

    public bool HandleResult(GameState gs, Result res)
    {
      if (gs == null || res == null) return false;

      var ss = gs.fact.GetInstance<IScreenService>();
      ss.ShowScreen(gs, "AnimalList", true, res.Data);

      // True is returned once state and result are present, whatever the result's Ok value.
      return true;
    }
  }
}
