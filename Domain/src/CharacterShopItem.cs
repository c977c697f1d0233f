/*
 * Serializable count of one shop item held by a character.
 */
using System;

namespace Domain
{
	[Serializable]
	public class CharacterShopItem
	{
		public int ShopItemId { get; set; }
		public long Quantity { get; set; }
	}
}
