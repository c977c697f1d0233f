using Domain;
using Common;

namespace Services.Commands
{
	/// <summary>
	/// handles server response from eweb command
	/// </summary>
	public class AddLogHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			// Keyed by a string literal. Every result is accepted.
			return "AddLog";
		}

		public bool HandleResult(GameState gs, Result res)
		{
			return true;
		}
    }
}
