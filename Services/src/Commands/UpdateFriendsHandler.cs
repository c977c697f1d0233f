using Domain;
using Common;

namespace Services.Commands
{
	/// <summary>
	/// handles server response from eweb command
	/// </summary>
	public class UpdateFriendsHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.UpdateFriends;
		}

		public bool HandleResult(GameState gs, Result res)
		{
			// Reports success only. The friends list is not changed here.
			if (gs != null && res != null && res.Ok)
			{				
				return true;
			}
			return false;
		}
    }
}
