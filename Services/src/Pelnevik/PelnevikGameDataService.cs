using System;
using System.Collections.Generic;

using Common;
using Domain;
using Domain.Pelnevik;
using Domain.Rpg;

namespace Services.Pelnevik
{
    /// <summary>
    /// Prepares Pelnevik game data for the editor and for the running game.
    /// </summary>
    public class PelnevikGameDataService : Rpg.RpgGameDataService<PelnevikGameData>
    {
        public override void SetupForEditor(GameData dataIn, IObjectFactory fact, IGameSettings settings, IRepositoryFactory repoFact)
        {
            // The temporary state has no repository factory, so the list setup here works only
            // from the data, factory and settings.
            GameState gs = new GameState();
            gs.data = dataIn;
            gs.fact = fact;
            gs.settings = settings;

            PelnevikGameData data = dataIn as PelnevikGameData;
            SetupDerivedList<PelnevikCurrencyType,CurrencyType>(gs);
            SetupList<EntityType>(gs);
            SetupList<ClassType>(gs);
            SetupList<AnimalStatType>(gs);
            SetupList<AnimalTrainType>(gs);
            SetupList<AnimalMeshType>(gs);
            SetupList<AnimalLayerType>(gs);
            SetupList<AnimalColorType>(gs);
            SetupList<AnimalSkinType>(gs);
            SetupList<EventGroupType>(gs);
            
            SetupList<LocationType>(gs);
            SetupList<ZoneType>(gs);
            SetupList<TextureType>(gs);
            SetupList<EventType>(gs);
            SetupList<AnimalTexture>(gs);

            // Breed stats are generated only after the stat type list has been set up.
            SetupBasicBreedStats(data);

            FixItemNameGeneratorNames(gs);
        }

        private void SetupBasicBreedStats(PelnevikGameData data)
        {
            // Fills in stats only for breeds that have none. Each breed gets one BreedStat per
            // stat type of its own species.
            MyRandom rd = new MyRandom();
            foreach (BreedType breed in data.BreedTypes)
            {
                int numstats = rd.Next() % 3 + 2;

                if(breed.Stats==null){
                    breed.Stats = new List<BreedStat>();
                }
                // A breed's Stats list is created even when there are no stat types to fill it
                // with.
                if (data.AnimalStatTypes == null) {continue;}
                if(breed.Stats.Count>0){ continue ;}
                foreach (AnimalStatType st in data.AnimalStatTypes)
                {
                    if (st.SpeciesTypeId != breed.SpeciesTypeId) { continue;}

                    
                    BreedStat bs = new BreedStat();
                    bs.AnimalStatTypeId = st.Id;
                    // The base value is rd.Next() % 20 + 40. For example, a draw of 107 gives 7 +
                    // 40 = 47.
                    bs.BaseValue = rd.Next() % 20 + 40;
                    bs.EventScoreBonus = 0;
                    bs.EventScoreScale = 1;
                    bs.TrainingBonus = 0;
                    // TrainingScale 1 here raises incrementScale by 1 in
                    // AnimalTrainingService.TrainAnimal, so a generated breed stat doubles the
                    // scale.
                    bs.TrainingScale = 1;
                    breed.Stats.Add(bs);
                }
            }
        }

        /// <summary>
        /// Gives each breed that has no skins between 2 and 4 skins. They come from skins whose
        /// OwnerId is 0 or less and are taken in pool order.
        /// </summary>
        private void SetupBasicBreedSkins(PelnevikGameData data)
        {
            MyRandom rd = new MyRandom();
            foreach (BreedType breed in data.BreedTypes)
            {
                int numstats = rd.Next() % 3 + 2;

                List<AnimalSkinType> pool = new List<AnimalSkinType>();
                for (int i = 0; i < data.AnimalSkinTypes.Count;i++)
                {
                    AnimalSkinType at = data.AnimalSkinTypes[i];
                    if (at.OwnerId > 0) { continue; }
                    pool.Add(at);
                }

                if (breed.SkinTypes != null && breed.SkinTypes.Count>0) { continue; }

                breed.SkinTypes = new List<BreedSkin>();
                int rem =numstats;
                 for (int i = 0; i < pool.Count;i++ )
                 {
                     int rem2 = pool.Count - i;
                     // Selection sampling: each remaining skin is taken with chance rem / rem2.
                     // With non-negative draws, once the skins left equal rem, every one of them
                     // is taken, so a pool of at least numstats yields exactly numstats skins.
                     if((rd.Next()% rem2) < rem)
                     {
                         
                         // Both chances come from MathUtils.FloatRange between 0 and 1 and use the
                         // same generator.
                         BreedSkin bs = new BreedSkin()
                         {
                             AnimalSkinTypeId = pool[i].Id,
                             Chance = MathUtils.FloatRange(0, 1, rd),
                             WildChance = MathUtils.FloatRange(0,1,rd)
                         };
                         rem--;
                         breed.SkinTypes.Add(bs);
                     }
                 }
                
            }
        }

        public override void SetupForGame(GameData data, IObjectFactory fact, IGameSettings settings, IRepositoryFactory repoFact)
        {
            GameState gs = new GameState();
            gs.fact = fact;
            // This state has a repository factory, unlike the editor setup, so LoadSimple can
            // reach the stored animals.
            gs.repoFact = repoFact;
            gs.settings = settings;
            gs.data = data;
            



            PelnevikGameData vdata = data as PelnevikGameData;
            Domain.Pelnevik.IAnimalDataService animalDataServ = fact.GetInstance<Domain.Pelnevik.IAnimalDataService>();
            if (vdata != null)
            {
                // The list is reset before loading. When LoadSimple has no query repository it
                // falls back to this empty list and finds nothing, so only animals that really
                // load are added.
                vdata.CoreAnimalList = new List<Domain.Pelnevik.Animal>();
                List<long> animalids = new List<long>() {4,3                 };
                foreach (long aid in animalids)
                {
                    Domain.Pelnevik.Animal animal = animalDataServ.LoadSimple(gs, aid);
                    // Each id is logged, with -1 for an animal that could not be loaded.
                    Console.WriteLine("Animal: "+(animal!=null ? animal.Id : -1));
                    if (animal != null)
                    {
                         vdata.CoreAnimalList.Add(animal );
                    }
                }
            }
            
            // The core animals are loaded before the base game setup runs.
            base.SetupForGame(data, fact, settings, repoFact);
        }


        public override System.Collections.Generic.IList<string> GetEditorIgnoreFields()
        {
            // The list is always empty, so the editor ignores no fields.
            List<string> list = new List<string>();
            return list; 
        }

        public override void UpdateDataBeforeSave(GameData data)
        {
            base.UpdateDataBeforeSave(data);
        }
    }
}
