using System;
using Domain;
using Common;

namespace Services.Commands
{
	public class AddCurrencyHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.AddCurrency;
		}

		/// <summary>
		/// Handles the result.
		/// expect type, amount
		/// handle updated user currency
		/// </summary>
		/// <returns>
		/// The result.
		/// </returns>
		/// <param name='res'>
		/// Res.
		/// </param>
		public bool HandleResult(GameState gs, Result res)
		{
			if (gs != null && gs.fact != null && res != null && res.Ok)
			{
				string s = res.Data as string;
				gs.Log("ResultData: " + res.Data + " Msg: " + res.Msg);
				if (s == null)
				{
					return false;
				}
				
				// split data string into properties
				string[] parts = s.Split(new char[] { ' ' });
				if (parts.Length < 2)
				{
					return false;
				}
				
				int type = 0;
				long amount = 0;
				// at 0 is type at 1 is amount
				int.TryParse(parts[0], out type);
				long.TryParse(parts[1], out amount);
				
				// A field that does not parse stays 0 after TryParse, so it fails this check.
				if (type == 0 || amount == 0)
				{
					return false;
				}

				CurrencyService cs = gs.fact.GetInstance <CurrencyService>();

				bool ok = true;
				// NoUpdateClientAmount skips both the local add and the message, but the hud is
				// still refreshed.
				if (res.Msg != CurrencyService.NoUpdateClientAmount)
				{				
					if (res.Msg != CurrencyService.NoAddCurrency)
					{
						ok = cs.AddCurrency(gs, type, amount, 0, 0, 0, 0, "ClientHandler");
					}
					// Message user of this gain if we can find the format
					if (amount > 0 && res.Msg != CurrencyService.NoAddCurrencyMessage)
					{
						string name = cs.GetCurrencyName (gs, type);
						if (!string.IsNullOrEmpty(name))
						{
							gs.Message ("You got " + amount + " " + name + "!");
						}
					}
				}
				gs.Dispatch("hud");
				return ok;
			}
			return false;
		}
    }
}
