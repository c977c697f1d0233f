using Common;
using Domain;
using System;

namespace Services.Commands
{
	/// <summary>
	/// Need to upgrade for current protocol
	/// </summary>
	public class NeedToUpgradeHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.NeedToUpgrade;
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
			// gs itself is not null-checked.
			if (res != null && res.Ok && gs.fact != null)
			{				
				// Without settings, no prompt is shown and false is returned.
				if (gs.settings == null)
				{
					return false;
				}
				gs.Message("Please Download the Latest Version");
				// Raises NewVersion so listeners can react after the message.
				gs.Dispatch(EventNames.NewVersion);
				return true;
			}
			return false;
		}
    }
}
