using Domain;
using Common;

namespace Services.Commands
{
	/// <summary>
	/// handles confirmation of ping
	/// </summary>
	public class PingHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.Ping;
		}

		public bool HandleResult(GameState gs, Result res)
		{
			// Ping replies need no handling and always succeed.
			return true;
		}
    }
}
