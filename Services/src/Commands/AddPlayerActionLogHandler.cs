using Domain;
using Common;

namespace Services.Commands
{
	/// <summary>
	/// handles server response from eweb command
	/// </summary>
	public class AddPlayerActionLogHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.AddPlayerActionLog;
		}

		public bool HandleResult(GameState gs, Result res)
		{
			// Every result is accepted and ignored.
			return true;
		}
    }
}
