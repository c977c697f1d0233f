/*
 * Handles the RemoveGuildAnimal result by showing any server message as error text on the
 * GuildAnimals screen.
 */
using Domain;
using Domain.Pelnevik;

using Common;
using Common.Repo;

namespace Services.Pelnevik.Commands
{
  public class RemoveGuildAnimalHandler : IResultHandler, ISetupDictionary
  {
    public object GetKey()
    {
      return "RemoveGuildAnimal";
    }

    public bool HandleResult(GameState gs, Result res)
    {
      // Returns false only when the state, its factory or the result is missing; otherwise true,
      // whether or not text was shown.
      if ((gs == null) || (gs.fact == null) || res == null) return false;

      var ss = gs.fact.GetInstance<IScreenService>();
      var ag = res.Data as PelnevikGuildAnimal;

      if (!string.IsNullOrEmpty(res.Msg)) 
      {
        ss.SetText(gs, "GuildAnimals", "ErrorText", res.Msg);
      }
      return true;
    }
  }
}
