/*
 * Container for the RPG game's static data tables, one list per kind of definition, from
 * alignments and armor through spells, items, quests, zones and terrain types. The constructor
 * fills every table with an empty list, so a fresh instance has no null tables. The lookup helpers
 * still return null when a list has been set to null, and otherwise scan linearly and return the
 * first match or null. CreateRoomData is a virtual factory that returns a new RpgRoomData unless
 * overridden.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Domain.Rpg {

    [Serializable]
    public class RpgGameData : GameData {

        /// <summary>
        /// Tables are plain lists with no index by id here; finding an entry means scanning it in
        /// order.
        /// </summary>
        public IList<AlignmentType> AlignmentTypes { get; set; }
        public IList<ArmorType> ArmorTypes { get; set; }
		public IList<BridgeType> BridgeTypes { get; set; }
		public IList<FenceType> FenceTypes { get; set; }
        public IList<CreatureType> CreatureTypes { get; set; }
        public IList<FactionCategory> FactionCategories { get; set; }
        public IList<FactionStub> FactionStubs { get; set; } // only dir path names set in Data files...
        public IList<JobType> JobTypes { get; set; }
        public IList<MonsterType> MonsterTypes { get; set; }
        public IList<MonsterWanderType> MonsterWanderTypes { get; set; }
        public IList<NameList> NameLists { get; set; }
        public IList<RaceType> RaceTypes { get; set; }
        public IList<ReligionType> ReligionTypes { get; set; }
        public IList<StatType> StatTypes { get; set; }
        public IList<DerivedStat> DerivedStats { get; set; }

        public IList<EffectType> EffectTypes { get; set; }
        public IList<ElementType> ElementTypes { get; set; }
        public IList<SpellCategory> SpellCategories { get; set; }
        public IList<SpellTarget> SpellTargets { get; set; }
        public IList<SpellType> SpellTypes { get; set; }


        public IList<EquipSlot> EquipSlots { get; set; }
        public IList<ItemType> ItemTypes { get; set; }
		public IList<ItemCategory> ItemCategories { get; set; }
		public IList<Recipe> Recipes { get; set; }

        public IList<Quest> Quests { get; set; }

        public IList<WorldSimActionType> WorldSimActionTypes { get; set; }

		public IList<WorldStub> WorldStubs { get; set; } // only dir path names set in Data files...
		public IList<ZoneType> ZoneTypes { get; set; }
        public IList<LocationType> LocationTypes { get; set; }
        public IList<PlantType> PlantTypes { get; set; }
        public IList<RockType> RockTypes { get; set; }
        public IList<TreeType> TreeTypes { get; set; }
        public IList<TextureType> TextureTypes { get; set; }

        public RpgGameData() {
            NameLists = new List<NameList>();
            AlignmentTypes = new List<AlignmentType>();
            CreatureTypes = new List<CreatureType>();
            FactionCategories = new List<FactionCategory>();
            FactionStubs = new List<FactionStub>();
            JobTypes = new List<JobType>();
            MonsterTypes = new List<MonsterType>();
            MonsterWanderTypes = new List<MonsterWanderType>();
            RaceTypes = new List<RaceType>();
            ReligionTypes = new List<ReligionType>();
            StatTypes = new List<StatType>();
            DerivedStats = new List<DerivedStat>();

            EffectTypes = new List<EffectType>();
            ElementTypes = new List<ElementType>();
            SpellCategories = new List<SpellCategory>();
            SpellTargets = new List<SpellTarget>();
            SpellTypes = new List<SpellType>();

            ArmorTypes = new List<ArmorType>();
            EquipSlots = new List<EquipSlot>();
            Recipes = new List<Recipe>();
            ItemCategories = new List<ItemCategory>();
            ItemTypes = new List<ItemType>();
            Quests = new List<Quest>();

            WorldSimActionTypes = new List<WorldSimActionType>();

			BridgeTypes = new List<BridgeType>();
			FenceTypes = new List<FenceType>();
			WorldStubs = new List<WorldStub>();
            ZoneTypes = new List<ZoneType>();
            LocationTypes = new List<LocationType>();
            PlantTypes = new List<PlantType>();
            RockTypes = new List<RockType>();
            TreeTypes = new List<TreeType>();
            TextureTypes = new List<TextureType>();
    }


    /// <summary>
    /// Compares ListName with the string == operator, so the match is exact and case-sensitive, and
    /// a null name matches a list whose ListName is null.
    /// </summary>
    public NameList GetNameList(string nm) {
            if (NameLists == null) return null;
            foreach (NameList nl in NameLists) {
                if (nl.ListName == nm) {
                    return nl;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first monster type with that creature type id: if two types share
        /// CreatureTypeId 3, whichever comes first in the list is returned.
        /// </summary>
        public MonsterType GetCreatureMonsterType(int creatureTypeId) {
            if (MonsterTypes == null) return null;
            for (int i = 0; i < MonsterTypes.Count; i++) {
                if (MonsterTypes[i].CreatureTypeId == creatureTypeId) return MonsterTypes[i];
            }
            return null;
        }
        /// <summary>
        /// Same first-match rule as GetCreatureMonsterType, keyed on RaceTypeId instead.
        /// </summary>
        public MonsterType GetRaceMonsterType(int raceId) {
            if (MonsterTypes == null) return null;
            for (int i = 0; i < MonsterTypes.Count; i++) {
                if (MonsterTypes[i].RaceTypeId == raceId) return MonsterTypes[i];
            }
            return null;
        }

        /// <summary>
        /// Every call returns a new instance.
        /// </summary>
        public virtual RpgRoomData CreateRoomData() {
            return new RpgRoomData();
        }
    }

}
