/*
 * Holds the action list for one world and zone, keyed by GetId. For example, world -1 and zone 5
 * give "W0Z5", because negative values clamp to 0. AddAction creates the list if it is missing and
 * sets IsDirty.
 */
using System;
using System.Collections.Generic;

namespace Domain.Rpg {
    [Serializable]
	public class WorldSimActionList : IdObjectList<WorldSimAction> {
		public int WorldId { get; set; }
		public int ZoneId { get; set; }
		public bool IsDirty { get; set; }

		public static string GetId(int worldId, int zoneId)
		{
			if (worldId < 0)
				worldId = 0;
			if (zoneId < 0)
				zoneId = 0;
			return "W" + worldId + "Z" + zoneId;
		}

		public void AddAction(WorldSimAction act)
		{
			if (act == null)
				return;

			if (Data == null)
			{
				Data = new List<WorldSimAction>();
			}

			Data.Add(act);
			IsDirty = true;
		}

	}
}
