/*
 * Handles "LoadCharData" by merging local data into the downloaded character and making it the
 * session character. It saves the character under "OnlineCharId" only when the "GamePrefix"
 * setting is "Combinat", then runs the login step with the result message.
 */
using Domain;

namespace Services.Commands
{
	public class LoadCharDataHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return "LoadCharData";
		}

		public bool HandleResult (GameState gs, Result res)
		{
			if (gs != null && res != null && res.Ok) {
				Character ch = res.Data as Character;
				
				if (ch == null) {
					return false;
				}
				
				ICharacterService cs = gs.fact.GetInstance<ICharacterService> ();
				
				cs.UpdateFromLocalData (gs, ch);
				
				gs.ch = ch;
				
				if (gs.settings.Find ("GamePrefix") == "Combinat") {
					cs.Save (ch, gs.repoFact, "OnlineCharId");
				}
				
				ClientLoginService cls = gs.fact.GetInstance<ClientLoginService> ();
				
				cls.OnLogin (gs, res.Msg, "Login");
				
				return true;
			}
			return false;
		}
	}
}
