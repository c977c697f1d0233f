/*
 * Bundles the inputs of one damage calculation: attacker, victim, element id, base damage, weapon,
 * bonus and overall scaling factors, and extra crit percent.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
	public class SpellDamageData
	{
        public IMonster Attacker { get; set; }
        public IMonster Victim { get; set; }

        public int ElementId { get; set; }
        public double BaseDamage { get; set; }
        public double WeaponDamageScaling { get; set; }
        public double BonusDamageScaling { get; set; }
        public double DamageScaling { get; set; }
        public double BonusCritPercent { get; set; }
	}
}
