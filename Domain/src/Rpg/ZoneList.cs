using System;

namespace Domain.Rpg
{
    /// <summary>
    /// All zones of one world, stored under one id (e.g. "ZoneList3" for world 3).
    /// </summary>
    [Serializable]
    public class ZoneList : IdObjectList<Zone>
    {
        public DateTime LastSaveTime { get; set; }

        public ZoneList()
        { }

        public ZoneList(string _id)
            : base(_id)
        { }

        /// <summary>
        /// Linear search returning the first zone with this id, or null.
        /// </summary>
        public Zone GetZone(int zoneId)
        {
            if (Data == null) return null;
            for (int i = 0; i < Data.Count; i++)
            {
                if (Data[i] != null && Data[i].Id == zoneId)
                {
                    return Data[i];
                }
            }
            return null;
        }

        /// <summary>
        /// The zone placed at this cell of the world grid, or null when there is none.
        /// </summary>
        public Zone GetZoneAt(int worldX, int worldY)
        {
            if (Data == null) return null;
            for (int i = 0; i < Data.Count; i++)
            {
                if (Data[i] != null && Data[i].WorldX == worldX && Data[i].WorldY == worldY)
                {
                    return Data[i];
                }
            }
            return null;
        }
    }
}
