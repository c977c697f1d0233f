/*
 * Applies a returned character score. Only when the score service's SetScore returns true are
 * achievements updated for that score type. It fails without a factory, on a non-Ok result, or
 * when the data is not a CharacterScore.
 */
using Domain;

namespace Services.Commands
{
	public class UpdateScoreHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return "UpdateScore";
		}

		public bool HandleResult (GameState gs, Result res)
		{
			if (gs != null && gs.fact != null && res != null && res.Ok) {
				CharacterScore cs = res.Data as CharacterScore;
				
				if (cs == null) {
					return false;
				}
				
				IScoreService scoreSvc = gs.fact.GetInstance<IScoreService> ();
				
				if (scoreSvc.SetScore (gs, cs)) {
					IAchievementService achievementSvc = gs.fact.GetInstance<IAchievementService> ();
				
					achievementSvc.UpdateAchievementsOnSetScore (gs, cs.ScoreTypeId);
				}
				
				return true;
			}
			return false;
		}
	}
}
