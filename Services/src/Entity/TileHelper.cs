/*
 * Entity helper for tile types, registered under key 3: like ItemHelper, but it reads TileType
 * from the generic game data and queues an UpdateTile result with the new stored total.
 */
using Common;
using Domain;
using Services.Commands;

namespace Services.Entity
{
	public class TileHelper:  IEntityHelper, ISetupDictionary
	{
		public bool GiveReward(GameState gs, int entityKey, long quantity, bool isMonetized = false)
		{				
			if (Params.GSBad(gs) || quantity < 1)
			{
				return false;
			}
			
			StorageService ss = gs.fact.GetInstance <StorageService>();
			// No RpgGameData cast is needed here; a tile id absent from the data gives false
			// before storage changes.
			TileType tt = gs.data.Get <TileType>(entityKey);
			if (tt == null)
			{
				return false;
			}
			
			EntityStorage es = ss.IncrementTileQuantity(gs.ch, entityKey, (int)quantity);
			if (es != null)
			{
				EntityUpdate up = new EntityUpdate();
				up.Id = es.Id;
				up.Quantity = es.Quantity;
				gs.rs.AddResult(new Result{Ok = true, Name = ECommand.UpdateTile, Data = up});
			}
			return true;
		}
		
		public object GetKey ()
		{
			return 3;
		}
		
		public string GetDataPropertyName()
		{
			return "TileTypes";
		}
		
		public bool CanGetMore(GameState gs, int entityKey, long quantity)
		{
			return true;
		}


		public object Find(GameState gs, int id)
		{
			if (gs == null || gs.data == null)
			{
				return null;
			}
			// Returns the TileType definition, or null when gs or its data is missing.
			return gs.data.Get <TileType>(id);
		}
	}	
}
