/*
 * Entity helper registered under key 1 for currency: rewards add currency through CurrencyService,
 * and Find returns the held amount rather than a definition.
 */
using Common;
using Domain;
using Services.Commands;

namespace Services.Entity
{
    public class CurrencyHelper:  IEntityHelper, ISetupDictionary
	{
		public bool GiveReward(GameState gs, int entityKey, long quantity, bool isMonetized = false)
		{				
			// Zero or negative quantities are refused, so a reward only ever adds.
			if (Params.GSBad(gs) || quantity < 1)
			{
				return false;
			}
			
			CurrencyService cs = gs.fact.GetInstance <CurrencyService>();
			bool ok = cs.AddCurrency(gs, entityKey, quantity, 0, 4, 0, quantity, "Reward", isMonetized, true, true);
			
			return ok;
		}
		
		public object GetKey ()
		{
			return 1;
		}
		
		public string GetDataPropertyName()
		{
			return "CurrencyTypes";
		}

		public object Find(GameState gs, int id)
		{
			if (gs == null || gs.fact == null)
			{
				// Without a factory the lookup yields 0, the same as an empty balance.
				return 0;
			}
			CurrencyService cs = gs.fact.GetInstance <CurrencyService>();
			return cs.GetQuantity(gs, id);
		}

		public bool CanGetMore(GameState gs, int entityKey, long quantity)
		{
			return true;
		}
	}
}
