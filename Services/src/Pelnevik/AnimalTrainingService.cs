/*
 * Trains a Pelnevik animal's stats and manages the energy that training costs. TrainAnimalComm
 * loads the animal, checks that the caller owns it and runs TrainAnimal, then saves the animal
 * only when the status is 0. TrainAnimal checks a fixed sequence of conditions, each with its own
 * nonzero status code. It then raises the Bonus of each stat covered by the training type and
 * marks the animal CompletedAction, so it cannot train again until that flag is cleared. It
 * finally takes off the energy cost. GetTrainingCost is shared by the energy check and the energy
 * removal, so both always use the same subscriber-reduced price.
 */
using System;
using System.Linq;

using Domain;
using Common;
using Domain.Pelnevik;

namespace Services.Pelnevik
{
    public class AnimalTrainingService : IService
    {
        public const string BaseStatNamePrefx = "Base";

        /// <summary>
        /// Sentinel that GetTrainingCost returns when it cannot work out a price. The energy
        /// methods treat it as a failure, not as a real cost.
        /// </summary>
        public const int EnergyCostError = 10000;

        public Result TrainAnimalComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            long animalId = comm.GetLong("animalid");
            int trainingTypeId = comm.GetInt("trainingtypeid"); 
            IAnimalDataService animalDataServ = gs.fact.GetInstance<IAnimalDataService>();
            Animal animal = animalDataServ.LoadSimple(gs,animalId);
            // A missing animal and one owned by someone else get the same message.
            if(animal==null || animal.OwnerId != gs.user.DatabaseId){
                return new Result("This is not your animal",false);
            }
            int status = TrainAnimal(gs,animal,trainingTypeId);
            if (status == 0)
            {
                animalDataServ.Save(gs, animal);
            }
            else
            {
                return new Result("Failed to train animal", false);
            }
            return new Result("Ok", true) { Data=animal };

        }
        public int TrainAnimal(GameState gs, Animal animal,int trainingTypeId)
        {
            // Status codes: 1 not owner or missing input, 2 already acted, 3 no game data, 4 no
            // breed, 5 no class, 6 no training type or amounts, 7 species mismatch, 8 not enough
            // energy, 9 no stat types, 0 success.
            if (gs == null ||gs.user==null || animal==null || gs.user.DatabaseId!=animal.OwnerId) {
                return 1;
            }
            // The check for an action already done comes before any lookup, so an animal that has
            // already acted is refused even if its training data is broken.
            if(animal.HasFlag(AnimalFlags.CompletedAction)){
                return 2;
            }
            PelnevikGameData gameData = gs.data as PelnevikGameData;
            if (gameData == null)
            {
                return 3;
            }
            BreedType breedType = gameData.Get<BreedType>(animal.BreedTypeId);
            if (breedType == null)
            {
                return 4;
            }
            ClassType classType = gameData.Get<ClassType>(breedType.PelnevikClassTypeId);
            if (classType == null)
            {
                return 5;
            }
            AnimalTrainType trainType = gameData.Get<AnimalTrainType>(trainingTypeId);
            if (trainType == null || trainType.StatTrainAmounts==null)
            {
                return 6;
            }
            if (trainType.SpeciesTypeId != animal.SpeciesTypeId)
            {
                return 7;
            }
            if(!HasEnoughTrainingEnergy(gs,animal,trainingTypeId)){
                return 8;
            }

            float userScaling = GetUserTrainScaling(gs, trainingTypeId);

            if (gameData.AnimalStatTypes == null)
            {
                return 9;
            }
            foreach (AnimalStatType stt in gameData.AnimalStatTypes)
            {
                AnimalStatTrainAmount sta = trainType.GetTrainAmount(stt.Id);
                // Only stats that this training type lists are trained, and all other stats are
                // left alone.
                if (sta == null) { continue; }
                BreedStat bs2 = breedType.GetStat(stt.Id);
                BreedStat bs = classType.GetStat(stt.Id);

                float baseIncrement = gameData.BaseTrainAmount+ sta.Bonus;
                float incrementScale = 1 + sta.Scale;

                AnimalStat animalStat = animal.GetStat(stt.Id);
                if (animalStat == null) { continue; }
                float animalstat = animalStat.Base + animalStat.Bonus;

                float breedClassMax = animalStat.Base;
                // A stat whose total or Base is below 1 counts as switched off and is never
                // raised.
                if (animalstat < 1 || breedClassMax<1)
                {
                    continue; // off stats, dont add energy
                }
                // When Bonus is negative the total falls below Base, so this lifts it back to Base
                // and percentOfStat is then exactly 1.
                animalstat = Math.Max(animalstat,breedClassMax);
                // A breed with no entry for this stat uses 50 as its class value. A class entry
                // adds on top of whichever value applies.
                float breedClass = 50;
                if (bs2 != null)
                {
                    baseIncrement += bs2.TrainingBonus;
                    incrementScale += bs2.TrainingScale;
                    breedClass = bs2.BaseValue;
                }
                if (bs != null)
                {
                    baseIncrement += bs.TrainingBonus;
                    incrementScale += bs.TrainingScale;
                    breedClass += bs.BaseValue;
                }
                float percentOfStat = breedClassMax / animalstat; // lower with higher stat
                float percentOfClass = breedClass / animalstat; // higher with higher stat

                // Worked example with BaseTrainAmount 2, no extra bonuses, Scale 0, no breed or
                // class stats and no subscription: 2 × 1 × (40 / 50) × (50 / 50) × 1 = 1.6. Here
                // Base is 40 and Bonus is 10.
                float finalEnergy = baseIncrement*incrementScale * percentOfStat * percentOfClass*userScaling;

                animalStat.Bonus += finalEnergy;
            }
            // The flag and the energy cost are applied only after every stat is updated. Earlier
            // failures return without changing the animal.
            animal.AddFlags(AnimalFlags.CompletedAction);
            RemoveTrainingEnergy(gs,animal,trainingTypeId);
            return 0;
        }

        /// <summary>
        /// The multiplier starts at 1 and rises by SubscriberTrainBonusPercent for subscribers. For
        /// example, 0.25 gives 1.25.
        /// </summary>
        public float GetUserTrainScaling(GameState gs, int trainingTypeId){
            float val = 1;
            
            if(gs==null){
                return val;
            }
            
            PelnevikGameData gameData = gs.data as PelnevikGameData;
             if (gameData == null)
            {
                return val;
            }
            if(gs.user!=null){
                if(gs.user.IsSubscriber(gs))
                {
                    val+=gameData.SubscriberTrainBonusPercent;
                }
            }
            return val;
        }

        public int GetMaxNumTrains(GameState gs)
        {
            if (gs == null) { return 0; }
            PelnevikGameData gameData = gs.data as PelnevikGameData;
            if (gameData == null)
            {
                return 0;
            }
            int amt = gameData.TrainsPerDay;
            PelnevikCharacter ch = gs.ch as PelnevikCharacter;
            PelnevikUser user = gs.user as PelnevikUser;
            // The subscriber extra is added only when both the character and the user are the
            // Pelnevik types. Otherwise the base TrainsPerDay is returned.
            if (ch != null && user!=null)
            {
                if (user.IsSubscriber(gs))
                {
                    amt += gameData.SubscriberExtraTrains;
                }
            }
            return amt;
        }

        public int GetTrainingCost(GameState gs, Animal animal, int trainingTypeId)
        {
            int failedNumber =EnergyCostError;
            if (gs == null || gs.user == null || animal==null)
            {
                return failedNumber;
            }
            PelnevikGameData gameData = gs.data as PelnevikGameData;
            if (gameData == null)
            {
                return failedNumber;
            }
            AnimalTrainType al = gameData.Get<AnimalTrainType>(trainingTypeId);
            // A training type with a cost below 1 is treated as broken, not as free.
            if (al == null || al.EnergyCost<1)
            {
                return failedNumber;
            }
            int energy = al.EnergyCost;
            
            
            if (gs.user.IsSubscriber(gs))
            {
                energy -= gameData.SubscriberTrainingEnergyCostReduction;
            }
           
            // The subscriber reduction can never make training free. A cost of 5 with a reduction
            // of 10 gives -5, which is raised to 1.
            if (energy < 1) {energy = 1;}
            return energy;
        }

        public bool HasEnoughTrainingEnergy(GameState gs, Animal animal,int trainingTypeId)
        {
            if (animal == null)
            {
                return false;
            }
            int te = GetTrainingCost(gs, animal,trainingTypeId);
            if(te <1 || te==EnergyCostError){
                return false;
            }
            // A cost exactly equal to the animal's Energy is still allowed.
            if(te > animal.Energy){
                return false;
            }
            return true;
        }

        public bool RemoveTrainingEnergy(GameState gs, Animal animal, int trainingTypeId)
        {
            if (animal == null)
            {
                return false;
            }
            int te = GetTrainingCost(gs, animal,trainingTypeId);
            if (te < 1  || te==EnergyCostError)
            {
                return false;
            }
            // Energy is clamped at 0 and stored back as a short.
            animal.Energy = (short)Math.Max(0,animal.Energy- te );

            return true;
        }
    }
}
