/*
 * Runs the base game-data setup, then clears TileTypes and Levels when the data is non-null.
 * UpdateDataBeforeSave only defers to the base.
 */
using Domain;
using Domain.Combinat;

namespace Services.Combinat
{
	public class CombinatGameDataService: GameDataService<CombinatGameData>, IGameDataService, IService
	{
		public override void SetupForGame (GameData data, IObjectFactory fact, IGameSettings settings, IRepositoryFactory repoFact)
		{
			base.SetupForGame (data, fact, settings, repoFact);
			if (data == null)
				return;
			data.TileTypes = null;
			data.Levels = null;
		}
			
		public override void UpdateDataBeforeSave(GameData data) {
			base.UpdateDataBeforeSave (data);
		}

	}
}
