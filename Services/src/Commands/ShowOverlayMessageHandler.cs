/*
 * Shows the result's message to the player as an overlay message.
 */
using Domain;
using Common;

namespace Services.Commands
{
	/// <summary>
	/// handles server response from eweb command
	/// </summary>
	public class ShowOverlayMessageHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.ShowOverlayMessage;
		}

		public bool HandleResult(GameState gs, Result res)
		{
			if (res == null)
			{
				return false;
			}

			// Empty messages and a null game state are skipped but still return true.
			if (gs != null &&  !string.IsNullOrEmpty (res.Msg))
			{
				gs.Message(res.Msg);
			}
					
			return true;
		}
    }
}
