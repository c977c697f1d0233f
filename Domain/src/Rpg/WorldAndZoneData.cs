/*
 * A serializable bundle for entering a zone: world, zone, room id, entrance, a string form of the
 * entry data, and maps. Maps starts as an empty list so callers can add to it without a null
 * check.
 */
using System;
using System.Collections.Generic;

namespace Domain.Rpg
{
    [Serializable]
    public class WorldAndZoneData
    {
        public World WorldData { get; set; }
        public Zone ZoneData { get; set; }
        public String RoomId { get; set; }
        public String Entrance { get; set; }
        // used for converting to fast json format
        public String EnterZoneData { get; set; }
        public List<Map> Maps { get; set; }

        public WorldAndZoneData()
        {
            Maps = new List<Map>();
        }
    }
}
