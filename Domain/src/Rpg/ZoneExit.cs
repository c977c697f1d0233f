/*
 * An exit of a zone: its XPct/YPct position, an ExitWall name, and the target ToZoneId.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
    public class ZoneExit
    {
        public float XPct { get; set; }
        public float YPct { get; set; }
        public string ExitWall { get; set; }
        public int ToZoneId { get; set; }
    }
}
