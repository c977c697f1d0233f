/*
 * Keeps the client-side list gs.fullAnimals of the user's full animals. Adding replaces any entry
 * with the same animal id in place, while removal and lookup each act on the first entry with that
 * id.
 */
using System;

using Domain;
using Domain.Rpg;
using Domain.Pelnevik;

namespace Services.Pelnevik {
public class ClientUserAnimalService : IService {

    public bool AddMyFullAnimal(GameState gs, AnimalFull animal) {
        if(gs == null || animal == null || animal.Data == null) {
            return false;
        }

        if(animal.Data.OwnerId != gs.user.DatabaseId) {
            return false;
        }

        // The old position is found before removal so the replacement takes it. With [A,B,C],
        // updating B first gives [A,C], then inserting at 1 gives [A,B',C]. When the old entry was
        // last, as with [A,B] updating B, index 1 equals the new Count of 1, so the animal is
        // appended instead.
        int index = -1;
        if(gs.fullAnimals != null) {
            for(int k = 0; k < gs.fullAnimals.Count; ++k)
            {
                if(gs.fullAnimals[k].Data.Id == animal.Data.Id)
                {
                    index = k;
                    break;
                }
            }
        }

        RemoveMyFullAnimalById(gs, animal.Data.Id);

        if(gs.fullAnimals == null) {
            gs.fullAnimals = new System.Collections.Generic.List<AnimalFull>();
        }

        if(index < 0 || !(index < gs.fullAnimals.Count))
        {
            gs.fullAnimals.Add(animal);
        }
        else {
            gs.fullAnimals.Insert(index, animal);
        }

        return true;
    }

    public bool RemoveMyFullAnimalById(GameState gs, long animalId) {
        if(gs.fullAnimals == null) {
            return false;
        }

        for(int i = 0; i < gs.fullAnimals.Count; ++i) {
            if(gs.fullAnimals[i].Data != null && gs.fullAnimals[i].Data.Id == animalId) {
                gs.fullAnimals.RemoveAt(i);
                return true;
            }
        }

        return false;
    }

    public AnimalFull GetMyFullAnimal(GameState gs, long animalId) {
        if(gs == null || gs.fullAnimals == null ){
            return null;
        }

        for(int i = 0; i < gs.fullAnimals.Count; ++i) {
            if(gs.fullAnimals[i].Data != null && gs.fullAnimals[i].Data.Id == animalId) {
                return gs.fullAnimals[i];
            }
        }

        return null;
    }
}
}
