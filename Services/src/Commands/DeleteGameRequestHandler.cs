/*
 * On an Ok "DeleteGameRequest" result, removes the returned request from matchmaking and reloads
 * the GameRequests screen. It fails without a factory.
 */
using Domain;

namespace Services.Commands
{
	public class DeleteGameRequestHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return "DeleteGameRequest";
		}

		public bool HandleResult (GameState gs, Result res)
		{
			if (gs != null && res != null && res.Ok)
			{
				if (gs.fact == null) {
					return false;
				}
				
				MatchmakingService ms = gs.fact.GetInstance<MatchmakingService> ();
				
				ms.RemoveRequest (gs, res.Data as GameRequest);
				
				gs.Dispatch ("ReloadScreen", new EventData ("screen", "GameRequests"));
				
				return true;
			}
			return false;
		}
	}
}
