/*
 * Replaces the session friend list with the result data (null if not a FriendList) and reloads the
 * Friends screen.
 */
using Domain;

namespace Services.Commands
{
	public class LoadFriendsHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return "LoadFriends";
		}

		public bool HandleResult (GameState gs, Result res)
		{
			if (gs != null && res != null && res.Ok) {
				gs.friends = res.Data as FriendList;
				
				gs.Dispatch ("ReloadScreen", new EventData ("screen", "Friends"));
				
				return true;
			}
			return false;
		}
	}
}
