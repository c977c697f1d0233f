/*
 * Handles "AddCurrentGameStub" results by recording the returned stub among current games and
 * reloading that screen. On a "TakeTurn" message it either reloads the game already open with a
 * LoadGame command or tells the user whose game awaits their turn.
 */
using Domain;

namespace Services.Commands
{
	public class AddCurrentGameStubHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return "AddCurrentGameStub";
		}

		public bool HandleResult (GameState gs, Result res)
		{
			if (gs != null && gs.user != null && res != null) {
				BaseGameStub gameSeg = res.Data as BaseGameStub;
				
				// A result without a stub counts as handled.
				if (gameSeg == null) {
					return true;
				}
				
				if (gs.ch == null) {
					return false;
				}
				
				IGameService gsvc = gs.fact.GetInstance<IGameService> ();
				
				gsvc.AddCurrentGameStub (gs, gameSeg);
				
				gs.Dispatch ("ReloadScreen", new EventData ("screen", "CurrentGames"));
				
				if (res.Msg == "TakeTurn")
				{
					if (gs.game != null && gs.game.Id == gameSeg.Id)
					{
						Command cmd = new Command ();
						
						cmd.Name = "LoadGame";
						
						cmd.SetVar ("gameid", gs.game.Id);

						ClientCommandService cs = gs.fact.GetInstance<ClientCommandService> ();
						
						cs.GetData (gs, cmd, false);
					}
					else {
						// The opponent is the first human team whose user is not the current user.
						// If there is none, no message is shown.
						string playerName = "";
						for (int i = 0; i < gameSeg.Teams.Count; i++)
						{
							if (!gameSeg.Teams[i].AIPlayer && gameSeg.Teams[i].UserId != gs.user.Id)
							{
								playerName = gameSeg.Teams[i].Name;
								
								break;
							}
						}
						
						if (!string.IsNullOrEmpty (playerName))
						{
							gs.Message ("It's your turn in your game against " + playerName);
						}
					}
				}
				
				return true;
			}
			return false;
		}
	}
}
