/*
 * Serializable definition of a spell: element and category ids, attack and hit art, projectile
 * time, speed and count, target count, mana cost, cooldown, damage scaling and the effects it
 * applies. The constructor seeds most fields from the class's default constants; ProjectileCount
 * is not set there and starts at 0. The GetProjectile methods take the game state and the attacker
 * but return the stored values without using either.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Domain.Rpg {

    [Serializable]
    public class SpellType : IIndexedGameItem {
		public const int AutoAttackSpellId = 10001;

		public const float SpellProjectileSpreadAngle = 7f;
		public const float DefaultProjectileTime = 0.3f;
		public const float DefaultProjectileSpeed = 40f;

		public const float DefaultManaPercentCost = 5f;
		public const int DefaultNumTargets = 1;
		public const float DefaultCooldownTime = 1f;

		public const string DefaultArtName = "SpellMeteor";

		public int Id { get; set; }
        public string Name { get; set; }
		public string Description { get; set; }
        public string IconUrl { get; set; }

        public int ElementTypeId { get; set; }
        public int SpellCategoryId { get; set; }

        public string AttackArtUrl { get; set; }
        public string HitArtUrl { get; set; }

        public float ProjectileTime { get; set; }
        public float ProjectileSpeed { get; set; }
	    public int ProjectileCount { get; set; } // damage request/hit: one per projectile
        public int NumTargets { get; set; }

        public float ManaPercentCost { get; set; }
        public float CooldownTime { get; set; }
	    public float WeaponDamageScaling { get; set; } // 0 if not allowed
	    public float BonusDamageScaling { get; set; }

		// multiple effects can be applied to multiple targets at the same moment
		public IList<SpellEffect> Effects { get; set; }

		// part of IIndexedGameItems
		public string ArtUrl { get; set; }
        public int Version { get; set; }
        
		
		public SpellType() {
            ProjectileTime = DefaultProjectileTime;
            ProjectileSpeed = DefaultProjectileSpeed;
            NumTargets = DefaultNumTargets;
            AttackArtUrl = DefaultArtName;
            ManaPercentCost = DefaultManaPercentCost;
            CooldownTime = DefaultCooldownTime;
            // Both damage scalings start at 1, so weapon damage is allowed unless a definition
            // sets WeaponDamageScaling to 0.
            WeaponDamageScaling = 1f;
			BonusDamageScaling = 1f;
			
			// Effects starts as an empty list, so a spell without effects still iterates safely.
			Effects = new List<SpellEffect>();
        }

        public int GetProjectileCount(GameState gs, IMonster attacker) {
			// Returns ProjectileCount as stored, so a spell left at the constructor default gets
			// 0.
			return ProjectileCount;
        }
	    public float GetProjectileTime(GameState gs, IMonster attacker) {
			return ProjectileTime;
		}
		public float GetProjectileSpeed(GameState gs, IMonster attacker) {
			return ProjectileSpeed;
		}

    }

}
