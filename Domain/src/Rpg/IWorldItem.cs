/*
 * Declares a world object for an Item carrying ItemWorldGenData.
 */
namespace Domain.Rpg
{
    public interface IWorldItem : IWorldArtObject<Item>
    {
		ItemWorldGenData GenData { get; set; }
	}
}
