/*
 * Reports the outcome of a ForgotPassword request by showing the login screen with a message.
 */
using Domain;
using Common;

namespace Services.Commands
{
	/// <summary>
	/// handles server response from eweb command
	/// </summary>
	public class ForgotPasswordHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.ForgotPassword;
		}

		public bool HandleResult(GameState gs, Result res)
		{
			if (gs != null && gs.fact != null && res != null)
			{
				string msg = res.Msg;
				// The server's own message wins; only an empty one is replaced by a default chosen
				// from Ok, so failed results also return true.
				if (string.IsNullOrEmpty(msg))
				{
					if (res.Ok)
						msg = "Email sent";
					else
						msg = "Error on server, contact customer support";
				}
				IScreenService ss = gs.fact.GetInstance <IScreenService>();
				ss.ShowScreen(gs, ScreenNames.Login, true, msg);				
				return true;
			}
			return false;
		}
    }
}
