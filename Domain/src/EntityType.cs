/*
 * Holds integer codes for the kinds of game entity, together with a record describing one entity
 * type by id, name, description, icon and art URLs and version. The codes are int constants, the
 * same type as the EntityTypeId fields on ShopItem, SpawnItem and SpawnResult.
 */
namespace Domain {

	public class EntityType : IIndexedGameItem, IId, IName {
		public const int None = 0;
		public const int Currency = 1;
		public const int Item = 2;
		public const int Tile = 3;
		public const int Spawn = 4;
		public const int Skin = 5;
		public const int Game = 6;
		public const int Monetization = 7;
		public const int ShopItem = 8;
		public const int Tutorial = 9;
		public const int ItemCategory = 10;
		public const int Spell = 11;
		public const int Recipe = 12;
		public const int Monster = 13;
		public const int Creature = 14;
		public const int Plant = 15;
		public const int Tree = 16;
		public const int Event = 17;
		public const int Guild = 18;
		public const int Rock = 19;
		public const int Bridge = 20;
		public const int Building = 21;
		public const int Fence = 22;
		/// <summary>
		/// The codes run from 0 to 22 and then skip to 24, so no constant here uses 23.
		/// </summary>
		public const int SubscriptionDays = 24;

		public int Id { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public string IconUrl { get; set; }
		public string ArtUrl { get; set; }
		public int Version { get; set; }
	}

}
