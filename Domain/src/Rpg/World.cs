/*
 * Serializable world state on top of WorldStub: factions, current news, current quests and zone
 * stubs, plus the last save time. The lookups scan their lists and return the first id match, or
 * null when the list is null or nothing matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Domain.Rpg {
    [Serializable]
    public class World : WorldStub, INewsContainer, IQuestList {
        
        public DateTime LastSaveTime { get; set; }
        public IList<Faction> Factions { get; set; }
		public IList<NewsItem> News { get; set; } // current news
		public IList<Quest> Quests { get; set; } // current world quests
		public IList<ZoneStub> Zones { get; set; }

        public World() {
            LastSaveTime = DateTime.UtcNow;
            Factions = new List<Faction>();
			News = new List<NewsItem>();
			Quests = new List<Quest>();
			Zones = new List<ZoneStub>();
		}

        public Faction GetFaction(int factionId) {
            if (Factions == null) return null;
            for (int i = 0; i < Factions.Count; i++) {
                if (Factions[i].Id == factionId) {
                    return Factions[i];
                }
            }
            return null;
        }
        
		public ZoneStub GetZoneStub(int zoneId) {
			if (Zones == null) return null;
			for (int i = 0; i < Zones.Count; i++) {
				if (Zones[i].ZoneId == zoneId) {
					return Zones[i];
				}
			}
			return null;
		}

        // everything is based on powers of two 4,8,16,32,64,..., and all terrain blocks 128..
		public int GetWorldSize(GameState gs) {
			// Size is blocks times 128 plus one, with fewer than 4 blocks treated as 4: 8 blocks
			// give 1025, while 0 to 3 blocks give 513; gs is not used.
			if (TerrainBlockCount < 4) return 4 * 128 + 1; // default size, 4 blocks
			return TerrainBlockCount * 128 + 1;
		}
    }

}
