/*
 * Handles the RideAnimal result: the monster service replaces the avatar using the returned
 * generation data, and when the animal is the user's own, the character's riding id is updated.
 */
using Domain;
using Domain.Pelnevik;

using Common;
using Common.Repo;

namespace Services.Pelnevik.Commands
{
  public class RideAnimalHandler : IResultHandler, ISetupDictionary
  {
    public object GetKey()
    {
      return "RideAnimal";
    }

    public bool HandleResult(GameState gs, Result res)
    {
      if (gs == null || gs.fact == null || res == null) return false;

      var mg = res.Data as PelnevikMonsterGenData;
      // Data without Pelnevik generation data or without an animal returns false before the avatar
      // is touched.
      if (mg == null || mg.Animal == null)
      {
        return false;
      }

      var ss = gs.fact.GetInstance<Domain.Rpg.IMonsterGenService>();
      ss.ReplaceAvatar(gs, mg);

      // Another owner's animal, or a state with no user, still changes the avatar but leaves the
      // riding id alone; true is returned either way.
      if (gs.user == null || mg.Animal.OwnerId != gs.user.DatabaseId)
      {
        return true;
      }

      var ch = gs.ch as PelnevikCharacter;
      if (ch != null)
      {
        ch.CurrentRidingAnimalId = mg.Animal.Id;
      }

      return true;
    }

  }
}
