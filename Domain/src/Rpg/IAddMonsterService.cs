/*
 * Declares adding location, random or specific monsters to a zone of a world.
 */
namespace Domain.Rpg
{
	public interface IAddMonsterService : IService
	{
		void AddLocationMonsters(GameState gs, World world, Zone zone);

		void AddRandomMonsters(GameState gs, World world, Zone zone);

		void AddSpecificMonsters(GameState gs, World world, Zone zone);

		MonsterGenData CreateMonsterGenData();
	}
}
