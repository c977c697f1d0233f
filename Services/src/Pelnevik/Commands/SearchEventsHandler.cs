/*
 * Handles the SearchEvents result by opening the EventList screen on the returned events.
 */
using System.Collections.Generic;

using Domain;
using Domain.Pelnevik;

using Common;
using Common.Repo;

namespace Services.Pelnevik.Commands
{
  public class SearchEventsHandler : IResultHandler, ISetupDictionary
  {
    public object GetKey()
    {
      return "SearchEvents";
    }

    public bool HandleResult(GameState gs, Result res)
    {
      if (gs == null || gs.fact == null || res == null) return false;

      // Data that is not an IList<Event> becomes null through the as-cast, and the screen is still
      // opened with it.
      var ex = res.Data as IList<Event>;

      var ss = gs.fact.GetInstance<IScreenService>();
      ss.ShowScreen(gs, "EventList", true, ex);

      return true;
    }
  }
}
