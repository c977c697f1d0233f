/*
 * Score scale and bonus for one class type id, defaulting to 1 and 0.
 */
namespace Domain.Pelnevik
{
	public class EventScoreClassScaling
	{
		public int ClassTypeId { get; set; }

		public float Scale { get; set; }

		public float Bonus { get; set; }

		public EventScoreClassScaling()
		{
			Scale = 1.0f;
			Bonus = 0.0f;
		}
}
}
