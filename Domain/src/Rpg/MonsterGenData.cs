/*
 * Serializable snapshot for generating or restoring a monster. It holds type, location, faction,
 * job and zone type ids, plus position, rotation, speed, level, seed and current health, with no
 * defaults.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
	public class MonsterGenData
	{
        public string Id { get; set; }
        public int MonsterTypeId { get; set; }
        public int LocationId { get; set; }
        public int FactionId { get; set; }
        public int JobTypeId { get; set; }
        public int ZoneTypeId { get; set; }
        public float X { get; set; }
        public float Z { get; set; }
        public float Rot { get; set; }
        public float Speed { get; set; }
        public int Level { get; set; }
        public int Seed { get; set; }
        public int CurrHealth { get; set; }
	}
}
