/*
 * Handles the FindWildAnimal result: the caught animal joins the player's own list, the caught
 * count for its species rises, AnimalShow opens on it, and room monsters holding the old id take
 * the stored id.
 */
using Domain;
using Domain.Pelnevik;
using Services.Pelnevik.ClientServer;

using Common;
using Common.Repo;

namespace Services.Pelnevik.Commands
{
  public class FindWildAnimalHandler : IResultHandler, ISetupDictionary
  {
    public object GetKey()
    {
      return "FindWildAnimal";
    }

    public bool HandleResult(GameState gs, Result res)
    {
      if (gs == null || res == null) return false;
      if (!res.Ok)
      {
        return false;
      }

      var ss = gs.fact.GetInstance<IScreenService>();

      var af = res.Data as AnimalFull;
      // An Ok result without an animal shows the message, or a default, on PlayerShow and returns
      // true.
      if (af == null || af.Data == null)
      {
        if (string.IsNullOrEmpty(res.Msg))
        {
          res.Msg = "Error on creating animal";
        }
        ss.SetText(gs, "PlayerShow", "ErrorText", res.Msg);
        return true;
      }

      var cs = gs.fact.GetInstance<ClientUserAnimalService>();
      cs.AddMyFullAnimal(gs, af);

      var cf = gs.fact.GetInstance<AnimalBreedingService>();
      cf.IncrementCaughtAnimalCount(gs, af.Data.SpeciesTypeId);
      
      ss.ShowScreen(gs, "AnimalShow", true, af);

      var r = gs.room as PelnevikGameRoom;
      if (r != null)
      {
        var  i = 0L;
        // Msg is read as the old id handed to ReplaceAnimalId; when it does not parse, TryParse
        // leaves i at 0 and 0 is passed on.
        long.TryParse(res.Msg, out i);
        r.ReplaceAnimalId(gs, i, af.Data.Id);
      }
      
      return res.Ok;
    }
  }
}
