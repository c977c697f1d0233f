/*
 * Handles the ReleaseAnimal result: with no message the released animal is dropped from the
 * player's own full animals and a confirmation is shown, otherwise the message is shown instead.
 */
using Domain;
using Domain.Pelnevik;

using Common;
using Common.Repo;

namespace Services.Pelnevik.Commands
{
  public class ReleaseAnimalHandler : IResultHandler, ISetupDictionary
  {
    public object GetKey()
    {
      return "ReleaseAnimal";
    }

    public bool HandleResult(GameState gs, Result res)
    {
      if ((gs == null) || (gs.fact == null) || res == null) return false;

      var ss = gs.fact.GetInstance<IScreenService>();

      if (res.Msg != "")
      {
        ss.SetText(gs, "AnimalShow", "ErrorText", $" {res.Msg}");
      }
      else
      {
        // Data is read as an Animal here, not an AnimalFull; when it is missing, nothing is
        // removed but the confirmation text is still set.
        var an = res.Data as Animal;
        if (an != null)
        {
          var cs = gs.fact.GetInstance<ClientUserAnimalService>();
          cs.RemoveMyFullAnimalById(gs, an.Id);
        }
        ss.SetText(gs, "AnimalShow", "ErrorText", $"Animal Released!");
      }
      return res.Ok;
    }
  }
}
