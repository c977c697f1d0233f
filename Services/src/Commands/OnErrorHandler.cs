/*
 * Logs the message and data of any result, Ok or not; only a null result fails.
 */
using Domain;

namespace Services.Commands
{
	public class OnErrorHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return "OnError";
		}

		public bool HandleResult (GameState gs, Result res)
		{
			if (res == null) {
				return false;
			}
			
			gs.Log ("Error: " + res.Msg + " -- " + res.Data);
			
			return true;
		}
	}
}
