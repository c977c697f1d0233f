/*
 * Replaces the character's current-games list with the returned stubs and reloads that screen.
 * With no character loaded the stubs are dropped, yet the result still counts as handled.
 */
using System.Collections;
using System.Collections.Generic;
using Domain;

namespace Services.Commands
{
	public class UpdateCurrentGamesHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return "UpdateCurrentGames";
		}

		public bool HandleResult (GameState gs, Result res)
		{
			if (gs != null && res != null && res.Ok) {
				IList<BaseGameStub> stubs = res.Data as IList<BaseGameStub>;
				
				if (stubs == null) {
					return false;
				}
				
				if (gs.ch != null) {
					gs.ch.CurrentGames = stubs;
					
					gs.Dispatch ("ReloadScreen", new EventData ("screen", "CurrentGames"));
				}
				
				return true;
			}
			return false;
		}
	}
}
