/*
 * Location generator whose Generate always returns null; being virtual, subclasses may override
 * it.
 */
using Domain;
using Domain.Rpg;

namespace Services.Rpg
{
    public class LocationGenService : ILocationGenService, IService
    {
        public virtual Location Generate(GameState gs, int locationId, int zoneId)
        {
            return null;
        }
    }
}
