/*
 * A creature's float affinity for one zone type; GetZoneAffinity looks entries up by ZoneTypeId.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
    public class CreatureZoneAffinity
    {
        public int ZoneTypeId { get; set; }
        public float Affinity { get; set; }
    }
}
