/*
 * Handles the TakeAnimalTurn result by showing any server message on the TakeTurn screen's error
 * text when the result is Ok.
 */
using Domain;
using Domain.Pelnevik;

using Common;
using Common.Repo;

namespace Services.Pelnevik.Commands
{
  public class TakeAnimalTurnHandler : IResultHandler, ISetupDictionary
  {
    public object GetKey()
    {
      return "TakeAnimalTurn";
    }

    public bool HandleResult(GameState gs, Result res)
    {
      if (gs == null || res == null) return false;
      if (!res.Ok)
      {
        return false;
      }

      // An Ok result with no message changes nothing on screen; a failed one returns false without
      // showing its message.
      if (!string.IsNullOrEmpty(res.Msg))
      {
        var ss = gs.fact.GetInstance<IScreenService>();
        ss.SetText(gs, "TakeTurn", "ErrorText", res.Msg);
      }

      return res.Ok;
    }
  }
}
