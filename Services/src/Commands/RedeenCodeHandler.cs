using Common;
using Services;
using Domain;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Services.Commands
{
	/// <summary>
	/// redeem code
	/// </summary>
	public class RedeenCodeHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.RedeemCode;
		}

		/// <summary>
		/// Handles the result.
		/// </summary>
		/// <returns>
		/// The result.
		/// </returns>
		/// <param name='res'>
		/// Res.
		/// </param>
		public bool HandleResult(GameState gs, Result res)
		{
			// A null result returns false. Every other result returns true, whether Ok or not.
			if (res == null)
			{
				return false;
			}
			UserRedeemCode urc = res.Data as UserRedeemCode;
			if (gs != null)
			{
				if (!res.Ok)
				{
					gs.Message("Error with redeem code");
				}
				else
				{
					gs.Message("Successfully Redeemed code " + res.Msg);
					// save the redemption to the user
					if (gs.user != null && urc != null)
					{
						// The list is created on demand, and codes are appended without a
						// duplicate check.
						if (gs.user.RedeemCodes == null)
						{
							gs.user.RedeemCodes = new List <UserRedeemCode>();
						}
						gs.user.RedeemCodes.Add (urc);
					}
				}
			}
			return true;
		}
    }
}
