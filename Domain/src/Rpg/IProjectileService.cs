/*
 * Declares creating, adding, finding, listing and destroying world projectiles, and building a
 * snapshot list for a room.
 */
using System.Collections.Generic;


namespace Domain.Rpg
{
	public interface IProjectileService : IService
	{
		void Create(GameState gs, FullProjectileGenData pdata);

		void Destroy(GameState gs, IWorldProjectile proj);

		void DestroyAllActive(GameState gs);

		IList<IWorldProjectile> GetProjectiles(GameState gs);

		IWorldProjectile FindProjectile(GameState gs, string Id);

		void AddProjectile(GameState gs, IWorldProjectile wp);

		IList<ProjectileGenData> CreateSnapshotList(GameState gs, Domain.ClientServer.IRoom room);
	}
}
