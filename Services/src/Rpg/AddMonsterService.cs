/*
 * Fills a zone with monsters by building MonsterGenData and sending each one to IMonsterGenService
 * as a MoveMonster command. Every non-null result is queued on gs.rs. Wandering monsters sit on an
 * evenly spaced grid inside the zone's edge margin, skipping points near locations or walls.
 * Location monsters stand in a ring around each non-rectangular location and are drawn from the
 * races of its faction.
 */
namespace Services.Rpg
{
	using Domain;
	using Domain.Rpg;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	
	public class AddMonsterService : IAddMonsterService
	{
		/// <summary>
		/// Both spawning paths call this virtual factory, so a subclass can override it to supply a
		/// derived MonsterGenData.
		/// </summary>
		public virtual MonsterGenData CreateMonsterGenData()
		{
			return new MonsterGenData();
		}
		
		/// <summary>
		/// Static and shared by every instance: creature-type picks and wandering-monster seeds
		/// draw from it, so results differ between runs even for the same zone seed.
		/// </summary>
		public static MyRandom dice = new MyRandom();
	
        public virtual void AddRandomMonsters(GameState gs, World world, Zone zone)
        {
			if (gs == null || gs.fact == null || gs.zd == null || world == null || zone == null)
				return;
			
			IZoneGenService zenServ = gs.fact.GetInstance<IZoneGenService>();
			float zoneSize = zenServ.GetZoneSize(gs);
			int wallSize = zenServ.GetWallHillWidth(gs);
			int gap = gs.zd.WanderingMonsterGapSize;
			
			RpgGameData dat = gs.data as RpgGameData;
			if (dat == null)
				return;
			
			// Example: zoneSize 100 and ZoneEdgePercent 0.1 give subZoneSize 10 and mainZoneSize
			// 90. With a gap of 20, both loops then visit 10, 30, 50, 70 and 90, a 5 by 5 grid.
			int subZoneSize = (int)(zoneSize * gs.zd.ZoneEdgePercent);
			int mainZoneSize = (int)(zoneSize - zoneSize * gs.zd.ZoneEdgePercent);
			MyRandom rand = new MyRandom(zone.Seed / 5 + 34624);
			
			IMonsterGenService monServ = gs.fact.GetInstance<IMonsterGenService>();
			if (zone.Locations == null)
				zone.Locations = new List<Location>();
			
			// Wall width as a fraction of the zone: a wall 10 wide in a zone of 100 gives 0.1, so
			// points closer than 0.07 to the wall polyline are skipped below.
			float pct = 1f * wallSize / zoneSize;
			MyRandom posDice = new MyRandom(zone.Seed / 3 + 32342);
			// WanderingMonsterGapSize must be positive for these loops to advance.
			for (int i = subZoneSize; i <= mainZoneSize; i += gap)
			{
				for (int j = subZoneSize; j <= mainZoneSize; j += gap)
				{
					float dx = i;
					float dy = j;
					
					float xpct = 1f * i / zoneSize;
					float ypct = 1f * j / zoneSize;
					
					// Positions are converted to zone fractions to match location and wall
					// coordinates; a location found within 0.02 of the point blocks it.
					Location hit = zenServ.FindNearbyLocation(gs, zone, xpct, ypct, 0.02f);
					if (hit != null)
						continue;
					
					float dd = GeomUtils.DistanceFromPointToPolyLine<WallSegment>(zone.WallSegments, xpct, ypct);
					if (dd < pct * 0.7f)
						continue;
					
					float rx = (-1 + 2 * (float)posDice.NextDouble()) * 8;
					float ry = (-1 + 2 * (float)posDice.NextDouble()) * 8;
					
					int creatureTypeId = GetRandomCreatureTypeId(gs, world, zone);
					MonsterType typ = dat.GetCreatureMonsterType(creatureTypeId);
					if (typ == null)
						continue;
					
					MonsterGenData dat2 = CreateMonsterGenData();
					dat2.Level = GetMonsterLevel(gs, zone, posDice);
					dat2.MonsterTypeId = typ.Id;
					dat2.LocationId = 0;
					dat2.FactionId = 0;
					dat2.JobTypeId = 0;
					dat2.ZoneTypeId = zone.ZoneTypeId;
					dat2.Rot = 0;
					// Mixes the zone seed and grid position with a draw from the static dice.
					dat2.Seed = zone.Seed/7 + i * 13 + j * 19 + 325 + (dice.Next() % 1000000000);
					// X takes the column j and Z the row i, the same pairing as
					// AddOneLocationMonsters, where Z comes from XPct and X from YPct.
					dat2.X = dy;
					dat2.Z = dx;
					
					Result res = monServ.AddMonsterComm(gs, new Command() { Name="MoveMonster", Data = dat2 });
					if (res != null && gs.rs != null)
						gs.rs.AddResult(res);
				}
			}
        }
		
        public virtual void AddSpecificMonsters(GameState gs, World world, Zone zone)
		{
		}
	
        public virtual void AddLocationMonsters(GameState gs, World world, Zone zone)
        {
			if (gs == null || world == null || zone == null)
				return;
			
			IList<Location> locs = zone.Locations;
			if (locs != null)
			{
				for (int i = 0; i < locs.Count; i++)
				{
					AddOneLocationMonsters(gs, world, zone, locs[i]);
				}
			}
        }
		
        /// <summary>
        /// Uniform pick from the creature types using the shared static dice; returns 0 when the
        /// arguments, the RPG data or the creature types are missing.
        /// </summary>
        public virtual int GetRandomCreatureTypeId(GameState gs, World world, Zone zone)
        {
			if (gs == null || world == null || zone == null)
				return 0;
			
			RpgGameData dat = gs.data as RpgGameData;
			if (dat == null || dat.CreatureTypes == null || dat.CreatureTypes.Count < 1)
				return 0;
			
			CreatureType typ = dat.CreatureTypes[dice.Next() % dat.CreatureTypes.Count];
			return typ.Id;
        }
		
		protected virtual void AddOneLocationMonsters(GameState gs, World world, Zone zone, Location loc)
		{
			if (gs == null || gs.data == null || gs.fact == null || world == null || zone == null || loc == null)
				return;
			
			IZoneGenService zenServ = gs.fact.GetInstance<IZoneGenService>();
	
			RpgGameData dat = gs.data as RpgGameData;
			if (dat == null)
				return;
			
			if (loc.IsRectangular())
			{

			}
			else 
			{
				LocationType typ = dat.Get<LocationType>(loc.LocationTypeId);
				if (typ == null)
					return;
				
				IMonsterGenService monServ = gs.fact.GetInstance<IMonsterGenService>();
				MyRandom rand = new MyRandom();
				float zoneSize = zenServ.GetZoneSize(gs);
				float lx = loc.XPct * zoneSize;
				float ly = loc.YPct * zoneSize;
				float rx = loc.XSize;
				float ry = loc.YSize;
				float lore = 0;
				int factionId = 0;
				if (loc.CurrentFaction != null)
				{
					factionId = loc.CurrentFaction.FactionId;
				}
				// With no current faction the id is 0; if the world has no faction for that id,
				// the location gets no monsters.
				Faction f = world.GetFaction(factionId);
				if (f == null)
				{
					return;
				}
                FactionService faSer = gs.fact.GetInstance<FactionService>();
				if (loc.CurrentFaction != null)
					lore = loc.CurrentFaction.Strength;
				// The count grows with faction strength. With zero strength, num is 8, halved to
				// 4. With strength 1 and a range draw of 7.5, it is 15, halved to 7.
				int num = (int)(MathUtils.FloatRange(5, 10, rand) * lore) + 8;
				num = (int)(num / 2f);
				for (int i = 0; i < num; i++)
				{
					// Monsters are spread evenly round an ellipse at 95% of the location's size.
					// For num 4 the angles are 0, 90, 180 and 270 degrees, and Rot keeps that
					// angle in degrees.
					float angl = 360 * i / (float)num;
					float angl2 = (float)(angl * Math.PI / 180.0f);
					float m1 = (float)(Math.Cos(angl2) * rx * 0.95f);
					float m2 = (float)(Math.Sin(angl2) * ry * 0.95f);
                    // A race with no monster type leaves a gap in the ring rather than being
                    // redrawn.
                    int creatureTypeId = faSer.GetRandomMemberRace(gs, f);
					MonsterType monsterTyp = dat.GetRaceMonsterType(creatureTypeId);
					if (monsterTyp == null)
					{
						continue;
					}
					MonsterGenData datt = CreateMonsterGenData();
					datt.Level = GetMonsterLevel(gs, zone, rand);
					datt.MonsterTypeId = monsterTyp.Id;
					datt.FactionId = f.Id;
					datt.LocationId = loc.Id;
					datt.JobTypeId = 16;
					datt.ZoneTypeId = zone.ZoneTypeId;
					datt.Rot = angl;
					datt.Seed = (zone.Seed/2 + loc.Seed/2);
					datt.Z = lx + m1;
					datt.X = ly + m2;
					Result res = monServ.AddMonsterComm(gs, new Command() { Name="MoveMonster", Data = datt });
					if (res != null && gs.rs != null)
						gs.rs.AddResult(res);
				}
			}
		}
		
        /// <summary>
        /// dif is fixed at 1, so balPoints is 1 and neither branch applies: the result is
        /// zone.Level raised to at least 1, so a level 0 zone gives 1.
        /// </summary>
        protected int GetMonsterLevel(GameState gs, Zone zone, MyRandom rand)
        {
			if (gs == null || zone == null)
				return 1;
		
			int dif = 1;
	
			int balPoints = dif % 4;
			int baseWorldLevel = zone.Level;
			if (balPoints == 0)
			{
				baseWorldLevel--;
			}
			else if (balPoints == 3)
			{
				baseWorldLevel++;
			}
			
			int level = Math.Max(1, baseWorldLevel);
		
			return level;
		}
	}
}
