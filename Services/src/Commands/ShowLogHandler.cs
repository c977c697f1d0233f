/*
 * Writes the server's message to the game log under a heading; Ok is not checked, so failures are
 * logged too.
 */
using Common;
using Domain;

namespace Services.Commands
{
	public class ShowLogHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.ShowLog;
		}

		public bool HandleResult(GameState gs, Result res)
		{
			if (gs != null && gs.fact != null && res != null)
			{
				gs.Log("Message Log:\n" + res.Msg);
				return true; 
			}
			return false;
		}		
    }
}
