/*
 * Template for world-simulation updaters. Update returns early unless the state passes
 * WorldSimService.OkWorldSimGameState and carries RpgGameData. It then visits each world that has
 * both a world and zones, and UpdateWorld hands every zone to the subclass's UpdateZone together
 * with the whole ZoneList.
 */
namespace Services.Rpg
{
	using Domain.Rpg;
	using Domain;

	public abstract class BaseWorldSimUpdaterService : IService
	{
		protected abstract void UpdateZone(WorldSimGameState gs, World world,
			Zone zone, ZoneList zones);
		
		public void Update(WorldSimGameState gs)
		{
			if (!WorldSimService.OkWorldSimGameState(gs))
				return;
			
			RpgGameData rpg = gs.data as RpgGameData;
			if (rpg == null)
				return;
			
			foreach (FullWorld fu in gs.worlds)
			{
				if (fu.world == null || fu.zones == null)
					continue;
				
				UpdateWorld(gs, fu.world, fu.zones);
			}
		}
		
		protected void UpdateWorld(WorldSimGameState gs, World world,
			ZoneList zones)
		{
			if (gs == null || world == null || zones == null || zones.Data == null)
				return;
			
			foreach (Zone zone in zones.Data)
			{
				UpdateZone(gs, world, zone, zones);
			}
		}
	}
}
