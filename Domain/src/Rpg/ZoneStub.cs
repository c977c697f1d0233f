/*
 * Serializable data for one zone: its id, name, two zone type ids, an X,Y point and integer
 * minimum and maximum bounds. Nothing here checks that minimums stay below maximums.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
    public class ZoneStub
    {
        public int ZoneId { get; set; }
        public string Name { get; set; }
        public int ZoneTypeId { get; set; }
        public int CurrentZoneTypeId { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int XMin { get; set; }
        public int YMin { get; set; }
        public int XMax { get; set; }
        public int YMax { get; set; }
    }
}
