/*
 * Handles the MarketAnimal result: a message is shown as AnimalShow error text and false is
 * returned, otherwise res.Ok is returned.
 */
using Domain;
using Domain.Pelnevik;

using Common;
using Common.Repo;

namespace Services.Pelnevik.Commands
{
  public class MarketAnimalHandler : IResultHandler, ISetupDictionary
  {
    public object GetKey()
    {
      return "MarketAnimal";
    }

    public bool HandleResult(GameState gs, Result res)
    {
      if (gs == null || res == null) return false;

      var ss = gs.fact.GetInstance<IScreenService>();

      // A null Msg differs from the empty string and also takes this branch.
      if (res.Msg != "")
      {
        ss.SetText(gs, "AnimalShow", "ErrorText", $" {res.Msg}");
        return false;
      }

      return res.Ok;
    }
  }
}
