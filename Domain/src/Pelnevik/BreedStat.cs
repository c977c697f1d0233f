/*
 * Two stat records: AnimalStat combines a base and a bonus per stat, and BreedStat holds a default
 * value plus training and event score adjustments.
 */
namespace Domain.Pelnevik
{
	public class AnimalStat
	{
		public int AnimalStatTypeId { get; set; }

		public float Bonus { get; set; }

		public float Base { get; set; }

		/// <summary>
		/// Computed as Base + Bonus on each read; assigned values are discarded.
		/// </summary>
		public float Curr { get { return Base + Bonus; } set { } }
}

	public class BreedStat
	{
		public const int DefaultValue = 50;

		public int AnimalStatTypeId { get; set; }

		public float BaseValue { get; set; }

		public float TrainingScale { get; set; }

		public float TrainingBonus { get; set; }

		public float EventScoreBonus { get; set; }

		public float EventScoreScale { get; set; }

		public BreedStat()
		{
			BaseValue = DefaultValue;
			TrainingScale = 1.0f;
			TrainingBonus = 0.0f;
			EventScoreBonus = 0.0f;
			EventScoreScale = 1.0f;
		}
}
}
