/*
 * Pairs an event group type id with an integer amount; data only.
 */
namespace Domain.Pelnevik
{
	public class BreedEventSuitability
	{
		public int EventGroupTypeId { get; set; }public int Amount { get; set; }	
}
}
