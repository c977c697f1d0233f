/*
 * Links a mesh type to an integer amount under its own id; data only.
 */
namespace Domain.Pelnevik
{
	public class BreedMesh
	{
		public int Id { get; set; }public int AnimalMeshTypeId { get; set; }public int Amount { get; set; }	
}
}
