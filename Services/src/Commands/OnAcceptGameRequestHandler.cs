/*
 * Handles notice that a game request was accepted. If the request is still held locally, it is
 * removed, the GameRequests screen reloads, and the first other named player is credited in a
 * message. Unknown or missing requests are ignored but reported as handled.
 */
using Domain;

namespace Services.Commands
{
	public class OnAcceptGameRequestHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return "OnAcceptGameRequest";
		}

		public bool HandleResult (GameState gs, Result res)
		{
			if (gs != null && res != null && res.Ok)
			{
				if (gs.fact == null) {
					return false;
				}
				
				GameRequest grIn = res.Data as GameRequest;
				
				if (grIn == null) {
					return true;
				}
				
				MatchmakingService ms = gs.fact.GetInstance<MatchmakingService> ();
				
				GameRequest gr = ms.GetRequestByGameId (gs, grIn.Id);
				
				// A second notice for the same request finds nothing here and stops before any
				// repeat message.
				if (gr == null) {
					return true;
				}
				
				ms.RemoveRequest (gs, grIn);
				
				gs.Dispatch ("ReloadScreen", new EventData ("screen", "GameRequests"));
				
				if (grIn != null && gs.user != null && grIn.Players != null) {
					foreach (GameRequestPlayer grp in grIn.Players) {
						if (grp.Id != gs.user.Id && grp.Name != null) {
							gs.Message (grp.Name + " accepted your game request!");
							break;
						}
					}
				}
				
				return true;
			}
			return false;
		}
	}
}
