/*
 * Pairs a breed event suitability id with a float amount; data only.
 */
namespace Domain.Pelnevik
{
	public class AnimalSuitability
	{
		public int BreedEventSuitabilityId { get; set; }
		public float SuitabilityAmount { get; set; }	
}
}
