/*
 * A player character that carries monster-facing data and mirrors BaseMonster's stat handling,
 * plus remort, skill point, world and zone fields. Stats live in a list with a lazily built,
 * non-serialized dictionary cache; GetStatObject resolves or creates each stat, and GetStat,
 * SetStat, AddStat and ReplaceStatObject all route through it. When a value changes on the server,
 * SetStat queues an "UpdateOneMonsterStat" result holding a copy of the stat. AddUpdateCommand
 * appends named commands to UpdateCommands and creates the list on first use.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Domain.Rpg {

    [Serializable]
    public class RpgCharacter : Character, IMonster, IFaction {

        /// <summary>
        /// Maps stat id to the Stat object inside Stats; it is not serialized and is rebuilt on
        /// demand by GetStatObject.
        /// </summary>
        [NonSerialized] private IDictionary<int, Stat> _stats;
        public int MonsterTypeId { get; set; }
        public int FactionCategoryId { get; set; }
        public int JobTypeId { get; set; }
        public int FactionId { get; set; }
        public int LocationId { get; set; }
        public float Power { get; set; }
        public int BaseMana { get; set; }
        public float MoveSpeed { get; set; }
        public int ExtraSpawnTableId { get; set; }

        public int Remorts { get; set; }
        public int TotalRemortLevels { get; set; }
        public int MaxRemortLevel { get; set; }
        public int SkillPoints { get; set; }

        public int WorldId { get; set; }
        public int ZoneId { get; set; }
        public string ZoneEntrance { get; set; }

        public IList<MonsterSpell> Spells { get; set; }
        public string EnterZoneData { get; set; }

        [NonSerialized] private IWorldMonster _worldMonster;

        // members of IMonster:
        public IList<Stat> Stats { get; set; }
        public IList<Quest> CurrentQuests { get; set; }

        public IWorldMonster GetWorldMonster() {
            return _worldMonster;
        }
        public void SetWorldMonster(IWorldMonster wm) {
            _worldMonster = wm;
        }

        public IList<MonsterEffect> Effects { get; set; }
        public Inventory MyItems { get; set; }

        public AffinitySet Affinities { get; set; }

        public int RegularZoneId { get; set; }

        /// <summary>
        /// Changes to this character queued as commands; the game room saves the character and
        /// clears the list after processing.
        /// </summary>
        public IList<Command> UpdateCommands { get; set; }

        public RpgCharacter() {
            // Characters default to faction category 7 and power 1, where BaseMonster uses
            // category 6 and leaves power at 0.
            FactionCategoryId = 7;
            Stats = new List<Stat>();
            Affinities = new AffinitySet();
            MyItems = new Inventory();
            Power = 1f;
            CurrentQuests = new List<Quest>();
            Spells = new List<MonsterSpell>();
            EnterZoneData = "";
        }

        public Inventory GetItems() {
            // MyItems has a public setter and can be null, so the inventory is created on first
            // request.
            if (MyItems == null) MyItems = new Inventory();
            return MyItems;
        }

        public IAffinitySet Reps() {
            // Affinities is created on first request for the same reason.
            if (Affinities == null) Affinities = new AffinitySet();
            return Affinities;
        }

        public void ClearStats() {
            // Resets list and cache together so the cache cannot return Stat objects that are no
            // longer in Stats.
            _stats = new Dictionary<int, Stat>();
            Stats = new List<Stat>();
        }

        // type refers to Stat.Curr (1), Stat.Max (2), Stat.Base (3) or Stat.Scale (4)
        public long GetStat(int statId, int type = 1) {
            // Because type defaults to 1, GetStat(id) reads Curr. A missing stat is created and
            // appended as a side effect, and types outside 1 to 4 return 0.
            Stat st = GetStatObject(statId);
            switch (type) {
                case 1:
                    return st.Curr;
                case 2:
                    return st.Max;
                case 3:
                    return st.Base;
                case 4:
                    return st.Scale;
                default:
                    return 0L;
            }
        }
        public void AddStat(GameState gs, int statId, int type, long val) {
            // Read-modify-write: with Base 10, AddStat(gs, id, 3, 5) stores 15 and queues one
            // update; adding to Max (type 2) changes nothing.
            long old = GetStat(statId, type);
            SetStat(gs, statId, type, old + val);
        }
        public void SetStat(GameState gs, int statId, int type, long val) {
            Stat st = GetStatObject(statId);
            bool changed = false;
            // Max (2) is never written, and types outside 1, 3 and 4 are ignored.
            switch (type) {
                case 1:
                    // Curr is written only for stat ids below 20.
                    if (statId < 20 && st.Curr != val) {
                        st.Curr = val;
                        changed = true;
                    }
                    break;
                case 3:
                    if (st.Base != val) {
                        st.Base = val;
                        changed = true;
                    }
                    break;
                case 4:
                    if (st.Scale != val) {
                        // Unlike BaseMonster, the value passes through an int cast before it is
                        // stored in Scale.
                        st.Scale = (int)val;
                        changed = true;
                    }
                    break;
            }
            // Unlike BaseMonster, the notification is not limited to stat ids below 20, so a Base
            // change on stat 25 is sent.
            if (changed && gs != null && gs.IsServer && gs.rs != null) {
                Result res = new Result { Ok = true, Msg = this.Id, Name = "UpdateOneMonsterStat" };
                // Sends a copy so the stored Stat is never handed out; a later change to it can
                // still be detected and reported.
                res.Data = st.MakeCopy(); // send a COPY, dont send client our object, else we wont' know when it changed
                gs.rs.AddResult(res);
            }
        }
        /// <summary>
        /// Copies Base, Scale and Curr into the existing Stat so cached references stay valid; Max
        /// is not copied and no update is queued.
        /// </summary>
        public void ReplaceStatObject(Stat st) {
            if (st == null) return;
            Stat old = GetStatObject(st.StatTypeId);
            old.Base = st.Base;
            old.Scale = st.Scale;
            old.Curr = st.Curr;
        }
        protected Stat GetStatObject(int id) {
            // Lookup order is cache, then a linear scan of Stats that caches the hit, then
            // creating and appending a new Stat; if ids are duplicated, the first match wins.
            if (_stats == null) _stats = new Dictionary<int, Stat>();
            if (_stats.ContainsKey(id)) return _stats[id];
            if (Stats == null) Stats = new List<Stat>();
            for (int i = 0; i < Stats.Count; i++) {
                if (Stats[i].StatTypeId == id) {
                    _stats[id] = Stats[i];
                    return _stats[id];
                }
            }
            Stat ret = new Stat { StatTypeId = id };
            Stats.Add(ret);
            _stats[id] = ret;
            return _stats[id];
        }

        /// <summary>
        /// Queues a command named name with data and the variables vars.
        /// </summary>
        public void AddUpdateCommand(string name, object data = null, IDictionary<string, string> vars = null) {
            // Every call appends a new command, even one with the same name as an earlier one.
            if (UpdateCommands == null) UpdateCommands = new List<Command>();
            Command comm = new Command { Name = name, Data = data };
            // Each pair is copied in through SetVar; a null vars leaves the command with only its
            // name and data.
            if (vars != null) {
                foreach (KeyValuePair<string, string> kv in vars) {
                    comm.SetVar(kv.Key, kv.Value);
                }
            }
            UpdateCommands.Add(comm);
        }

    }

}
