/*
 * Acknowledges the result without acting on it and returns false only for a null result.
 */
using Domain;

namespace Services.Commands
{
	public class SendInternalMessageHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return "SendInternalMessage";
		}

		public bool HandleResult (GameState gs, Result res)
		{
			if (res == null) {
				return false;
			}
			
			return true;
		}
	}
}
