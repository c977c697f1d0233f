/*
 * Fills a zone with animal monsters. AddSpecificMonsters picks the animals by zone id and gives
 * each a position. It sends each one as a MoveMonster command to IMonsterGenService.AddMonsterComm
 * and collects the results in gs.rs. CreateMonsterGenData is overridden so the data built here is
 * a PelnevikMonsterGenData that can carry the animal.
 */
using System;
using System.Collections.Generic;

using Domain;
using Domain.Rpg;
using Domain.Pelnevik;

using Services.Rpg;

namespace Services.Pelnevik {
public class PelnevikAddMonsterService : AddMonsterService {

    public override MonsterGenData CreateMonsterGenData() {
        return new PelnevikMonsterGenData();
    }

    public override void AddSpecificMonsters(GameState gs , World world, Zone zone) {
        if(gs == null || gs.user == null || gs.fact == null || gs.repoFact == null || world == null || zone == null) {
            return;
        }

        PelnevikCharacter vc = gs.ch as PelnevikCharacter;
        IAnimalDataService ads = gs.fact.GetInstance<IAnimalDataService>();

        IMonsterGenService mgs = gs.fact.GetInstance<IMonsterGenService>();
        IZoneGenService zgs = gs.fact.GetInstance<IZoneGenService>();

        bool wildGeneration = false;

        IList<Animal> animals = null;

        // Zone 5000 gets no animals. Zone 10000 shows the animals of the user in
        // VisitingRanchOfThisUserDatabaseId when that is another user, preferring
        // gs.visitingAnimals and loading only when that list is empty. Otherwise it shows the
        // user's own animals, falling back to the non-wild ones cached in gs.fullAnimals when the
        // load returns none. Every other zone gets generated wild animals.
        if(zone.Id == 5000) {
            animals = new List<Animal>();
        }
        else if(zone.Id == 10000) {
            if(vc != null && vc.VisitingRanchOfThisUserDatabaseId != 0 &&
                     vc.VisitingRanchOfThisUserDatabaseId != gs.user.DatabaseId) {
                animals = gs.visitingAnimals;
                if(animals == null || animals.Count < 1) {
                    animals = ads.LoadUserAnimals(gs, vc.VisitingRanchOfThisUserDatabaseId);
                }
            }
            else {
                animals = ads.LoadUserAnimals(gs, gs.user.DatabaseId);
                if(animals == null) animals = new List<Animal>();
                if(animals.Count < 1 && gs.fullAnimals != null)
                {
                    animals = new List<Animal>();
                    foreach (AnimalFull af in gs.fullAnimals) {
                        if(af.Data != null && !af.Data.HasFlag(Animal.INTHEWILD))
                        {
                            animals.Add(af.Data);
                        }
                    }
                }
            }

        }
        else {
            animals = new List<Animal>();

            wildGeneration = true;
            AnimalBreedingService animalBreeder = gs.fact.GetInstance<AnimalBreedingService>();
            // Ten attempts each create an age-1, gender-0 animal of the zone's wild-catch breed. A
            // failing attempt is logged and skipped so the rest still run.
            for(int q = 0; q < 10; ++q) {
                int wildCatchId = animalBreeder.GetWildCatchBreedTypeId(gs, zone.ZoneTypeId);
                int gender = 0;
                int age = 1;
                try {
                    Animal randomNewAnimal = animalBreeder.CreateNewAnimal(gs, gs.user.DatabaseId, gs.user.DatabaseId, age, wildCatchId, gender, 3L, 4L, "");
                    if(randomNewAnimal != null) {
                        animals.Add(randomNewAnimal);
                        // Ids come from the list count after adding, so successive added animals
                        // get -100, -200, -300 and so on. Owner and breeder are then cleared to 0.
                        randomNewAnimal.Id = -animals.Count*100; // not a database backed animal
                        randomNewAnimal.OwnerId = 0;
                        randomNewAnimal.BreederId = 0;
                    }
                }
                catch(Exception e) {
                    LocalTrace.TraceException(e, "Create Wild Horses");
                }
            }

        }

        if(animals == null) {
            return;
        }

        // Ticks are reduced below 1,000,000,000 so the seed fits in an int. This generator is used
        // only to scatter wild animals.
        Random r = new Random((int)(DateTime.UtcNow.Ticks%1000000000));
        float centerX = zgs.GetZoneSize(gs)*.5f;
        float centerZ = zgs.GetZoneSize(gs)*.5f;

        int generateIndex = 0; // so the spawned horses aren't all on top of each other
        foreach(Animal a in animals) {
            PelnevikMonsterGenData vmgd = CreateMonsterGenData() as PelnevikMonsterGenData;
            if(vmgd == null) {
                continue;
            }
            vmgd.Animal = a;
            double animalDist = wildGeneration ? 200 : 40;
            // Non-wild animals sit on a circle of radius 40 around the zone centre, each 0.031π
            // further round. Index 0 lands at (centre+40, centre), and after about 65 animals the
            // circle wraps and positions start to overlap. Wild animals are then moved to a random
            // point in a square of ±200 around the centre.
            double winkel = (generateIndex)*Math.PI*.031;

            double dx = Math.Cos(winkel);
            double dz = Math.Sin(winkel);

            float px = (float)(centerX + dx*animalDist);
            float pz2 = (float)(centerZ + dz*animalDist);

            if(wildGeneration) {
                px = (float)(centerX + (r.NextDouble()*2.0-1.0)*animalDist);
                pz2 = (float)(centerZ + (r.NextDouble()*2.0-1.0)*animalDist);
            }

            vmgd.X = px;
            vmgd.Z = pz2;
            vmgd.Rot = 0f;

            vmgd.Level = 1;
            vmgd.MonsterTypeId = 1;
            vmgd.ZoneTypeId = zone.ZoneTypeId;

            // The seed combines the zone seed below 1,000,000 with a random part below
            // 100,000,000.
            vmgd.Seed = zone.Seed%1000000 + dice.Next()%100000000;

            Result result = mgs.AddMonsterComm(gs, new Command() {
                Name = "MoveMonster",
                Data = vmgd
            });

            if(result != null && gs.rs != null) {

                gs.rs.AddResult(result);
            }

            ++generateIndex;
        }
    }
}
}
