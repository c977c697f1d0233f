/*
 * Runs the monthly turn for one animal owned by the current user. It clears the per-turn
 * competition flag, ages the animal one month, regenerates energy up to the game's cap, retires
 * the animal at 30 years and counts down a pregnancy. Each step appends to a status line in
 * updateMessage, and all changes are made in memory on the passed animal.
 */
using System.Text;
using System.Linq;
using Common;
using Domain;
using Domain.Pelnevik;
using Services.Rpg;


namespace Services.Pelnevik.Update
{
    public class HorsePelnevikAnimalUpdater : IAnimalTurnUpdater
    {
        /// <summary>
        /// Returns 1, the same value SetupNewStuff passes as speciesId for a new user's first
        /// horse.
        /// </summary>
        public object GetKey()
        {
            return 1;
        }

        //In a month 
        public bool Update(GameState gs, SpeciesType species, BreedType breed, Animal animal, StringBuilder updateMessage)
        {
            if (gs == null || animal == null || species == null || breed == null || gs.user == null || animal.OwnerId != gs.user.DatabaseId )
                return false;

            PelnevikGameData vgd = gs.data as PelnevikGameData;
            
            if (vgd == null)
                return false;

            // A null builder is replaced by a local one, so the caller never sees the text written
            // below.
            if (updateMessage == null)
                updateMessage = new StringBuilder();

            //This is the turn the horse ages!
            animal.RemoveFlags((int)PelnevikAnimalTag.CompetedThisTurnTag);

            animal.Age++;

            animal.Energy += vgd.EnergyRegenPerTurn;

            // This is computed after the age increment. With TurnsPerYear 12 the limit is 360
            // months, so an animal aged 350 has 10 months left.
            int monthsTillRetirement = 30 * vgd.TurnsPerYear - animal.Age; // 30 years

            if (gs.user.IsSubscriber(gs)) // Subscribers have faster horse energy regen
            {
                // Integer division: a regen of 10 adds 2 more, and a regen of 3 adds nothing.
                animal.Energy += (short)(vgd.EnergyRegenPerTurn / 4);
            }

            if (animal.Energy > vgd.MaxAnimalEnergy)
            {
                animal.Energy = vgd.MaxAnimalEnergy;
            }

            if (updateMessage != null && animal.Age >= 0)
            {
                updateMessage.Append(animal.Name + " [" + animal.Id + "] is " + animal.Age + " Mo. old; Energy: " + animal.Energy);
            }

            if (monthsTillRetirement <= 0 ) // Retire Horse 
            {
                // A retired animal loses its price and public visibility and passes to
                // RetirementOwnerId, so the owner check at the top skips it on this user's later
                // turns.
                animal.Price = 0;

                if (animal.HasFlag((int)PelnevikAnimalTag.PubliclyViewableTag))
                {
                    animal.RemoveFlags((int)PelnevikAnimalTag.PubliclyViewableTag);
                }

                IAnimalDataService animalService = gs.fact.GetInstance<IAnimalDataService>();

                animal.OwnerId = PelnevikUserService.RetirementOwnerId; // HAPPY RETIREMENT!
		
                updateMessage.Append(" \n Has gone to a Happy Retirement!");
            }
            else // Warn horse is going to retire within a year
            {
                if (monthsTillRetirement <= 12)
                {
                    updateMessage.Append(" \n " + monthsTillRetirement + " month" + (monthsTillRetirement > 1 ? "s" : "") + " away from retirement");
                }
            }

            if (animal.BreedingVal > 0) // Animal is pregnant!
            {
                // The countdown drops by one month each turn, and reaching 0 only reports the
                // birth; no foal is created here.
                animal.BreedingVal--;

                if (animal.BreedingVal > 0)
                {
                    updateMessage.Append(" \n She is " + animal.BreedingVal + " month" + (animal.BreedingVal>1?"s":"") + " away from giving birth");
                }
                else
                {
                    updateMessage.Append("\n She gave birth!");
                }
            }

            // Negative ages get no status line and no closing line break.
            if ( animal.Age >= 0 )
                updateMessage.Append("\n");

            return true;
        }
    }
}
