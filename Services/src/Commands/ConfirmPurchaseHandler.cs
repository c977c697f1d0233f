/*
 * Finishes a confirmed purchase by handing the result data, as text, to the monetization service's
 * FinishTransaction.
 */
using Domain;
using Common;

namespace Services.Commands
{
	/// <summary>
	/// handles server response from ewut command
	/// </summary>
	public class ConfirmPurchaseHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.ConfirmPurchase;
		}

		public bool HandleResult(GameState gs, Result res)
		{
			if (gs != null && gs.fact != null && res != null && res.Ok)
			{
				string s = res.Data.ToString();
				// An empty transaction text is refused with false before the service is called.
				if (string.IsNullOrEmpty(s))
				{
					return false;
				}

				IMonetizationService ms = gs.fact.GetInstance <IMonetizationService>();
				ms.FinishTransaction(gs, s);
				return true;
			}
			return false;
		}
    }
}
