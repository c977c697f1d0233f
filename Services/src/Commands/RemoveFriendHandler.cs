using Domain;

namespace Services.Commands
{
	/// <summary>
	/// On an Ok result, removes the returned friend through the friend service and reloads the
	/// Friends screen. It fails without a factory or when the data is not a Friend.
	/// </summary>
	public class RemoveFriendHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return "RemoveFriend";
		}

		public bool HandleResult (GameState gs, Result res)
		{
			if (gs != null && res != null && res.Ok)
			{
				if (gs.fact == null) {
					return false;
				}
				
				Friend f = res.Data as Friend;
				
				if (f == null) {
					return false;
				}
				
				IFriendService fs = gs.fact.GetInstance<IFriendService> ();
				
				fs.RemoveFriend (gs, f);
				
				gs.Dispatch ("ReloadScreen", new EventData ("screen", "Friends"));
				
				return true;
			}
			return false;
		}
	}
}
