/*
 * Regenerates the derived RPG content of a game document when it is opened in the editor, and
 * before save it gives placeable entities matching map tiles. SetupForEditor drives the process.
 * It fills the base lists and sets aside spawn tables with Id below 30 plus the trailing entries
 * of several lists. It then empties recipes, item types, spell types and quests, runs the
 * generators in a fixed order, and appends the set-aside entries again. Every generator reads and
 * writes the same D instance, which it reaches through a GameState. Most generators look up
 * existing rows by Id or NameId, so a rerun updates those rows rather than adding copies. Fixed
 * spawn table Ids (3 to 13) and currency Ids from FactionCurrencyStart upward link the generators
 * to each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Domain;
using Domain.Rpg;

namespace Services.Rpg
{
    /// <summary>
    /// Game data service for RPG data. When the editor opens a game it rebuilds the generated
    /// content and then appends the non-generated entries again. The generated content covers
    /// faction stubs, currencies, crafting material items and their recipes, body part items,
    /// generated equipment, spawn tables, monster types and creature data.
    /// Item names are built from name lists: a quality name, a level name and a suffix,
    ///     e.g. "[Quality] [Level] Ore".
    /// </summary>
    public class RpgGameDataService<D> : GameDataService<D> where D : RpgGameData, new() {
        /// <summary>
        /// Added to a faction category Id to form that category's token currency Id, so category 3
        /// gives currency 103. It is also the weight of every generated allowed-race entry.
        /// </summary>
        public const int FactionCurrencyStart = 100;

        /// <summary>
        /// Clears the list and returns the items that lie after 10000, which are
        ///   the non-generated entries that are appended again later.
        /// </summary>
        protected IList<T> ClearListAndReturnEnd<T>(IList<T> list) where T : IId {
            // A null list yields a new empty list that is not attached to the data. The matching
            // AppendNonGeneratedList call then does nothing, because the data's list is still
            // null.
            if (list == null) return new List<T>();
            // The trailing entries must be taken before Clear, because Clear empties the same list
            // object the caller holds.
            IList<T> returnList = ListUtils.GetListItemsAfter(list, 10000);
            list.Clear(); // leaves an empty list for recalc
            return returnList;
        }

        /// <summary>
        /// Do everything needed to make sure the document is fully setup and can run in editor mode.
        /// For example this sets up the levels and then inserts the default and generated data.
        /// </summary>
        /// <remarks>
        /// Note we assume the data has already been read from object storage before inserting this manually
        /// </remarks>
        public override void SetupForEditor(GameData dataIn, IObjectFactory fact, IGameSettings settings, IRepositoryFactory repoFact) {
            // The GameState lives only for this call. Each generator below casts gs.data back to
            // D, so all of them change one shared document.
            GameState gs = new GameState();
            gs.data = dataIn;
            gs.fact = fact;
            gs.settings = settings;

            D origData = dataIn as D;
			ILevelService levelServ = fact.GetInstance<ILevelService>();
        	levelServ.SetupLevels(origData);

            // Do what a normal insert does, first insert all the needed data which will be
            // extended by generated data afterwards
            SetupDerivedList<RpgCurencyType, CurrencyType>(gs);
            SetupList<EntityType>(gs);
            SetupList<EffectType>(gs);
            SetupList<ElementType>(gs);
            SetupList<SpellCategory>(gs);
            SetupList<SpellTarget>(gs);
            SetupList<FactionCategory>(gs);
            SetupList<JobType>(gs);
            SetupList<AlignmentType>(gs);
            SetupList<ReligionType>(gs);
            SetupList<RaceType>(gs);
            SetupList<CreatureType>(gs);
            SetupList<MonsterWanderType>(gs);
            SetupList<ArmorType>(gs);
            SetupList<EquipSlot>(gs);
            SetupList<ItemCategory>(gs);
            SetupList<ItemType>(gs);
            SetupList<WorldSimActionType>(gs);
            SetupList<LocationType>(gs);
            SetupList<ZoneType>(gs);
            SetupList<TextureType>(gs);

            // The generated lists are rebuilt from scratch; the non-generated entries
            //      are set aside here and appended again after generation.

            if (origData.ItemCategories == null) origData.ItemCategories = new List<ItemCategory>();
            if (origData.ItemTypes == null) origData.ItemTypes = new List<ItemType>();
            if (origData.Recipes == null) origData.Recipes = new List<Recipe>();
            if (origData.SpawnTables == null) origData.SpawnTables = new List<SpawnTable>();

            // save off editable spawn tables
            List<SpawnTable> savedTables = new List<SpawnTable>();
            // Spawn tables with Id below 30 are kept as they are, items included. Any other table
            // is dropped unless ClearListAndReturnEnd returns it as a trailing entry. For example,
            // a hand-made table with Id 42 is lost here, and a generated one with that Id is
            // rebuilt later.
            if (origData.SpawnTables != null) {
                foreach (SpawnTable p in origData.SpawnTables) {
                    if (p.Id < 30) {
                        savedTables.Add(p);
                    }
                }
            }

            IList<SpawnTable> spawnEnd = ClearListAndReturnEnd(origData.SpawnTables);
            // The call above emptied the original list object, so a new list is built from the
            // saved tables. Every table generated later is added to this new list.
            origData.SpawnTables = new List<SpawnTable>(savedTables);

            // Recipes, item types, spell types and quests are emptied except for their trailing
            // entries. The NameId lookups in the generators therefore find nothing, and every
            // generated recipe and item type is created again with a fresh Id on each editor open.
            IList<Recipe> recEnd = ClearListAndReturnEnd(origData.Recipes);
            IList<ItemType> itemsEnd = ClearListAndReturnEnd(origData.ItemTypes);
            IList<SpellType> spellEnd = ClearListAndReturnEnd(origData.SpellTypes);
            IList<Quest> questEnd = ClearListAndReturnEnd(origData.Quests);

            // The order matters. Item categories must get their parents before SetupBaseItemTypes
            // and SetupBodyPartsData read ParentItemCategoryId. SetupStats must run before
            // SetupBodyPartsData, whose crafting step returns early when there are fewer than ten
            // stat types.
            SetupItemCategories(gs);
            SetupGeneratedEquipmentData(gs);
            // Faction setup and SetupCurrencies both add to CurrencyTypes. Faction setup uses Ids
            // from FactionCurrencyStart plus a category Id, and SetupCurrencies uses Ids 1 to 3.
            SetupFactionTypesFromBaseTypes(gs);
            SetupCurrencies(gs);
            SetupBaseItemTypes(gs);
            SetupStats(gs);
            SetupMonsterTypes(gs);
            SetupCreatureData(gs);
            SetupBodyPartsData(gs);
            // Name lists are sorted and deduplicated only after the body part and material
            // generators have read them. Generation therefore uses each list in its stored order,
            // and that order decides item levels and the upgrade chain.
            FixItemNameGeneratorNames(gs);

            // now remove all the unneeded data
            RemoveUnusedDataItems(origData);

            // top off the lists again with the old data at the end ...
            AppendNonGeneratedList(origData.SpawnTables, spawnEnd);
            AppendNonGeneratedList(origData.Recipes, recEnd);
            AppendNonGeneratedList(origData.ItemTypes, itemsEnd);
            AppendNonGeneratedList(origData.SpellTypes, spellEnd);
            AppendNonGeneratedList(origData.Quests, questEnd);
        }

        // ***** [factionstubs] ***** 
        public void SetupFactionTypesFromBaseTypes(GameState gs) {
            // Each base list is passed to InnerFactionSetup with a fixed category Id, in the order
            // alignments 1, jobs 4, races 2, religions 3. Each call also refreshes the token
            // currency and token spawn table of every faction category, so that part runs up to
            // four times per editor open.
            if (gs == null || gs.fact == null) return;
            D data = gs.data as D;
            if (data == null) return;

            if(data.AlignmentTypes != null) {
                List<ICasterIndexedGameItem> list = new List<ICasterIndexedGameItem>();
                foreach(AlignmentType i in data.AlignmentTypes) list.Add(i);
                InnerFactionSetup(gs, list, 1);
            }
            if(data.JobTypes != null) {
                List<ICasterIndexedGameItem> list = new List<ICasterIndexedGameItem>();
                foreach(JobType i in data.JobTypes) list.Add(i);
                InnerFactionSetup(gs, list, 4);
            }
            if(data.RaceTypes != null) {
                List<ICasterIndexedGameItem> list = new List<ICasterIndexedGameItem>();
                foreach(RaceType i in data.RaceTypes) list.Add(i);
                InnerFactionSetup(gs, list, 2);
            }
            if(data.ReligionTypes != null) {
                List<ICasterIndexedGameItem> list = new List<ICasterIndexedGameItem>();
                foreach(ReligionType i in data.ReligionTypes) list.Add(i);
                InnerFactionSetup(gs, list, 3);
            }
        }
        /// <summary>
        /// Creates or updates one faction stub per base item with Id of at least 1, filling only
        /// empty text fields so that edits made in the editor survive. It then makes sure each
        /// faction category has a token currency and a token spawn table. When the reputation
        /// service says the category is not a base faction category, the method returns at once,
        /// and the currency step is skipped too.
        /// </summary>
        protected void InnerFactionSetup(GameState gs, IList<ICasterIndexedGameItem> list, int factionCategoryId) {
            if(!(gs != null && gs.fact != null) || list == null) return;
            D data = gs.data as D;
            if(data == null) return;
            if (data.FactionStubs == null) data.FactionStubs = new List<FactionStub>();

            // New stub Ids continue from the highest existing stub Id. For example, stubs 1, 2 and
            // 7 make the next new stub 8 and the one after that 9.
            int idCounter = 0;
            foreach(FactionStub i in data.FactionStubs) {
                if (i.Id > idCounter) {
                    idCounter = i.Id;
                }
            }

            IReputationService repServe = gs.fact.GetInstance<IReputationService>();
            if(!repServe.IsBaseFactionCategory(factionCategoryId)) return;

            for(int i = 0; i < list.Count; i++) {
                ICasterIndexedGameItem row = list[i];
                if(row.Id < 1) continue;

                // The stub for this base item and category is looked up through the reputation
                // service. A new stub is appended only when none is found.
                FactionStub stub = repServe.GetStubFromBaseItem(gs, row.Id, factionCategoryId);
                if (stub == null) {
                    stub = new FactionStub();
                    stub.Id = ++idCounter;
                    data.FactionStubs.Add(stub);
                }

                stub.FactionCategoryId = factionCategoryId;
                stub.BaseItemId = row.Id;
                if (string.IsNullOrEmpty(stub.ShortName)) stub.ShortName = row.Name;
                if (string.IsNullOrEmpty(stub.Description)) stub.Description = row.Description;
                if (string.IsNullOrEmpty(stub.IconUrl)) stub.IconUrl = row.IconUrl;

                // A name is generated only when the stub has none. For example, base item "North"
                // in category 1 becomes "The North Nations", and in category 3 it becomes "North
                // Worshippers". Category Ids other than 1 to 4 leave the name empty.
                if(string.IsNullOrEmpty(stub.Name)) {
                    if(factionCategoryId == 1) { // nations
                        stub.Name = "The " + row.Name + " Nations";
                    } else if(factionCategoryId == 4) { // guilds
                        stub.Name = StrUtils.MakePossessive(row.Name) + " Guild";
                    } else if(factionCategoryId == 2) { // races
                        stub.Name = "The " + StrUtils.MakePlural(row.Name);
                    } else if(factionCategoryId == 3) { // religions
                        stub.Name = row.Name + " Worshippers";
                    }
                }

                // Assume we can populate only if we don't have any allowed races
                //    set yet, don't want to overwrite user's changes.
                if(stub.AllowedRaces == null || stub.AllowedRaces.Count  < 1) {
                    // Every race with Id of at least 1 is added with weight FactionCurrencyStart
                    // (100). For category 2, only the race whose Id equals the base item Id is
                    // kept, so a racial faction gets a single entry. A stub that already has
                    // allowed races is left alone.
                    stub.AllowedRaces = new List<AllowedFactionRace>();
                    if (data.RaceTypes == null) data.RaceTypes = new List<RaceType>();

                    foreach(RaceType r in data.RaceTypes) {
                        if(r.Id < 1) continue; // don't read unknown

                        // The racial faction category only allows its own race,
                        //       which is the base item type for racial factions.
                        if(factionCategoryId == 2 && r.Id != row.Id) {
                            continue;
                        }

                        AllowedFactionRace far = new AllowedFactionRace();
                        far.RaceTypeId = r.Id;
                        far.Weight = FactionCurrencyStart;

                        stub.AllowedRaces.Add(far);
                    }
                }
            }

            // add the automatic currency for every faction category
            //      named for this category
            if(data.FactionCategories != null) {
                foreach(FactionCategory cat in data.FactionCategories) {
                    // Category Ids below 1, and category 8, get no token currency and no token
                    // spawn table.
                    if(cat.Id < 1 || cat.Id == 8) continue; // not a faction category we need to worry about

                    // For example, category 4 gives currency Id 104. The lookup is by Id, so an
                    // existing currency keeps its name, even one that was edited.
                    int currId = FactionCurrencyStart + cat.Id;
                    CurrencyType curr = data.Get<CurrencyType>(currId);
                    if(curr == null) {
                        curr = new CurrencyType();
                        curr.Id = currId;
                        curr.Name = cat.Name + " Tokens";
                        if(data.CurrencyTypes == null) {
                            data.CurrencyTypes = new List<CurrencyType>();
                        }
                        data.CurrencyTypes.Add(curr);
                    }

                    // This is called for both new and existing currencies, so the token spawn
                    // table's items are rebuilt every time.
                    AddFactionCurrencySpawnTable(gs, cat, curr);
                }
            }
        }
        // Add a list of currency tokens that can be purchased in the faction vendors
        public void AddFactionCurrencySpawnTable(GameState gs, FactionCategory cat, CurrencyType curr) {
            // Finds the category's token spawn table by NameId, which is the category name plus
            // "Tokens" with no space, and creates the table if it is missing. It then replaces the
            // table's items with one currency entry per ten-level band up to data.Values.MaxLevel.
            // data.SpawnTables is iterated without a null check, so it must already be non-null.
            if(!(gs != null && cat != null) || curr == null) return;
            D data = gs.data as D;
            // Values supplies MaxLevel for the bands. Without it, no table is created or changed.
            if(data == null || data.Values == null) {
                return;
            }

            string tableName = cat.Name + "Tokens";
            SpawnTable table = null;
            foreach(SpawnTable t in data.SpawnTables) {
                if(t.NameId == tableName) {
                    table = t;
                    break;
                }
            }
            if(table == null) {
                table = new SpawnTable();
                // A new token table takes the next Id, but never one below 50. This keeps it clear
                // of the tables below 30 that SetupForEditor keeps.
                table.Id = ListUtils.GetNextId(data.SpawnTables);

                if(table.Id < 50) table.Id = 50;

                data.SpawnTables.Add(table);
            }
            // A display name that was edited is kept. NameId is always reset, so the lookup above
            // finds this table on the next run.
            if(string.IsNullOrEmpty(table.Name)) {
                table.Name = cat.Name + " Tokens";
            }
            table.NameId = tableName;

            // generate the spawn table items
            table.Items = new List<SpawnItem>();

            // With MaxLevel 100, the loop makes ten bands: 1-10, 11-20 and so on up to 91-100. The
            // weight starts at 5 and grows by 5 per band, reaching 50 up to float rounding. The
            // max quantity rises from 2 to 3 for bands whose upper bound is at least 75, which are
            // the bands ending at 80, 90 and 100. A MaxLevel below 10 makes no bands and leaves
            // the table empty.
            int step = 10; // levels per spawn item
            float baseWeight = 0.05f; // start weight to pick an item at min level
            float baseIncrease = 0.05f; // weight increase per step
            int baseMinQuant = 1;
            int baseMaxQuant = 2;

            for(int lb = step; lb <= data.Values.MaxLevel; lb += step) {
                int maxLev = lb;
                int minLev = lb - step + 1;

                SpawnItem c = new SpawnItem();
                c.MinLevel = minLev;
                c.MaxLevel = maxLev;
                c.AlwaysRoll = false;
                c.Weight = 100 * baseWeight;
                c.MinQuantity = baseMinQuant;
                c.MaxQuantity = baseMaxQuant + (lb >= data.Values.MaxLevel * 0.75f ? 1 : 0);
                c.EntityTypeId = 1;
                c.EntityKey = curr.Id;

                table.Items.Add(c);

                baseWeight += baseIncrease;
            }
        }

        // ***** [monstertype] ***** 
        // Create a monster type for every creature and every race.
        public void SetupMonsterTypes(GameState gs) {
            // Copies creatures and races into IMonsterCategory lists and passes creatures first.
            // Each call recomputes the highest Id, so new race monster types get Ids after any
            // creature monster types created just before them.
            if(gs == null) return;
            D data = gs.data as D;
            if(data == null) return;
            if(data.CreatureTypes == null) data.CreatureTypes = new List<CreatureType>();
            if(data.MonsterTypes == null) data.MonsterTypes = new List<MonsterType>();
            if(data.RaceTypes == null) data.RaceTypes = new List<RaceType>();

            List<IMonsterCategory> creatureList = new List<IMonsterCategory>();
            foreach(CreatureType r in data.CreatureTypes) creatureList.Add(r);

            List<IMonsterCategory> raceList = new List<IMonsterCategory>();
            foreach(RaceType r in data.RaceTypes) raceList.Add(r);

            AddMonsterTypeArray(gs, creatureList, "Creature");
            AddMonsterTypeArray(gs, raceList, "Race");
        }
        // the incoming type says whether the list holds creatures or races.
        public void AddMonsterTypeArray(GameState gs, IList<IMonsterCategory> list, string type) {
            // Makes sure a monster type named "None" with Id 0 sits at the front. It then finds or
            // creates one monster type per named category with Id of at least 1, matched on
            // CreatureTypeId or RaceTypeId. New types get Ids counting up from the current highest
            // Id. Existing types keep their Id, spawn table and wander type, and only an empty
            // Name or ArtUrl is filled. A type string other than "Creature" or "Race" adds only
            // the None entry.
            if(!(gs != null && list != null) || string.IsNullOrEmpty(type)) return;
            D data = gs.data as D;
            if(data == null) return;
            if(data.MonsterTypes == null) data.MonsterTypes = new List<MonsterType>();

            MonsterType none = data.Get<MonsterType>(0);
            if(none == null) {
                MonsterType none2 = new MonsterType() { Id = 0, Name = "None" };
                data.MonsterTypes.Insert(0, none2);
            }

            // After the None entry is inserted, the highest Id is at least 0, so in an otherwise
            // empty list the first new type gets Id 1.
            int maxId = -1;
            for(int i = 0; i < data.MonsterTypes.Count; i++) {
                if(data.MonsterTypes[i].Id > maxId) {
                    maxId = data.MonsterTypes[i].Id;
                }
            }

            if(type == "Creature") {
                for(int i = 0; i < list.Count; i++) {
                    IMonsterCategory creat = list[i];
                    if(creat.Id < 1 || string.IsNullOrEmpty(creat.Name)) continue;

                    MonsterType mon = null;
                    for(int j = 0; j < data.MonsterTypes.Count; j++) {
                        MonsterType m = data.MonsterTypes[j];
                        if(m.CreatureTypeId == creat.Id) {
                            mon = m;
                            break;
                        }
                    }

                    if(mon == null) {
                        // Only a newly created creature monster type writes the back link into its
                        // CreatureType. An existing match leaves CreatureType.MonsterTypeId
                        // unchanged.
                        mon = new MonsterType() { Id = ++maxId };
                        mon.SpawnTableId = 2;
                        mon.MonsterWanderTypeId = 1;
                        mon.CreatureTypeId = creat.Id;
                        data.MonsterTypes.Add(mon);

                        // Set the backwards link from creature
                        if(creat is CreatureType) {
                            CreatureType asCreature = creat as CreatureType;
                            asCreature.MonsterTypeId = mon.Id;
                        }
                    }

                    // RaceTypeId is cleared on every creature monster type, new or matched, so a
                    // type cannot stay linked to both a creature and a race.
                    mon.RaceTypeId = 0;
                    if(string.IsNullOrEmpty(mon.Name)) mon.Name = creat.Name;
                    if(string.IsNullOrEmpty(mon.ArtUrl)) mon.ArtUrl = "skeletonMage";
                }
            } else if(type == "Race") {
                if(data.JobTypes == null) data.JobTypes = new List<JobType>();

                for(int i = 0; i < list.Count; i++) {
                    IMonsterCategory race = list[i];
                    if(race.Id < 1 || string.IsNullOrEmpty(race.Name)) continue;

                    MonsterType mon = null;
                    for(int j = 0; j < data.MonsterTypes.Count; j++) {
                        MonsterType m = data.MonsterTypes[j];
                        if(m.RaceTypeId == race.Id) {
                            mon = m;
                            break;
                        }
                    }

                    // A new race monster type uses wander type 2 and spawn table 1, where a
                    // creature type uses 1 and 2.
                    if(mon == null) {
                        mon = new MonsterType() { Id = ++maxId };
                        mon.RaceTypeId = race.Id;
                        mon.MonsterWanderTypeId = 2;
                        mon.SpawnTableId = 1;

                        data.MonsterTypes.Add(mon);
                    }
                    // As in the creature branch, the other link is cleared, here CreatureTypeId.
                    mon.CreatureTypeId = 0;
                    if(string.IsNullOrEmpty(mon.Name)) mon.Name = race.Name;
                    if(string.IsNullOrEmpty(mon.ArtUrl)) mon.ArtUrl = "skeletonDark";
                }
            }
        }

        protected virtual void RemoveUnusedDataItems(GameData data) {
        }

        // Strips underscores from the item category names and assigns each category
        //     the parent whose name is its longest prefix.
        //     ***** [itemcategory] ***** 
        public virtual void SetupItemCategories(GameState gs) {
            if(gs == null || gs.fact == null) return;
            D data = gs.data as D;
            if(data == null) return;
            SetupList<ItemCategory>(gs);
            ReflectionService refServe = gs.fact.GetInstance<ReflectionService>();

            // Underscores are removed from every name before any comparison, so "Weapon_Sword"
            // becomes "WeaponSword" and the prefix test below compares the stripped names.
            foreach(ItemCategory i in data.ItemCategories) {
                if(i.Name != null) i.Name = i.Name.Replace("_", "");
            }
            // Given categories "Weapon", "WeaponSword" and "WeaponSwordLong", the last one ends
            // with parent "WeaponSword", because a longer matching prefix replaces a shorter one.
            // A category that matches no other category keeps its previous ParentItemCategoryId,
            // since this code never resets it.
            foreach(ItemCategory item in data.ItemCategories) {
                int lastMatch = 0;
                if(string.IsNullOrEmpty(item.Name)) continue;

                foreach(ItemCategory possParent in data.ItemCategories) {
                    if(possParent.Id == item.Id) continue;
                    if(string.IsNullOrEmpty(possParent.Name)) continue;

                    // the longest matching prefix wins
                    if(item.Name.Length < possParent.Name.Length) continue;
                    // Only shorter prefixes are skipped. A later category of equal length that
                    // also matches (which means it has the same name) replaces the earlier match.
                    if(possParent.Name.Length < lastMatch) continue;
                    // The length check above keeps Substring within item.Name.
                    if(item.Name.Substring(0, possParent.Name.Length) == possParent.Name) {
                        lastMatch = possParent.Name.Length;
                        item.ParentItemCategoryId = possParent.Id;
                    }

                }

                // base item categories (102-199) always hang under 101, gross ones under nothing
                if (item.Id > 101 && item.Id < 200) {
                    // This runs after the prefix search, so for Ids 102 to 199 the prefix result
                    // is discarded. Id 101 itself keeps whatever parent the prefix search gave it.
                    item.ParentItemCategoryId = 101;

                    if(!string.IsNullOrEmpty(item.GeneratePrefixListName)
                        && item.GeneratePrefixListName.IndexOf("Gross") >= 0) {
                        item.ParentItemCategoryId = 0;
                    }
                }
            }
        }
        // ***** [statauto] ***** 
        // Creates the stat types for every element combined with the "Offset" names
        //      of the stat wrapper values, giving names like "FireAttack".
        public virtual void SetupStats(GameState gs) {
            if(gs == null || gs.fact == null) return;
            D data = gs.data as D;
            if(data == null) return;
            SetupList<StatType>(gs);
            ReflectionService refServe = gs.fact.GetInstance<ReflectionService>();

            // StatTypes is replaced by the list that GenDataList returns before the elemental
            // stats are added.
            data.StatTypes = refServe.GenDataList<StatType, StatType>(data.StatTypes);

            if(data.ElementTypes != null) {
                foreach(ElementType e in data.ElementTypes) {
                    if(e.Id == 0) continue;
                    // For each element with a non-zero Id, wrapper values 0 and 1 are turned into
                    // stat Ids by Stat.ElementalStatId. A value whose static name on Stat is
                    // missing, or lacks "Offset", adds no stat.
                    for(int consumable = 0; consumable < 2; consumable++) {
                        int id = Stat.ElementalStatId(e.Id, consumable);
                        string wrapperAdj = refServe.GetStaticNameFromValue(typeof(Stat), consumable);
                        if(string.IsNullOrEmpty(wrapperAdj)) continue;
                        if(wrapperAdj.IndexOf("Offset") < 0) continue; // only Offset-ed names are wrappers
                        wrapperAdj = wrapperAdj.Replace("Offset", "");

                        string gen = e.Name;
                        // An element named "None" adds no prefix, so its stat carries only the
                        // stripped wrapper name, for example "Attack".
                        if(gen == "None") gen = "";
                        string newName = gen + wrapperAdj;

                        StatType stat = new StatType() { Id = id, Name = newName };
                        // Each generated stat is written into StatTypes with the computed Id, so
                        // reruns hit the same Ids.
                        refServe.AddOrUpdateItem(data.StatTypes, stat);
                    }
                }
            }
        }

        /// <summary>
        /// Makes sure the base currencies exist and have names.
        /// </summary>
        /// <param name="gs"></param>
        public virtual void SetupCurrencies(GameState gs) {
            if(!(gs != null && gs.data != null) || gs.fact == null) return;
            D data = gs.data as D;
            if(data == null) return;

            string prefix = "";
            if(gs.settings != null) prefix = gs.settings.Find("GamePrefix");
            if(string.IsNullOrEmpty(prefix)) prefix = "";
            prefix = prefix.ToLower();
            if(data.CurrencyTypes == null) data.CurrencyTypes = new List<CurrencyType>();

            // Ids 1 to 3 are created with the default names when missing, and an existing currency
            // with an empty name gets the default name. Id 0 is skipped by the check below, so no
            // "None" currency is created here.
            int[] baseCurrIds = new int[] { 0, 1, 2, 3 };
            IList<string> baseCurrNames = new List<string>();
            baseCurrNames.Add("None");
            baseCurrNames.Add("Tokens");
            baseCurrNames.Add("Money");
            baseCurrNames.Add("Exp");

            for(int i = 0; i < baseCurrIds.Length && i < baseCurrNames.Count; i++) {
                int currId = baseCurrIds[i];
                if (currId < 1) continue;

                CurrencyType current = data.Get<CurrencyType>(currId);
                if(current != null) {
                    if(string.IsNullOrEmpty(current.Name)) current.Name = baseCurrNames[i];
                    continue;
                }

                CurrencyType curr = new CurrencyType();
                curr.Id = currId;
                curr.Name = baseCurrNames[i];
                data.CurrencyTypes.Add(curr);
            }
        }

        /// <summary>
        /// Adds nothing to the base class's runtime setup.
        /// </summary>
        public override void SetupForGame(GameData data, IObjectFactory fact, IGameSettings settings, IRepositoryFactory repoFact) {
            base.SetupForGame(data, fact, settings, repoFact);
        }
        // ***** [itemtype] ***** 
        public void SetupBaseItemTypes(GameState gs) {
            // Builds crafting-material items from name lists, with each material group tied to a
            // category spawn table. It then links ores to bars and minerals to ingots with
            // conversion recipes. The fixed tables are emptied first, so that each
            // GenerateNameItems run adds exactly one link to its own loot table.
            if(gs == null) return;
            D data = gs.data as D;
            if(data == null) return;
            if(data.ItemCategories == null) data.ItemCategories = new List<ItemCategory>();
            if(data.ItemTypes == null) data.ItemTypes = new List<ItemType>();
            if(data.Recipes == null) data.Recipes = new List<Recipe>();
            if(data.SpawnTables == null) data.SpawnTables = new List<SpawnTable>();

            // ResetSpawnTable changes only tables that already exist. A missing table is created
            // later by GenerateNameItems under the same Id, without a name.
            ResetSpawnTable(data, 8, "Metal Ore");
            ResetSpawnTable(data, 9, "Metal Bars");
            ResetSpawnTable(data, 10, "Precious Minerals");
            ResetSpawnTable(data, 11, "Precious Ingots");
            ResetSpawnTable(data, 12, "Leather");
            ResetSpawnTable(data, 13, "Cloth");
            ResetSpawnTable(data, 5, "Gems");
            ResetSpawnTable(data, 6, "Elements");
            
            // generate items from the quality and level name lists for each category
            List<GenNameData> lists = new List<GenNameData>();

            // Ore and mineral entries set no quality list and no upgrade costs, so no upgrade
            // recipes are made for them. Bars and ingots add quality variants with a quality
            // upgrade cost of 5.
            GenNameData g = new GenNameData() {
                LevelList = "MetalLevel",
                Suffix = "Ore",
                ItemCategoryId = (int)ItemCategoryTypes.Metal,
                CategorySpawnTableId = 8,
                GenNameIsSuffix = false
            };
            lists.Add(g);

            g = new GenNameData() {
                QualityList = "MetalQuality",
                LevelList = "MetalLevel",
                Suffix = "Bar",
                ItemCategoryId = (int)ItemCategoryTypes.RefinedMetal,
                CategorySpawnTableId = 9,
                QualityUpgradeCost = 5,
                GenNameIsSuffix = false
            };
            lists.Add(g);

            g = new GenNameData() {
                LevelList = "PreciousLevel",
                Suffix = "Mineral",
                ItemCategoryId = (int)ItemCategoryTypes.Precious,
                CategorySpawnTableId = 10,
                GenNameIsSuffix = false
            };
            lists.Add(g);

            g = new GenNameData() {
                QualityList = "PreciousQuality",
                LevelList = "PreciousLevel",
                Suffix = "Ingot",
                ItemCategoryId = (int)ItemCategoryTypes.RefinedPrecious,
                CategorySpawnTableId = 11,
                QualityUpgradeCost = 5,
                GenNameIsSuffix = false
            };
            lists.Add(g);

            // Leather also sets level upgrade costs from 3 to 6. Each leather level after the
            // first can therefore be crafted from the previous level's first-quality item.
            // GenNameIsSuffix keeps its default value here.
            g = new GenNameData() {
                QualityList = "LeatherQuality",
                LevelList = "LeatherLevel",
                Suffix = "Leather",
                ItemCategoryId = (int)ItemCategoryTypes.Leather,
                CategorySpawnTableId = 12,
                QualityUpgradeCost = 5,
                MinLevelUpgradeCost = 3,
                MaxLevelUpgradeCost = 6
            };
            lists.Add(g);

            g = new GenNameData() {
                QualityList = "ClothQuality",
                LevelList = "ClothLevel",
                Suffix = "Cloth",
                ItemCategoryId = (int)ItemCategoryTypes.Cloth,
                CategorySpawnTableId = 13,
                QualityUpgradeCost = 5,
                GenNameIsSuffix = false
            };
            lists.Add(g);

            // Every gem category, meaning the Gem category and its direct children, gets its own
            // entry with the category name as suffix. All of these items are filed under the Gem
            // category Id, and all of them link into spawn table 5.
            foreach(ItemCategory category in data.ItemCategories) {
                if(category.Id == (int)ItemCategoryTypes.Gem || category.ParentItemCategoryId == (int)ItemCategoryTypes.Gem) {
                    g = new GenNameData() {
                        QualityList = "GemQuality",
                        LevelList = "GemLevel",
                        Suffix = category.Name,
                        ItemCategoryId = (int)ItemCategoryTypes.Gem,
                        CategorySpawnTableId = 5,
                        QualityUpgradeCost = 4,
                        MinLevelUpgradeCost = 3,
                        MaxLevelUpgradeCost = 3,
                        GenNameIsSuffix = true
                    };
                    lists.Add(g);
                }
            }

            // Direct children of Elemental keep their own category Id on the items, and all of
            // them link into spawn table 6.
            foreach(ItemCategory category in data.ItemCategories) {
                if(category.ParentItemCategoryId == (int)ItemCategoryTypes.Elemental) {
                    g = new GenNameData() {
                        QualityList = "ElementQuality",
                        LevelList = "ElementLevel",
                        Suffix = category.Name,
                        ItemCategoryId = category.Id,
                        CategorySpawnTableId = 6,
                        QualityUpgradeCost = 4,
                        MinLevelUpgradeCost = 3,
                        MaxLevelUpgradeCost = 3,
                        GenNameIsSuffix = true
                    };
                    lists.Add(g);
                }
            }

            foreach(GenNameData gen in lists) {
                GenerateNameItems(data, gen);
            }

            // Ores convert to bars at 2 ore per bar, and minerals to ingots at 3 minerals per
            // ingot. These recipes need the items generated by the loop above.
            GenerateConversionRecipes(data, (int)ItemCategoryTypes.Metal, "Ore", (int)ItemCategoryTypes.RefinedMetal, "Bar", 2);
            GenerateConversionRecipes(data, (int)ItemCategoryTypes.Precious, "Mineral", (int)ItemCategoryTypes.RefinedPrecious, "Ingot", 3);
        }
        protected void GenerateConversionRecipes(D data, int fromCategoryId, string fromSuffix, int toCategoryId, string toSuffix, int craftingCost) {
            // Takes each source-category item whose NameId contains fromSuffix, removes the suffix
            // to get a stem, and pairs it with the target-category item whose NameId is the stem
            // plus toSuffix. For example, "IronOre" gives stem "Iron" and target "IronBar". The
            // recipe gets NameId "IronOreToBar", name "Create Iron Bar", and a reagent of
            // craftingCost IronOre. Replace removes every occurrence of the suffix, not just a
            // trailing one. A source item with no matching target gets no recipe.
            if(!(data != null && !string.IsNullOrEmpty(fromSuffix) && !string.IsNullOrEmpty(toSuffix)) || craftingCost < 1) return;
            if(data.ItemTypes == null) return;
            if(data.Recipes == null) data.Recipes = new List<Recipe>();

            foreach(ItemType itemType in data.ItemTypes) {
                if(itemType.ItemCategoryId != fromCategoryId) continue;
                string rawName = itemType.NameId;
                if(string.IsNullOrEmpty(rawName) || rawName.IndexOf(fromSuffix) < 0) {
                    continue;
                }
                string endName = rawName.Replace(fromSuffix, "");

                string toItemName = endName + toSuffix;
                ItemType toItem = null;
                foreach(ItemType item in data.ItemTypes) {
                    if(item.ItemCategoryId == toCategoryId && item.NameId == toItemName) {
                        toItem = item;
                        break;
                    }
                }
                if(toItem == null) continue;

                string recName = endName + fromSuffix + "To" + toSuffix;
                Recipe rec = null;
                foreach(Recipe r in data.Recipes) {
                    if(r.NameId == recName) {
                        rec = r;
                        break;
                    }
                }
                // Recipes are reused by NameId. The reagent list is replaced rather than added to,
                // so reruns do not stack reagents.
                if(rec == null) {
                    rec = new Recipe();
                    rec.Id = ListUtils.GetNextId(data.Recipes);
                    data.Recipes.Add(rec);
                }

                rec.Name = "Create " + endName + " " + toSuffix;
                rec.NameId = recName;
                rec.EntityTypeId = (int)EntityTypes.ItemType;
                rec.EntityKey = toItem.Id;
                rec.MinQuantity = 1;
                rec.MaxQuantity = 1;
                rec.Reagents = new List<Reagent>();

                Reagent reag = new Reagent();
                reag.EntityTypeId = (int)EntityTypes.ItemType;
                reag.EntityKey = itemType.Id;
                reag.Quantity = craftingCost;

                rec.Reagents.Add(reag);
            }
        }
        /// <summary>
        /// Empties an existing table's items and renames the table when a name is given. A missing
        /// table is not created.
        /// </summary>
        private void ResetSpawnTable(D data, int spawnTableId, string newName = "") {
            if(data == null) return;
            SpawnTable precTable = data.Get<SpawnTable>(spawnTableId);
            if(precTable != null) {
                precTable.Items = new List<SpawnItem>();
                if(!string.IsNullOrEmpty(newName)) {
                    precTable.Name = newName;
                }
            }
        }
        // This takes a list of names and generates a list of items based on
        //	the cross product of 2 lists with an additional suffix...
        /// <summary>
        /// For example, a list of ore level names [Cu, Fe],
        /// with a suffix "Ore" for the items generated.
        /// quality [Bla, Hof]
        /// we will create
        /// [Cu] Bla Cu Ore
        /// [Cu] Hof Cu Ore
        /// [Fe] Bla Fe Ore
        /// [Fe] Hof Fe Ore
        ///	MaxNumtoUse limits how many of the level names are picked at random,
        ///	which controls the amount of duplication.
        /// </summary>
        public void GenerateNameItems(D data, GenNameData gd) {
            if(data == null || gd == null) return;
            if(data.ItemTypes == null) data.ItemTypes = new List<ItemType>();
            if(data.ItemCategories == null) data.ItemCategories = new List<ItemCategory>();
            if(data.Recipes == null) data.Recipes = new List<Recipe>();
            if(data.SpawnTables == null) data.SpawnTables = new List<SpawnTable>();

            // the category spawn table that will point to the generated items' spawn table
            SpawnTable c = null;
            // A missing category table is created bare, with this Id and no name. At the end of
            // the run it receives one entry that points to this run's loot table.
            if (gd.CategorySpawnTableId > 0) {
                c = data.Get<SpawnTable>(gd.CategorySpawnTableId);
                if(c == null) {
                    c = new SpawnTable();
                    c.Id = gd.CategorySpawnTableId;
                    data.SpawnTables.Add(c);
                }
            }

            // Level spacing uses MaxLevel, or 100 when Values is missing.
            int maxLevelList = 100;
            if(data.Values != null) {
                maxLevelList = data.Values.MaxLevel;
            }

            NameList qualityList = data.GetNameList(gd.QualityList);
            NameList baseList = data.GetNameList(gd.LevelList);
            // Without level names nothing is generated. A missing or empty quality list becomes
            // one unnamed quality of weight 100, which is power 1.0, so each level name yields
            // exactly one item.
            if(baseList == null || baseList.Names == null || baseList.Names.Count < 1) return;
            if(qualityList == null) {
                qualityList = new NameList();
            }
            if(qualityList.Names == null) qualityList.Names = new List<WeightedName>();
            if(qualityList.Names.Count < 1) { // basically a global.
                qualityList.Names.Add(new WeightedName() { Weight = 100, Name = "" });
            }

            // The seed is fixed and derived from the category Id. For example, category 3 gives 3
            // * 37 + 41 = 152.
            MyRandom rand = new MyRandom(gd.ItemCategoryId * 37 + 41);
            // first "restrict" a list if it has too many items
            if(gd.MaxNumtoUse > 0 && gd.MaxNumtoUse < baseList.Names.Count) {
                // When MaxNumtoUse is below the name count, a subset of level names is kept, and
                // their weights are rewritten as levels spread over the level range. For example,
                // MaxLevel 100 and MaxNumtoUse 5 give a step of 100 / 6 = 16. The start is then
                // moved by MathUtils.IntRange to a value between 14 and 18, so the kept names get
                // levels like 16, 32, 48, 64 and 80.
                int startLevel = maxLevelList / (gd.MaxNumtoUse + 1);
                int deltaLevel = maxLevelList / (gd.MaxNumtoUse + 1);

                startLevel = MathUtils.IntRange(startLevel - 2, startLevel + 2, rand); // a short 5 level slack

                // With AllItemsHaveAllLevels, the step is never added, so every kept name gets
                // level MaxLevel / 2, which is 50 for MaxLevel 100.
                if (gd.AllItemsHaveAllLevels) {
                    startLevel = maxLevelList / 2;
                    deltaLevel = startLevel;
                }

                int baseCount = gd.MaxNumtoUse;
                NameList newBase = new NameList();
                for(int i = 0; i < baseList.Names.Count; i++) {
                    // A name is kept unless the draw, taken modulo the number of names not yet
                    // seen, exceeds the remaining quota. Each kept name lowers the quota, which
                    // makes later names less likely to pass.
                    if((rand.Next() % (baseList.Names.Count - i)) > baseCount) continue;
                    // else -> this name is in the list of names
                    baseCount--;

                    WeightedName name = DomainSerializer.MakeCopy(baseList.Names[i]) as WeightedName;
                    newBase.Names.Add(name);
                    name.Weight = startLevel; // each item has progressively better level
                    if (!gd.AllItemsHaveAllLevels) {
                        startLevel += deltaLevel;
                    }
                }
                // From here on, baseList is the reduced list, so only the kept names produce
                // items.
                baseList = newBase;
            }

            // Level name weights serve as item levels, and quality weight divided by 100 serves as
            // power. A quality of weight 150 (power 1.5) needs level 0 or higher, and one of
            // weight 200 (power 2.0) needs level 90 or higher. A quality below 1.5 is allowed at
            // every level.
            float minAffected = 1.5f; // qualities at or above this need at least minAffectedLevel
            float powerfulMinAffected = 2.0f; // qualities at or above this need at least powerfulMinAffectedLevel

            int minAffectedLevel = 0;
            int powerfulMinAffectedLevel = 90;

            List<ItemType> newItems = new List<ItemType>();
            int qualityCount = qualityList.Names.Count;
            // prevHigherQual holds this row's item for each quality index, and localprevHigherQual
            // holds the previous row's items. The recipes below link each item to its
            // lower-quality neighbour and to the item one level below it.
            ItemType[] localprevHigherQual = new ItemType[qualityCount];
            ItemType[] prevHigherQual = new ItemType[qualityCount];

            // Level upgrade costs start at MinLevelUpgradeCost and, from the third row on, rise by
            // one per row until they reach MaxLevelUpgradeCost. For leather (3 to 6), rows two to
            // six cost 3, 4, 5, 6 and 6.
            int upgradeCost = gd.MinLevelUpgradeCost;
            bool firstTime = false;

            foreach(WeightedName mainBase in baseList.Names) {
                // save off last row, preparing for next row
                for(int i = 0; i < qualityCount; i++) {
                    localprevHigherQual[i] = prevHigherQual[i];
                    prevHigherQual[i] = null;
                }

                // append all the items in a cross product -> generate new items,
                for(int i = 0; i < qualityList.Names.Count; i++) {
                    WeightedName quality = qualityList.Names[i];
                    float qualityValue = quality.Weight / 100.0f;

                    // high qualities only exist for high enough levels
                    if(qualityValue >= minAffected && mainBase.Weight < minAffectedLevel) continue;
                    if(qualityValue >= powerfulMinAffected && mainBase.Weight < powerfulMinAffectedLevel) continue;

                    ItemType item = null;
                    // An item's identity is level name, then suffix, then quality name: "Iron" +
                    // "Bar" + "Fine" gives "IronBarFine". The display name puts the quality first:
                    // "Fine Iron Bar".
                    string itemId = mainBase.Name + gd.Suffix + quality.Name;
                    foreach(ItemType i2 in data.ItemTypes) {
                        if(i2.NameId == itemId) {
                            item = i2;
                            break;
                        }
                    }

                    if(item == null) {
                        item = new ItemType();
                        int id = ListUtils.GetNextId(data.ItemTypes);
                        item.Id = id;

                        string pq = !string.IsNullOrEmpty(quality.Name) ? quality.Name + " " : "";
                        string pm = mainBase.Name != null ? mainBase.Name : "";
                        // For a new item, an empty level name skips this quality before the item
                        // is added, leaving its slot in prevHigherQual null.
                        if(string.IsNullOrEmpty(pm)) continue;

                        string suffix = gd.Suffix != null ? gd.Suffix : "";

                        string baseName = pq + pm;
                        if(!string.IsNullOrEmpty(suffix)) baseName += " ";
                        baseName += suffix;

                        // When the quality name contains " of " or the level name contains " of",
                        // the display name gets the article from StrUtils.A_An in front. Recipe
                        // names drop the article again through RemoveAAnPrefix.
                        if(gd.UseAAnSuffix && 
                            (pq.IndexOf(" of ") >= 0 || pm.IndexOf(" of") >= 0)) {
                            baseName = StrUtils.A_An(baseName) + " " + baseName;
                        }
                        item.Name = baseName;
                        data.ItemTypes.Add(item);
                    }

                    // GenName holds either the suffix, as for gems, elements and body parts, or
                    // the level name, as for metals.
                    if(gd.GenNameIsSuffix) {
                        item.GenName = gd.Suffix;
                    } else {
                        item.GenName = mainBase.Name;
                    }

                    item.NameId = itemId;

                    // The weight becomes Level, truncated to an int, and quality weight divided by
                    // 100 becomes Power. A Power above 1 later keeps the item out of its loot
                    // table.
                    item.Level = (int)mainBase.Weight;
                    item.Power = (quality.Weight / 100.0f);
                    item.ItemCategoryId = gd.ItemCategoryId;
                    item.StackSize = 100;
                    // Qualities that were skipped leave null slots, and recipes are made only
                    // between two non-null neighbours.
                    prevHigherQual[i] = item;
                    newItems.Add(item);
                }

                // for all the new items that are generated create a recipe
                //      to upgrade to the next higher quality.
                if(gd.QualityUpgradeCost > 0) {
                    // Quality i is crafted from QualityUpgradeCost units of quality i - 1 at the
                    // same level. For example, the second quality of a bar costs 5 of the first
                    // quality.
                    for(int i = 1; i < qualityCount; i++) {
                        if(prevHigherQual[i - 1] != null && prevHigherQual[i] != null) {
                            string itemName = StrUtils.RemoveAAnPrefix(prevHigherQual[i].Name);
                            AddSimpleRecipe(data.Recipes, prevHigherQual[i], 1, 1,
                                prevHigherQual[i - 1], gd.QualityUpgradeCost, itemName);
                        }
                    }
                }

                // the cost to upgrade to the next level grows per level,
                //	up to the maximum level upgrade cost.
                if(upgradeCost > 0) {
                    // Only quality index 0 gets level upgrades. This row's item is crafted from
                    // the previous row's item at the current upgradeCost. The first row has no
                    // previous row, so it gets no level recipe.
                    for(int i = 0; i < qualityCount && i < 1; i++) {
                        if(localprevHigherQual[i] != null && prevHigherQual[i] != null) {
                            string itemName = StrUtils.RemoveAAnPrefix(prevHigherQual[i].Name);
                            AddSimpleRecipe(data.Recipes, prevHigherQual[i], 1, 1,
                                localprevHigherQual[i], upgradeCost, itemName);
                        }
                    }
                }

                // firstTime is false only during the first row, so the cost first rises after the
                // second row's recipe.
                if(firstTime) {
                    if (upgradeCost < gd.MaxLevelUpgradeCost) upgradeCost++;
                }

                firstTime = true;
            }

            // The loot table is named after the suffix. The call returns null when there are no
            // new items or Values is missing, and then the category table gets no link.
            SpawnTable categoryItemsTable = AddCreatedItemsSpawn(data, newItems, gd.Suffix);
            if(categoryItemsTable != null && c != null) {
                // add the generated items' spawn table to the category spawn table

                if(c.Items == null) {
                    c.Items = new List<SpawnItem>();
                }

                SpawnItem spawner3 = new SpawnItem();
                spawner3.EntityTypeId = (int)EntityTypes.SpawnTable;
                spawner3.EntityKey = categoryItemsTable.Id;
                spawner3.MinQuantity = 1;
                spawner3.MaxQuantity = 1;
                c.Items.Add(spawner3);
            }
        }
        /// <summary>
        /// Add all the items that have been added in this category to a single spawn table,
        /// with level ranges based on the items' levels.
        /// </summary>
        public SpawnTable AddCreatedItemsSpawn(D data, IList<ItemType> items, string name) {
            if(!(data != null && items != null && items.Count >= 1) || string.IsNullOrEmpty(name)) {
                return null;
            }
            if(data == null || data.Values == null) {
                return null;
            }
            int maxLevel = data.Values.MaxLevel;

            if(data.SpawnTables == null) data.SpawnTables = new List<SpawnTable>();

            // Loot tables are found by NameId, which is "GSP" plus the name. Two runs with the
            // same suffix therefore share one table, and the later run replaces its items.
            string nameId = "GSP" + name;
            SpawnTable newTable = null;
            foreach(SpawnTable t in data.SpawnTables) {
                if(t.NameId == nameId) {
                    newTable = t;
                    break;
                }
            }

            if(newTable == null) {
                newTable = new SpawnTable();
                newTable.Name = name + " Loot";
                newTable.NameId = nameId;
                newTable.Id = ListUtils.GetNextId(data.SpawnTables);
                data.SpawnTables.Add(newTable);
            }
            newTable.Items = new List<SpawnItem>();

            // maxDelta is the largest jump between successive new maxima, taken in list order. For
            // example, levels 10, 20 and 40 give maxDelta 20 and minDelta 10. A level that does
            // not raise the current maximum is not counted.
            int bestMaxLevel = 0;
            int maxDelta = 0;
            foreach(ItemType it in items) {
                if(it.Level > bestMaxLevel) {
                    if(it.Level - bestMaxLevel > maxDelta) {
                        maxDelta = it.Level - bestMaxLevel;
                    }
                    bestMaxLevel = it.Level;
                }
            }
            int minDelta = maxDelta / 2;

            // Each item gets up to three bands. For an item at level 20 with maxDelta 20 and
            // minDelta 10: the band below runs from 1 (clamped from 0) to 9 with weight 25, the
            // main band runs from 5 to 35 with weight 100, and the band above runs from 31 to 40
            // with weight 50.
            foreach(ItemType item in items) {
                if (item.Power > 1) continue; // really powerful items don't spawn freely

                // generate 3 spawn rates for each item
                for(int i = 0; i < 3; i++) {

                    int minLev = 1;
                    int maxLev = 1;
                    int minQuant = 1;
                    int maxQuant = 2;
                    int weight = 1;

                    if(i == 0) { // drops below the item's level
                        minLev = item.Level - maxDelta;
                        maxLev = item.Level - minDelta - 1;
                        weight = 25;
                        minQuant = 1;
                        maxQuant = 2;
                    } else if(i == 1) { // primary spawn around the item's level
                        minLev = item.Level - minDelta * 3 / 2;
                        maxLev = item.Level + minDelta * 3 / 2;
                        weight = 100;
                        minQuant = 1;
                        maxQuant = 3;

                        // When maxDelta reaches half of MaxLevel (50 for MaxLevel 100), the main
                        // band covers every level with quantity 1. The band above is dropped in
                        // that case, while the band below is still added.
                        if(maxDelta >= maxLevel / 2) { // items spread too far apart spawn at every level
                            minLev = 1;
                            maxLev = maxLevel;
                            weight = 100;
                            minQuant = 1;
                            maxQuant = 1;
                        }
                    } else if(i == 2) { // drops above the item's level
                        minLev = item.Level + minDelta + 1;
                        maxLev = item.Level + maxDelta;
                        weight = 50;
                        minQuant = 2;
                        maxQuant = 4;

                        if(maxDelta >= maxLevel / 2) {
                            continue;
                        }
                    }

                    SpawnItem spawner3 = new SpawnItem();
                    spawner3.EntityTypeId = (int)EntityTypes.ItemType;
                    spawner3.EntityKey = item.Id;
                    spawner3.MinQuantity = minQuant;
                    spawner3.MaxQuantity = maxQuant;
                    // Both ends are clamped to at least 1, so a band that lies entirely below
                    // level 1 becomes the range 1 to 1.
                    spawner3.MinLevel = Math.Max(1, minLev);
                    spawner3.MaxLevel = Math.Max(1, maxLev);
                    spawner3.AlwaysRoll = false;
                    spawner3.Weight = weight;

                    newTable.Items.Add(spawner3);
                }
            } // foreach item type

            return newTable;
        }
        /// <summary>
        /// Creates a "crafting recipe" identified by a reagent required
        /// useful to create upgrade recipes for non custom crafting items.
        /// </summary>
        public void AddSimpleRecipe(IList<Recipe> recipes, ItemType itemToCreate, int minQuantityCreated, int maxQuantityCreated,
            ItemType reagentItem, int reagentQuantity, string newName) {
            // Finds or creates a recipe whose NameId is the name with spaces removed. It then
            // appends one reagent and sets the output and MustBeLearned. Unlike
            // GenerateConversionRecipes, the reagent list of an existing recipe is not replaced,
            // so each call on the same recipe adds one more reagent entry.
            if(!(recipes != null && itemToCreate != null && minQuantityCreated >= 1 && maxQuantityCreated >= 1 && reagentItem != null)
                || reagentQuantity < 1) return;

            // An empty name falls back to the item's display name. For example, "Fine Iron Bar"
            // gives NameId "FineIronBar".
            if(string.IsNullOrEmpty(newName)) newName = itemToCreate.Name;
            string nameId = StrUtils.ReplaceAll(newName, " ", "");

            Recipe rec = null;
            foreach(Recipe r in recipes) {
                if(r.NameId == nameId) {
                    rec = r;
                    break;
                }
            }
            if(rec == null) {
                rec = new Recipe();
                rec.Id = ListUtils.GetNextId(recipes);
                rec.Name = newName;
                rec.NameId = nameId;
                recipes.Add(rec);
            }

            Reagent reag = new Reagent();
            reag.EntityTypeId = (int)EntityTypes.ItemType;
            reag.EntityKey = reagentItem.Id;
            reag.Quantity = reagentQuantity;
            rec.Reagents.Add(reag);

            rec.EntityTypeId = (int)EntityTypes.ItemType;
            rec.EntityKey = itemToCreate.Id;
            rec.MinQuantity = minQuantityCreated;
            rec.MaxQuantity = maxQuantityCreated;
            rec.MustBeLearned = true;
        }

        // ***** [bodypart] ***** 
        /// <summary>
        /// Generated body part items for every item category that names a prefix list,
        /// then the crafting stats for the body part categories.
        /// </summary>
        public void SetupBodyPartsData(GameState gs) {
            if(gs == null) return;
            D data = gs.data as D;
            if(data == null) return;

            if(data.ItemCategories == null) {
                return;
            }

            // Both tables are emptied so that each category run below adds one link: gross
            // categories link to table 4 and all others to table 7.
            ResetSpawnTable(data, 4, "Gross");
            ResetSpawnTable(data, 7, "Good");

            foreach(ItemCategory itemCat in data.ItemCategories) {
                if(string.IsNullOrEmpty(itemCat.GeneratePrefixListName)) continue; // the user wants us to generate this list of items

                if(itemCat.GeneratePrefixListName == "BodySharpWords") continue;

                int qualityUpgradeCost = 0;
                int minLevelUpgradeCost = 0;
                int maxLevelUpgradeCost = 0;
                // Non-gross categories end with a quality upgrade cost of 5 and level costs of 0,
                // so they get quality recipes only. Gross categories get no recipes at all.
                if(itemCat.GeneratePrefixListName.IndexOf("Gross") < 0) {
                    qualityUpgradeCost = 0;
                    minLevelUpgradeCost = 0;
                    maxLevelUpgradeCost = qualityUpgradeCost;
                    qualityUpgradeCost = 5;
                } else { // gross items are never upgraded
                    qualityUpgradeCost = 0;
                    minLevelUpgradeCost = 0;
                    maxLevelUpgradeCost = 0;
                }

                // The seed is derived from the category Id. For example, category 120 gives 120 *
                // 13 + 17 = 1577.
                MyRandom rand = new MyRandom(itemCat.Id * 13 + 17);

                // select a random number of names to populate this categories item list.
                int maxItemToUse = 5 + (rand.Next() % 2);
                // With non-negative draws, non-gross categories keep 5 or 6 level names and gross
                // categories 7 to 9. The count is passed on as MaxNumtoUse.
                bool allItemsHaveAllLevels = false;
                bool preGeneratedAlready = false;
                if(itemCat.GeneratePrefixListName.IndexOf("Gross") >= 0) {
                    preGeneratedAlready = true;
                    maxItemToUse += (2 + rand.Next() % 2);
                    allItemsHaveAllLevels = true;
                }

                // gross lists have no quality list.
                string qualityList = preGeneratedAlready ? "" : "BodyQuality";
                // Gross categories pass an empty quality list name and link to table 4. With
                // AllItemsHaveAllLevels set, all of their kept names land at MaxLevel / 2.
                int spawnTableId = preGeneratedAlready ? 4 : 7;

                GenNameData newNameData = new GenNameData() { QualityList = qualityList,
                    LevelList = itemCat.GeneratePrefixListName, Suffix = itemCat.Name,
                    ItemCategoryId = itemCat.Id, UseAAnSuffix = itemCat.UseAAnPrefix, CategorySpawnTableId = spawnTableId,
                    AllItemsHaveAllLevels = allItemsHaveAllLevels, QualityUpgradeCost = qualityUpgradeCost,
                    MinLevelUpgradeCost = minLevelUpgradeCost, MaxLevelUpgradeCost = maxLevelUpgradeCost,
                    MaxNumtoUse = maxItemToUse, GenNameIsSuffix = true };
                GenerateNameItems(data, newNameData);
            }

            // This runs after every category has been generated. Crafting stats come from
            // StatTypes, which SetupStats filled earlier.
            SetupBodyPartsCraftingData(gs);
        }
        /// <summary>
        /// Based on the body parts categories, pick the crafting stats
        /// for each body part item category.
        /// </summary>
        protected void SetupBodyPartsCraftingData(GameState gs) {
            // For each category with Id 101 to 199 that is not gross, replaces CraftingStats with
            // up to two random stats of Base 100. No stat is picked twice, and Ids 0, 60 and 61
            // are never picked.
            if(gs == null) return;
            D data = gs.data as D;
            if(data == null || data.ItemCategories == null) return;

            int craftingSlots = 2;
            // With fewer than ten stat types nothing is assigned, and any existing crafting stats
            // stay as they are.
            if(data.StatTypes == null || data.StatTypes.Count < 10) return;

                foreach(ItemCategory itemCat in data.ItemCategories) {
                    if(itemCat.Id < 101 || itemCat.Id >= 200)  continue;
                    if(!string.IsNullOrEmpty(itemCat.GeneratePrefixListName)
                        && itemCat.GeneratePrefixListName.IndexOf("Gross") >= 0) {
                        continue; // gross items are not crafted recipes
                    }

                    IList<int> usedIds = new List<int>();

                    // these stats are never picked
                        usedIds.Add(60);
                        usedIds.Add(61);
                        usedIds.Add(0);

                    itemCat.CraftingStats = new List<Stat>();
                    // The seed is derived from the category Id. For example, category 120 gives
                    // 120 * 17 + 6923 = 8963.
                    MyRandom rand = new MyRandom(itemCat.Id * 17 + 6923);
                    for(int i = 0; i < craftingSlots; i++) {
                        StatType match = null;
                        int preventInfiniteLoop1 = 0;
                        int preventInfiniteLoop2 = 0;
                        int maxSkips = 1;
                        int maxLoop = 100;
                        // Each slot gets up to 100 draws, and a draw that hits a used Id counts as
                        // one try. Within each slot, the first unused draw with Id above 60 is
                        // skipped once. If all 100 draws fail, the slot stays empty, so a category
                        // can end up with fewer than two stats.
                        while(preventInfiniteLoop1 < maxLoop) {
                            StatType candidate = data.StatTypes[rand.Next() % data.StatTypes.Count];
                            if(!usedIds.Contains(candidate.Id)) { // if we have a stat we haven't seen
                                if(candidate.Id > 60 && ++preventInfiniteLoop2 <= maxSkips) {
                                    // skip the first stat above 60 that comes up
                                    preventInfiniteLoop1++;
                                    continue;
                                }
                                match = candidate;
                                break;
                            }
                            preventInfiniteLoop1++;
                        }

                        // skip further additions for this attribute
                        if(match == null) continue;

                        usedIds.Add(match.Id);
                        Stat stat = new Stat();
                        stat.StatTypeId = match.Id;

                            stat.Base = 100;
                        itemCat.CraftingStats.Add(stat);
                    }
                }
            }

        // ***** [creaturetypes] ***** 
        /// <summary>
        /// Create zone affinity and food source information which is randomly picked for
        /// each creature and stored in the creature object.
        /// </summary>
        public void SetupCreatureData(GameState gs) {
            if(gs == null) return;
            D data = gs.data as D;
            if(data == null) {
                return;
            }

            // The generator is created without a seed argument, unlike the other generators in
            // this class.
            MyRandom rand = new MyRandom();
            if (data.CreatureTypes == null) data.CreatureTypes = new List<CreatureType>();
            if (data.ZoneTypes == null) data.ZoneTypes = new List<ZoneType>();
            if (data.PlantTypes == null) data.PlantTypes = new List<PlantType>();
            if (data.TreeTypes == null) data.TreeTypes = new List<TreeType>();

            // First, Populate the lists with how well a creature likes a zone
            // 20-140%
            foreach(CreatureType c in data.CreatureTypes) {
                // Only zones that have no affinity yet get one, drawn by MathUtils.FloatRange
                // between 0.20 and 1.40. Existing affinities are kept across reruns.
                if(c.ZoneAffinities == null) c.ZoneAffinities = new List<CreatureZoneAffinity>();

                foreach(ZoneType z in data.ZoneTypes) {
                    CreatureZoneAffinity affin = null;
                    foreach(CreatureZoneAffinity a in c.ZoneAffinities) {
                        if(a.ZoneTypeId == z.Id) {
                            affin = a;
                            break;
                        }
                    }
                    if(affin == null) {
                        affin = new CreatureZoneAffinity();
                        affin.ZoneTypeId = z.Id;
                        affin.Affinity = MathUtils.FloatRange(0.20f, 1.40f, rand);
                        c.ZoneAffinities.Add(affin);
                    }
                }
            }

            // next populate food source lists with random trees, plants and creatures
            foreach(CreatureType c in data.CreatureTypes) {
                if(c.FoodSources == null) c.FoodSources = new List<CreatureFood>();
                if(c.FoodSources.Count > 0) continue; // do not ever generate the same food sources twice,
                                                      // unless they were cleared for some reason

                int TREE_STEP = data.TreeTypes.Count > 2 ? (2 + (rand.Next() % data.TreeTypes.Count / 5)) : 1;
                    // The tree quota is 2 plus (draw % count) / 5, because % and / bind left to
                    // right. With 20 trees and non-negative draws the quota is 2 to 5, and with
                    // two or fewer trees it is 1. Each index is picked when a draw modulo the
                    // remaining count falls below the remaining quota, so the chance of being
                    // picked rises toward the end of the list. The loop stops once the quota is
                    // used up.
                    for(int i = 0; i < data.TreeTypes.Count; i++) {
                        if((rand.Next() % (data.TreeTypes.Count - i)) < TREE_STEP) {
                            CreatureFood f = new CreatureFood();
                            f.FoodEntityTypeId = (int)EntityTypes.TreeType;
                            f.FoodEntityKey = data.TreeTypes[i].Id;

                            c.FoodSources.Add(f);
                            TREE_STEP--;
                        }
                        if(TREE_STEP < 1) {
                            break;
                        }
                    }

                    // Plants use the same quota formula and the same pick rule.
                    int PLANT_STEP = data.PlantTypes.Count > 2 ? (2 + (rand.Next() % data.PlantTypes.Count / 5)) : 1;
                    for(int i = 0; i < data.PlantTypes.Count; i++) {
                        if((rand.Next() % (data.PlantTypes.Count - i)) < PLANT_STEP) {
                            CreatureFood f = new CreatureFood();
                            f.FoodEntityTypeId = (int)EntityTypes.PlantType;
                            f.FoodEntityKey = data.PlantTypes[i].Id;

                            c.FoodSources.Add(f);
                            PLANT_STEP--;
                        }
                        if(PLANT_STEP < 1) {
                            break;
                        }
                    }

                    int CREATURE_STEP = data.CreatureTypes.Count > 2 ? (2 + (rand.Next() % data.CreatureTypes.Count / 5)) : 1;
                    for(int i = 0; i < data.CreatureTypes.Count; i++) {
                        // A creature never lists itself as food. Its index is skipped before any
                        // draw is made.
                        if(data.CreatureTypes[i].Id == c.Id) continue;
                        if ((rand.Next() % (data.CreatureTypes.Count - i)) < CREATURE_STEP) {
                            CreatureFood f = new CreatureFood();
                            f.FoodEntityTypeId = (int)EntityTypes.CreatureType;
                            f.FoodEntityKey = data.CreatureTypes[i].Id;

                            c.FoodSources.Add(f);
                            CREATURE_STEP--;
                        }
                        if(CREATURE_STEP < 1) {
                            break;
                        }
                    }
                }
            }

        // ***** [itemgenname] ***** 
        /// <summary>
        /// Go over the name lists and sort the names and remove duplicates.
        /// </summary>
        public void FixItemNameGeneratorNames(GameState gs) {
            if(gs == null) return;
            D data = gs.data as D;
            if(data == null) return;

            // These lists are fetched by name, and a list that is missing is skipped.
            string[] basicNames = {
                "ItemBadPrefix",
                "ItemAdjectives",
                "ItemNouns",
                "ItemDoublePrefix",
                "ItemDoubleSuffix",
                "ZoneNamePrefix",
                "ZoneNameSuffix"
            };

            // Fix the item and zone name generator lists
            foreach(string list in basicNames) {
                NameList nl = data.GetNameList(list);
                if(nl != null) {
                    ReorderAndRemoveDuplicates(nl.Names);
                }
            }

            // ***** [namelists] ***** 
            // Fix the name lists whose names contain one of these words
            if(data.NameLists != null) {
                string[] matchNames = {
                    "Creature",
                    "Herb"
                };
                foreach(NameList nl in data.NameLists) {
                    if(nl.ListName == null) continue;

                    bool match = false;
                    foreach(string n in matchNames) {
                        // The match is a case-insensitive substring test, so "ForestCreatures" and
                        // "HerbNames" both qualify.
                        if(nl.ListName.ToLower().IndexOf(n.ToLower()) >= 0) {
                            match = true;
                            break;
                        }
                    }

                    if(match) {
                        ReorderAndRemoveDuplicates(nl.Names);
                    }
                }
            }

            // ***** [equipslot] ***** 
            if(data.EquipSlots != null) {
                foreach(EquipSlot e in data.EquipSlots) {
                    // Each equip slot's light, medium and heavy lists are tidied here, and
                    // SetupGeneratedEquipmentData reads these same lists.
                    ReorderAndRemoveDuplicates(e.LightNames);
                    ReorderAndRemoveDuplicates(e.MediumNames);
                    ReorderAndRemoveDuplicates(e.HeavyNames);
                }
            }

            if(data.ZoneTypes != null) {
                foreach(ZoneType zone in data.ZoneTypes) {
                    ReorderAndRemoveDuplicates(zone.CreatureDoubleNamePrefixes);
                    ReorderAndRemoveDuplicates(zone.CreatureNamePrefixes);
                    ReorderAndRemoveDuplicates(zone.ZoneNames);
                    ReorderAndRemoveDuplicates(zone.ZoneAdjectives);
                }
            }
            // ***** [creaturename] ***** 
            if(data.CreatureTypes != null) {
                foreach(CreatureType creatureType in data.CreatureTypes) {
                    ReorderAndRemoveDuplicates(creatureType.PrefixNames);
                    ReorderAndRemoveDuplicates(creatureType.AlternateNames);
                    ReorderAndRemoveDuplicates(creatureType.SuffixNames);
                    ReorderAndRemoveDuplicates(creatureType.DoubleNameSuffixes);
                }
            }
        }
        /// <summary>
        /// Edits the list in place, so every owner of this list object sees the result without any
        /// reassignment.
        /// </summary>
        protected void ReorderAndRemoveDuplicates(IList<WeightedName> list) {
            if(list == null) {
            	return;
            }

            // if no name, but a desc, then use the desc ...
            foreach(WeightedName n in list) {
                // An entry with no name but a description is promoted: Name takes the value of
                // Desc, and Desc is cleared.
                if(string.IsNullOrEmpty(n.Name) && !string.IsNullOrEmpty(n.Desc)) {
                    n.Name = n.Desc;
                    n.Desc = null;
                }
            }

            // The loop below empties list, so s must be a separate list for the names to survive.
            IList<WeightedName> s = ListUtils.OrderOn(list, "Name", false, false);

            // empty the list, then add back the sorted names
            //      without empties and duplicates
            while(list.Count > 0) {
                list.RemoveAt(0);
            }

            // After sorting, equal names sit next to each other, so comparing each name with the
            // last kept one removes duplicates. The comparison is exact and case-sensitive, so
            // "Wolf" and "wolf" both stay. For example, "b", "", "a", "b" end up as the two names
            // "a" and "b", with the empty name dropped.
            string lastName = "";
            foreach(WeightedName n in s) {
                if(string.IsNullOrEmpty(n.Name)) continue;

                if(n.Name == lastName)
                    continue;
                lastName = n.Name;
                list.Add(n);
            }
        }

        // ***** [generatedarmor] ***** 
        /// <summary>
        /// Generate an equipment spawn table of auto generated armor items for
        /// every combination of light, medium and heavy armor and equip slot.
        /// </summary>
        /// <param name="gs"></param>
        public void SetupGeneratedEquipmentData(GameState gs) {
            if(gs == null) return;
            D data = gs.data as D;
            if(data == null) {
                return;
            }

            // Table 3 is rebuilt from scratch on each run, and its NameId is blanked. It is
            // emptied even when the lists checked below are missing. Creating it requires
            // data.SpawnTables to be non-null.
            SpawnTable spawn = data.Get<SpawnTable>(3);
            if(spawn == null) {
                spawn = new SpawnTable();
                spawn.Id = 3;
                data.SpawnTables.Add(spawn);
            }
            spawn.Name = "Generated Equipment";
            spawn.NameId = "";
            spawn.Items = new List<SpawnItem>();

            if(data.EquipSlots == null || data.ItemTypes == null || data.ArmorTypes == null) {
                return;
            }

            foreach(EquipSlot slot in data.EquipSlots) {
                // Slots with Id 1 to 99 and a positive GenerationChanceWeight qualify. Armor types
                // 1, 2 and 3 take the slot's light, medium and heavy names, and any other armor
                // type is skipped.
                if(slot.Id < 1 || slot.Id >= 100) continue;

                // don't generate things you can't spawn ...
                if(slot.GenerationChanceWeight <= 0) {
                    continue;
                }

                foreach(ArmorType a in data.ArmorTypes) {
                    IList<WeightedName> names = null;

                    if(a.Id == 1) {
                        names = slot.LightNames;
                    } else if(a.Id == 2) {
                        names = slot.MediumNames;
                    } else if(a.Id == 3) {
                        names = slot.HeavyNames;
                    }

                    if(names == null || names.Count < 1) {
                        continue; // no names exist for this armor type
                    }

                    // Item identity is the NameId from ItemType.GetGeneratedItemNameId. An item
                    // that is found keeps its name, but its slot links, category and stack size
                    // are rewritten.
                    string nameId = ItemType.GetGeneratedItemNameId(a.Name, slot.Name);
                    string name = "Generated " + a.Name + " " + slot.Name;

                    ItemType currentItem = null;
                    foreach(ItemType t in data.ItemTypes) {
                        if(t.NameId == nameId) {
                            currentItem = t;
                            break;
                        }
                    }

                    if(currentItem == null) {
                        currentItem = new ItemType();
                        currentItem.Id = ListUtils.GetNextId(data.ItemTypes);
                        data.ItemTypes.Add(currentItem);

                        currentItem.NameId = nameId;
                        currentItem.Name = name;
                    }
                    currentItem.FirstEquipSlotId = slot.Id;
                    currentItem.SecondEquipSlotId = slot.SecondEquipSlotId;

                    // Only the TwoHand slot yields the Weapon category. For armor type 3 on that
                    // slot, the second slot is cleared.
                    currentItem.ItemCategoryId = (int)(slot.Id == (int)EquipSlot.EquipSlots.TwoHand
                        ? ItemCategoryTypes.Weapon : ItemCategoryTypes.Equipment);

                    // heavy two handed weapons don't use the second slot
                    if(currentItem.ItemCategoryId == (int)ItemCategoryTypes.Weapon) {
                        if(a.Id == 3) {
                            currentItem.SecondEquipSlotId = 0;
                        }
                    }

                    currentItem.StackSize = 1; // equipment is always one

                    // Level and power ranges are all 0, and the slot's generation weight sets how
                    // often this entry is picked.
                    SpawnItem spawn2 = new SpawnItem();
                    spawn2.EntityTypeId = (int)EntityTypes.ItemType;
                    spawn2.EntityKey = currentItem.Id;
                    spawn2.AlwaysRoll = false;
                    spawn2.MinPower = 0;
                    spawn2.MaxPower = 0;
                    spawn2.MinLevel = 0;
                    spawn2.MaxLevel = 0;
                    spawn2.Weight = slot.GenerationChanceWeight;
                    spawn.Items.Add(spawn2);

                    // A crafted recipe is requested for every slot and armor pair that reaches
                    // this point, whether the item was found or newly created.
                    CraftingService craftServ = gs.fact.GetInstance<CraftingService>();
                    craftServ.CreateCraftedArmorOrWeaponRecipe(data, currentItem, slot, a);
                }
            }
        }


        /// <summary>
        /// On save, add the tree, rock, bridge and fence entity lists to the tile types.
        /// </summary>
        public override void UpdateDataBeforeSave(GameData data) {
            // The base class update runs first, then tile types are added for trees, rocks,
            // bridges and fences.
            base.UpdateDataBeforeSave(data);
            RpgGameData origData = data as RpgGameData;
            if(origData == null) {
                return;
            }

            AddEntityListToTileTypes(origData, origData.TreeTypes, (int)EntityTypes.TreeType);
            AddEntityListToTileTypes(origData, origData.RockTypes, (int)EntityTypes.RockType);
            AddEntityListToTileTypes(origData, origData.BridgeTypes, (int)EntityTypes.BridgeType);
            AddEntityListToTileTypes(origData, origData.FenceTypes, (int)EntityTypes.FenceType);
        }

        /// <summary>
        /// Appends the non-generated entries set aside by ClearListAndReturnEnd.
        /// </summary>
        protected void AppendNonGeneratedList<T>(IList<T> list, IList<T> endList) {
            // Nothing is appended when either list is null.
            if(list == null || endList == null) return;
            foreach(T item in endList) list.Add(item);
        }

        /// <summary>
        /// Gives every entity of the list that has none yet a tile type on the objects layer that
        /// points at it (EntityTypeId, EntityKey), named like the entity.
        /// </summary>
        protected void AddEntityListToTileTypes<T>(RpgGameData data, IList<T> list, int entityTypeId) where T : IIndexedGameItem {
            // Tiles are matched on entity type and key. An existing tile keeps its name, art and
            // layer even if the entity has since changed, and a new tile takes the next free Id.
            if(data == null || list == null) return;
            if(data.TileTypes == null) data.TileTypes = new List<TileType>();
            foreach(T entity in list) {
                if(entity == null || entity.Id < 1) continue;
                TileType tile = null;
                foreach(TileType t in data.TileTypes) {
                    if(t.EntityTypeId == entityTypeId && t.EntityKey == entity.Id) {
                        tile = t;
                        break;
                    }
                }
                if(tile == null) {
                    tile = new TileType();
                    tile.Id = ListUtils.GetNextId(data.TileTypes);
                    tile.EntityTypeId = entityTypeId;
                    tile.EntityKey = entity.Id;
                    tile.Layer = TileType.MapLayer.Objects;
                    tile.Name = entity.Name;
                    tile.Description = entity.Description;
                    tile.IconUrl = entity.IconUrl;
                    tile.ArtUrl = entity.ArtUrl;
                    data.TileTypes.Add(tile);
                }
            }
        }
    }
}
