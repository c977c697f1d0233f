/*
 * Stores the result's GiftList in the session, or null if the data is another type.
 */
using Domain;

namespace Services.Commands
{
	public class LoadGiftsHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return "LoadGifts";
		}

		public bool HandleResult (GameState gs, Result res)
		{
			if (gs != null && res != null && res.Ok) {
				gs.gifts = res.Data as GiftList;
				
				return true;
			}
			return false;
		}
	}
}
