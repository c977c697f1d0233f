/*
 * Score scale and bonus for one stat type id, defaulting to 1 and 0.
 */
namespace Domain.Pelnevik
{
	public class EventScoreStatScaling
	{
		public int AnimalStatTypeId { get; set; }

		public float Scale { get; set; }

		public float Bonus { get; set; }

		public EventScoreStatScaling()
		{
			Scale = 1.0f;
			Bonus = 0.0f;
		}
}
}
