/*
 * Declares a projectile with attacker, target, spell and effect, a delete time, the targets left
 * and a list of ISpellHit. It can check and record hits per target id.
 */
using System;
using System.Collections.Generic;

namespace Domain.Rpg
{
	public interface IProjectile
    {
		string Id { get; set; }
		
		IWorldMonster Attacker { get; set; }

		IWorldMonster Target { get; set; }

		SpellType Spell { get; set; }

		SpellEffect Effect { get; set; }

		DateTime DeleteTime { get; set; }

		int NumTargetsLeft { get; set; }

		IList<ISpellHit> Hits { get; set; }

		/// <summary>
		/// CanHitTargetAgain and AddTargetHit both key on the target id string.
		/// </summary>
		bool CanHitTargetAgain(string targetId);

		void AddTargetHit(string targetId);

		IWorldProjectile GetWorldProjectile();

		void SetWorldProjectile(IWorldProjectile wp);
	}
}
