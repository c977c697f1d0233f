/*
 * Runs one turn for every animal a user owns. TakeAnimalTurnComm loads the user's animals, and
 * TakeAnimalTurns hands each eligible one to the IAnimalTurnUpdater registered for its species.
 * The animals are saved only when the whole pass succeeds. The updater table is built once through
 * ReflectionService and shared by all instances.
 */
using System.Collections.Generic;
using System.Text;

using Domain;
using Domain.Rpg;
using Domain.Pelnevik;

using Common;

namespace Services.Pelnevik {
public class AnimalUpdateService : IAnimalUpdateService {

    /// <summary>
    /// Keyed by species type id. It stays null until the first lookup with a usable factory, then
    /// is reused for every later call.
    /// </summary>
    private static IDictionary<object, IAnimalTurnUpdater> _updateDict = null;

    public Result TakeAnimalTurnComm(GameState gs, Command comm) {
        if(Params.Bad(gs,comm)) return Params.Failure(gs,comm);
        IAnimalDataService ads = gs.fact.GetInstance<IAnimalDataService>();

        IList<Animal> animals = ads.LoadUserAnimals(gs, gs.user.DatabaseId);
        StringBuilder sb = new StringBuilder();
        bool success = TakeAnimalTurns(gs, animals, sb);

        if(success) {
            // Saving happens only after a fully successful pass, so an updater failure on any
            // animal leaves all of them unsaved. Wild animals are skipped here because they were
            // not updated.
            foreach(Animal a in animals) {
                if(a.HasFlag(Animal.INTHEWILD)) {
                    // wild animals don't get turns
                } else
                    ads.Save(gs, a);
            }
        }

        return new Result() {
            Ok = success,
            Msg = sb.ToString()
        };
    }


    /// <summary>
    /// Returns false before updating anything if any animal has another owner. It skips animals in
    /// the wild, animals with negative Age whose mother is in the wild, and animals whose breed or
    /// species type is missing. A missing updater, or a false from one, ends the pass with false,
    /// though earlier animals may already have been changed by their updaters. Updater text reaches
    /// sb after a newline.
    /// </summary>
    public bool TakeAnimalTurns(GameState gs, IList<Animal> animals , StringBuilder sb) {
        if(gs == null || gs.user == null || animals == null) {
            return false;
        }

        PelnevikGameData vgd = gs.data as PelnevikGameData;

        if(vgd == null) {
            return false;
        }

        // some sanity checks
        foreach(Animal a in animals) {
            if(a.OwnerId != gs.user.DatabaseId) {
                // fail the whole thing - the animals shouldn't be passed to us with wrong owner id
                return false;
            }
        }

        StringBuilder sb1 = new StringBuilder();
        StringBuilder sb2 = new StringBuilder();
        foreach(Animal a in animals) {
            if(a.HasFlag(Animal.INTHEWILD)) {
                // wild animals don't get turns
            }
            else
            {
                if(a.Age < 0) {
                    // mother is in the wild - don't do anything
                    IAnimalDataService ads = gs.fact.GetInstance<IAnimalDataService>();
                    Animal m = ads.LoadSimple(gs , a.MotherId);
                    if(m.HasFlag(Animal.INTHEWILD)) {
                        continue;
                    }
                }
                BreedType bt = vgd.Get<BreedType>(a.BreedTypeId);

                if(bt == null) {
                    continue;  // one bad apple shouldn't ruin the whole barrel
                }

                SpeciesType st = vgd.Get<SpeciesType>(bt.SpeciesTypeId);
                if(st == null) {
                    continue; // one bad apple shouldn't ruin the whole barrel
                }

                IAnimalTurnUpdater aup = GetAnimalUpdater(gs, st.Id);
                if(aup == null) {
                    return false;
                }

                if(!aup.Update(gs, st, bt, a , sb2)) {
                    return false; // issue with the animal - let all animals fail the update for now
                }
            }
        }
        if(sb != null) {
            sb.Append(sb1.ToString() + "\n" + sb2.ToString());
        }
        return true;
    }

    private IAnimalTurnUpdater GetAnimalUpdater(GameState gs, int speciesTypeId) {
        if(speciesTypeId < 1) {
            return null;
        }

        if(_updateDict == null) {
            if(gs != null && gs.fact != null) {
                ReflectionService rs = gs.fact.GetInstance<ReflectionService>() as ReflectionService;
                _updateDict = rs.SetupDictionary<IAnimalTurnUpdater>();
            }
        }

        // The int id is boxed for this object-keyed lookup, so it matches only keys stored as int.
        if(_updateDict == null || !_updateDict.ContainsKey(speciesTypeId)) {
            return null;
        }

        return _updateDict[speciesTypeId];
    }
}

}
