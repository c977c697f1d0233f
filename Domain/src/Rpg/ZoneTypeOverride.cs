/*
 * Serializable pair of a zone type id and an int Reason.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
    public class ZoneTypeOverride
    {
        public int ZoneTypeId { get; set; }
        public int Reason { get; set; }
    }
}
