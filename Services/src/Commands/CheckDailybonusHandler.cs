/*
 * Acknowledges the CheckDailyBonus result without changing state, returning true only when gs, its
 * factory and res exist and Ok is set.
 */
using Domain;
using Common;

namespace Services.Commands
{
	/// <summary>
	/// handles server response from eweb command
	/// </summary>
	public class CheckDailybonusHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.CheckDailyBonus;
		}

		public bool HandleResult(GameState gs, Result res)
		{
			if (gs != null && gs.fact != null && res != null && res.Ok)
			{				
				return true;
			}
			return false;
		}
    }
}
