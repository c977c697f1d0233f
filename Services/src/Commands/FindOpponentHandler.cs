using Domain;
using Common;

namespace Services.Commands
{
	/// <summary>
	/// handles server response from eweb command
	/// </summary>
	public class FindOpponentHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.FindOpponent;
		}

		public bool HandleResult(GameState gs, Result res)
		{
			// Reports success only. No state changes.
			if (gs != null && res != null && res.Ok)
			{				
				return true;
			}
			return false;
		}
    }
}
