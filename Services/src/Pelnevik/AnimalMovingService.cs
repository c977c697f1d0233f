/*
 * Commands that put the player on an owned animal and toggle an animal's INTHEWILD flag. Both load
 * the animal through IAnimalDataService and refuse animals the user doesn't own. Riding changes
 * only the PelnevikCharacter, while moving saves the animal.
 */
using Domain;
using Domain.Pelnevik;
using Common;

namespace Services.Pelnevik {
public class AnimalMovingService : IService {

    /// <summary>
    /// Records the ride on the character, queues a RideAnimal update carrying the animal id, and
    /// returns monster data pairing the character's Id with the animal. The animal itself isn't
    /// saved.
    /// </summary>
    public Result RideAnimalComm(GameState gs, Command comm) {
        if(Params.Bad(gs,comm)) return Params.Failure(gs,comm);
        long animalId = comm.GetLong("animalid");
        if(animalId < 1) {
            return new Result("Missing animal id", false);
        }

        IAnimalDataService ads = gs.fact.GetInstance<IAnimalDataService>();

        Animal animal = ads.LoadSimple(gs, animalId);
        if(animal == null) {
            return new Result("Missing animal", false);
        }

        if(animal.OwnerId != gs.user.DatabaseId) {
            return new Result("This isn't your animal", false);
        }

        PelnevikCharacter vc = gs.ch as PelnevikCharacter;
        if(vc == null) {
            return new Result("Not correct game to ride animals", false);
        }

        vc.CurrentRidingAnimalId = animalId;

        System.Collections.Generic.Dictionary<string,string> comm2 =
                new System.Collections.Generic.Dictionary<string,string>();

        comm2["animalid"] = animalId.ToString();
        vc.AddUpdateCommand("RideAnimal" , null , comm2);

        PelnevikMonsterGenData gd = new PelnevikMonsterGenData() {
            Id = vc.Id,
            Animal = animal
        };

        return new Result() {
            Ok = true,
            Data = gd
        };
    }

    public Result MoveAnimalComm(GameState gs, Command comm) {
        if(Params.Bad(gs,comm)) return Params.Failure(gs,comm);
        long animalId = comm.GetLong("animalid");
        if(animalId < 1) return new Result("Missing animal id", true);

        IAnimalDataService ads = gs.fact.GetInstance<IAnimalDataService>();

        Animal animal = ads.LoadSimple(gs, animalId);
        if(animal == null) {
            return new Result("That animal doesn't exist",true);
        }

        if(animal.OwnerId != gs.user.DatabaseId) {
            return new Result("This isn't your animal!",true);
        }

        // The flag is toggled, so each call flips the animal between states. INTHEWILD animals get
        // no turns in AnimalUpdateService and are left out of the ranch fallback in
        // PelnevikAddMonsterService.
        if(animal.HasFlag(Animal.INTHEWILD)) {
            animal.RemoveFlags(Animal.INTHEWILD);
        } else {
            animal.AddFlags(Animal.INTHEWILD);
        }

        if(ads.Save(gs, animal)) {
            return new Result("Animal Moved", true);
        } else {
            return new Result("Animal failed to move", true);
        }
    }

    /// <summary>
    /// Checks only presence and ownership and leaves the flag unchanged.
    /// </summary>
    public bool MoveAnimal(GameState gs, Animal animal) {
        if(gs != null && gs.user != null && animal != null && gs.user.DatabaseId == animal.OwnerId) {
            return true;
        } else {
            return false;
        }
    }

}
}
