using Domain;
using Common;

namespace Services.Commands
{
	/// <summary>
	/// updates states current friends list
	/// </summary>
	public class AddFriendHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.AddFriend;
		}

		/// <summary>
		/// Handles the result.
		/// expect Friend object
		/// </summary>
		/// <returns>
		/// The result.
		/// </returns>
		/// <param name='res'>
		/// Res.
		/// </param>
		public bool HandleResult(GameState gs, Result res)
		{
			// Needs a successful result and a factory. The friends screen reloads after the add.
			if (gs != null && res != null && res.Ok)
			{
				if (gs.fact == null)
				{
					return false;
				}
				IFriendService fs = gs.fact.GetInstance <IFriendService>();
				// Data that is not a Friend reaches AddFriend as null.
				fs.AddFriend (gs, res.Data as Friend);
				
				gs.Dispatch(ScreenNames.ReloadScreen, new EventData("screen", ScreenNames.Friends));				
				return true;
			}
			return false;
		}
    }
}
