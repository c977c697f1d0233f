/*
 * Serializable shop entry. It records what is granted through EntityTypeId, EntityKey and
 * Quantity, and what it costs through CurrencyTypeId and CurrencyQuantity. It also holds level
 * limits, a purchase cap and visibility flags.
 */
namespace Domain {
	using System;

	[Serializable]
	public class ShopItem : IIndexedGameItem, IId, IName {
		public int Id { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public string IconUrl { get; set; }
		public bool Available { get; set; }
		public int MaxQuantityPurchasable { get; set; }
		public int MinLevel { get; set; }
		public int MaxLevel { get; set; }
		public int EntityTypeId { get; set; }
		public int EntityKey { get; set; }
		public int Quantity { get; set; }
		public int CurrencyTypeId { get; set; }
		/// <summary>
		/// CurrencyQuantity is a long while Quantity is an int, so a cost may exceed the int range.
		/// </summary>
		public long CurrencyQuantity { get; set; }
		public ShopCategory Category { get; set; }
		public int SubCategory { get; set; }
		public string ArtUrl { get; set; }
		public int Version { get; set; }
		public bool Hidden { get; set; }
	}

}
