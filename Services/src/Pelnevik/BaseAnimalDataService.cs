/*
 * Abstract base for the Pelnevik animal data service. It declares the loading, saving, search and
 * field-update operations that a concrete service must provide. The one concrete helper,
 * ConvertAnimalToAnimalFull, wraps an Animal in an AnimalFull with only Data set. It returns null
 * for a null animal.
 */
using System.Collections.Generic;

using Common;
using Domain;

namespace Services.Pelnevik
{
    public abstract class BaseAnimalDataService : Domain.Pelnevik.IAnimalDataService
    {
        public abstract IList<Domain.Pelnevik.Animal> GlobalSearch(GameState gs, IList<QueryParams> parameters);

        public abstract IList<Domain.Pelnevik.Animal> LoadUserAnimals(GameState gs, long OwnerId); 

        public abstract Domain.Pelnevik.Animal LoadSimple(GameState gs, long animalId);

        public abstract Domain.Pelnevik.AnimalFull LoadFull(GameState gs, long AnimalId);

        public abstract bool Save(GameState gs, Domain.Pelnevik.Animal animal);

        public abstract bool SaveWithExtraRestrictions(GameState gs, Domain.Pelnevik.Animal animal, List<QueryParams> extraParamsToCheck);

        public Domain.Pelnevik.AnimalFull ConvertAnimalToAnimalFull(Domain.Pelnevik.Animal animal)
        {
            if (animal == null) { return null; }
            Domain.Pelnevik.AnimalFull animalFull = new Domain.Pelnevik.AnimalFull();
            animalFull.Data = animal;
            return animalFull;
        }

        public abstract IList<Domain.Pelnevik.Animal> LoadChildren(GameState gs, long animalId);
        public abstract IList<Domain.Pelnevik.Animal> LoadeligibleEventAnimals(GameState gs, IList<Domain.Pelnevik.AnimalFull> list, long eventId);
        public abstract IList<Domain.Pelnevik.Animal> LoadFromList(GameState gs, IList<long> animalIds);

        public abstract bool SetValue(GameState gs, long animalId, string fieldName, string val);
        public abstract bool AddAmount(GameState gs, long animalId, string fieldName, double val);
    }
}
