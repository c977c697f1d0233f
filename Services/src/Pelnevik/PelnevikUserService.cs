using Common;
using Domain;
using Domain.Pelnevik;
using System.Timers;
using Services.Rpg;

namespace Services.Pelnevik
{
    public class PelnevikUserService : RpgUserService<PelnevikUser>
    {
        /// <summary>
        /// A user without a database id is given a new row id first, and the stored row is then
        /// filled in or updated.
        /// </summary>
        protected override void SetupDatabaseUser(GameState gs, User user) // Called when a new non facebook user is created
        {
            if (gs == null || gs.repoFact == null || user == null)
                return;

            IQueryRepository<PelnevikDataUser> userRepo = gs.repoFact.Find<PelnevikDataUser>() as IQueryRepository<PelnevikDataUser>;

            PelnevikDataUser dataUser = null;

            // Ids below 1 count as unassigned.
            if ( user.DatabaseId < 1 ) // This user doesn't have a database id
            {
                user.DatabaseId = (int)userRepo.CreateNewRowId(dataUser, RetirementOwnerId);

                dataUser = new PelnevikDataUser();
            }

            if (dataUser == null)
            {
                dataUser = userRepo.Load(user.DatabaseId.ToString());
            }

            if (dataUser == null)
            {
                dataUser = new PelnevikDataUser();
            }

            dataUser.Id = user.DatabaseId;
            dataUser.UserId = user.Id;
            dataUser.Name = user.Name;
            dataUser.SecondName = user.SecondName;

            userRepo.Save(dataUser);
        }

        public override bool AllowUserCreationFromAccount()
        {
            return true;
        }

        /// <summary>
        /// Owner id for retired horses; the turn updater moves horses to this owner when they
        /// retire.
        /// </summary>
        public const int RetirementOwnerId = 3; // This animals are not part of the game!

        /// <summary>
        /// Gives each new user one starting horse of species 1, breed 68, generation 0.
        /// </summary>
        public override void SetupNewStuff(GameState gs) // This is done as a result of sending the new user command. It has access, so you can load stuff and save it
        {
            if (gs == null ||  gs.user == null || gs.data == null )
                return;

            AnimalBreedingService animalBreedingService = gs.fact.GetInstance<AnimalBreedingService>();

            int newGen = 0;
            int speciesId = 1;
            int breedId = 68;

            Animal horse = animalBreedingService.CreateNewAnimal(gs, gs.user.DatabaseId, gs.user.DatabaseId, speciesId, breedId, newGen, RetirementOwnerId, 4, "");

            if (horse != null)
            {
                IAnimalDataService animalDataService = gs.fact.GetInstance<IAnimalDataService>();
                animalDataService.Save(gs, horse);
            }
        }
    }
}
