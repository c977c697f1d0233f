/*
 * Handles the NameAnimal result: the returned animal's name is applied through
 * AnimalNamingService, or the AnimalShow NameMessage field shows the error.
 */
using Domain;
using Domain.Pelnevik;

using Common;
using Common.Repo;

namespace Services.Pelnevik.Commands
{
  public class NameAnimalHandler : IResultHandler, ISetupDictionary
  {
    public object GetKey()
    {
      return "NameAnimal";
    }

    public bool HandleResult(GameState gs, Result res)
    {
      if ((gs == null) || (gs.fact == null) || res == null) return false;

      var ss = gs.fact.GetInstance<IScreenService>();

      var af = res.Data as AnimalFull;
      // Ok is not checked; an empty result returns true after showing the message or the default
      // text.
      if (af == null || af.Data == null)
      {
        if (string.IsNullOrEmpty(res.Msg))
        {
          res.Msg = "Naming error";
        }
        ss.SetText(gs, "AnimalShow", "NameMessage", res.Msg);
        return true;
      }

      // The name passed on is the one held in the returned animal, so the service gets the
      // server's value.
      var  n = af.Data.Name;

      var cs = gs.fact.GetInstance<AnimalNamingService>();
      cs.NameAnimal(gs, af.Data, n);

      return res.Ok;
    }
  }
}
