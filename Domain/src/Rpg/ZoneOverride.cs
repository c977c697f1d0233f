/*
 * Pairs a zone type id with a float scale, as serializable data.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
    public class ZoneOverride
    {
        public int ZoneTypeId { get; set; }
        public float Scale { get; set; }
    }
}
