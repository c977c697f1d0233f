/*
 * Declares computing monster stats and one stat percent from LevelData.
 */
namespace Domain.Rpg
{
	public interface IStatService : IService
	{
		void CalcStats(GameState gs, IMonster monster, bool resetMutableStats = true);
		float GetOneStatPercent(GameState gs, int statTypeId, LevelData ldata);

	}
}
