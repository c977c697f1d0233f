namespace Domain
{
	// This holds all the categories available in the Shop
	public enum ShopCategory
	{
		/// <summary>
		/// None is zero, the default for a category that is not set.
		/// </summary>
		None,
		Armor,
		Weapons,
		Potions
	}
}
