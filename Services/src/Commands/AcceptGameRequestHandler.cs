using Domain;
using Common;

namespace Services.Commands
{
	/// <summary>
	/// removes game request
	/// </summary>
	public class AcceptGameRequestHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.AcceptGameRequest;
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
				// Data that is not a GameRequest reaches RemoveRequest as null. The requests
				// screen reloads regardless.
				mms.RemoveRequest (gs, res.Data as GameRequest);			
				gs.Dispatch(ScreenNames.ReloadScreen, new EventData("screen", ScreenNames.GameRequests));				
				return true;
			}
			return false;
		}
    }
}
