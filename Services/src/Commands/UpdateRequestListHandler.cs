using System.Collections.Generic;
using Domain;
using Common;

namespace Services.Commands
{
	/// <summary>
	/// updates request list of a given character with the array of min game request return from server
	/// </summary>
	public class UpdateRequestListHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.UpdateRequestList;
		}

		/// <summary>
		/// Handles the result.
		/// expect array of samll game request objects with 
		/// </summary>
		/// <returns>
		/// The result.
		/// </returns>
		/// <param name='res'>
		/// Res.
		/// </param>
		public bool HandleResult(GameState gs, Result res)
		{
			if (gs != null && res != null && res.Ok)
			{				
				IList <GameRequest> list = res.Data as IList <GameRequest>;
				// A missing list or character still counts as success and leaves the old requests
				// in place.
				if (list == null || gs.ch == null)
				{
					return true;
				}
				// The whole list is replaced rather than merged, and then the requests screen
				// reloads.
				gs.ch.Requests = list;
				gs.Dispatch(ScreenNames.ReloadScreen, new EventData(DataNames.Screen, ScreenNames.GameRequests));
				return true;
			}
			return false;
		}
    }
}
