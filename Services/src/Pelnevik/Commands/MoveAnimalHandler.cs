/*
 * Handles the MoveAnimal result: the returned animal is passed to AnimalMovingService, or, when no
 * animal came back, an error text goes to the AnimalShow screen's NameMessage field.
 */
using Domain;
using Domain.Pelnevik;

using Common;
using Common.Repo;

namespace Services.Pelnevik.Commands
{
  public class MoveAnimalHandler : IResultHandler, ISetupDictionary
  {
    public object GetKey()
    {
      return "MoveAnimal";
    }

    public bool HandleResult(GameState gs, Result res)
    {
      if ((gs == null) || (gs.fact == null) || res == null) return false;

      var ss = gs.fact.GetInstance<IScreenService>();

      var af = res.Data as AnimalFull;
      // The animal is taken from the data of the AnimalFull record.
      var an = af?.Data;
      // Ok is not checked; an empty result returns true after showing the message or the default
      // text.
      if (af == null || af.Data == null)
      {
        if (string.IsNullOrEmpty(res.Msg))
        {
          res.Msg = "Moving error";
        }
        ss.SetText(gs, "AnimalShow", "NameMessage", res.Msg);
        return true;
      }

      // By this point af.Data has been checked, so an is not null.
      var cs = gs.fact.GetInstance<AnimalMovingService>();
      cs.MoveAnimal(gs, an);

      return res.Ok;
    }
  }
}
