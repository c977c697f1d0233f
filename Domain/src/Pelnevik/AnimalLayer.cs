/*
 * Pairs a layer type id with a texture id; data only.
 */
namespace Domain.Pelnevik
{
	public class AnimalLayer
	{
		public int AnimalLayerTypeId { get; set; }
		public int AnimalTexturesId { get; set; }	
}
}
