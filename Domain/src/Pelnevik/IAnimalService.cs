/*
 * Declares one operation that returns an int level for an animal.
 */
using Domain.Pelnevik;

namespace Domain.Pelnevik
{
	public interface IAnimalService : IService
	{
		// actions

		int GetLevel(GameState gs, Animal animal);
	}
}
