/*
 * Score scale and bonus for one breed id, defaulting to 1 and 0.
 */
namespace Domain.Pelnevik
{
	public class EventScoreBreedScaling
	{
		public int BreedTypeId { get; set; }

		public float Scale { get; set; }

		public float Bonus { get; set; }

		public EventScoreBreedScaling()
		{
			Scale = 1.0f;
			Bonus = 0.0f;
		}
}
}
