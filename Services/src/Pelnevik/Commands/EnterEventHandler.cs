/*
 * Handles the EnterEvent result by setting a status text on the EventShow screen and returning
 * res.Ok.
 */
using Domain;
using Domain.Pelnevik;

using Common;
using Common.Repo;

namespace Services.Pelnevik.Commands
{
  public class EnterEventHandler : IResultHandler, ISetupDictionary
  {
    public object GetKey()
    {
      return "EnterEvent";
    }

    public bool HandleResult(GameState gs, Result res)
    {
      if ((gs == null) || (gs.fact == null) || res == null) return false;

      var rs = "";

      // Failure means Ok is false or no data came back; the server message is shown, or a default
      // when it is null or empty.
      if (!res.Ok || res.Data == null)
      {
        rs = res.Msg;
        if (string.IsNullOrEmpty(rs))
        {
          rs = "Failed to enter event";
        }
      }
      else
      {
        rs = "Event Entered";
      }

      var ss = gs.fact.GetInstance<IScreenService>();
      ss.SetText(gs, "EventShow", "ErrorText", rs);

      return res.Ok;
    }
  }
}
