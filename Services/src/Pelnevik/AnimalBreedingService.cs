/*
 * Creates new animals for a breeding game and decides their coats, color name, suitabilities,
 * stats and sex. Each way an animal is created ends in CreateNewAnimal: catching a wild animal,
 * buying a foundation pair, claiming a free starter animal and breeding two parents.
 * CreateNewAnimal checks species, breed and parents, builds each layer's texture through
 * GetNewAnimalSkinId, and derives the values from the breed or from the parents. On failure it
 * returns an Animal whose Id is -1 and whose Name holds the reason. The command methods first run
 * their limit, allowance and currency checks, then save the new animal through IAnimalDataService
 * and reload it as AnimalFull for the result. Every random roll draws from the static breedRandom,
 * which all instances share.
 */
using System;
using System.Collections.Generic;
using Domain;
using Domain.Pelnevik;
using Services.Pelnevik;
using Services.Pelnevik.ClientServer;
using Common;

namespace Services.Pelnevik
{
    /// <summary>
    /// Animal breeding: catching wild animals, buying foundation pairs, claiming a free animal
    /// and breeding owned or stud animals into new foals.
    /// </summary>
    public class AnimalBreedingService :IService
    {
        /// <summary>
        /// Should be 12
        /// </summary>
        public const int TurnsPerYear = 12;

        /// <summary>
        /// Fallback texture id that GetNewAnimalSkinId returns whenever game data, the breed or
        /// every candidate texture is missing.
        /// </summary>
        public const int DefaultAnimalTextureId = 28;
        /// <summary>
        /// Texture id meaning no marking. GetNewAnimalSkinId returns it for layers 2 and 3 when no
        /// marking qualifies, and CreateNewAnimal leaves the cover mark out of ColorName when layer
        /// 3 holds it.
        /// </summary>
        public const int DefaultNoTexture = 11;
        public const int DefaultBreedTypeId = 1;
        /// <summary>
        /// Ids 1 to 4 are sentinel parent ids. Foundation pairs are created with 1 and 2, wild and
        /// free animals with 3 and 4. CreateNewAnimal skips its ownership checks for them, and
        /// HasNoParents lets it refuse them in a real breeding.
        /// </summary>
        public const int FoundationMotherId = 1;
        public const int FoundationFatherId = 2;
        public const int WildMotherId = 3;
        public const int WildFatherId = 4;

        /// <summary>
        /// the age given to a new animal that was not bred from real parents
        /// </summary>
        public const int MinFoalAge = 24; 

        /// <summary>
        /// how long something must be pregnant
        /// </summary>
        public const int Pregduration = 12;

        /// <summary>
        /// the age given to a foal bred from real parents
        /// </summary>
        public const int BirthFoalAge= -12;

        /// <summary>
        /// Breeding age
        /// </summary>
        public const int MinBreedingAge = 36;     

        /// <summary>
        /// Returns true only for the four sentinel ids: 3 gives true and 5 gives false.
        /// CreateNewAnimal uses it to refuse a real breeding where either parent id is a sentinel.
        /// </summary>
        public static bool HasNoParents(long horseId)
        {
            if(horseId != FoundationMotherId && horseId != FoundationFatherId && horseId != WildMotherId && horseId != WildFatherId) 
             return false;
            return true;
        }

        /// <summary>
        /// Picks the texture id for one layer (LayerId) of a new animal, in this order. First, an
        /// explicit skin the user may use wins outright. Next come fixed breed and layer overrides.
        /// Then, if both parents supply textures, they are picked 50/50. Otherwise a weighted pool
        /// is built from the breed's SkinTypes and all AnimalTextures. baseid and maneid carry the
        /// textures already chosen for layers 1 and 4. hasblack is a by-value int, so assigning it
        /// here only steers this call.
        /// </summary>
        public int GetNewAnimalSkinId(GameState gs, int newBreedTypeId, int newAnimalSkinId, int motherTexture, int fatherTexture, int LayerId, int baseid, int maneid, int hasblack)   
        {
            // Missing state or game data gives the default texture instead of an error, so the
            // caller's layer loop always gets a usable id.
            if (gs == null) return DefaultAnimalTextureId;
            PelnevikGameData data = gs.data as PelnevikGameData;
            if (data == null) return DefaultAnimalTextureId;

            //get the breedtype, so we can fetch up its skin types
            BreedType breedType = data.Get<BreedType>(newBreedTypeId);
            // An unknown breed also gives the default, since both the color type and the SkinTypes
            // pool below come from it.
            if (breedType == null) return DefaultAnimalTextureId;

            // A positive newAnimalSkinId is returned unchanged when it exists and belongs to this
            // user or to nobody (OwnerId 0). This skips every random step. Any other requested
            // skin is ignored.
            if (newAnimalSkinId > 0)
            {
                AnimalSkinType ast = data.Get<AnimalSkinType>(newAnimalSkinId);
                if (ast != null && (ast.OwnerId == gs.user.DatabaseId || ast.OwnerId == 0))
                {
                    return newAnimalSkinId;
                }
            }


            // The breed's color type restricts the body-layer candidates in the pool below; the
            // parents' textures may replace it.
            int animalColorTypeId = breedType.AnimalColorTypeId;

            IList<BreedSkin> ratedSkinTypes = new List<BreedSkin>();

            // The parents become candidates only when both supply a texture, each with weight 4.
            // If they are not dropped later, the final weighted pick is therefore 50/50 between
            // the mother's and the father's texture.
            if (motherTexture > 0 && fatherTexture > 0)
            {
                // from mother
                if (motherTexture > 0)
                    ratedSkinTypes.Add(new BreedSkin() { Chance = 4, AnimalSkinTypeId = motherTexture, });
                // from father
                if (fatherTexture > 0)
                    ratedSkinTypes.Add(new BreedSkin() { Chance = 4, AnimalSkinTypeId = fatherTexture, });

                // The parents' texture color types decide which color type the body layer uses if
                // the breed pool is built later.
                AnimalTexture mt = data.Get<AnimalTexture>(motherTexture);
                AnimalTexture ft = data.Get<AnimalTexture>(fatherTexture);
                // When both parents share a color type, it passes straight through.
                if (mt.AnimalColorTypeId == ft.AnimalColorTypeId)
                {
                    animalColorTypeId = mt.AnimalColorTypeId;
                }
                else
                {
                    // Differing colors: an 85% roll takes one parent's color at 50/50, about 42.5%
                    // each, and the remaining 15% keeps the breed's own color type.
                    if(MathUtils.FloatRange(0, 1, breedRandom) < 0.85f )
                    {
                        // 50% chance of taking either parent's color
                        if (MathUtils.FloatRange(0, 1, breedRandom) < 0.5 )
                        {
                            animalColorTypeId = mt.AnimalColorTypeId;
                        }
                        else
                        {
                            animalColorTypeId = ft.AnimalColorTypeId;
                        }
                    }
                }

            }

            // These per-breed overrides run before any parent or pool logic, so their returns beat
            // inherited textures. Setting hasblack here only affects the masked-layer and color-9
            // checks later in this call.
            switch (newBreedTypeId)
            {
                // For breeds 55, 68 and 78, layer 2 always gets 116 and layer 3 gets 106 except
                // for breed 78. Breeds 55 and 78 gain hasblack, and breed 78 on layer 4 always
                // gets texture 4.
                case 55:
                case 68:
                case 78:
                    if (LayerId == 2)
                    {
                        return 116;
                    }
                    if (LayerId == 3 && newBreedTypeId != 78)
                    {
                        return 106;
                    }
                    if (newBreedTypeId == 55 || newBreedTypeId == 78)
                    {
                        hasblack = 1;
                    }
                    if (newBreedTypeId == 78 && LayerId == 4)
                    {
                        return 4;
                    }
                    break;
                // Breed 73 always gains hasblack. It gets 116 on layer 3 and 117 on layers 4 and
                // 5; other layers fall through.
                case 73:
                    hasblack = 1;
                    if (LayerId == 3)
                    {
                        return 116;
                    }
                    if (LayerId == 4 || LayerId == 5)
                    {
                        return 117;
                    }
                    break;
                // Breed 56 only gains hasblack, which opens the 98% masked return for layers 4 and
                // 5 and lets color-9 textures onto layers above 2.
                case 56:
                    hasblack = 1;
                    break;
            }

            // Set when any parent candidate id resolves to an AnimalSkinType with a positive
            // OwnerId. Such parent candidates are never dropped by the random-coat roll below.
            bool hasAnyStudSkinType = false;

            if (ratedSkinTypes.Count > 0)
            {
                foreach (BreedSkin brs in ratedSkinTypes)
                {
                    AnimalSkinType ast = data.Get<AnimalSkinType>(brs.AnimalSkinTypeId);
                    if (ast != null && ast.OwnerId > 0)
                    {
                        hasAnyStudSkinType = true;
                        break;
                    }
                }
            }

            // Breed 35 on layer 3 always gets 116. Breed 65 on layer 3 gets it on a 51% roll and
            // otherwise falls through to the normal choice.
            if (LayerId == 3 && newBreedTypeId == 35)
            {
                return 116;
            }
            else if (LayerId == 3 && (newBreedTypeId == 65) && MathUtils.FloatRange(0, 1, breedRandom) < 0.51)
            {
                return 116;
            }

            //chance of a random coat or marking!
            if (!hasAnyStudSkinType && breedRandom.NextDouble() < data.RandomBreedingSkinChance)
            {
                ratedSkinTypes = new List<BreedSkin>();
            }


            // Reached when the parents gave no candidates or were dropped above. From here the
            // result comes from copies, fixed rules or the breed's own skin pool.
            if (ratedSkinTypes.Count < 1)
            {
                // ok, well we dont have a skin ourselves. Lets look in breedtype's skins!

                if (breedType.SkinTypes == null)
                {
                    // ok, give up.
                    return DefaultAnimalTextureId;//default.
                }

                // masked horses get a 98% chance of being masked
                if ((LayerId == 4 || LayerId == 5) && hasblack == 1)
                {
                    // With hasblack set, layers 4 and 5 return texture 1 on a 98% roll. This
                    // happens before the baseid and maneid copies below are tried.
                    if (MathUtils.FloatRange(0, 1, breedRandom) < 0.98f)
                        return 1;
                }
                // Layer 4 copies baseid, the body texture the caller chose earlier, on an 80%
                // roll; otherwise it goes on to the pool.
                if (LayerId == 4)
                {
                    if (MathUtils.FloatRange(0, 1, breedRandom) < 0.8f)
                        return baseid;
                }
                // Layer 5 copies maneid, the layer 4 texture the caller chose earlier, on a 98%
                // roll.
                if (LayerId == 5)
                {
                    if (MathUtils.FloatRange(0, 1, breedRandom) < 0.98f)
                        return maneid;
                }

                if ((newBreedTypeId == 54 ||
                    newBreedTypeId == 47  ||
                    newBreedTypeId == 82) && 
                    (LayerId == 4 || LayerId == 5))
                {
                    animalColorTypeId = 12;
                }

                // Breeds 44, 45, 54 and 88 on layer 2 always get texture 88 and never reach the
                // pool.
                if ((newBreedTypeId == 44 || newBreedTypeId == 45 || newBreedTypeId == 54 || newBreedTypeId == 88)
                    && LayerId == 2)
                {
                    return 88;
                }


                // The list is rebuilt from scratch so that no dropped parent entries mix with the
                // breed entries.
                ratedSkinTypes = new List<BreedSkin>();

                // Each breed skin entry adds every AnimalTexture that matches it, so one entry can
                // add several candidates.
                foreach (BreedSkin brs in breedType.SkinTypes)
                {
                    int i = brs.AnimalSkinTypeId;

                    // On layers 2 and 3, skin type ids above 2 use Chance as the probability of
                    // being considered. With Chance 0.3, a roll above 0.3 skips the entry about
                    // 70% of the time, and a Chance of 1 or more never skips. Ids 1 and 2 always
                    // pass.
                    if (i > 2 && (LayerId == 2 || LayerId == 3) &&
                        MathUtils.FloatRange(0, 1, breedRandom) > brs.Chance)
                    {
                        continue;
                    }

                    //quick if brs.Chance is 0, move on.
                    if (brs.Chance <= 0) continue;

                    //loop for each type of AnimalTexture (skin/mark/etc)
                    foreach (AnimalTexture at in data.AnimalTextures)
                    {
                        // A texture with skin type 0 matches every breed skin entry in the test
                        // below, so it can be added once per entry.
                        int j = at.AnimalSkinTypeId;

                        // Textures of color type 9 stay off layers above 2 unless hasblack was
                        // set, either by the caller or by the breed overrides.
                        if (LayerId > 2 && hasblack == 0 && at.AnimalColorTypeId == 9)
                        {
                            continue;
                        }


                        // Breed 1 never receives textures of color type 12.
                        if (newBreedTypeId == 1 && at.AnimalColorTypeId == 12)
                        {
                            continue;
                        }

                        //if the animal skin type is either the same, or 0 (such as black/white)
                        if ((j == i || j == 0) &&

                            //if we are a skin layer, the animal layer must match, unless we are masked
                            (LayerId == at.AnimalLayerTypeId
                            || (LayerId == 4 && at.AnimalLayerTypeId == 1)
                            || (LayerId == 5 && at.AnimalLayerTypeId == 1)))
                        {
                            // the body layer must match the breed's color type,
                            // unless the breed has none and the texture has a rarity
                            if (LayerId > 1 || (LayerId == 1 && ((animalColorTypeId == 0 && at.rarity > 0)
                                                                 || animalColorTypeId == at.AnimalColorTypeId)))
                            {
                                // this is okay, we can add this skin
                                float overallChance = (at.rarity + brs.Chance) / 2f;

                                // The weight is the mean of the texture's rarity and the entry's
                                // Chance: rarity 3 and Chance 1 give 2. On layer 2, a color-9
                                // texture for a hasblack animal gets one more, making 3.
                                if (LayerId == 2 && hasblack == 1 && at.AnimalColorTypeId == 9)
                                {
                                    overallChance++;
                                }

                                // The same texture may be added by several entries. Since the pick
                                // returns ids, its weights effectively add up, which raises that
                                // texture's odds.
                                ratedSkinTypes.Add(new BreedSkin()
                                {
                                    Chance = overallChance,
                                    AnimalSkinTypeId = at.Id,
                                });
                                //we cannot break here because there are multiple textures that are valid for this skintype.
                            }
                        }
                    }
                }
            }


            // An empty pool on marking layers 2 and 3 means no marking; on other layers it means
            // the default texture.
            if (ratedSkinTypes.Count < 1 && (LayerId==2 || LayerId==3))
            {
                // ok, there IS no valid markings for this type
                // so we will instead return the default no skin (11)

                return DefaultNoTexture;
            }
            else if (ratedSkinTypes.Count < 1)
            {
                return DefaultAnimalTextureId; //default.
            }



            // ok, we now have a list of possible types.
            // pick one weighted by its chance.

            float maxChance = 0;
            // Two passes over the list. Pass 0 sums the weights and draws random between 0 and the
            // total. Pass 1 subtracts the weights in order and returns the first entry that brings
            // random to 0 or below. Example: weights 4 and 4 sum to 8; a draw of 5 leaves 1 after
            // the first entry and -3 after the second, so the second wins.
            const int maxTries = 2;
            float random = 0;
            for (int i = 0; i < maxTries; i++)
            {
                foreach (BreedSkin brs in ratedSkinTypes)
                {
                    if (i == 0)
                    {
                        maxChance += brs.Chance;
                    }
                    else
                    {
                        random -= brs.Chance;
                        if (random <= 0)
                        {
                            return brs.AnimalSkinTypeId;
                        }
                    }
                }
                if (i == 0)
                {
                    // A total of 0 or less returns the default instead of drawing from an empty
                    // range.
                    if (maxChance > 0)
                    {
                        random = MathUtils.FloatRange(0, maxChance, breedRandom);
                    }
                    else
                    {
                        return DefaultAnimalTextureId;
                    }
                }
            }

            // Reached only if the second pass ends with random still above 0.
            return DefaultAnimalTextureId;

        }


        /// <summary>
        /// Gets you a BreedTypeId given whichever zone you are in. We use the chances from each
        /// breedTypes wildcatchchance to determine how often a breed is caught, and if there are
        /// at least one valid breedtype for this zone, we consider it. This way we can have different
        /// breeds caught in different zones.
        /// 
        /// We use this only when catching an animal of the wild.
        /// 
        /// Note: ZoneTypeId of 0 means ALL ZONES!
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="ZoneTypeId"></param>
        /// <returns></returns>
        public int GetWildCatchBreedTypeId(GameState gs, int ZoneTypeId)
        {
            // Breed 1 is the fallback whenever state, data or a candidate is missing.
            if (gs == null) return 1;
            PelnevikGameData data = gs.data as PelnevikGameData;
            if (data == null || data.BreedTypes == null) return 1;

            float maxChance = 0;
            float random = 0;

            // Candidates are collected together with a running total, so the draw below covers
            // exactly the kept breeds.
            IList<BreedType> potentialZoneBreedTypes = new List<BreedType>();

            // find potential validly zoned breedTypes..
            foreach (BreedType bt in data.BreedTypes)
            {
                // ignore nonwildcatchable types
                if (bt.WildCatchChance <= 0) continue;

                // ignore nonmatching zone types, except if the type is 0
                // passed 0 is the catch all - looking at everything
                if (bt.ZoneTypeId != ZoneTypeId && ZoneTypeId != 0) continue;

                // ignore private breeds
                if (bt.PBOwnerId != 0) continue;

                potentialZoneBreedTypes.Add(bt);
                maxChance += bt.WildCatchChance;

            }

            // if we found ZERO breedtypes, well then we default to 1
            if (maxChance <= 0)
            {
                return 1;
            }

            // otherwise, we have something valid in our list of breed types inside this zone.
            random = MathUtils.FloatRange(0.0f, maxChance, breedRandom);
            // The cumulative subtraction picks breeds in proportion to WildCatchChance. Chances 3
            // and 1 total 4; a draw of 3.5 leaves 0.5 after the first and -0.5 after the second,
            // so the second breed is chosen, a 1-in-4 outcome.
            foreach (BreedType brs in potentialZoneBreedTypes)
            {
                random -= brs.WildCatchChance;
                if (random <= 0)
                {
                    return brs.Id;
                }
            }                

            // Reached only if the draw is still above 0 after the last candidate.
            return 1;
        }

        /// <summary>
        /// Wild catching is limited by a per-species currency whose id is 50000 plus the species
        /// id, and at least one unit is required. Species 2, for example, checks currency 50002.
        /// </summary>
        public bool CanCatchWildAnimal(GameState gs, int speciesTypeId)
        {
            if (gs == null) return false;
            PelnevikCharacter ch = gs.ch as PelnevikCharacter;
            if (ch == null) return false;

            //check flag
            CurrencyService cs = gs.fact.GetInstance<CurrencyService>();
            int CatchAnimalTypeId = 50000 + speciesTypeId;
            long quantity = cs.GetQuantity(gs, CatchAnimalTypeId);
            if (quantity < 1) return false;
            return true;
        }

        /// <summary>
        /// Spends one unit of the same per-species currency; with none left nothing is deducted.
        /// FindWildAnimalComm calls this only after the new animal has been saved and reloaded.
        /// </summary>
        public void IncrementCaughtAnimalCount(GameState gs, int speciesTypeId)
        {
            if (gs == null) return;

            PelnevikCharacter ch = gs.ch as PelnevikCharacter;
            if (ch == null) return;

            CurrencyService cs = gs.fact.GetInstance<CurrencyService>();
            int CatchAnimalTypeId = 50000 + speciesTypeId;            
            long quantity = cs.GetQuantity(gs, CatchAnimalTypeId);
            if(quantity > 0)
            {                
                // The reason text embeds the species id, for example CatchAnimalSpecies2 for
                // species 2.
                cs.AddCurrency(gs, CatchAnimalTypeId, -1, 0, 0, 0, 0, "CatchAnimalSpecies" + speciesTypeId, false, true, true, "");
            }
        }

        /// <summary>
        /// Runs a wild catch for an animal already present in the player's room. It queues a
        /// character update with a copy of the world animal, repeats the animal limit check and
        /// runs FindWildAnimalComm. On success it re-keys the room's animal to the new database id.
        /// Failed results are renamed FindWildAnimalInWorld and carry the original command data
        /// back.
        /// </summary>
        public Result FindWildAnimalInWorldComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            // The command data must be the world animal; without it nothing is created or queued.
            Animal animalInWorld = comm.Data as Animal;
            if (animalInWorld == null)
            {
                return new Result("No animal found", false)
                {
                    Name = "FindWildAnimalInWorld",
                    Data = comm.Data,
                };
            }

            //a bit goofy, this can overwrite some fields that will get overwritten anyway.
            PelnevikCharacter ch = gs.ch as PelnevikCharacter;
            if (ch != null)
            {
                // The update command is added before the limit check and the catch, so it is
                // recorded even when the catch then fails.
                object animalInWorldCopy = DomainSerializer.MakeCopy(animalInWorld);
                ch.AddUpdateCommand("FindWildAnimal",
                    animalInWorldCopy);
            }

            PelnevikGameData data = gs.data as PelnevikGameData;
            // Non-subscribers are blocked only when their count exceeds MaxFreeAnimals: with a
            // maximum of 5, holding 5 still passes and holding 6 fails.
            int maxFreeAnimals = data.MaxFreeAnimals;
            //not allowed to catch another animal.
            if (gs.fullAnimals.Count > maxFreeAnimals &&
                !gs.user.IsSubscriber(gs))
                return new Result("You have reached your maximum allowed animals of " + maxFreeAnimals, false)
                {
                    Name = "FindWildAnimalInWorld",
                    Data = comm.Data,
                };

            // Captured before FindWildAnimalComm runs, because that method sets this same Animal's
            // Id to 0. The room needs this original id to find its animal.
            long originalId = animalInWorld.Id;

            Result result = null;

            // Exceptions from the catch become a failed result holding the message and the stack
            // trace, and are traced, so the code below always inspects a Result object.
            try
            {
                result = FindWildAnimalComm(gs, comm);
            }
            catch (Exception ex)
            {
                result = new Result(ex.Message + "\n" + ex.StackTrace,false);
                LocalTrace.TraceException(ex, "Find wild animal in world");
            }
            // A null, failed or empty result is returned after renaming, and the room is left
            // unchanged.
            if (result == null || !result.Ok || result.Data == null)
            {
                if (result != null)
                {
                    result.Name = "FindWildAnimalInWorld";
                    result.Data = comm.Data;
                }
                return result;
            }
            // so now everything looks fine, so we must take the
            // animalid and replace with the animalid in the room.

            AnimalFull fullAnimal = result.Data as AnimalFull;
            // The catch result must hold an AnimalFull with Data, because its id is what the room
            // is re-keyed to.
            if (fullAnimal == null || fullAnimal.Data == null)
            {
                return new Result("Failed to create new animal", false)
                {
                    Name = "FindWildAnimalInWorld",
                    Data = comm.Data,
                };
            }

            // Without a game room nothing is re-keyed; the result's Name and Data are replaced
            // before it is returned.
            PelnevikGameRoom room = gs.room as PelnevikGameRoom;
            if (room == null)
            {
                if (result != null)
                {
                    result.Name = "FindWildAnimalInWorld";
                    result.Data = comm.Data;
                }
                return result;
            }

            // Called only after a successful save and reload, with the id captured before the
            // catch and the new database id.
            room.ReplaceAnimalId(gs, originalId, fullAnimal.Data.Id);

            if (!result.Ok || result.Data == null)
            {
                result.Name = "FindWildAnimalInWorld";
                result.Data = comm.Data;
            }

            return result;
        }
        
        /// <summary>
        /// Creates, saves and reloads a caught wild animal. The limit and the per-species catch
        /// currency are checked first. The breed is drawn across all zones, and the parents are the
        /// wild sentinels, so CreateNewAnimal uses a 50% male chance and the breed's base values.
        /// On success the result holds the AnimalFull, and one catch unit is spent.
        /// </summary>
        public Result FindWildAnimalComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            // A supplied animal has its Id set to 0; the world wrapper relies on having read it
            // beforehand.
            Animal animal = comm.Data as Animal;
            if (animal != null)
            {
                animal.Id = 0;
            }

            PelnevikCharacter ch = gs.ch as PelnevikCharacter;
            if (ch == null)
                return new Result("Missing character data",true);

            PelnevikGameData data = gs.data as PelnevikGameData;
            if (data == null)
                return new Result("Internal game data error",true);

            // A missing or non-positive species id falls back to species 1.
            int speciesTypeId = comm.GetInt("speciesid");
            if (speciesTypeId < 1)
                speciesTypeId = 1;

            int maxFreeAnimals = data.MaxFreeAnimals;
            //not allowed to catch another animal.
            if (gs.fullAnimals.Count > maxFreeAnimals &&
                !gs.user.IsSubscriber(gs))
                return new Result("You have reached your maximum allowed animals of " + maxFreeAnimals, true);

            if (!CanCatchWildAnimal(gs, speciesTypeId))
            {
                return new Result("You can't catch any more wild horses.",true);
            }

            // Zone 0 makes every zone's wild-catchable public breeds candidates.
            int breedTypeId = GetWildCatchBreedTypeId(gs, 0);

            //default 0 should suffice
            int skinTypeId = 0;

            long originalId = (animal != null) ? animal.Id : 0;
            // Both branches create a fresh animal. A supplied world animal only leads to the owner
            // and breeder being set again and flag 32 being added on the new animal; none of its
            // own fields are used.
            if (animal == null)
            {
                animal = CreateNewAnimal(gs, gs.user.DatabaseId, gs.user.DatabaseId, speciesTypeId, breedTypeId, skinTypeId,
                WildMotherId, WildFatherId, ""
                );
            } else
            {
                animal = CreateNewAnimal(gs, gs.user.DatabaseId, gs.user.DatabaseId, speciesTypeId, breedTypeId, skinTypeId,
                WildMotherId, WildFatherId, ""
                );
                animal.BreederId = gs.user.DatabaseId;
                animal.OwnerId = gs.user.DatabaseId;
                animal.AddFlags(32);
            }



            // bad id check
            if (animal.Id < 0)
            {
                // An Id of -1 is CreateNewAnimal's failure signal, and Name holds the reason text.
                return new Result("Name Bad Id: " + 
                    animal.Name
                    , true);
            }

            IAnimalDataService service = gs.fact.GetInstance<IAnimalDataService>();

            service.Save(gs, animal);
            //animal's new database id is set
            AnimalFull fullAnimal = service.LoadFull(gs, animal.Id);
            // A failed reload is reported before any catch unit is spent.
            if (fullAnimal == null)
            {
                return new Result("Error generating new animal", true);
            }
            IncrementCaughtAnimalCount(gs, speciesTypeId);
            Result result = new Result()
            {
                Msg = "OldId: " + originalId,
                Ok = true,
                Name = "FindWildAnimal",
                Data = fullAnimal,
            };

            return result;
        }

        /// <summary>
        /// Builds a new animal but does not save it. On failure it returns an Animal with Id -1 and
        /// the reason in Name, and callers test Id &lt; 0. The checks run in order: state, species,
        /// breed (private breeds only for their owner, complete stats, matching species), then
        /// parents. Layers, color name, suitabilities, stats, identity, sex and age follow. In a
        /// real breeding the mother is saved with BreedingVal set, and a stud it used is removed
        /// from StudAnimals.
        /// </summary>
        public Animal CreateNewAnimal(GameState gs, long ownerId, long breederId, int speciesTypeId, int breedTypeId, int skinTypeId, long motherId, long fatherId, string sexName)
        {
            if (gs == null || gs.fact == null || gs.repoFact == null)
            {
                return new Animal() { Id = -1, Name = "No game state" };
            }

            PelnevikCharacter ch = gs.ch as PelnevikCharacter;

            if (ch == null)
            {
                return new Animal() { Id = -1, Name = "Missing your character data" };
            }

            PelnevikGameData data = gs.data as PelnevikGameData;
            if (data == null)
            {
                return new Animal() { Id = -1, Name = "No game data" };
            }

            SpeciesType speciesType = data.Get<SpeciesType>(speciesTypeId);
            if (speciesType == null)
            {
                return new Animal() { Id = -1, Name = "No species: " + speciesTypeId };
            }

            BreedType breedType = data.Get<BreedType>(breedTypeId);
            if (breedType == null)
            {
                return new Animal() { Id = -1, Name = "No breed: " + breedTypeId };
            }
            // A private breed may only be created for its owner; this compares the ownerId
            // argument, not the current user.
            if (breedType.PBOwnerId != 0)
            {
                if (breedType.PBOwnerId != ownerId)
                {
                    return new Animal() { Id = -1, Name = "You do not own this private breed" };
                }
            }
            // BreedStatsOk makes sure the breed has a stat for every stat type of its species
            // before any stat is computed.
            if (!BreedStatsOk(gs, breedTypeId))
            {
                return new Animal() { Id = -1, Name = "This breed doesn't have the correct set of stats" };
            }

            if (breedType.SpeciesTypeId != speciesTypeId)
            {
                return new Animal() { Id = -1, Name = "Breed " + breedTypeId + " doesn't belong to this species " + speciesTypeId };
            }

            IAnimalDataService service = gs.fact.GetInstance<IAnimalDataService>();

            // right, now the parents...
            Animal sireAnimal = service.LoadSimple(gs, fatherId);
            // Parents are loaded by id even for sentinel ids; the code below treats a null load as
            // no parent.
            Animal dornAnimal = service.LoadSimple(gs, motherId);
            // A mother that is not a sentinel must belong to the current user.
            if (dornAnimal != null && dornAnimal.Id != FoundationMotherId && dornAnimal.Id != WildMotherId)
            {
                if (dornAnimal.OwnerId != gs.user.DatabaseId)
                {
                    return new Animal() { Id = -1, Name = "You don't own the mother" };
                }
            }
            Animal studAnimal = null;
            // A father the user does not own must be a stud. If the character's StudAnimals holds
            // an entry with its id, that entry replaces the loaded record and is remembered for
            // removal after breeding. Either way it needs the IsStud flag and a positive Price.
            if (sireAnimal != null && sireAnimal.Id != FoundationFatherId && fatherId != WildFatherId)
            {
                if (sireAnimal.OwnerId != gs.user.DatabaseId)
                {
                    if (ch.StudAnimals != null)
                    {
                        foreach (Animal horse in ch.StudAnimals)
                        {
                            if (horse.Id == sireAnimal.Id)
                            {
                                sireAnimal = horse;
                                studAnimal = horse;
                                break;
                            }
                        }
                    }
                    if (!sireAnimal.HasFlag((int)AnimalFlags.IsStud) || sireAnimal.Price <= 0)
                    {
                        return new Animal() { Id = -1, Name = "You don't own the father and it's not a stud" };
                    }
                }

            }

            BreedType fatherBreedType = null;
            BreedType motherBreedType = null;
            Animal motherAnimal= null;
            Animal fatherAnimal = null;
            bool isRealBreeding = false;
            // Game data sets the default male chance; wild mating overrides it with 0.5.
            float MaleChance = data.BreedingMaleChance;

            // Three cases. Wild sentinels 3 and 4, and foundation sentinels 1 and 2, both use
            // breed base values. Only a breeding between two stored animals sets isRealBreeding
            // and inherits from the parents. Mixing a sentinel with a real id falls into the last
            // case and is refused.
            if (motherId == WildMotherId &&
                fatherId == WildFatherId)
            {
                //Wild mating
                MaleChance = .5f;
            }
            else if (motherId == FoundationMotherId && fatherId == FoundationFatherId)
            {
                //Unlinked Mare and stallion mating, nothing more to set up
            }
            else
            {
                //Check correct animals for this breeding
                if (dornAnimal == null || sireAnimal == null)
                {
                    return new Animal() { Id = -1, Name = "Need parents for this kind of breeding." };
                }
                if (HasNoParents(motherId) ||
                    HasNoParents(fatherId))
                {
                    return new Animal() { Id = -1, Name = "Special breeding types require both parents to be marked as such." };
                }

                if (dornAnimal.SpeciesTypeId != speciesTypeId ||
                sireAnimal.SpeciesTypeId != speciesTypeId)
                {
                    return new Animal() { Id = -1, Name = "Mother and Father must be of the same species as the child" };
                }



                fatherBreedType = data.Get<BreedType>(sireAnimal.BreedTypeId);
                if (fatherBreedType == null || fatherBreedType.SpeciesTypeId != speciesTypeId)
                {
                    return new Animal() { Id = -1, Name = "Father breed was invalid" };
                }

                motherBreedType = data.Get<BreedType>(dornAnimal.BreedTypeId);
                if (motherBreedType == null || motherBreedType.SpeciesTypeId != speciesTypeId)
                {
                    return new Animal() { Id = -1, Name = "Mother breed was invalid" };
                }

                // A mother with a positive BreedingVal is still pregnant and cannot breed again.
                if (dornAnimal.BreedingVal > 0)
                {
                    return new Animal() { Id = -1, Name = "Mother is already pregnant" };
                }

                isRealBreeding = true;
                MaleChance = data.BreedingMaleChance;
                motherAnimal = dornAnimal;
                fatherAnimal = sireAnimal;
            }


            Animal newAnimal = new Animal();
            newAnimal.AnimalLayers = new List<AnimalLayer>();

            // These track the body (layer 1) and mane (layer 4) textures chosen so far, starting
            // at 1, and hand them to later layers. The two flags collect color facts from layers 1
            // and 2.
            int bayOrAppaloosaLayerSkinTextureId = 1;
            int buckskinOrGreyLayerSkinTextureId = 1;
            int hasNonBayAppaloosaBlack = 0;
            int isNotBayVariant = 0;

            // Breed 27 starts with the black flag set, so its later layers may use color type 9
            // textures.
            if(breedTypeId==27)
            { 
                hasNonBayAppaloosaBlack = 1;
            }

            // Layers are processed in the order of data.AnimalLayerTypes. A layer sees the body or
            // mane texture only if layer 1 or 4 came before it; otherwise it gets the initial 1.
            foreach (AnimalLayerType alt in data.AnimalLayerTypes)
            {


                //ok, we need to store the body skin layer, so that we can use it
                //for the mane/nose layer, as they are related exactly
                int motherSkinTextureId = (dornAnimal!=null)?dornAnimal.GetLayer(alt.Id).AnimalTexturesId:1;
                // A missing parent contributes texture 1. With no parents at all,
                // GetNewAnimalSkinId therefore still sees two positive parent textures.
                int fatherSkinTextureId = (sireAnimal!=null)?sireAnimal.GetLayer(alt.Id).AnimalTexturesId:1;

                // skinTypeId is the requested skin. The body and mane textures from earlier layers
                // and the black flag feed the masked and copy rules.
                int layerCheckTextureId = GetNewAnimalSkinId(gs, breedTypeId, skinTypeId, motherSkinTextureId,
                    fatherSkinTextureId, alt.Id, bayOrAppaloosaLayerSkinTextureId, buckskinOrGreyLayerSkinTextureId,
                    hasNonBayAppaloosaBlack);


                // special color black cases that supercede breedings and go first!
                if (alt.Id <= 2 && layerCheckTextureId != 0)
                {
                    AnimalTexture at = data.Get<AnimalTexture>(layerCheckTextureId);
                    //if we 're black or bay, then we have black possibility
                    if (at.AnimalColorTypeId == 9)
                    {
                        hasNonBayAppaloosaBlack = 1;
                    }
                    if (at.AnimalColorTypeId > 9)
                    {
                        isNotBayVariant = 1;
                    }
                }


                if (alt.Id == 1) //BODY
                {
                    bayOrAppaloosaLayerSkinTextureId = layerCheckTextureId;
                }
                if (alt.Id == 4) //MANE
                {
                    buckskinOrGreyLayerSkinTextureId = layerCheckTextureId;
                }


                // A layer 3 result of 106 is replaced with no marking unless a color type above 9
                // was seen on layer 1 or 2.
                if (alt.Id == 3 && layerCheckTextureId == 106)
                {
                    if (isNotBayVariant == 0)
                    {
                        layerCheckTextureId = DefaultNoTexture;
                    }
                 }


     
                // Every layer type in the game data gets exactly one AnimalLayer entry.
                AnimalLayer al = new AnimalLayer() { AnimalLayerTypeId = alt.Id };
                al.AnimalTexturesId = layerCheckTextureId;
                newAnimal.AnimalLayers.Add(al);
            }

            // The color name comes from the final body (layer 1) and mane (layer 4) textures; a 0
            // id falls back to the id tracked in the loop.
            int bayOrAppaloosaSkinTextureId = newAnimal.GetLayer(1).AnimalTexturesId;
            if (bayOrAppaloosaSkinTextureId == 0)
            {
                bayOrAppaloosaSkinTextureId = bayOrAppaloosaLayerSkinTextureId;
            }
            int buckskinOrGreySkinTextureId = newAnimal.GetLayer(4).AnimalTexturesId;
            if (buckskinOrGreySkinTextureId == 0)
            {
                buckskinOrGreySkinTextureId = buckskinOrGreyLayerSkinTextureId;
            }

            AnimalTexture bayOrAppaloosaChosen = data.Get<AnimalTexture>(bayOrAppaloosaSkinTextureId);
            AnimalTexture buckskinOrGreyChosen = data.Get<AnimalTexture>(buckskinOrGreySkinTextureId);

            int bayOrAppaloosaColorId = bayOrAppaloosaChosen.AnimalColorTypeId;
            int buckskinOrGreyColorId = buckskinOrGreyChosen.AnimalColorTypeId;

            string ColorName =bayOrAppaloosaChosen.Name;
            // Some horses will have different colorType for Layer 1, and layer 4 because they have
            // a different color mane.

            // assume a base of the body color, and then add strings
            // in front to the color if applicable
            if (bayOrAppaloosaColorId == 7)
            {
                // Body color type 7 always yields a named variant, and the mane color decides
                // which one. With any other mane color it stays Chestnut.
                ColorName = "Chestnut";
                if (buckskinOrGreyColorId == 9)
                {
                    ColorName = "Bay";
                }
                if (buckskinOrGreyColorId == 3 || buckskinOrGreyColorId == 1)
                {
                    ColorName = "Silver";
                }
                if (buckskinOrGreyColorId == 12)
                {
                    ColorName = "Flaxen Chestnut";
                }
            }
            // Body color type 12 clears the name and sets it only for mane color 9 or mane colors
            // 1 and 3. Any other mane leaves ColorName empty.
            if (bayOrAppaloosaColorId == 12)
            {
                ColorName = "";
                if (buckskinOrGreyColorId == 9)
                {
                    ColorName = "Buckskin";
                }
                if (buckskinOrGreyColorId == 3 || buckskinOrGreyColorId == 1)
                {
                    ColorName = "Palomino";
                }
            }
            if(bayOrAppaloosaColorId == 13 && buckskinOrGreyColorId == 9)
            {
                ColorName = "Grulla";
            }



            //default to 'nameofcolor'
            string percent = bayOrAppaloosaChosen.Name;
            // The final text is the body texture's name, followed by ColorName when it differs,
            // then the cover mark's name. For example, a body texture named Dark of color 7 with a
            // mane of color 9 gives "Dark Bay", and a layer 3 mark named Star makes it "Dark Bay
            // Star". Other body colors keep ColorName equal to the name, so only the name is used.
            if(percent != ColorName)
            {
                percent = bayOrAppaloosaChosen.Name + " " + ColorName;
            }

            // Layer 3 holds the cover mark; DefaultNoTexture there adds nothing to the text.
            int covermark = newAnimal.GetLayer(3).AnimalTexturesId;
            if (covermark != DefaultNoTexture)
            {
                AnimalTexture covermarkTexture = data.Get<AnimalTexture>(covermark);
                percent = percent + @" " + covermarkTexture.Name;
            }
            newAnimal.ColorName = percent;

            newAnimal.AnimalSuitabilities = new List<AnimalSuitability>();
            // One suitability per event group type. It is 0 when the breed has no entry for that
            // type. Otherwise it is the parents' mean in a real breeding or the breed's amount,
            // plus a random fuzz between -2 and 2.
            foreach (EventGroupType egt in data.EventGroupTypes)
            {
                //get the breed base
                BreedEventSuitability bes = breedType.GetSuitability(egt.Id);
                float amount = 0;
                if (bes == null)
                {
                    amount = 0;
                }
                else
                {
                    //steal form parents

                    if (isRealBreeding && motherAnimal.GetStat(egt.Id) != null && fatherAnimal.GetStat(egt.Id) != null)
                    {
                        // For example, parents at 40 and 50 give 45, and a fuzz of -1.3 makes
                        // 43.7.
                        AnimalSuitability mother = motherAnimal.GetSuit(egt.Id);
                        AnimalSuitability father = fatherAnimal.GetSuit(egt.Id);
                        float motherStat = (float)mother.SuitabilityAmount;
                        float fatherStat = (float)father.SuitabilityAmount;
                        amount = (motherStat + fatherStat) / 2;
                    }
                    else
                    {
                        // unlinked foundation males/females or wild horses, so the
                        // breed amount is used.
                        amount = bes.Amount;
                    }


                    //add a little random fuzz
                    float fuzz = MathUtils.FloatRange(-2, 2, breedRandom);
                    amount += fuzz;
                }
                newAnimal.AnimalSuitabilities.Add(new AnimalSuitability()
                {
                    BreedEventSuitabilityId = egt.Id,
                    SuitabilityAmount = amount,
                });
            }


            newAnimal.Stats = new List<AnimalStat>();
            // Every stat type in the game data needs a stat on the child's breed, or creation
            // fails with the missing-stat message.
            foreach (AnimalStatType ast in data.AnimalStatTypes)
            {

                BreedStat bs = breedType.GetStat(ast.Id);
                if (bs == null)
                {
                    return new Animal() { Id = -1, Name = "missing breed stat: " + breedType.Id };
                }

                float baseStat = bs.BaseValue;
                // best keeps the child's breed base value and serves as the reference for the cap
                // after the random step.
                float best = baseStat;


                //must happen here due to intermixing with other calcs
                if (ast.BreedingOnlyLooksAtParents)
                {
                    // Stats flagged BreedingOnlyLooksAtParents start at zero here; the branches
                    // below decide whether a value is put back.
                    baseStat = 0;
                }

                float motherCurr = 0;
                float fatherCurr = 0;
                float fatherBase = 0;
                float motherBase = 0;
                float motherBonus = 0;
                float fatherBonus = 0;

                // A real breeding reads each parent's current value and bonus and the base value
                // of each parent's breed.
                if (isRealBreeding)
                {


                    if (dornAnimal != null)
                    {
                        motherCurr = dornAnimal.GetStat(ast.Id).Curr;
                        motherBonus = dornAnimal.GetStat(ast.Id).Bonus;

                    }
                    if (sireAnimal != null)
                    {
                        fatherCurr = sireAnimal.GetStat(ast.Id).Curr;
                        fatherBonus = sireAnimal.GetStat(ast.Id).Bonus;
                    }

                    BreedStat fbs = fatherBreedType.GetStat(ast.Id);
                    if (fbs == null)
                    {
                        return new Animal() { Id = -1, Name = "Father's breed was missing stat " + ast.Id };
                    }
                    fatherBase = fbs.BaseValue;

                    BreedStat mbs = motherBreedType.GetStat(ast.Id);
                    if (mbs == null)
                    {
                        return new Animal() { Id = -1, Name = "Mother's breed was missing stat " + ast.Id };
                    }
                    motherBase = mbs.BaseValue;

                    // For parent-only stats, the larger of each parent's current value plus a
                    // share of the other's is taken. Currents 10 and 6 with a contribution of 0.5
                    // give max(13, 11) = 13. The current values are then cleared.
                    if (ast.BreedingOnlyLooksAtParents)
                    {
                        #region BreedingParentStatHint

                        // we use the bigger of the
                        // 1.) Mother's stat + a part of father's stat,
                        // or 2.) Father's stat + a part of mother's stat.
                        baseStat = Math.Max(motherCurr + fatherCurr * data.BreedingParentOnlyStatOtherParentContribution,
                            fatherCurr + motherCurr * data.BreedingParentOnlyStatOtherParentContribution);

                        fatherCurr = 0;
                        motherCurr = 0;

                        #endregion
                    }

                }
                else
                {
                    // Outside a real breeding, a parent-only stat gets its breed base back only on
                    // a roll below BreedingParentOnlyStatChance; otherwise it stays 0. A chance of
                    // 0.3 restores it about 30% of the time. Other stats already hold the base.
                    if(MathUtils.FloatRange(0, 1, breedRandom) < data.BreedingParentOnlyStatChance)
                    {
                        baseStat = bs.BaseValue;
                    }
                }

                // Only a real breeding derives a bonus; other animals get none.
                float Bonus = 0;

                if (isRealBreeding)
                {
                    if (fatherBreedType == null)
                    {
                        return new Animal() { Id = -1, Name = "Father breed was missing" };
                    }
                    if (motherBreedType == null)
                    {
                        return new Animal() { Id = -1, Name = "Mother breed was missing" };
                    }

                    // Each parent's bonus counts only above 55% of its breed's base. A bonus of 10
                    // on a base of 10 squashes to 4.5, and a bonus of 5 on a base of 10 squashes
                    // to 0.
                    float motherCurrSquash = Math.Max(0, motherBonus - motherBase * 0.55f);
                    float fatherCurrSquash = Math.Max(0, fatherBonus - fatherBase * 0.55f);

                    BreedStat fatherBreedStat = fatherBreedType.GetStat(ast.Id);
                    BreedStat motherBreedStat = motherBreedType.GetStat(ast.Id);
                    // The squashed bonuses are divided by the mean of both breeds' base values and
                    // capped at 3.01. For example, 4.5 plus 0 over a mean base of 10 gives 0.45.
                    float meanBase = (((float)motherBreedStat.BaseValue)
                        + ((float)fatherBreedStat.BaseValue)) / 2;

                    Bonus = 0;
                    if (meanBase > 0)
                        Bonus = (motherCurrSquash + fatherCurrSquash) / meanBase;

                    if (Bonus > 3.01f)
                    {
                        Bonus = 3.01f;
                    }
                    //unlink from previous bonuses
                    baseStat = (motherBase + fatherBase) / 2;

                }


                // The value is the base plus the bonus plus a random step between -0.25 and 0.5:
                // 10 + 0.45 + 0.2 gives 10.65. Any value above 1.8 times the child's breed base is
                // set to 1.81 times it, so with a base of 10, anything past 18 becomes 18.1.
                float calc = baseStat + Bonus;

                calc += MathUtils.FloatRange(-0.25, .5, breedRandom);
                if (calc > best * 1.8)
                {
                    calc = (float)(best * 1.81f);
                }

                newAnimal.Stats.Add(new AnimalStat()
                {
                    AnimalStatTypeId = ast.Id,
                    Base = calc,
                });
            }

            // Owner and breeder come from the caller, the requested skin is stored as
            // AnimalSkinId, and energy starts at the game's maximum.
            newAnimal.BreedTypeId = breedTypeId;
            newAnimal.BreederId = breederId;
            newAnimal.OwnerId = ownerId;
            newAnimal.SpeciesTypeId = speciesTypeId;
            newAnimal.MotherId = motherId;
            newAnimal.FatherId = fatherId;
            newAnimal.AnimalSkinId = skinTypeId;
            newAnimal.Energy = data.MaxAnimalEnergy; //full energy :D
            newAnimal.Name = "Unnamed";

            // An explicit sexName wins: anything other than "male" in any letter case, such as
            // "female", makes a female. Otherwise a roll above MaleChance, which is raised to at
            // least 0.01, makes a female; with 0.5, a roll of 0.7 gives a female.
            if (!string.IsNullOrEmpty(sexName))
            {
                if (sexName.ToLower() != "male") //case insensitive 'male'
                {
                    newAnimal.AddFlags((int)AnimalFlags.IsFemale);
                }
            }
            else
            {
                if (MaleChance < 0.01) MaleChance = 0.01f; //if none, just give them 1%
                if (MathUtils.FloatRange(0, 1, breedRandom) > MaleChance)
                {
                    newAnimal.AddFlags((int)AnimalFlags.IsFemale);
                }
            }


            //its a new animal
            newAnimal.Id = 0;

            //remove from player's studservice if it was a stud in his stable.
            if (studAnimal != null)
            {
                // A stud used as father is removed from the character's StudAnimals by id, so
                // GetAllowedBreedingList no longer lists it.
                if (ch.StudAnimals != null)
                {
                    foreach (Animal horse in ch.StudAnimals)
                    {
                        if (horse.Id == studAnimal.Id)
                        {
                            // Breaking right after Remove stops the foreach from continuing over
                            // the list it has just changed, which would throw.
                            ch.StudAnimals.Remove(horse);
                            break;
                        }
                    } 
                }
            }
            // A real breeding marks the mother pregnant for Pregduration and saves her here, and
            // the foal starts at BirthFoalAge. Every other creation starts at MinFoalAge.
            if (isRealBreeding)
            {
                if (dornAnimal != null)
                {
                    dornAnimal.BreedingVal = Pregduration;
                    service.Save(gs, dornAnimal);
                }

                newAnimal.Age = BirthFoalAge;
            }
            else
            {
                //For a new non-actual-breeding animal set them as a foal
                newAnimal.Age = MinFoalAge;
            }

            return newAnimal;

        }

        /// <summary>
        /// takes basic integer validation. these must match the real breed type object's stats
        /// exactly
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="breedTypeId"></param>
        /// <returns></returns>
        public bool BreedStatsOk(GameState gs, int breedTypeId)
        {
            if (gs == null) return false;

            PelnevikGameData data = gs.data as PelnevikGameData;
            if (data == null) return false;
            BreedType breedType = data.Get<BreedType>(breedTypeId);

            // A breed without stats fails, and so does game data without stat types.
            if (breedType == null || breedType.Stats==null || breedType.Stats.Count < 1) return false;

            // quick exit
            if (data.AnimalStatTypes == null || data.AnimalStatTypes.Count < 1)
            {
                return false;
            }

            // to be valid, breedtype must EXACTLY contain stat entries equal to the number of species statt ypes in the gamedata
            bool breedTypeContainsAllStats = true;
            int numValidStatTypes = 0;
            // Checks one direction: every stat type of the breed's species must have a breed stat.
            // If the species has stat types A and B but the breed only has A, the check fails.
            foreach (AnimalStatType ast in data.AnimalStatTypes)
            {
                if (ast.SpeciesTypeId != breedType.SpeciesTypeId) continue;
                numValidStatTypes++;
                BreedStat breedStatForThisStatType = breedType.GetStat(ast.Id);
                if (breedStatForThisStatType == null)
                {
                    breedTypeContainsAllStats = false;
                    break;
                }
            }
            // A species with no stat types also fails, so an empty match cannot pass.
            if (numValidStatTypes < 1)
            {
                // no valid stats... should not occur
                return false;
            }
            if (!breedTypeContainsAllStats)
            {
                return false;
            }

            // all stats of the breedtype must exist EXACTLY in the animal stattypes for that species
            bool allBreedStatsInStatTypes=true;
            // Checks the other direction: every breed stat must point to a stat type of the same
            // species, so extra or foreign stats fail. Together the two loops require an exact
            // match.
            foreach (BreedStat breedStat in breedType.Stats)
            {
                AnimalStatType ast = data.Get<AnimalStatType>(breedStat.AnimalStatTypeId);
                if (ast == null || ast.SpeciesTypeId != breedType.SpeciesTypeId)
                {
                    allBreedStatsInStatTypes = false;
                    break;
                }
            }
            if (!allBreedStatsInStatTypes)
            {
                return false;
            }



            //everything is there... yay.
            return true;
        }

        /// <summary>
        /// Returns an error messages, if not blank, is bad. Combine with !string.IsNullOrEmpty()
        /// </summary>
        /// <param name="gs"></param>
        /// <returns></returns>
        public string GetFoundationPairBuyError(GameState gs)
        {
            // An empty string means buying is allowed. The checks run in order, and the first
            // failure's message is returned.
            if (gs == null || gs.ch == null || gs.fact == null)
                return "Data setup error";

            PelnevikGameData data = gs.data as PelnevikGameData;
            if (data == null)
                return "Data is missing";

            int maxFreeAnimals = data.MaxFreeAnimals;
            //not allowed to have breed another one.
            if (gs.fullAnimals.Count > maxFreeAnimals &&
                !gs.user.IsSubscriber(gs))
                return "You have reached your maximum allowed animals of " + maxFreeAnimals;



            CurrencyService currencyService = gs.fact.GetInstance<CurrencyService>();

            // A price of zero or less from GetTokenCost blocks the purchase.
            long tokenCost = currencyService.GetTokenCost(gs, 1, 100000, 1);
            if (tokenCost <= 0)
                return "Cannot find correct price for this.";

            // The player must hold at least tokenCost of currency 1; GetCurrencyName supplies its
            // name for the message.
            if (!currencyService.HasEnoughCurrency(gs, 1, tokenCost))
                return "You need " + tokenCost + " " + currencyService.GetCurrencyName(gs, 1) + " to purchase this!";

            return "";
        }
        
        /// <summary>
        /// Creates a male and a female with the requested species, breed and skin from the
        /// foundation sentinels, saves both, then charges currency 1. The stallion's result is
        /// added to gs.rs and the mare's result is returned, so the caller gets two
        /// BuyFoundationPair results.
        /// </summary>
        public Result BuyFoundationPairComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            string error= GetFoundationPairBuyError(gs);
            if (!string.IsNullOrEmpty(error))
            {
                return new Result(error, true);
            }
            CurrencyService currencyService = gs.fact.GetInstance<CurrencyService>();

            // The cost is read again, and a value below 1 stops before any animal is built.
            long tokenCost = currencyService.GetTokenCost(gs, 1, 100000, 1);
            if (tokenCost < 1)
            {
                return new Result("Not available for purchase at the moment.", true);
            }

            //if they can afford it, make two foundation horses
            int speciesTypeId = comm.GetInt("speciesid");
            int breedTypeId = comm.GetInt("breedid");
            int animalSkinId= comm.GetInt("animalskinid");

            // Both animals are built before either is checked. The requested skin is used only if
            // GetNewAnimalSkinId finds that the user may use it.
            Animal fatherAnimal = CreateNewAnimal(gs, gs.user.DatabaseId, gs.user.DatabaseId, speciesTypeId, breedTypeId, animalSkinId,
            FoundationMotherId, FoundationFatherId, "male"
            );

            Animal motherAnimal = CreateNewAnimal(gs, gs.user.DatabaseId, gs.user.DatabaseId, speciesTypeId, breedTypeId, animalSkinId,
            FoundationMotherId, FoundationFatherId, "female"
            );


            // bad id check
            if (fatherAnimal.Id < 0)
            {
                // Either failure returns that animal's reason, and nothing is saved or charged.
                return new Result(fatherAnimal.Name, true);
            }
            if (motherAnimal.Id < 0)
            {
                return new Result(motherAnimal.Name, true);
            }


            IAnimalDataService service = gs.fact.GetInstance<IAnimalDataService>();
            service.Save(gs, fatherAnimal);
            service.Save(gs, motherAnimal);
            //animal's new database id is set, hence the move here, after saves...
            AnimalFull stallion = service.LoadFull(gs, fatherAnimal.Id);
            AnimalFull mare = service.LoadFull(gs, motherAnimal.Id);
            // The currency is deducted only after both animals reload, so a failed reload charges
            // nothing.
            if (stallion == null || mare == null)
            {
                return new Result("Error generating foundation pair", true);
            }
            currencyService.AddCurrency(gs, 1, -tokenCost, 0, 1, 1, 1, "buyFoundationPair", false, false, true, "");

            Result result = new Result()
            {
                Ok = true,
                Name = "BuyFoundationPair",
                Data = stallion,
            };
            // Queues the stallion's result so the caller receives it along with the mare's result
            // that is returned.
            gs.rs.AddResult(result);

             result = new Result()
            {
                Ok = true,
                Name = "BuyFoundationPair",
                Data = mare,
            };
            return result;
        }
        /// <summary>
        /// Check if its valid for a subscriber or not, and then return if they can 
        /// breed, or not.
        /// 
        /// If they cannot breed, returns the error message required instead.
        /// All else, the empty string ""
        /// </summary>
        /// <param name="gs"></param>
        /// <returns></returns>
        public string GetUserBreedError(GameState gs) {
            if (gs == null || gs.user == null || gs.ch == null || gs.fact == null)
                return "Bad data";


            // Subscribers always pass. Others need at least one unit of currency 100001, which
            // DecrementBreedingsAllowed spends after a successful breeding.
            if (gs.user.IsSubscriber(gs))
                return "";

            CurrencyService currencyService = gs.fact.GetInstance<CurrencyService>();
            if (!currencyService.HasEnoughCurrency(gs, 100001, 1))
                return "You aren't a subscriber or don't have any breedings left!";

            return "";
        }
        
        /// <summary>
        /// Checks one parent in order: sex, an age of at least MinBreedingAge, pregnancy for
        /// females, private breed ownership, then ownership or stud status. The first failure's
        /// message is returned, and an empty string means the animal may breed in that role.
        /// </summary>
        public string GetOneAnimalBreedError(GameState gs, Animal animal, bool isMother) {
            if (gs == null || gs.user == null || gs.ch == null || gs.fact == null)
                return "Server internal data error";
            PelnevikCharacter ch = gs.ch as PelnevikCharacter;
            if (ch == null) 
                return "Internal server data error";

            if (animal == null)
                return "No such animal found";

            //check gender
            // animal gender must match, fail if not.
            if (animal.HasFlag((int)AnimalFlags.IsFemale) != isMother)
            {
                // isMother true requires the female flag and false requires its absence, so a
                // female offered as a father fails here.
                if (isMother)
                    return "This mother is not female";
                else
                    return "This father is not male";
            }

            //check age of breeder
            if (animal.Age < MinBreedingAge)
                return "Animal is not old enough to breed";

            // Only females are checked for pregnancy, and a positive BreedingVal blocks them.
            if (animal.HasFlag((int)AnimalFlags.IsFemale) && animal.BreedingVal>0 )
                return "Animal is currently pregnant";

            //make sure its not a private breed with all these horses out there...
            PelnevikGameData data = gs.data as PelnevikGameData;

            BreedType aBreedType = data.Get<BreedType>(animal.BreedTypeId);
            if (aBreedType.PBOwnerId != 0)
            {
                if (aBreedType.PBOwnerId != gs.user.DatabaseId)
                {
                    return "Private Breeds can only be bred by PB owner";
                }
            }



            // A mother must belong to the user. A father from another owner passes only as a stud
            // with a positive Price, which BreedAnimalsComm later charges as the fee.
            if (animal.OwnerId != gs.user.DatabaseId)
            {
                if (animal.HasFlag((int)AnimalFlags.IsFemale))
                {
                    return "You don't own the mother.";
                }
                else
                {
                    //test for studs
                    if (!animal.HasFlag((int)AnimalFlags.IsStud) || animal.Price <= 0)
                    {
                        return "You don't own the father and it is not a stud.";
                    }
                }
            }

            return "";
        }
        /// <summary>
        /// Checks a pair: both present and of the same species, then each parent in its role. Both
        /// parents are checked, but the mother's message takes precedence, with a "Mother: " or
        /// "Father: " prefix.
        /// </summary>
        public string GetAnimalBreedError(GameState gs, Animal mother, Animal father)
        {
            if (gs == null || gs.user == null || gs.ch == null || gs.fact == null)
                return "Bad animal breed data";

            PelnevikCharacter ch = gs.ch as PelnevikCharacter;
            if (ch == null)
                return "Bad user data";

            if (mother == null)
                return "Missing mother";

            if (father == null)
                return "Missing father";

            if (mother.SpeciesTypeId != father.SpeciesTypeId)
                return "Mother and father are not of the same species";

            string motherErr = GetOneAnimalBreedError(gs, mother, true);
            string fatherErr = GetOneAnimalBreedError(gs, father, false);

            if (!string.IsNullOrEmpty(motherErr))
                return "Mother: " + motherErr;
            else if (!string.IsNullOrEmpty(fatherErr))
                return "Father: " + fatherErr;
            else
                return "";
        }

        /// <summary>
        /// BREEDING!
        /// 
        /// success if result.ok, data is the new full animal
        /// 
        /// fails if the user can't breed, or either parent is invalid for breeding.
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="comm">"motherid" and "fatherid" of the two animals responsible for genetics</param>
        /// <returns></returns>
        public Result BreedAnimalsComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm))
            {
                return Params.Failure(gs, comm);
            }
            PelnevikCharacter ch = gs.ch as PelnevikCharacter;
            PelnevikGameData data = gs.data as PelnevikGameData;

            if (ch == null)
                return new Result("Server user data error", true);
            if (data == null)
                return new Result("Server game data error", true);
            
            // The breeding allowance is checked first: subscribers pass, and others need a
            // breeding token.
            string userErr=GetUserBreedError(gs);
            if (!string.IsNullOrEmpty(userErr))
            {
                return new Result(userErr, true);
            }

            int maxFreeAnimals = data.MaxFreeAnimals;
            //not allowed to catch another animal.
            if (gs.fullAnimals.Count > maxFreeAnimals &&
                !gs.user.IsSubscriber(gs))
                return new Result("You have reached your maximum allowed animals of " + maxFreeAnimals, true);

            long motherId = comm.GetLong("motherid");
            long fatherId = comm.GetLong("fatherid");

            //load parents
            IAnimalDataService service = gs.fact.GetInstance<IAnimalDataService>();
            Animal mother = service.LoadSimple(gs, motherId);
            Animal father = service.LoadSimple(gs, fatherId);


            // For a stud, the fee (father.Price) is compared with the player's currency 2 before
            // any validation, so an unaffordable stud fails early. The check is repeated just
            // before charging.
            if (father != null && father.OwnerId != gs.user.DatabaseId)
            {
                // Check if valid stud
                CurrencyService CS = gs.fact.GetInstance<CurrencyService>();
                long amount = father.Price;
                long total = CS.GetQuantity(gs, 2);
                if (amount > total)
                {
                    return new Result("You can not afford this.", true);
                }
            }
            string registerError = GetAnimalBreedError(gs, mother, father);
            if (!string.IsNullOrEmpty(registerError))
            {
                return new Result(registerError, true);
            }



            int motherBreedTypeId = mother.BreedTypeId;
            int fatherBreedTypeId = father.BreedTypeId;
            BreedType motherBreedType = data.Get<BreedType>(motherBreedTypeId);
            BreedType fatherBreedType = data.Get<BreedType>(fatherBreedTypeId);


            // find valid breedtypeids for the new horse
            int newBreedTypeId = motherBreedTypeId;
            // The offspring keeps the parents' breed when both share it. Otherwise it takes the
            // default breed of a parent's class: the mother's when the classes match, else either
            // class at 50/50. The rules below then override that choice in order, so the last
            // matching rule wins.
            if (motherBreedTypeId != fatherBreedTypeId)
            {
                int motherClassTypeId = motherBreedType.PelnevikClassTypeId;
                int fatherClassTypeId = fatherBreedType.PelnevikClassTypeId;
                ClassType motherClassType = data.Get<ClassType>(motherClassTypeId);
                ClassType fatherClassType = data.Get<ClassType>(fatherClassTypeId);
                if (motherClassTypeId == fatherClassTypeId)
                {
                    newBreedTypeId = motherClassType.DefaultBreedId;
                }
                else
                {
                    if (breedRandom.NextDouble() < 0.5)
                    {
                        newBreedTypeId = motherClassType.DefaultBreedId;
                    }
                    else
                    {
                        newBreedTypeId = fatherClassType.DefaultBreedId;
                    }
                }

                // special case mother/father crossovers!
                if (motherBreedTypeId == 1 || fatherBreedTypeId == 1)
                {
                    // For example, breeds 1 and 10 give 13 here, but the class-8 rule at the end
                    // can still turn that into 68.
                    if (motherBreedTypeId == 93 || fatherBreedTypeId == 93)
                    {
                        newBreedTypeId = 9;
                    }
                    if (motherBreedTypeId == 10 || fatherBreedTypeId == 10)
                    {
                        newBreedTypeId = 13;
                    }
                    if (motherBreedTypeId == 67 || fatherBreedTypeId == 67)
                    {
                        newBreedTypeId = 66;
                    }
                    if (motherBreedTypeId == 5 || fatherBreedTypeId == 5)
                    {
                        newBreedTypeId = 79;
                    }
                    if (motherBreedTypeId == 83 || fatherBreedTypeId == 83)
                    {
                        newBreedTypeId = 71;
                    }
                    if (motherBreedTypeId == 71 || fatherBreedTypeId == 71)
                    {
                        newBreedTypeId = 71;
                    }
                }
                // Breeds 83 and 71 cross to 71 even without breed 1.
                if (motherBreedTypeId == 83 || fatherBreedTypeId == 83)
                {
                    if (motherBreedTypeId == 71 || fatherBreedTypeId == 71)
                    {
                        newBreedTypeId = 71;
                    }
                }
                if (motherBreedTypeId == 93 || fatherBreedTypeId == 93)
                {
                    if (motherBreedTypeId == 1 || fatherBreedTypeId == 1)
                    {
                        newBreedTypeId = 9;
                    }
                    if (motherBreedTypeId == 10 || fatherBreedTypeId == 10)
                    {
                        newBreedTypeId = 11;
                    }
                    if (motherBreedTypeId == 5 || fatherBreedTypeId == 5 || motherBreedTypeId == 12 || fatherBreedTypeId == 12)
                    {
                        newBreedTypeId = 12;
                    }
                }
                // Any cross involving breed 33 gives 68, whatever the rules above chose.
                if (motherBreedTypeId == 33 || fatherBreedTypeId == 33)
                {
                    newBreedTypeId = 68;
                }
                // A cross with breed 10 where either parent's class is 8 gives 68; this is the
                // last rule applied.
                if (motherBreedTypeId == 10 || fatherBreedTypeId == 10)
                {
                    if (motherClassTypeId == 8 || fatherClassTypeId == 8)
                    {
                        newBreedTypeId = 68;
                    }
                }
            }



            // The foal takes the mother's species, no requested skin and a random sex.
            // CreateNewAnimal repeats the parent checks, saves the mother as pregnant and removes
            // a used stud.
            Animal baby = CreateNewAnimal(gs, gs.user.DatabaseId, gs.user.DatabaseId, mother.SpeciesTypeId, newBreedTypeId, 0, motherId, fatherId, "");

            if (baby.Id < 0)
            {
                return new Result(baby.Name, true);
            }

            // Stud fee: the player pays father.Price in currency 2, and the owner receives the
            // same amount through IUserService. The owner is then sent an animalstud notification
            // with the father id, the mother id and the amount. All of this happens before the
            // foal is saved.
            if (father.OwnerId != gs.user.DatabaseId)
            {
                // Stud so take the fee etc
                CurrencyService CS = gs.fact.GetInstance<CurrencyService>();
                long amount = father.Price;
                long total = CS.GetQuantity(gs, 2);
                if (amount > total)
                {
                    return new Result("You can not afford this.", true);
                }

                CS.AddCurrency(gs, 2, -amount, 0, 14, 0, father.Id, "Stud", false, false, false, "");

                //so we just add $ to the player in this case.
                IUserService userService = gs.fact.GetInstance<IUserService>();
                IUserStub stub = userService.LoadStubBy(gs, "DatabaseId", father.OwnerId.ToString());
                userService.SendCurrencyToUser(gs, stub.Id, 2, father.Price,
                    "Animal Studded (#" + father.Id + ") to id#" + mother.Id);

                string studNotifyName = "animalstud";
                NotificationType nt = gs.data.GetNotificationType(studNotifyName);


                userService.SendNotificationToUser(gs, nt.Id,
                    //eventid
                    father.Id,
                    //eventtypeid
                    mother.Id,
                    stub.Id,
                    amount.ToString());
            }
            

            service.Save(gs, baby);

            // The saved foal is reloaded in full so the result carries its database id and
            // complete data.
            AnimalFull greatness = service.LoadFull(gs, baby.Id);
            if (greatness == null)
            {
                return new Result("Error generating new animal", true);
            }

            // Non-subscribers spend one breeding token here; the call returns false only when
            // state is missing.
            if (!DecrementBreedingsAllowed(gs))
                return new Result("Could not pay for the breeding!", true);



            // Sets BreedingVal on the mother loaded by this method. CreateNewAnimal already saved
            // its own loaded record as pregnant.
            SetMotherPregnant(gs, mother);


            Result result = new Result()
            {
                Ok = true,
                Name = "BreedAnimals",
                Data = greatness,
            };

            return result;
        }

        /// <summary>
        /// Used only for breeding, not for magic foal generation!
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="mother"></param>
        public void SetMotherPregnant(GameState gs, Animal mother)
        {
            // Only sets BreedingVal on the given object; nothing is saved here.
            if (mother == null)
                return;

            // We've already checked if a mother can breed.
            // Just set her to pregnant with max pregduration.

            mother.BreedingVal = Pregduration;
        }
        /// <summary>
        /// COMPLETELY decrements their tokens, or returns true if 
        /// they are a subscriber
        /// </summary>
        /// <param name="gs"></param>
        /// <returns></returns>
        public bool DecrementBreedingsAllowed(GameState gs)
        {
            if (gs == null || gs.user == null || gs.ch == null || gs.fact == null)
                return false;

            // Subscribers are never charged.
            if (gs.user.IsSubscriber(gs))
                return true;



            // Others lose one unit of currency 100001, and the method then returns true.
            CurrencyService currencyService = gs.fact.GetInstance<CurrencyService>();

            //if we passed the test above...
            currencyService.AddCurrency(gs, 100001, -1, 0, 1,
                100001, -1, "breedhorse", false, false, true, "");


            return true;
        }

        /// <summary>
        /// returns a list of the public breedtypes, not including any private breeds
        /// </summary>
        /// <param name="gs"></param>
        /// <returns></returns>
        public IList<BreedType> GetPublicBreedList(GameState gs)
        {
            PelnevikGameData data = gs.data as PelnevikGameData;
            List<BreedType> breedTypes = new List<BreedType>();

            // Returns null rather than an empty list when the game data or its breed list is
            // missing; otherwise it keeps only breeds with PBOwnerId 0.
            if (data == null || data.BreedTypes == null)
            {
                return null;
            }

            foreach (BreedType bt in data.BreedTypes)
            {
                if (bt.PBOwnerId == 0)
                {
                    breedTypes.Add(bt);
                }
            }

            return breedTypes;
        }

        /// <summary>
        /// Keeps the player's animals that GetOneAnimalBreedError accepts in the given role,
        /// skipping entries without Data. For the father role, permitted studs from the character's
        /// StudAnimals are added too.
        /// </summary>
        public IList<Animal> GetAllowedBreedingList(GameState gs, IList<AnimalFull> list, bool isMother)
        {
            List<Animal> Permitted = new List<Animal>();
            if (gs == null || list==null)
                return Permitted;

            foreach (AnimalFull af in list)
            {
                if (af.Data == null)
                {
                    continue;
                }

                string result = GetOneAnimalBreedError(gs, af.Data, isMother);
                if (String.IsNullOrEmpty(result))
                {
                    Permitted.Add(af.Data);
                }
            }

            if (!isMother) //Mares don't get studs...
            {
                PelnevikCharacter ch = gs.ch as PelnevikCharacter;

                //Check and add studs
                if (ch != null && ch.StudAnimals != null)
                {
                    foreach (Animal studAnimal in ch.StudAnimals)
                    {
                        string isStudPermitted = GetOneAnimalBreedError(gs, studAnimal, isMother);
                        if (String.IsNullOrEmpty(isStudPermitted))
                        {
                            // Each permitted stud goes through DomainSerializer.MakeCopy, gets a
                            // "(Stud) " name prefix and is inserted at index 0. Studs therefore
                            // come before owned animals, in the reverse of StudAnimals order.
                            Animal shallowCopy = DomainSerializer.MakeCopy(studAnimal) as Animal;
                            shallowCopy.Name = "(Stud) " + shallowCopy.Name;
                            Permitted.Insert(0, shallowCopy);
                        }
                    }
                }
            }

            return Permitted;
        }

        /// <summary>
        /// Gives a player with no animals a free female named Bessie: species 1, breed 68, the wild
        /// sentinels as parents, age 180, saved and reloaded.
        /// </summary>
        public Result ClaimFreeAnimalComm(GameState gs, Command comm)
        {
            if (Params.Bad(gs, comm)) return Params.Failure(gs, comm);

            // Any existing animal blocks the claim.
            if (gs.fullAnimals.Count > 0)
            {
                return new Result("Error: Has Animals", true);
            }

            bool result = ClaimFreeAnimal(gs);

            int skinTypeId = 0;
            int speciesTypeId = 1;
            int breedTypeId = 68;

            // Wild parents give the breed's base values and a random sex from CreateNewAnimal, but
            // the female flag added below makes her female either way.
            Animal Bessie = CreateNewAnimal(gs, gs.user.DatabaseId, gs.user.DatabaseId, speciesTypeId, breedTypeId, skinTypeId, WildMotherId, WildFatherId, "");

            if (Bessie != null && Bessie.Id >= 0)
            {
                IAnimalDataService service = gs.fact.GetInstance<IAnimalDataService>();
                Bessie.Name = "Bessie";
                Bessie.AddFlags((int)AnimalFlags.IsFemale);
                // Setting the age after creation replaces MinFoalAge, so she is above
                // MinBreedingAge at once.
                Bessie.Age = 180;
                service.Save(gs, Bessie);
                AnimalFull BessieFull = service.LoadFull(gs, Bessie.Id);

                return new Result()
                {
                    Ok = true,
                    Name = "ClaimFreeAnimal",
                    Data = BessieFull
                };
            }
            else
                return new Result("Error: Bessie Creation Failed :(", true);
        }

        /// <summary>
        /// True only when the user and game data are present and the player has no animals.
        /// </summary>
        public bool ClaimFreeAnimal(GameState gs)
        {
            if (gs == null || gs.user == null || gs.data == null || gs.fullAnimals.Count > 0)
                return false;


            return true;
        }

        /// <summary>
        /// For random breeding outcomes...
        /// </summary>
        public static Domain.MyRandom breedRandom = new MyRandom();
    }
}
