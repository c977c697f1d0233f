/*
 * Derives an animal's level as floor(sqrt(Exp/10)) + 1: Exp 250 gives 6, Exp 0 gives 1, and a
 * missing gs or animal gives 1.
 */
using System;

using Domain;
using Domain.Rpg;
using Domain.Pelnevik;

namespace Services.Pelnevik {
public class AnimalService : IAnimalService {
    public int GetLevel(GameState gs, Animal a) {
        if(gs == null || a == null) {
            return 1;
        }
        return (int)(Math.Sqrt((double)(a.Exp/10)) + 1);
    }
}
}
