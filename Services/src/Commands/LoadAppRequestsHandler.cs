/*
 * Takes the completed app-request list from an Ok result, keeps it on the game state and saves it
 * through AppRequestService.
 */
using Domain;
using Common;

namespace Services.Commands
{
	/// <summary>
	/// handles server response from epay command
	/// </summary>
	public class LoadAppRequestsHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.LoadCompletedAppRequests;
		}

		public bool HandleResult(GameState gs, Result res)
		{
			if (gs != null && res != null && res.Ok)
			{
				// Data of another type sets gs.appRequests to null, and that null is what gets
				// saved.
				gs.appRequests = res.Data as AppRequestList;
				AppRequestService ps = gs.fact.GetInstance <AppRequestService>();
				ps.SaveAppRequests (gs.appRequests, gs.repoFact);
				return true;
			}
			return false;
		}
    }
}
