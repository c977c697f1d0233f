using System;
using System.Collections.Generic;

namespace Domain.Rpg
{
    /// <summary>
    /// Snapshot of a zone room: the monsters, projectiles, items and players in it.
    /// </summary>
    [Serializable]
    public class RpgRoomData
    {
        public IList<MonsterGenData> Monsters { get; set; }
        public IList<ProjectileGenData> Projectiles { get; set; }
        public IList<ItemWorldGenData> Items { get; set; }
        public IList<MoveToZoneData> Players { get; set; }
    }
}
