/*
 * Installs downloaded game data and saves it unless "SaveGameDataOnDownload" is "false", then
 * preloads content. It finishes with the local-download path for the local user id or the normal
 * login otherwise, then localizes the UI and dispatches the HUD event.
 */
using Domain;

namespace Services.Commands
{
	public class LoadGameDataHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return "LoadGameData";
		}

		public bool HandleResult (GameState gs, Result res)
		{
			if (gs != null && gs.settings != null && res != null && res.Ok)
			{
				GameData gd = res.Data as GameData;
				
				if (gd == null) {
					return false;
				}
				
				gs.data = gd;
				
				IGameDataService gds = gs.fact.GetInstance<IGameDataService> ();

				// Any setting value other than "false" saves the data.
				if (gs.settings.Find ("SaveGameDataOnDownload") != "false") {
					gds.SaveGameData (gd, gs.repoFact, gs.settings);
				}
				
				gds.PreloadContent (gs);
				
				ClientLoginService l = gs.fact.GetInstance<ClientLoginService> ();
				
				if (gs.user != null && gs.user.Id == "LocalUserId") {
					l.OnLocalDownloadData (gs);
				} else {
					l.OnLogin (gs, res.Msg, "Login");
				}
				
				IScreenService scrv = gs.fact.GetInstance<IScreenService> ();
				
				scrv.LocalizeUI (gs);
				
				gs.Dispatch ("HUD", null);
				
				return true;
			}
			return false;
		}
	}
}
