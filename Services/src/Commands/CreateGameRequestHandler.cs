/*
 * On an Ok "CreateGameRequest" result, adds the returned request to matchmaking and reloads the
 * GameRequests screen. It fails without a factory.
 */
using Domain;

namespace Services.Commands
{
	public class CreateGameRequestHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return "CreateGameRequest";
		}

		public bool HandleResult (GameState gs, Result res)
		{
			if (gs != null && res != null && res.Ok)
			{
				if (gs.fact == null) {
					return false;
				}
				
				MatchmakingService ms = gs.fact.GetInstance<MatchmakingService> ();
				
				ms.AddRequest (gs, res.Data as GameRequest);
				
				gs.Dispatch ("ReloadScreen", new EventData ("screen", "GameRequests"));
				
				return true;
			}
			return false;
		}
	}
}
