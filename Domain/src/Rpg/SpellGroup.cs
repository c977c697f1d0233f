/*
 * Describes a spell family by power, element, category and target. The defaults are power 1,
 * element id 2, the Attack category and a Melee target.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
	public class SpellGroup
	{
        public float Power { get; set; }
		public int ElementTypeId { get; set; }
		public int SpellCategoryId { get; set; }
		public int SpellTargetId { get; set; }

		public SpellGroup()
		{
			Power = 1;
			ElementTypeId = 2;
			SpellCategoryId = SpellCategory.Attack;
			SpellTargetId = SpellTarget.Melee;
		}
	}
}
