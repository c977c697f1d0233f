/*
 * Shows the returned game and records its stub; Ok is not checked. When no game comes back it
 * shows the message and, if Data holds a non-game value, treats that value's text as a game id
 * whose stub is removed.
 */
using Domain;

namespace Services.Commands
{
	public class LoadGameHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return "LoadGame";
		}

		public bool HandleResult (GameState gs, Result res)
		{
			if (gs != null && res != null) {
				BaseGame g = res.Data as BaseGame;
				
				IGameService gameSvc = gs.fact.GetInstance<IGameService> ();
				
				if (g == null) {
					gs.Message (res.Msg);
					
					if (res.Data != null) {
						string gameId = res.Data.ToString ();
						
						gameSvc.RemoveCurrentGameStub (gs, gameId);
					}
					
					return true;
				}
				
				gameSvc.AddCurrentGameStub (gs, g);
				
				gameSvc.ShowGame (gs, g);
				
				return true;
			}
			return false;
		}
	}
}
