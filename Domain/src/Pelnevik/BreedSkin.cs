/*
 * Skin type entry with normal and wild chances, both defaulting to 1.
 */
namespace Domain.Pelnevik
{
	public class BreedSkin
	{
		public int AnimalSkinTypeId { get; set; }

		public float Chance { get; set; }

		public float WildChance { get; set; }
		public BreedSkin()
		{
			Chance = 1.0f;
			WildChance = 1.0f;
		}
		
}
}
