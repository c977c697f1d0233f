/*
 * Score scale and bonus for one event group id, defaulting to 1 and 0.
 */
namespace Domain.Pelnevik
{
	public class EventScoreSuitScaling
	{
		public int EventGroupTypeId { get; set; }

		public float Scale { get; set; }

		public float Bonus { get; set; }public EventScoreSuitScaling()
		{
			Scale = 1.0f;
			Bonus = 0.0f;
		}

}
}
