/*
 * Handles the ClaimFreeAnimal result by writing to the MainMenu screen's HowToPlayText: the server
 * message when no animal came back, otherwise a riding prompt after the animal is stored.
 */
using Domain;
using Domain.Pelnevik;

using Common;
using Common.Repo;

namespace Services.Pelnevik.Commands
{
  public class ClaimFreeAnimalHandler : IResultHandler, ISetupDictionary
  {
    public object GetKey()
    {
      return "ClaimFreeAnimal";
    }

    public bool HandleResult(GameState gs, Result res)
    {
      if (gs == null || res == null) return false;
      var af = res.Data as AnimalFull;
      var  s = gs.fact.GetInstance<IScreenService>();

      // The branch follows Data alone, not Ok; the value returned is still res.Ok.
      if (af == null)
      {
        s.SetText(gs, "MainMenu", "HowToPlayText", $" {res.Msg}");
      }
      else
      {
        var cs = gs.fact.GetInstance<ClientUserAnimalService>();
        cs.AddMyFullAnimal(gs, af);
        s.SetText(gs, "MainMenu", "HowToPlayText", $"You can go riding now!");
      }
      return res.Ok;
    }
  }
}
