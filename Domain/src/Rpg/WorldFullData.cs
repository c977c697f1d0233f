/*
 * A serializable pairing of a World with its ZoneList, with no logic.
 */
using System;
using Domain.Pelnevik;

namespace Domain.Rpg
{
    [Serializable]
    public class WorldFullData
    {
        public World WorldData { get; set; }
        public ZoneList Zones { get; set; }
    }
}
