using Domain;
using Common;

namespace Services.Commands
{
	/// <summary>
	/// results from having another user delete one of my game requests
	/// </summary>
	public class OnDeleteGameRequestHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.OnDeleteGameRequest;
		}

		/// <summary>
		/// Handles the result.
		/// expect GameRequest object
		/// </summary>
		/// <returns>
		/// The result.
		/// </returns>
		/// <param name='res'>
		/// Res.
		/// </param>
		public bool HandleResult(GameState gs, Result res)
		{
			// Needs a successful result and a factory.
			if (gs != null && res != null && res.Ok)
			{
				if (gs.fact == null)
				{
					return false;
				}
				MatchmakingService mms = gs.fact.GetInstance <MatchmakingService>();
				// Same removal as AcceptGameRequestHandler. Data that is not a GameRequest arrives
				// as null.
				mms.RemoveRequest (gs, res.Data as GameRequest);			
				// Reloads the requests screen so the deleted request no longer shows.
				gs.Dispatch(ScreenNames.ReloadScreen, new EventData("screen", ScreenNames.GameRequests));				
				return true;
			}
			return false;
		}
    }
}
