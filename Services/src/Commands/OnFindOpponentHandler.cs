/*
 * When the server reports a found opponent, adds the game stub to the current games, names the
 * opponent and reloads the current-games screen.
 */
using Domain;
using Common;

namespace Services.Commands
{
	public class OnFindOpponentHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.OnFindOpponent;
		}

		public bool HandleResult(GameState gs, Result res)
		{
			if (gs == null || gs.user == null || res == null || !res.Ok)
			{
				return false;
			}

			// data should be a gamestub
			BaseGameStub data = res.Data as BaseGameStub;	
			if (data == null)
			{
				// A successful result without a stub counts as handled.
				return true;
			}
			
			if (gs.ch == null)
			{
				return false;
			}
			
			IGameService fs = gs.fact.GetInstance <IGameService>();
			fs.AddCurrentGameStub(gs, data);
			
			if (data != null && data.Teams != null)
			{
				foreach (BaseTeam t in data.Teams)
				{
					// Only the first team not owned by this user is named; later opponents are not
					// mentioned.
					if (t.UserId != gs.user.Id)
					{
						gs.Message("You've found a game vs. " + t.Name);
						break;
					}
				}
			}
			
			gs.Dispatch(ScreenNames.ReloadScreen, new EventData(DataNames.Screen, ScreenNames.CurrentGames));
			
			return true;
		}
    }
}
