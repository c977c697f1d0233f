/*
 * Makes the returned game current, adds its stub to the current-games list and shows it. A result
 * without a game fails.
 */
using Domain;

namespace Services.Commands
{
	public class LoadCurrentGameHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return "LoadCurrentGame";
		}

		public bool HandleResult (GameState gs, Result res)
		{
			if (gs != null && res != null && res.Ok) {
				BaseGame bg = res.Data as BaseGame;
				
				if (bg == null) {
					return false;
				}
				
				gs.game = bg;
				
				IGameService svc2 = gs.fact.GetInstance<IGameService> ();
				
				svc2.AddCurrentGameStub (gs, bg);
				
				svc2.ShowGame (gs, bg);
				
				return true;
			}
			return false;
		}
	}
}
