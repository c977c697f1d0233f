/*
 * Renames an owned animal. NameAnimalComm accepts names of 3 to 40 characters and saves the
 * change. NameAnimal applies the same ownership rule and the 40-character limit but no minimum, so
 * an empty name passes, and it only sets the name in memory without saving.
 */
using Domain;
using Domain.Pelnevik;

namespace Services.Pelnevik {
public class AnimalNamingService : IService {

    public Result NameAnimalComm(GameState gs, Command comm) {
        if(Common.Params.Bad(gs,comm)) return Common.Params.Failure(gs,comm);
        long animalId = comm.GetLong("animalid");
        if(animalId < 1) {
            return new Result("Missing animal id", true);
        }

        string name = comm.GetVar("name");
        // Both ends are inclusive: 3 and 40 characters pass, 2 and 41 fail.
        if(name == null || name.Length < 3 || name.Length > 40) {
            return new Result("Name must be between 3 and 40 characters.",true);
        }

        IAnimalDataService ads = gs.fact.GetInstance<IAnimalDataService>();

        Animal animal = ads.LoadSimple(gs, animalId);
        if(animal == null) {
            return new Result("That animal doesn't exist",true);
        }

        if(animal.OwnerId != gs.user.DatabaseId) {
            return new Result("This isn't your animal!",true);
        }

        animal.Name = name;

        if(ads.Save(gs, animal)) {
            return new Result("Animal name changed", true);
        } else {
            return new Result("Animal name failed to save", true);
        }
    }

    public bool NameAnimal(GameState gs, Animal animal, string AnimalName) {
        if(gs == null || gs.user == null || animal == null || gs.user.DatabaseId != animal.OwnerId) {
            return false;
        }
        if(AnimalName == null || AnimalName.Length > 40) {
            return false;
        }
        else {
            if(AnimalName != null) {
                animal.Name = AnimalName;
                return true;
            }
        }
        return false;
    }
}
}
