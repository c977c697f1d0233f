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
		Potions,
		// Names the protobuf model (ProtoModel) uses for these values.
		IAP = None,
		A = Armor,
		B = Weapons,
		AD = Potions,
		Unknown = None,
		Item = Armor,
		Resource = Weapons,
		Ability = Potions,
	}
}
