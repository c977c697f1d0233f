/*
 * Pairs a species type id with a quantity; data only.
 */
namespace Domain.Pelnevik
{
	public class CaughtAnimal
	{
		public int SpeciesTypeId { get; set; }public int Quantity { get; set; }}
}
