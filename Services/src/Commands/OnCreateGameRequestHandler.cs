/*
 * Adds an incoming game request to matchmaking and reloads the GameRequests screen. When a sender
 * id is set, it names that sender in a message.
 */
using Domain;

namespace Services.Commands
{
	public class OnCreateGameRequestHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return "OnCreateGameRequest";
		}

		public bool HandleResult (GameState gs, Result res)
		{
			if (gs != null && res != null && res.Ok)
			{
				if (gs.fact == null) {
					return false;
				}
				
				MatchmakingService ms = gs.fact.GetInstance<MatchmakingService> ();
				
				GameRequest grIn = res.Data as GameRequest;
				
				if (grIn == null) {
					return true;
				}
				
				ms.AddRequest (gs, grIn);
				
				gs.Dispatch ("ReloadScreen", new EventData ("screen", "GameRequests"));
				
				// The sender's name comes from the player entry matching SenderId. There is no
				// message if none matches or the name is null.
				if (!string.IsNullOrEmpty (grIn.SenderId))
				{
					if (grIn.Players != null) {
						foreach (GameRequestPlayer grp in grIn.Players) {
							if (grp.Id == grIn.SenderId && grp.Name != null) {
								gs.Message (grp.Name + " sent you a new game request!");
								
								break;
							}
						}
					}
				}
				
				return true;
			}
			return false;
		}
	}
}
