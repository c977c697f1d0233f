/*
 * Loads a full user through the generic user data service and attaches that user's animals, loaded
 * by the same database id.
 */
using Common;
using Domain;
using Domain.Pelnevik;

namespace Services.Pelnevik
{
    public class PelnevikUserDataService : UserDataService<PelnevikDataUser, PelnevikDataUserFull>
    {
        public override DataUserFull LoadFullUser(GameState gs, long dbId)
        {
            if (gs == null || gs.fact == null)
                return null;

            // The result is null if the base returns anything other than a PelnevikDataUserFull,
            // because the as-cast then fails.
            PelnevikDataUserFull full = base.LoadFullUser(gs, dbId) as PelnevikDataUserFull;

            if (full != null)
            {
                IAnimalDataService animalService = gs.fact.GetInstance<IAnimalDataService>();
                full.Animals = animalService.LoadUserAnimals(gs, dbId);
            }

            return full;
        }
    }
}
