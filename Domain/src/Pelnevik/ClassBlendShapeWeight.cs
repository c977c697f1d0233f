/*
 * Weight percent for one class type id, held in blend shape weight lists.
 */
namespace Domain.Pelnevik
{
	public class ClassBlendShapeWeight
	{
		public int ClassTypeId { get; set; }

		public int WeightPercent { get; set; }
}
}
