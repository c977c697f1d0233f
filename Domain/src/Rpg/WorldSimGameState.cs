/*
 * Game state for the world simulation, holding the loaded full worlds and action lists keyed by
 * string. GetWorld and GetZone both start from GetFullWorld, which returns the first entry whose
 * world id matches. They return null when that world, its world object or its zone container is
 * missing. Zone lookup itself is delegated to the zone container.
 */
using System.Collections;
using System.Collections.Generic;

namespace Domain.Rpg {
	public class WorldSimGameState : GameState {
		public IList<FullWorld> worlds { get; set; }
		public IDictionary<string, WorldSimActionList> actions { get; set; }

        public WorldSimGameState() {
			worlds = new List<FullWorld>();
			actions = new Dictionary<string, WorldSimActionList>();
		}

        public FullWorld GetFullWorld(int worldId) {
			if (worlds == null) return null;
			for (int i = 0; i < worlds.Count; i++) {
				FullWorld fw = worlds[i];
				if (fw.world != null && fw.world.Id == worldId) {
					return fw;
				}
			}
			return null;
		}
		public World GetWorld(int worldId) {
			FullWorld fw = GetFullWorld(worldId);
			if (fw == null || fw.world == null || fw.world.Id != worldId) return null;
			return fw.world;
		}
		public Zone GetZone(int worldId, int zoneId) {
			FullWorld fw = GetFullWorld(worldId);
			if (fw == null || fw.zones == null) return null;
			return fw.zones.GetZone(zoneId);
		}
	}

}
