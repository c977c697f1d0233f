/*
 * Serializable item category: a table of int id constants plus the fields of a loaded category
 * record. That record holds a parent category id, a prefix list name used for generated names, and
 * crafting stats. The constructor starts with an empty stat list and UseAAnPrefix set to true.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Domain.Rpg
{
    [Serializable]
	public class ItemCategory : IIndexedGameItem
	{
		/// <summary>
		/// Ids sit in sparse numeric bands with gaps. For example, the gem colours run 41 to 46
		/// right after Gem at 40, and the elements run 301 to 306 after Element at 300. New ids
		/// must not reuse a taken value.
		/// </summary>
		public const int None = 0;
		public const int Armor = 1;
		public const int Weapon = 2;
		public const int Consumable = 3;
		public const int Spell = 4;
		public const int Recipe = 5;
		public const int MetalOre = 20;
		public const int MetalBar = 21;
		public const int PreciousOre = 28;
		public const int PreciousBar = 29;
		public const int Gem = 40;
		public const int Gem_Red = 41;
		public const int Gem_Blue = 42;
		public const int Gem_Yellow = 43;
		public const int Gem_Orange = 44;
		public const int Gem_Green = 45;
		public const int Gem_Purple = 46;
		public const int Meat = 70;
		public const int Cloth = 80;
		/// <summary>
		/// Monster parts start at 100. The Bone_ entries have their own band at 120 to 125,
		/// separate from Bone at 102.
		/// </summary>
		public const int Leather = 100;
		public const int Body = 101;
		public const int Bone = 102;
		public const int Organ = 103;
		public const int Silk = 104;
		public const int Feather = 105;
		public const int Pearl = 106;
		public const int Hide = 107;
		public const int Shell = 108;
		public const int Carapice = 109;
		public const int Husk = 110;
		public const int Bone_Claw = 120;
		public const int Bone_Fang = 121;
		public const int Bone_Talon = 122;
		public const int Bone_Horn = 123;
		public const int Bone_Tooth = 124;
		public const int Bone_Skull = 125;
		public const int Guts = 130;
		public const int Eye = 131;
		public const int Fur = 140;
		public const int Scale = 141;
		public const int Blood = 180;
		public const int Ichor = 181;
		public const int Ooze = 182;
		public const int MagicDust = 200;
		public const int MagicEssence = 201;
		public const int MagicShard = 202;
		public const int BossDrop = 220;
		/// <summary>
		/// Herb ids are not contiguous: 241, 246 and 248 are unused between ShoreHerb and
		/// SwampHerb.
		/// </summary>
		public const int ShoreHerb = 240;
		public const int TreeHerb = 242;
		public const int DesertHerb = 243;
		public const int IceHerb = 244;
		public const int HillHerb = 245;
		public const int RareHerb = 247;
		public const int FireHerb = 249;
        public const int BuildingHerb = 250;
        public const int BushHerb = 251;
        public const int SwampHerb = 252;
		public const int Element = 300;
		public const int Element_Air = 301;
		public const int Element_Earth = 302;
		public const int Element_Fire = 303;
		public const int Element_Water = 304;
		public const int Element_Life = 305;
		public const int Element_Death = 306;
		public const int Thread = 500;
		public const int Dye = 501;
		public const int Flask = 502;

		public int Id { get; set; }
        public string Name { get; set; }
		public string Description { get; set; }
		public string IconUrl { get; set; }
		/// <summary>
		/// Id of another category that this one sits under.
		/// </summary>
		public int ParentItemCategoryId { get; set; }
		public string GeneratePrefixListName { get; set; }
		public bool UseAAnPrefix { get; set; }
        public IList<Stat> CraftingStats { get; set; }
        public string ArtUrl { get; set; }
        public int Version { get; set; }
		public ItemCategory()
		{
            CraftingStats = new List<Stat>();
			UseAAnPrefix = true;
		}
	}
}
