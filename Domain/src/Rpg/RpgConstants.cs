/*
 * Compile-time values and identifiers for the RPG layer: base monster and player speeds, fog and
 * cull distances, combat timing, default art and icon names, inventory icon layout, weapon damage
 * multipliers and the names of three monster-creation commands. Being const, they are copied into
 * code that uses them at compile time, so a change needs a rebuild of every assembly that refers
 * to them.
 */
namespace Domain.Rpg {
    public class RpgConstants {

        public const float BaseMonsterSpeed = 7f;
        public const float BasePlayerSpeed = 5f;

        public const int FogDistance = 200;
        public const int MonsterCullDistance = 100;
        public const float InCombatTime = 4.5f;
        public const string DefaultWorldItemArtUrl = "Treasure_Chest_Prefab";
		public const float BaseAttackTime = 1f;

		public const string DefaultItemIcon = "DefaultItemIcon";
		public const string InventoryIconContainerName = "IconContainer";
		public const float InventoryIconSize = 40f;
		public const float InventoryIconBorder = 2f;
		public const int EndGeneratedItemsId = 10000; // everything generated has an item types above this

        public const float OffhandDamageScale = 0.5f;
        public const float DualWieldDamageScaling = 0.8f;
        public const float WeaponDamageMinMult = 0.75f;
        public const float WeaponDamageMaxMult = 1.25f;
		public const string CreateLocationMonsters = "CreateLocationMonsters";
		public const string CreateRandomMonsters = "CreateRandomMonsters";
		public const string CreateSpecificMonsters = "CreateSpecificMonsters";

    }

}
