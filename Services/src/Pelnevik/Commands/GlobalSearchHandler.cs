/*
 * Handles the GlobalSearch result by opening the AnimalList screen on the results.
 */
using System.Collections.Generic;

using Domain;
using Domain.Pelnevik;

using Common;
using Common.Repo;

namespace Services.Pelnevik.Commands
{
  public class GlobalSearchHandler : IResultHandler, ISetupDictionary
  {
    public object GetKey()
    {
      return "GlobalSearch";
    }

    public bool HandleResult(GameState gs, Result res)
    {
      if (gs == null || res == null) return false;

      var ss = gs.fact.GetInstance<IScreenService>();

      // Data that is not an IList<Animal>, null included, is replaced by the text none, so the
      // screen gets either a list or that string; true is returned in both cases.
      if (res.Data is IList<Animal>)
      {
        ss.ShowScreen(gs, "AnimalList", true, res.Data);
      }
      else
      {
        res.Data = $"none";
        ss.ShowScreen(gs, "AnimalList", true, res.Data);
      }

      return true;
    }
  }
}
