/*
 * Serializable data to spawn a projectile: the projectile, attacker and target ids, the spell,
 * start position and rotation, and whether to send it to the client.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
	public class ProjectileGenData
	{
		public string Id { get; set; }
		public string AttackerId { get; set; }
		public string TargetId { get; set; }
		public SpellType Spell { get; set; }

        public float Rot { get; set; }
        public float X { get; set; }
        public float Z { get; set; }

		public bool SendToClient { get; set; }
	}
}
