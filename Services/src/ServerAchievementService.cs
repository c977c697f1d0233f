/*
 * Overrides both achievement and score posting hooks with empty bodies, so they have no effect.
 */
using Domain;

namespace Services
{
	public class ServerAchievementService : BaseAchievementService
	{
		protected override void PostAchievementActual(GameState gs, int achievementId)
		{
		}

		protected override void PostScoreActual(GameState gs, long score)
		{
		}
		
	}
}
