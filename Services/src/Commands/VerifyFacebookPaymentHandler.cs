using Domain;
using Common;
using Services;

namespace Services.Commands
{
	/// <summary>
	/// reports failed payment verification
	/// </summary>
	public class VerifyFacebookPaymentHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.VerifyFacebookPayment;
		}

		/// <summary>
		/// Handles the result.
		/// expect message
		/// </summary>
		/// <returns>
		/// The result.
		/// </returns>
		/// <param name='res'>
		/// Res.
		/// </param>
		public bool HandleResult(GameState gs, Result res)
		{
			// Only failures show a message. Success is silent, and true is returned in both cases.
			if (gs != null && res != null && !res.Ok)
			{
				gs.Message("VerifyFBPayment: " + res.Msg);
			}			
			return true;
		}
    }
}
