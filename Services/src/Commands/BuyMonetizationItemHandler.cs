/*
 * Acknowledges the BuyMonetizationItem result without changing state; true only when gs and res
 * exist and Ok is set.
 */
using Domain;
using Common;

namespace Services.Commands
{
	/// <summary>
	/// handles server response from ebuy command
	/// </summary>
	public class BuyMonetizationItemHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.BuyMonetizationItem;
		}

		public bool HandleResult(GameState gs, Result res)
		{
			if (gs != null && res != null && res.Ok)
			{
				return true;
			}
			return false;
		}
    }
}
