using Common;
using Domain;

namespace Services.Commands
{
	public class UpdateTileHandler : IResultHandler, ISetupDictionary
	{
		public object GetKey ()
		{
			return ECommand.UpdateTile;
		}

		public bool HandleResult(GameState gs, Result res)
		{
			if (gs != null && res != null && res.Ok)
			{
				// Data that is not an EntityUpdate returns false without touching storage.
				EntityUpdate update = res.Data as EntityUpdate;
				if (update == null)
				{
					return false;
				}

				StorageService ss = gs.fact.GetInstance <StorageService>();
				// Needs gs.fact. The update's Quantity is the new total, so the difference is added.
				ss.IncrementTileQuantity(gs.ch, update.Id, update.Quantity - ss.GetTileQuantity(gs.ch, update.Id));
				return true;
			}
			return false;
		}
    }
}
