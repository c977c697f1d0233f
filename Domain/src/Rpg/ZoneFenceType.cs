/*
 * Pairs a fence type id with a float Chance for a zone.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
    public class ZoneFenceType
    {
        public int FenceTypeId { get; set; }
        public float Chance { get; set; }
    }
}
