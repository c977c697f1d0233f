/*
 * Handles the BuyStud result: a message goes to the AnimalShow error text, otherwise the
 * AnimalBreed screen opens on the result data.
 */
using Domain;
using Domain.Pelnevik;

using Common;
using Common.Repo;

namespace Services.Pelnevik.Commands
{
  public class BuyStudHandler : IResultHandler, ISetupDictionary
  {
    public object GetKey()
    {
      return "BuyStud";
    }

    public bool HandleResult(GameState gs, Result res)
    {
      if (gs == null || res == null) return false;

      var ss = gs.fact.GetInstance<IScreenService>();

      // Only the empty string counts as no message; a null Msg differs from it and also takes this
      // branch.
      if (res.Msg != "")
      {
        ss.SetText(gs, "AnimalShow", "ErrorText", $" {res.Msg}");
        return false;
      }

      ss.ShowScreen(gs, "AnimalBreed", true, res.Data);
      return res.Ok;
    }
  }
}
