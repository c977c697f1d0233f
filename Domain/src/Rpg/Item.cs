/*
 * Holds one item instance (type id, quantity, effects, power and level) and resolves its display
 * name, icon and world art lazily. Each getter first returns its cached field if that is set.
 * Otherwise it looks up the ItemType in the game state's RpgGameData and caches the result. The
 * cache fields are marked NonSerialized, so they are rebuilt after a load.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Domain.Rpg
{
    [Serializable]
	public class Item
	{
		[NonSerialized]
		public string DisplayName;
		[NonSerialized]
		public string IconUrl;
		[NonSerialized]
		public string WorldArtUrl;

		public string Id { get; set; }
		public string Name { get; set; } //used for generated names of items

		public int ItemTypeId { get; set; }
		public long Quantity { get; set; }
		public IList<ItemEffect> Effects { get; set; }

        public float Power { get; set; }
        public int Level { get; set; }

		public Item()
		{
			Effects = new List<ItemEffect>();
			Quantity = 1;
		}

		/// <summary>
		/// A stored Name wins over the type's name. When gs, its data or the type is missing,
		/// "Item" is returned without caching it, so a later call with full data can still resolve
		/// the real name.
		/// </summary>
		public string GetName(GameState gs)
		{
			if (!string.IsNullOrEmpty(DisplayName))
			{
				return DisplayName;
			}
			if (!string.IsNullOrEmpty(Name))
			{
				DisplayName = Name;
				return DisplayName;
			}
			if (gs == null)
				return "Item";

			var gameData = gs.data as RpgGameData;
			if (gameData == null)
				return "Item";

			ItemType itemType = gameData.Get<ItemType>(ItemTypeId);
			if (itemType == null)
				return "Item";

			DisplayName = itemType.Name;
			return DisplayName;
		}

		public string GetIconUrl(GameState gs)
		{
			if (!string.IsNullOrEmpty(IconUrl))
				return IconUrl;

			if (gs == null)
				return "DefaultItemIcon";

			var gameData = gs.data as RpgGameData;
			if (gameData == null)
				return "DefaultItemIcon";

			ItemType itemType = gameData.Get<ItemType>(ItemTypeId);
			// Here the default is cached too, so this instance keeps it even if the type later
			// gains an icon; GetWorldArtUrl behaves the same way.
			if (itemType == null || string.IsNullOrEmpty(itemType.IconUrl))
			{
				IconUrl = "DefaultItemIcon";
			}
			else
			{
				IconUrl = itemType.IconUrl;
			}
			return IconUrl;
		}

		public string GetWorldArtUrl(GameState gs)
		{
			if (!string.IsNullOrEmpty(WorldArtUrl))
				return WorldArtUrl;

			if (gs == null)
				return "Treasure_Chest_Prefab";

			var gameData = gs.data as RpgGameData;
			if (gameData == null)
				return "Treasure_Chest_Prefab";

			ItemType itemType = gameData.Get<ItemType>(ItemTypeId);
			if (itemType == null || string.IsNullOrEmpty(itemType.ArtUrl))
			{
				WorldArtUrl = "Treasure_Chest_Prefab";
			}
			else
			{
				WorldArtUrl = itemType.ArtUrl;
			}

			return WorldArtUrl;
		}
	}
}
