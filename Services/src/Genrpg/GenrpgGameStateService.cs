/*
 * Game state service for Genrpg, with no behaviour beyond RpgGameStateService.
 */
using Domain;

using Services.Rpg;

namespace Services.Genrpg
{
    public class GenrpgGameStateService : RpgGameStateService
    {
    }
}
