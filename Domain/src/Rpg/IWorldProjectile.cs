/*
 * Declares a world object for an IProjectile carrying ProjectileGenData.
 */
namespace Domain.Rpg
{
    public interface IWorldProjectile : IWorldArtObject<IProjectile>
    {
		ProjectileGenData GenData { get; set; }

	}
}
