namespace Domain
{
	/// <summary>
	/// Entity type ids used when logging an item or checking how many more of it may be had.
	/// ShopItem is 8, the key of the shop item entity helper.
	/// </summary>
	public static class LogItemType
	{
		public const int ShopItem = 8;
	}
}
