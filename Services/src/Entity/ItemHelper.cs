/*
 * Entity helper for item types, registered under key 2: it checks the item exists in RPG game
 * data, adds the quantity to the character's storage and queues an UpdateItem result for the
 * client.
 */
using Common;
using Domain;
using Domain.Rpg;
using Services.Commands;

namespace Services.Entity
{
	public class ItemHelper:  IEntityHelper, ISetupDictionary
	{
		public bool GiveReward(GameState gs, int entityKey, long quantity, bool isMonetized = false)
		{				
			if (Params.GSBad(gs) || quantity < 1)
			{
				return false;
			}
			
			StorageService ss = gs.fact.GetInstance <StorageService>();
			RpgGameData data = gs.data as RpgGameData;
			if (data == null)
			{
				return false;
			}
			// An item id absent from the data gives false before storage changes.
			ItemType it = data.Get <ItemType>(entityKey);
			if (it == null)
			{
				return false;
			}
			
			EntityStorage es = ss.IncrementItemQuantity(gs.ch, entityKey, (int)quantity);
			if (es != null)
			{
				EntityUpdate up = new EntityUpdate();
				up.Id = es.Id;
				up.Quantity = es.Quantity;
				// The queued result carries the new total, not the increment; UpdateItemHandler
				// subtracts its own count, so client 3 and total 8 gives +5.
				gs.rs.AddResult(new Result{Ok = true, Name = ECommand.UpdateItem, Data = up});
			}
			// True even when storage returned no entry and nothing was queued.
			return true;
		}
		
		public object GetKey ()
		{
			return 2;
		}
		
		public string GetDataPropertyName()
		{
			return "ItemTypes";
		}

		public object Find(GameState gs, int id)
		{
			if (gs == null || gs.data == null)
			{
				return null;
			}
			RpgGameData data = gs.data as RpgGameData;
			if (data == null)
			{
				return null;
			}
			return data.Get <ItemType>(id);
		}
		
		public bool CanGetMore(GameState gs, int entityKey, long quantity)
		{
			return true;
		}
	}
}
