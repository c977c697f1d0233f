/*
 * Holds the asset name string for horse textures as a constant.
 */
namespace Domain.Pelnevik
{
	public class PelnevikAssets
	{
	public const string HorseTextures = "horsetextures";
	}
}
