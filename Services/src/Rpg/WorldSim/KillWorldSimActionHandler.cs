/*
 * Records a kill from a world-sim action in the zone's counters. The action must name an existing
 * full world, world, zone and MonsterType; a type with a creature type raises that zone creature's
 * NumKilled, otherwise the location's current faction gets the kill. Any failed check returns
 * false before anything is counted.
 */
using Common;
using Domain;
using Domain.Rpg;
using Services.Rpg;

namespace Services.Rpg.WorldSim
{
public class KillWorldSimActionHandler : IWorldSimActionHandler
{
	public object GetKey()
    {
        return 1;
    }
    
    public bool HandleAction(WorldSimGameState gs, WorldSimAction act)
	{
		if (!WorldSimService.OkWorldSimGameState(gs) || act == null) return false;
		
		RpgGameData gd = gs.data as RpgGameData;
		if (gd == null) return false;
		
		FullWorld fullW = gs.GetFullWorld(act.WorldId);
		if (fullW == null) return false;
		World w = gs.GetWorld(act.WorldId);
		if (w == null) return false;
		
		Zone z = gs.GetZone(act.WorldId, act.ZoneId);
		if (z == null) return false;
		
		// Only monster-type entities are counted; any other EntityTypeId returns false.
		if (act.EntityTypeId != (int)PropType.MonsterType) return false;

		MonsterType mt = gd.Get<MonsterType>(act.EntityKey);
		if (mt == null) return false;
		// A CreatureTypeId of 0 or below sends the kill to the faction branch instead.
		if (mt.CreatureTypeId > 0)
		{
			ZoneCreatureType zct = z.GetCreature(mt.CreatureTypeId);
			if (zct == null)
			{
				return false;
			}
			zct.NumKilled++;
		}
		else
		{
			// need to figure out which faction got the kill
			// by tracking down the location
			Faction fact = w.GetFaction(act.FactionId);
			Location loc = z.GetLocation(act.LocationId);
			// The faction must exist in the world and the location in the zone, or nothing is
			// counted.
			if (fact == null || loc == null)
			{
				return false;
			}
			// first make sure the location belongs to the given faction
			if (loc.CurrentFaction == null || loc.CurrentFaction.FactionId != fact.Id)
			{
				return false;
			}
			loc.CurrentFaction.NumKilled++;
		}

		return true;
	}
}
}
