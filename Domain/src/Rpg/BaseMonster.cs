/*
 * Holds a monster's serializable data and keeps its stats in a list backed by a lazily built,
 * non-serialized dictionary cache keyed by stat id. GetStatObject is the single lookup path:
 * GetStat, SetStat, AddStat and ReplaceStatObject all go through it, so asking for a stat that
 * does not exist appends a new Stat with only StatTypeId set. When SetStat changes a value on the
 * server and a result sink is present, it queues an "UpdateOneMonsterStat" result carrying a copy
 * of the stat. The world-side object sits in a non-serialized field set through SetWorldMonster.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Domain.Rpg {

	[Serializable]
    public class BaseMonster : IMonster, IFaction {
		/// <summary>
		/// Maps stat id to the Stat object inside Stats; it is not serialized, so after
		/// deserialization GetStatObject rebuilds it on demand.
		/// </summary>
		[NonSerialized] private IDictionary<int, Stat> _stats;

		// members of IMonster:
		public string Id { get; set; }
		public string Name { get; set; }
		public int MonsterTypeId { get; set; }
		public int ExtraSpawnTableId { get; set; }
        public int FactionCategoryId { get; set; }
        public int FactionId { get; set; }
        public int LocationId { get; set; }
		public int JobTypeId { get; set; }
        public int Level { get; set; }
        public int BaseMana { get; set; }
        public float Power { get; set; }
        public float MoveSpeed { get; set; }
		
		public DateTime LastCombatActionTime { get; set; }
		public float HealthRegenRemainder { get; set; }
		public float ManaRegenRemainder { get; set; }

		public IList<Stat> Stats { get; set; }

		[NonSerialized] private IWorldMonster _worldMonster;

		public IWorldMonster GetWorldMonster() {
			return _worldMonster;
		}
		public void SetWorldMonster(IWorldMonster wm) {
			_worldMonster = wm;
		}
		public IList<Quest> Quests { get; set; }

		public IAffinitySet Affinities { get; set; }
        public Inventory MyItems { get; set; }
		public IList<MonsterEffect> Effects { get; set; }

		public IList<MonsterSpell> Spells { get; set; }

		public IList<SpellType> SpellTypes { get; set; }


		public BaseMonster() {
            FactionCategoryId = 6;
			Stats = new List<Stat>();
			Affinities = new AffinitySet();
			Quests = new List<Quest>();
			MyItems = new Inventory();
			Spells = new List<MonsterSpell>();
			SpellTypes = new List<SpellType>();
		}

        public Inventory GetItems() {
            // MyItems has a public setter and can be null, so the inventory is created on first
            // request.
            if (MyItems == null) MyItems = new Inventory();
            return MyItems;
        }
        public IAffinitySet Reps() {
            if (Affinities == null) Affinities = new AffinitySet();
            return Affinities;
        }

        /// <summary>
        /// Resets the list and the cache together; replacing only one would let the cache hand out
        /// Stat objects that are no longer in Stats.
        /// </summary>
        public void ClearStats() {
			_stats = new Dictionary<int, Stat>();
			Stats = new List<Stat>();
        }


		// type refers to Stat.Curr (1), Stat.Max (2), Stat.Base (3) or Stat.Scale (4)
		public long GetStat(int statId, int type) {
			// Reading a missing stat creates and appends it through GetStatObject, so GetStat can
			// grow Stats; any type outside 1 to 4 returns 0.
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
			// Read-modify-write through GetStat and SetStat, so SetStat's rules apply: Base 10
			// plus AddStat(gs, id, 3, 5) stores 15, while adding to Max (type 2) changes nothing.
			long old = GetStat(statId, type);
			SetStat(gs, statId, type, old + val);
		}
		public void SetStat(GameState gs, int statId, int type, long val) {
			Stat st = GetStatObject(statId);
			bool changed = false;
			// Max (2) and unknown types fall through with no change.
			switch (type) {
				case 1:
					// Curr is written only for stat ids below 20; a higher id keeps its old Curr.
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
						st.Scale = val;
						changed = true;
					}
					break;
			}
			// A Base change on stat 25 is stored but not sent, because the notification also
			// requires a stat id below 20.
			if (changed && gs != null && gs.IsServer && gs.rs != null && statId < 20) {
				Result res = new Result { Ok = true, Msg = this.Id, Name = "UpdateOneMonsterStat" };
				res.Data = st.MakeCopy(); // send a COPY, dont send client our object, else we wont' know when it changed
				gs.rs.AddResult(res);
			}
		}
		/// <summary>
		/// Copies Base, Scale and Curr into the existing Stat instead of swapping objects, so
		/// references in the cache and the list stay valid; Max is not copied and no update is
		/// queued.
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
			// creating and appending a new Stat; if Stats holds duplicate ids, the first one wins.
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

	}

}
