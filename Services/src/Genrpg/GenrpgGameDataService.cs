/*
 * Game data service bound to GenrpgGameData. Both editor and game setup overrides pass their
 * arguments unchanged to the base implementation.
 */
using Domain;

using Domain.Genrpg;

using Services.Rpg;

namespace Services.Genrpg
{
    public class GenrpgGameDataService : RpgGameDataService<GenrpgGameData>
    {
        public override void SetupForEditor(GameData dataIn, IObjectFactory fact, IGameSettings settings, IRepositoryFactory repoFact)
        {
            base.SetupForEditor(dataIn, fact, settings, repoFact);
        }
        public override void SetupForGame(GameData data, IObjectFactory fact, IGameSettings settings, IRepositoryFactory repoFact)
        {
            base.SetupForGame(data, fact, settings, repoFact);
        }

    }
}
