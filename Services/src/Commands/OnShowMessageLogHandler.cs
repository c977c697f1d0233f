/*
 * Accepts every OnShowMessage result, null included, without touching the game state.
 */
using Common;
using Domain;

namespace Services.Commands
{
	public class OnShowMessageLogHandler : IResultHandler, ISetupDictionary  
	{
		public object GetKey ()
		{
			return ECommand.OnShowMessage;
		}

		public bool HandleResult(GameState gs, Result res)
		{
			return true;
		}
    }
}
