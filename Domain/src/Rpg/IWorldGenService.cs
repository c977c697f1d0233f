/*
 * Declares generating a World from a WorldStub.
 */
namespace Domain.Rpg
{
	public interface IWorldGenService : IService
	{
		World GenerateWorld(GameState gs, WorldStub ws);
	}
}
