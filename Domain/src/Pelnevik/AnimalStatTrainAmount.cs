/*
 * Training amount for one stat id, with Scale defaulting to 1 and Bonus to 0.
 */
namespace Domain.Pelnevik
{
	public class AnimalStatTrainAmount
	{
		public int AnimalStatTypeId { get; set; }public float Scale { get; set; }public float Bonus { get; set; }public AnimalStatTrainAmount()
	{
				Scale = 1.0f;
			Bonus = 0;
}
}
}
