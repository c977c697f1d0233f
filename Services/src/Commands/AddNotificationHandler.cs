/*
 * Reports an AddNotification result as handled only when no data comes back.
 */
using Common;
using Domain;

namespace Services.Commands
{
	public class AddNotificationHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.AddNotification;
		}

		public bool HandleResult(GameState gs, Result res)
		{	
			if (res != null && res.Data != null)
			{				
				// Any non-null Data gives false, even when Ok is set.
				return false; 				
			}
			return true;
		}		
    }
}
