/*
 * Creates, looks up, snapshots and destroys monsters in a game room, and generates their names.
 * Creation runs from InnerCreate into the subclass's LoadArtInstance, then AfterLoadArtInstance
 * and SetupWorldMonster, and finally AfterCreateArt. That last step fills in the data object,
 * stats, name, spells and start position, registers the monster and invokes the caller's handler.
 * All methods share the room's Monsters dictionary and NextMonsterId counter through IRpgGameRoom.
 * Destroy removes a monster from that dictionary before clearing it, and on the server it queues a
 * DeleteMonster result. Snapshot methods turn live monsters back into MonsterGenData, and player
 * characters into MoveToZoneData.
 */
using System;
using System.Collections.Generic;

using Domain;
using Domain.ClientServer;
using Domain.Rpg;

namespace Services.Rpg
{
    /// <summary>
    /// Subclasses supply the art and world-object hooks. A is the concrete world-object type that
    /// DestroyWorldObject receives, and M is the IMonster type built when a world monster has no
    /// data object yet. The new() constraint on M lets AfterCreateArt build M with
    /// Activator.CreateInstance.
    /// </summary>
    public abstract class BaseMonsterGenService<W, A, M> : IMonsterGenService
        where W : IWorldMonster 
        where A : class
        where M : IMonster, new ()
    {
        /// <summary>
        /// Static and unseeded, so there is one instance for each closed generic type.
        /// AddMonsterComm uses it only to stagger the commands it schedules.
        /// </summary>
        public static MyRandom dice = new MyRandom();

        /// <summary>
        /// GenerateCreatureName uses this when its seed is zero or negative, so unseeded names keep
        /// drawing from one running sequence instead of restarting from the same state.
        /// </summary>
        private MyRandom reuseNameRand = new MyRandom();

        protected BaseMonsterGenService() { }

        /// <summary>
        /// Must set fmd.Wm. AfterLoadArtInstance stops without registering anything if Wm is still
        /// null afterwards.
        /// </summary>
        protected abstract void SetupWorldMonster(GameState gs, FullMonsterGenData fmd);
        /// <summary>
        /// InnerCreate calls this only when the monster type has an ArtUrl. AfterLoadArtInstance is
        /// the protected continuation, and it does nothing unless fmd.ArtInstance has been set.
        /// </summary>
        protected abstract void LoadArtInstance(GameState gs, FullMonsterGenData fmd);

        /// <summary>
        /// Called with true by AddMonster after registration, and with false by InnerDestroy while
        /// the data object is still attached.
        /// </summary>
        protected abstract void SetActive(GameState gs, IWorldMonster wp, bool active);
        /// <summary>
        /// Receives wm.WorldObject cast with 'as A', so it gets null when the world object is
        /// missing or is not an A.
        /// </summary>
        protected abstract void DestroyWorldObject(GameState gs, A art);
        /// <summary>
        /// InnerCreate calls this on every creation that finds its monster type, before the art
        /// check.
        /// </summary>
        protected abstract void StartCleanupProcess(GameState gs);
        // do any local setup. Note that this should set server movement as well as art based movement
        protected abstract void SetInitialState(GameState gs, IWorldMonster wp, float x, float y, float rotDegrees);


        /// <summary>
        /// AddMonsterComm calls this with a null handler. The shared pipeline it can use is
        /// InnerCreate.
        /// </summary>
        public abstract void Create(GameState gs, MonsterGenData md, GameStateObjectDelegate handler);
        public abstract void UpdateWorldObject(GameState gs, IWorldMonster wm, StubWorldObject sw, bool forceMove = false);
        public abstract void CullVisibilityNear(GameState gs, float cx, float cz, float cullDistance = 100.0f, int maxNumChanges = 20);


        /// <summary>
        /// The default returns null, meaning there is no replacement avatar.
        /// </summary>
        public virtual object ReplaceAvatar(GameState gs, MonsterGenData mgd)
        {
            return null;
        }


        public abstract void ForcePlaceMonsters(GameState gs, IRoom room);

        public abstract void FinalizeMonster(GameState gs, IWorldMonster comp);

        /// <summary>
        /// Creates the room's dictionary on first use, so any IRpgGameRoom yields a non-null
        /// dictionary. The result is null only for a null state or a room that is not an
        /// IRpgGameRoom.
        /// </summary>
        public virtual IDictionary<string, IWorldMonster> GetMonsters(GameState gs)
        {
            if (gs == null)
            {
                return null;
            }
            IRpgGameRoom irgr = gs.room as IRpgGameRoom;
            if (irgr == null)
            {
                return null;
            }
            if (irgr.Monsters == null)
            {
                irgr.Monsters = new Dictionary<string, IWorldMonster>();
            }
            return irgr.Monsters;
        }


        /// <summary>
        /// Exact key match on the monster id. The result is null for a null or empty id, for a room
        /// without a monster dictionary, or for an unknown id.
        /// </summary>
        public virtual IWorldMonster FindMonster(GameState gs, string id)
        {
            if (String.IsNullOrEmpty(id))
            {
                return null;
            }
            IDictionary<string, IWorldMonster> ms = GetMonsters(gs);
            if (ms == null)
            {
                return null;
            }
            if (ms.ContainsKey(id))
            {
                return ms[id];
            }
            return null;
        }

        /// <summary>
        /// Returns a new list, so callers can change it without touching the room's PlayerMonsters.
        /// When the room is not an IRpgGameRoom or has no players, the result is an empty list
        /// rather than null.
        /// </summary>
        public IList<IWorldMonster> GetPlayers(GameState gs, IRoom room)
        {
            List<IWorldMonster> ret = new List<IWorldMonster>();
            IRpgGameRoom irg = room as IRpgGameRoom;
            if (irg == null || irg.PlayerMonsters == null)
            {
                return ret;
            }

            return new List<IWorldMonster>(irg.PlayerMonsters);
        }


        /// <summary>
        /// A monster needs a data object with an id. A second add with the same id is ignored. The
        /// room's own AddMonster does the registration, but SetActive runs even when the room is
        /// not an IRpgGameRoom.
        /// </summary>
        public void AddMonster(GameState gs, IWorldMonster iwm)
        {
            if (gs == null || iwm == null || iwm.DataObject == null ||
                String.IsNullOrEmpty(iwm.DataObject.Id))
            {
                return;
            }

            // if already added, don't do anything
            if (FindMonster(gs, iwm.DataObject.Id) != null)
            {
                return;
            }

            IRpgGameRoom irg = gs.room as IRpgGameRoom;
            if (irg!= null)
            {
                irg.AddMonster(gs, iwm);
            }
            SetActive(gs, iwm, true);
        }

        /// <summary>
        /// Wraps the gen data in an AddMonster command, runs it locally through AddMonsterComm, and
        /// queues the returned Result on gs.rs. Without gs.rs nothing happens at all.
        /// </summary>
        public void ServerAddMonster(GameState gs, MonsterGenData md)
        {
            if (gs == null || md == null || gs.rs == null)
            {
                return;
            }
            Command comm = new Command()
            {
                Name = "AddMonster",
                Data = md
            };
            Result res = AddMonsterComm(gs, comm);
            if (res != null)
            {
                gs.rs.AddResult(res);
            }

        }

        /// <summary>
        /// Failures come back as a Result with Ok false instead of throwing. On success the Result
        /// carries the same MonsterGenData, including any id filled in during Create.
        /// </summary>
        public Domain.Result AddMonsterComm(GameState gs, Command comm)
        {
            if (gs == null || gs.fact == null || comm == null)
                return new Result("Missing core data", false);

            MonsterGenData mgd = comm.Data as MonsterGenData;
            if (mgd == null)
            {
                return new Result("No monster gen data", false);
            }

            // The scheduled commands read mgd.Id after this call, so an id assigned during
            // creation is the one they target. InnerCreate, for example, writes a generated id
            // into an empty md.Id.
            this.Create(gs, mgd, null);
            if (gs.room != null)
            {
                // Commands are queued only when a room exists. Each carries the monster id as the
                // "monsterid" variable and is issued as "ServerClientId".
                Command comm2 = new Command()
                {
                    Name = "MoveMonster"
                };
                comm2.SetVar("monsterid", mgd.Id);
                // random walking
                Command comm3 = new Command()
                {
                    Name = "RegenerateTick"
                };
                comm3.SetVar("monsterid", mgd.Id);
                // A random delay below 4000 staggers the first move, so monsters added together do
                // not start walking in step.
                int delay = dice.Next()%4000;
                gs.room.AddCommand(gs, "ServerClientId", comm2, delay);
                gs.room.AddCommand(gs, "ServerClientId", comm3, 500 + 100*dice.Next() % 10);
            }

            return new Result()
            {
                Name = "AddMonster",
                Ok = true,
                Data = mgd
            };
        }

        /// <summary>
        /// A positive presetLevel always wins. A missing state, game data or monster type yields
        /// level 1.
        /// </summary>
        public int GetMonsterLevel(GameState gs, int monsterTypeId,
            int presetLevel, int randomSeed)
        {
            if (presetLevel > 0) return presetLevel;
            if (gs == null) return 1;
            RpgGameData gd = gs.data as RpgGameData;
            if (gd == null) return 1;
            MonsterType mt = gd.Get<MonsterType>(monsterTypeId);
            if (mt == null) return 1;
            // A fixed-level type, or one whose range is inverted, returns MinLevel unchanged.
            if (mt.MinLevel >= mt.MaxLevel)
                return mt.MinLevel;
            // pick a random level for this monster
            MyRandom rand = new MyRandom(randomSeed);
            return rand.Next(mt.MinLevel, mt.MaxLevel + 1);
        }

        /// <summary>
        /// Pre-increment means the first id after a reset to 0 is "1", then "2", and so on. Without
        /// an RPG room a GUID string is used instead.
        /// </summary>
        public string GetNextMonsterId(GameState gs)
        {
            if (gs == null) return HashUtils.NewGuid();
            IRpgGameRoom irg = gs.room as IRpgGameRoom;
            if (irg == null) return HashUtils.NewGuid();
            return (++irg.NextMonsterId).ToString();
        }

        /// <summary>
        /// Fills a FullMonsterGenData that travels through the art-loading hooks to AfterCreateArt.
        /// It returns quietly on missing core state, an id that is already registered, an unknown
        /// monster type, or a type without an ArtUrl.
        /// </summary>
        public void InnerCreate(GameState gs, MonsterGenData md,
           GameStateObjectDelegate handler)
        {
            if (gs == null || gs.data == null || gs.fact == null || md == null)
            {
                return;
            }
            FullMonsterGenData fmd = new FullMonsterGenData()
            {
                Md = md,
                Handler = handler
            };

            int monsterTypeId = fmd.Md.MonsterTypeId;

            if (!String.IsNullOrEmpty(fmd.Md.Id))
            {
                // if already added, don't do anything
                if (FindMonster(gs, fmd.Md.Id) != null)
                {
                    return;
                }

            }
            // The generated id is written back into md itself, so the caller's gen data and the
            // later registration share it.
            if (String.IsNullOrEmpty(fmd.Md.Id))
            {
                fmd.Md.Id = GetNextMonsterId(gs);
            }
            RpgGameData gd = gs.data as RpgGameData;
            if (gd == null) return;
            MonsterType mt = gd.Get<MonsterType>(monsterTypeId);
            if (mt == null)
            {
                return;
            }
            fmd.Mtype = mt;
            // set up art instance later




            MyRandom rand = new MyRandom(md.Seed + 66123);

            // Runs before the ArtUrl check, so the cleanup hook starts even for a type that ends
            // up creating nothing.
            StartCleanupProcess(gs);

            // A type without an ArtUrl never reaches LoadArtInstance, so no world monster is built
            // or registered.
            if (String.IsNullOrEmpty(fmd.Mtype.ArtUrl))
            {
                return;
            }

            LoadArtInstance(gs, fmd);
        }

        /// <summary>
        /// Empty by default and not called anywhere in this class.
        /// </summary>
        public virtual void OnCleanupStep(GameState gs)
        {

        }



        /// <summary>
        /// Continues creation once the art instance exists. SetupWorldMonster builds fmd.Wm, the
        /// world monster takes the type's ArtUrl, and the data setup in AfterCreateArt follows.
        /// </summary>
        protected void AfterLoadArtInstance(GameState gs, FullMonsterGenData fmd)
        {
            if (gs == null || fmd == null ||
                fmd.ArtInstance == null || fmd.Md == null || fmd.Mtype == null)
            {
                return;
            }
            SetupWorldMonster(gs, fmd);
            if (fmd.Wm == null)
            {
                return;
            }
            fmd.Wm.ArtUrl = fmd.Mtype.ArtUrl;
            AfterCreateArt(gs, fmd);
        }

        // Do NOT override this
        private void AfterCreateArt(GameState gs, FullMonsterGenData fmd)
        {
            // Populates the data object and registers the world monster. The steps run in order:
            // ids and faction, level, stats, name, saved health, spells, initial state,
            // registration, and then the handler.
            if (gs == null || fmd == null || fmd.Wm == null || fmd.Md == null)
            {
                return;
            }
            MonsterGenData md = fmd.Md;
            IWorldMonster wm = fmd.Wm;

            RpgGameData gd = gs.data as RpgGameData;
            if (gd == null) return;

            // An existing data object is reused and only its fields are overwritten. Otherwise a
            // fresh M is created.
            if (wm.DataObject == null)
            {
                wm.DataObject = (IMonster)Activator.CreateInstance(typeof(M));
            }
            wm.DataObject.MonsterTypeId = md.MonsterTypeId;
            wm.DataObject.FactionId = md.FactionId;
            wm.DataObject.LocationId = md.LocationId;
            wm.DataObject.JobTypeId = md.JobTypeId;
            if (gs.world != null)
            {
                // The faction category is copied only when a world exists and the faction id
                // resolves, so otherwise it keeps its previous or default value.
                Faction faction = gs.world.GetFaction(md.FactionId);
                if (faction != null)
                {
                    wm.DataObject.FactionCategoryId = faction.FactionCategoryId;
                }
            }

            // Passes md.Level as the preset and md.Seed as the seed, so the same gen data
            // reproduces the same level.
            wm.DataObject.Level = GetMonsterLevel(gs, md.MonsterTypeId,
                md.Level, md.Seed);

            wm.DataObject.Id = md.Id;
            wm.DataObject.SetWorldMonster(wm);
            // need to set this
            wm.DataObject.MoveSpeed = 7.0f;

            // RpgCharacter data objects read PlayerHealth from the LevelData for their level,
            // while other monsters read MobHealth. Health is floored at 20, so a MobHealth of 12
            // becomes 20. Without LevelData both values stay at 100.
            long health = 100;
            long mana = 100;
            int level = wm.DataObject.Level;
            LevelData ld = gd.Get<LevelData>(level);
            if (ld != null)
            {
                if (wm.DataObject as RpgCharacter != null)
                {
                    health = ld.PlayerHealth;
                }
                else
                {
                    health = ld.MobHealth;
                }
                mana = ld.BaseMana;
                if (health < 20)
                {
                    health = 20;
                }
            }

            IStatService iss = gs.fact.GetInstance<IStatService>();
            // Stats are calculated before naming and before the saved-health override, so the
            // override is applied on top of the calculated stats.
            iss.CalcStats(gs, wm.DataObject, true);


            // Runs after Level and MonsterTypeId are set, because GenerateMonsterName looks up the
            // type from the data object.
            wm.DataObject.Name = GenerateMonsterName(gs, wm.DataObject, md.ZoneTypeId, md.Seed);
            // Only a positive saved CurrHealth is applied. Zero or less leaves whatever the stat
            // calculation produced.
            if (md.CurrHealth > 0)
            { 
                wm.DataObject.SetStat(gs, 1, 1, md.CurrHealth);
            }

            ISpellGenService isg = gs.fact.GetInstance<ISpellGenService>();
            isg.GenerateSpells(gs, wm.DataObject, md);

            // MUST set the init state AFTER the data object is set up
            SetInitialState(gs, wm, md.X, md.Z, md.Rot);

            // Registration happens only after all setup. An existing entry with the same id is
            // kept, not overwritten.
            IDictionary<string, IWorldMonster> ms = GetMonsters(gs);
            if (ms == null) return;
            if (!ms.ContainsKey(wm.DataObject.Id))
                ms[wm.DataObject.Id] = wm;
            // invoke the game state handler if it is set
            if (fmd.Handler != null)
            {
                // The handler runs last and receives the fully set-up world monster. Creation
                // through AddMonsterComm passes no handler.
                fmd.Handler.Invoke(gs, wm);
            }
        }

        /// <summary>
        /// Fallbacks: "Monster" for a null monster or unknown type, and the existing Name when the
        /// state or game data is missing. Characters keep their own name, creature types get a
        /// generated name, and any other type uses the type's Name.
        /// </summary>
        public virtual string GenerateMonsterName(GameState gs, 
            IMonster monster, int zoneTypeId, int seed)
        {
            if (monster == null)
            {
                return "Monster";
            }
            if (gs == null)
            {
                return monster.Name;
            }
            RpgCharacter ch = monster as RpgCharacter;
            if (ch != null)
            {
                return ch.Name;
            }
            RpgGameData gd = gs.data as RpgGameData;
            if (gd == null)
            {
                return monster.Name;
            }
            MonsterType mt = gd.Get<MonsterType>(monster.MonsterTypeId);
            if (mt == null)
            {
                return "Monster";
            }
            // A positive CreatureTypeId hands naming to GenerateCreatureName with the zone and
            // seed, so the same seed and zone give the same name.
            if (mt.CreatureTypeId > 0)
            {
                return GenerateCreatureName(gs, mt.CreatureTypeId,
                    zoneTypeId, seed);

            }
            MyRandom r = new MyRandom(seed);
            return mt.Name;
        }



        /// <summary>
        /// Destroy removes entries from irg.Monsters, so looping over a copy avoids changing the
        /// dictionary while it is being enumerated.
        /// </summary>
        public virtual void DestroyAllActive(GameState gs)
        {
            if (gs == null)
            {
                return;
            }
            IRpgGameRoom irg = gs.room as IRpgGameRoom;
            if (irg == null || irg.Monsters == null)
            {
                return;
            }
            List<IWorldMonster> worldMonsters = new List<IWorldMonster>();
            foreach (IWorldMonster im in irg.Monsters.Values)
            {
                // first, copy the collection
                worldMonsters.Add(im);
            }
            foreach (IWorldMonster im in worldMonsters)
            {
                // Each Destroy also queues a DeleteMonster result on the server. A monster whose
                // WorldObject is null is skipped by Destroy, but it is still dropped when the
                // dictionary is replaced below.
                this.Destroy(gs, im);
            }
            // just in case
            irg.NextMonsterId = 0;
            irg.Monsters = new Dictionary<string, IWorldMonster>();
        }

        /// <summary>
        /// Does nothing unless the world monster still has a WorldObject, so a second destroy of
        /// the same monster is a no-op.
        /// </summary>
        public void Destroy(GameState gs, IWorldMonster wm)
        {
            if (gs == null || wm == null || wm.WorldObject == null)
            {
                return;
            }
            // The id is captured now because InnerDestroy sets DataObject to null, and the
            // DeleteMonster result still needs it. It stays empty when there is no data object.
            string id = "";
            if (wm.DataObject != null)
            {
                id = wm.DataObject.Id;
            }

            // The monster leaves the lookup dictionary before teardown, so FindMonster no longer
            // returns it while its fields are being cleared.
            IDictionary<string, IWorldMonster> ms = GetMonsters(gs);
            if (ms != null && wm.DataObject != null && 
                !String.IsNullOrEmpty(wm.DataObject.Id))
            {
                if (ms.ContainsKey(wm.DataObject.Id))
                    ms.Remove(wm.DataObject.Id);
            }

            // this is server/shared container
            InnerDestroy(gs, wm);

            // do server side stuff post destruction
            if (gs.IsServer && gs.rs != null)
            {
                gs.rs.AddResult(new Result()
                {
                    Ok = true,
                    Name = "DeleteMonster",
                    Data = id
                });
            }
        }

        /// <summary>
        /// Detaches the data object in both directions and deactivates the monster while DataObject
        /// is still set, then hands the world object to DestroyWorldObject. The caller is
        /// responsible for removing it from the dictionary.
        /// </summary>
        protected void InnerDestroy(GameState gs, IWorldMonster wm)
        {

            // do any cleanup here
            if (wm == null)
            {
                return;
            }

            // this must be destroyed
            if (wm.DataObject != null)
            {
                wm.DataObject.Name = null;
                wm.ArtUrl = null;
                wm.DataObject.SetWorldMonster(null);
                SetActive(gs, wm, false);
            }

            // Cleared even when it was already null, so afterwards the world monster holds neither
            // data nor world object.
            wm.DataObject = null;

            DestroyWorldObject(gs, wm.WorldObject as A);
            wm.WorldObject = null;

            // note that wm is now useless
        }


        /// <summary>
        /// Produces MonsterGenData that can recreate each non-character monster where it now
        /// stands. It skips monsters without GenData and all RpgCharacters, and returns an empty
        /// list when required state is missing.
        /// </summary>
        public IList<MonsterGenData> CreateSnapshotList(GameState gs, IRoom roomIn)
        {
            List<MonsterGenData> ret = new List<MonsterGenData>();
            IRpgGameRoom irg = roomIn as IRpgGameRoom;
            if (gs == null || gs.fact == null || irg == null || irg.Monsters == null)
            {
                return ret;
            }
            MonsterService ms = gs.fact.GetInstance<MonsterService>();
            foreach (IWorldMonster im in irg.Monsters.Values)
            {
                if (im.GenData == null)
                {
                    continue;
                }
                RpgCharacter rc = im.DataObject as RpgCharacter;
                if (rc != null)
                {
                    // we don't store characters here
                    continue;
                }
                // collect dynamic monster stuff
                StubWorldObject stub = ms.InnerMoveMonster(gs, im,
                    im.WorldObject as StubWorldObject, im.DataObject, false);
                // Position, rotation and speed are written into the monster's own GenData object,
                // so the live gen data is updated as well as the returned list.
                if (stub != null)
                {
                    im.GenData.X = stub.X;
                    im.GenData.Z = stub.Z;

                    im.GenData.Rot = stub.Rot;
                    im.GenData.Speed = stub.Speed;
                }
                ret.Add(im.GenData);
            }

            return ret;
        }

        /// <summary>
        /// Builds MoveToZoneData for every RpgCharacter in the room, using the room's copy method
        /// with an empty string argument. The explicit cast to ICommandResultRoom throws if the
        /// room does not implement it.
        /// </summary>
        public virtual IList<MoveToZoneData> CreatePlayerSnapshotList(GameState gs, IRoom roomIn)
        {
            List<MoveToZoneData> ret = new List<MoveToZoneData>();
            IRpgGameRoom irg = roomIn as IRpgGameRoom;
            if (gs == null || gs.fact == null || irg == null || gs.ch == null ||
                irg.Monsters == null || gs.world == null || gs.zone == null)
            {
                return ret;
            }
            ICharacterService ics = gs.fact.GetInstance<ICharacterService>();
            IZoneService izs = gs.fact.GetInstance<IZoneService>();
            MonsterService monTest = gs.fact.GetInstance<MonsterService>();

            foreach (IWorldMonster im in irg.Monsters.Values)
            {
                RpgCharacter rc = im.DataObject as RpgCharacter;
                if (rc == null)
                {
                    continue;
                }
                MoveToZoneData mtzd = ((ICommandResultRoom)irg).CopyExistingMoveToZoneData(gs, im, "");
                ret.Add(mtzd);
            }

            return ret;
        }


        /// <summary>
        /// Builds a name from up to three optional parts plus the creature type name: a prefix, a
        /// shared color and a double-name suffix. Fallbacks return "Monster" for a missing state,
        /// missing game data or an unknown creature type.
        /// </summary>
        public virtual string GenerateCreatureName(GameState gs, int creatureTypeId, 
            int zoneTypeId, int seed = 0,
            IDictionary<string, string> args = null)
        {
            if (gs == null)
            {
                return "Monster";
            }
            // A positive seed makes a fresh generator, so the same seed gives the same name. Zero
            // or a negative seed falls back to the shared reuseNameRand.
            MyRandom r = null;
            if (seed > 0)
                r = new MyRandom(seed);
            else
                r = reuseNameRand;

            if (args == null)
            {
                args = new Dictionary<string, string>();
            }
            RpgGameData gd = gs.data as RpgGameData;
            if (gd == null)
            {
                return "Monster";
            }
            INameGenService ings = gs.fact.GetInstance<INameGenService>();

            CreatureType ct = gd.Get<CreatureType>(creatureTypeId);
            if (ct == null) return "Monster";

            ZoneType zt = gd.Get<ZoneType>(zoneTypeId);
            // An unknown zone type becomes an empty ZoneType, so the zone-based picks draw from
            // its default lists.
            if (zt == null)
                zt = new ZoneType();
            // Every pick consumes the next random value in a fixed order. Adding, removing or
            // reordering any r.Next() call changes every later pick, and so changes the names that
            // existing seeds produce.
            string creatureNamePrefix = ings.PickWord(gs, zt.CreatureNamePrefixes, r.Next());
            string creatureDoubleNamePrefix =
                ings.PickWord(gs, zt.CreatureDoubleNamePrefixes, r.Next());
            string typeNamePrefix =
                ings.PickWord(gs, ct.PrefixNames, r.Next());
            string typeDoubleNameSuffix =
                ings.PickWord(gs, ct.DoubleNameSuffixes, r.Next());
            string sharedOverallColor = "";
            string sharedOverallName = "";
            // Name list keys are built from SharedNameList. For example, "Bones" looks up
            // "CreatureBonesNames" and "CreatureBonesColors", and a missing list leaves that part
            // empty.
            if (!String.IsNullOrEmpty(ct.SharedNameList))
            {

                // the goal is to hopefully always get the same
                // set i.e. Rusty Bones
                // there is possibly a separate one if they may appear
                // on the same map i.e. you barely want to see two Zombie Bones
                NameList sharedNamesList = gd.GetNameList("Creature"
                    + ct.SharedNameList + "Names");
                if (sharedNamesList != null)
                {
                    sharedOverallName =
                        ings.PickWord(gs, sharedNamesList.Names, r.Next());
                }

                NameList sharedNamesOverallList = gd.GetNameList("Creature"
                    + ct.SharedNameList + "Colors");
                if (sharedNamesOverallList != null)
                {
                    sharedOverallColor =
                        ings.PickWord(gs, sharedNamesOverallList.Names, r.Next());
                }

            }
            NameList creatureNamesOverall = gd.GetNameList("CreatureOverallNames");
            string overallCreatureName = "";
            if (creatureNamesOverall != null)
            {
                overallCreatureName = ings.PickWord(gs, creatureNamesOverall.Names, r.Next());
            }

            // The double suffix joins the zone's double prefix with the type's double suffix
            // through CombinePrefixSuffix, using a 0.14 factor and one random draw.
            string alternateName =
                ings.PickWord(gs, ct.AlternateNames, r.Next());
            /* Suffix i.e. knight rider for a blue race car*/
            string doubleSuffix = ings.CombinePrefixSuffix(creatureDoubleNamePrefix,
                typeDoubleNameSuffix, 0.14f, r.Next());

            string typeName = ct.Name;
            List<string> basePrefixes = new List<string>();
            // A non-empty alternate name replaces the type name on roughly one draw in eight.
            if (r.Next() % 8 == 0 && !String.IsNullOrEmpty(alternateName))
            {
                typeName = alternateName;
            }

            // The list weights the prefix choice. Zone prefix entries count twice, type prefix
            // entries three times, and shared and overall names once each. With all four present
            // there are 7 entries, so the type prefix wins 3 out of 7 draws.
            if (!String.IsNullOrEmpty(creatureNamePrefix))
            {
                for (int i = 0; i < 2; i++)
                {
                    basePrefixes.Add(creatureNamePrefix);
                }
            }
            if (!String.IsNullOrEmpty(typeNamePrefix))
            {
                for (int i = 0; i < 3; i++)
                {
                    basePrefixes.Add(typeNamePrefix);
                }
            }
            if (!String.IsNullOrEmpty(sharedOverallName))
            {
                for (int i = 0; i < 1; i++)
                {
                    basePrefixes.Add(sharedOverallName);
                }
            }
            if (!String.IsNullOrEmpty(overallCreatureName))
            {
                for (int i = 0; i < 1; i++)
                {
                    basePrefixes.Add(overallCreatureName);
                }
            }
            string prefix = "";
            if (basePrefixes.Count > 0)
            {
                prefix = basePrefixes[r.Next() % basePrefixes.Count];
            }
            bool hasPrefix = false;
            bool hasColor = false;
            bool hasSuffix = false;
            // A non-empty "Prefix", "Color" or "Double" entry in args replaces the random text and
            // forces that part on.
            if (args.ContainsKey("Prefix") && !String.IsNullOrEmpty(args["Prefix"]))
            {
                prefix = args["Prefix"];
                hasPrefix = true;
            }
            if (args.ContainsKey("Color") && !String.IsNullOrEmpty(args["Color"]))
            {
                sharedOverallColor = args["Color"];
                hasColor = true;
            }
            if (args.ContainsKey("Double") && !String.IsNullOrEmpty(args["Double"]))
            {
                doubleSuffix = args["Double"];
                hasSuffix = true;
            }

            // pick something random. They can't all be avail
            if (!hasSuffix)
            {
                if (!hasPrefix || !hasSuffix)
                {
                    // A non-empty suffix is turned on one time in six, or whenever there is no
                    // prefix and no color to use instead.
                    if (!String.IsNullOrEmpty(doubleSuffix))
                    {
                        // but non empty
                        if (r.Next() % 6 == 0 || (String.IsNullOrEmpty(prefix)
                            && String.IsNullOrEmpty(sharedOverallColor)))
                        {
                            hasSuffix = true;
                        }
                    }
                }
            }
            if (!hasColor)
            {
                if (!hasPrefix || !hasSuffix)
                {
                    // A color is turned on one time in four, or whenever there is neither a prefix
                    // nor a suffix.
                    if (!String.IsNullOrEmpty(sharedOverallColor))
                    {
                        // but non empty
                        if (r.Next() % 4 == 0 || (String.IsNullOrEmpty(prefix)
                            && String.IsNullOrEmpty(doubleSuffix)))
                        {
                            hasColor = true;
                        }
                    }
                }
            }
            if (!hasPrefix)
            {
                if (!hasColor || !hasSuffix)
                {
                    // A prefix is taken one time in three, when there is no color or suffix text,
                    // or when neither of those has been chosen yet. So a non-empty prefix is used
                    // whenever nothing else was picked.
                    if (!String.IsNullOrEmpty(prefix))
                    {
                        // but non empty
                        if (r.Next() % 3 == 0 || (String.IsNullOrEmpty(sharedOverallColor)
                            && String.IsNullOrEmpty(doubleSuffix)) || (!hasColor && !hasSuffix))
                        {
                            hasPrefix = true;
                        }
                    }
                }
            }
            // Parts with empty text are switched off, so the flags only mark parts that will
            // actually print.
            if (String.IsNullOrEmpty(prefix)) hasPrefix = false;
            if (String.IsNullOrEmpty(sharedOverallColor)) hasColor = false;
            if (String.IsNullOrEmpty(doubleSuffix)) hasSuffix = false;

            // Minimum name of at least something
            if (hasPrefix == false && hasColor == false && hasSuffix == false)
            {
                // turn one of these on as default
                if (!String.IsNullOrEmpty(prefix))
                    hasPrefix = true;
                else if (!String.IsNullOrEmpty(sharedOverallColor))
                    hasColor = true;
                else if (!String.IsNullOrEmpty(doubleSuffix))
                    hasSuffix = true;

            }


            // Only two of the three parts may be used. On five draws in six the suffix is dropped.
            // Failing that, the color is dropped on two draws in three. Otherwise the prefix is
            // dropped, and each branch also checks that some other part has text.
            if (hasPrefix && hasColor && hasSuffix)
            {
                // all three are avail
                // it cannot be triple name. But we favor prefix > colors > suffixes
                // likewise prefix is favored over suffixes
                if ((r.Next() % 6 != 0) &&
                    (!String.IsNullOrEmpty(prefix) || !String.IsNullOrEmpty(sharedOverallColor)))
                {
                    // don't turn off suffix if the only text in the name
                    hasSuffix = false;
                }
                else if (r.Next() % 3 != 0 &&
                    (!String.IsNullOrEmpty(prefix) || !String.IsNullOrEmpty(doubleSuffix)))
                {
                    hasColor = false;
                }
                else if (!String.IsNullOrEmpty(sharedOverallColor) || !String.IsNullOrEmpty(doubleSuffix))
                {
                    // don't turn off prefix if the only text in the name
                    hasPrefix = false;
                }

            }

            // The order is prefix, color, suffix, each followed by a space, and then the type
            // name. For example, prefix "Rusty" with type "Bones" gives "Rusty Bones", and with no
            // parts the result is just the type name.
            string output = "";
            if (hasPrefix && !String.IsNullOrEmpty(prefix))
            {
                output += prefix + " ";
            }
            if (hasColor && !String.IsNullOrEmpty(sharedOverallColor))
            {
                output += sharedOverallColor + " ";
            }
            if (hasSuffix && !String.IsNullOrEmpty(doubleSuffix))
            {
                output += doubleSuffix + " ";
            }

            output += typeName;
            return output;

        }

    };

}
