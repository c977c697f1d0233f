/*
 * Handles the LoadFullEvent result by opening the EventShow screen on the returned data when the
 * result is Ok.
 */
using Domain;
using Domain.Pelnevik;

using Common;
using Common.Repo;

namespace Services.Pelnevik.Commands
{
  public class LoadFullEventHandler : IResultHandler, ISetupDictionary
  {
    public object GetKey()
    {
      return "LoadFullEvent";
    }

    public bool HandleResult(GameState gs, Result res)
    {
      if (gs == null || res == null) return false;

      // A failed result returns false and leaves the screen unchanged.
      if (!res.Ok)
      {
        return false;
      }

      var ss = gs.fact.GetInstance<IScreenService>();
      ss.ShowScreen(gs, "EventShow", true, res.Data);

      return res.Ok;
    }
  }
}
