/*
 * Serializable data for a projectile in flight that tracks hits per target, so one target is not
 * struck again within a second. AddTargetHit asks CanHitTargetAgain first, then creates or updates
 * that target's SpellHit entry with the current UTC time and a hit count.
 */
using System;
using System.Collections.Generic;

namespace Domain.Rpg {

	[Serializable]
	public class BaseProjectile : IProjectile {

		[NonSerialized] private IWorldProjectile _worldProjectile;
        
        public string Id { get; set; }

        public IWorldMonster Attacker { get; set; }
        public IWorldMonster Target { get; set; }
		public SpellType Spell { get; set; }
		public SpellEffect Effect { get; set; }

		public DateTime DeleteTime { get; set; }
		public int NumTargetsLeft { get; set; } // some spells (new nature spell line) can hit multiple targets (chain lightening)

		public IList<ISpellHit> Hits { get; set; }

		public bool CanHitTargetAgain(string targetId) {
			// With no spell, no effect or no hit list, every target is allowed.
			if (Spell == null || Effect == null) return true;
			if (Hits == null) return true;
			ISpellHit hit = null;
			for (int i = 0; i < Hits.Count; i++) {
				if (Hits[i].MonsterId == targetId) {
					hit = Hits[i];
					break;
				}
			}
			// Only the first entry for the target is checked: a hit stamped at 10.4s blocks every
			// check up to and including 11.4s.
			if (hit != null && hit.LastHitTime >= DateTime.UtcNow.AddSeconds(-1d)) {
				return false; // cant hit again so soon
			}
			return true;
		}
		public void AddTargetHit(string targetId) {
			if (string.IsNullOrEmpty(targetId)) return;
			// A rejected hit is dropped silently, leaving the count and the time untouched.
			if (!CanHitTargetAgain(targetId)) return;
			if (Hits == null) Hits = new List<ISpellHit>();
			ISpellHit hit = null;
			for (int i = 0; i < Hits.Count; i++) {
				if (Hits[i].MonsterId == targetId) {
					hit = Hits[i];
					break;
				}
			}
			if (hit == null) {
				hit = new SpellHit();
				hit.MonsterId = targetId;
				Hits.Add(hit);
			}
			hit.LastHitTime = DateTime.UtcNow;
			hit.NumHits++;
		}

	    public IWorldProjectile GetWorldProjectile() {
		    return _worldProjectile;
	    }

	    public void SetWorldProjectile(IWorldProjectile wp) {
		    _worldProjectile = wp;
	    }

	}

}
