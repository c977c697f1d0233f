/*
 * Handles the FindWildAnimalInWorld result: an animal owned by this user joins the player's full
 * animals, and for any owner the matching monster is removed from the room.
 */
using Domain;
using Domain.Pelnevik;
using Services.Pelnevik.ClientServer;

using Common;
using Common.Repo;

namespace Services.Pelnevik.Commands
{
  public class FindWildAnimalInWorldHandler : IResultHandler, ISetupDictionary
  {
    public object GetKey()
    {
      return "FindWildAnimalInWorld";
    }

    public bool HandleResult(GameState gs, Result res)
    {
      if (gs == null || gs.user == null || gs.fact == null || res == null) return false;

      var af = res.Data as AnimalFull;
      if (af == null || af.Data == null)
      {
        return true; // we don't need to respond in some cases
      }
      
      // The owner is compared with the user's database id, so another player's animal is not added
      // here but still leaves the room below.
      if (af.Data.OwnerId == gs.user.DatabaseId)
      {
        var cs = gs.fact.GetInstance<ClientUserAnimalService>();
        cs.AddMyFullAnimal(gs, af);
      }

      var an = af.Data;
      
      var r = gs.room as PelnevikGameRoom;
      if (r != null)
      {
        // Runs only when the state's room is a PelnevikGameRoom.
        r.RemoveAnimalById(gs, an.Id);
      }
      
      return res.Ok;
    }
  }
}
