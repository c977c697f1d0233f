/*
 * Pairs a bridge type id with an integer Chance for a zone.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
    public class ZoneBridgeType
    {
        public int BridgeTypeId { get; set; }
        public int Chance { get; set; }
    }
}
