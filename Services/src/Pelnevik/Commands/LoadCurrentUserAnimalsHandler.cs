/*
 * Handles the LoadCurrentUserAnimals result by storing the returned list as the state's full
 * animals and then asking AnimalList to show its current data.
 */
using System.Collections.Generic;

using Domain;
using Domain.Pelnevik;

using Common;
using Common.Repo;

namespace Services.Pelnevik.Commands
{
  public class LoadCurrentUserAnimalsHandler : IResultHandler, ISetupDictionary
  {
    public object GetKey()
    {
      return "LoadCurrentUserAnimals";
    }

    public bool HandleResult(GameState gs, Result res)
    {
      if (gs == null || gs.fact == null || res == null) return false;

      var fx = res.Data as IList<AnimalFull>;
      // Data that is not an IList<AnimalFull> leaves the existing list in place; the screen is
      // refreshed either way.
      if (fx != null)
      {
        gs.fullAnimals = fx;
      }

      var ss = gs.fact.GetInstance<IScreenService>();
      ss.ShowScreenData(gs, "AnimalList", "current");

      return true;
    }
  }
}
