/*
 * Creates a world from a WorldStub. GenerateWorld checks the size, copies the settings, picks a
 * seed, builds factions from the faction stubs, then fills the grid with zones. Every zone's type
 * and seed come from one generator seeded with the world seed. A ZoneStub is recorded for each
 * zone made, exits are wired once all zones exist, and the list is saved. Virtual hooks let
 * subclasses add zones or change the zone type choice.
 */
using System;
using System.Collections.Generic;
using Domain;
using Domain.Rpg;
using Common;

namespace Services.Rpg
{
	/// <summary>
	/// LastLoadTime defaults to the UTC time of construction.
	/// </summary>
	public class WorldContainer
	{
		public World world = null;
		public System.DateTime LastLoadTime = System.DateTime.UtcNow;
	}


	public class WorldService : BaseWorldService<World>
	{
		public WorldService()
		{
		}
	}

	public class ExtraZoneGenData
	{
		public int X;
		public int Y;
		public int ZoneTypeId;
		public int ExtraSeed;
		public int ZoneId;

		public ExtraZoneGenData()
		{
		}
	}

	public class WorldGenService : IWorldGenService
	{
		public WorldGenService()
		{
		}

		// Generate the world (does not generate the zones within it)
		public World GenerateWorld(GameState gs, WorldStub ws)
		{
			// Returns null on missing state or data, or when either side of the grid is under 2 or
			// over 100.
			if (gs == null || ws == null || gs.repoFact == null || gs.fact == null || gs.data == null) return null;
			var rgd = gs.data as Domain.Rpg.RpgGameData;
			if (rgd == null) return null;
			int xSize = ws.XSize;
			int ySize = ws.YSize;
			int seed = ws.Seed;
			int wid = ws.Id;
			int zoneElemTypeId = ws.ElementTypeId;
			int zoneTypeId = ws.ZoneTypeId;
			int terBlkCount = ws.TerrainBlockCount;
			int zoneBlkSize = ws.ZoneBlockSize;
			if (xSize < 2 || ySize < 2 || xSize > 100 || ySize > 100) return null;

			World world = new World();
			world.MinLevel = ws.MinLevel;
			world.MaxLevel = ws.MaxLevel;
			world.Id = wid;
			world.XSize = xSize;
			world.YSize = ySize;
			world.TerrainBlockCount = terBlkCount;
			world.ZoneBlockSize = ws.ZoneBlockSize;

			// A zero seed becomes a time-derived draw plus the world id, so such worlds differ
			// between runs.
			if (seed == 0) {
				MyRandom rand = new MyRandom((int)((System.DateTime.UtcNow.Ticks / 53453) % 100000000L));
				world.Seed = rand.Next() + wid;
			} else {
				world.Seed = seed;
			}


			GenerateBasicFactions(gs, world);

			GenerateWorldZones(gs, world);

			return world;
		}


		protected void GenerateWorldZones(GameState gs, World world)
		{
			if (gs == null || gs.fact == null || world == null)
			{
				return;
			}

			ZoneList zl = new ZoneList("ZoneList"+world.Id);

			IZoneService zServ = gs.fact.GetInstance<Domain.Rpg.IZoneService>();
			IZoneGenService zGenServ = gs.fact.GetInstance<Domain.Rpg.IZoneGenService>();


			if (world.Zones == null) world.Zones = new List<ZoneStub>();

			MyRandom rand = new MyRandom(world.Seed);

			int zoneId = 1;
			long seedBase = System.DateTime.UtcNow.Ticks;

			List<ExtraZoneGenData> extraZoneGenList = new List<ExtraZoneGenData>();

			// Make and add all of the normal terrain zones
			for (int i = 1; i <= world.YSize; i++)
			{
				for (int j = 1; j <= world.XSize; j++)
				{
				    int zoneTypeId = GetZoneTypeId(gs, world, rand, j, i);

					int seed = rand.Next() / 5;

					ExtraZoneGenData zg = new ExtraZoneGenData() { X = j, Y = i,
						ZoneTypeId = zoneTypeId, ExtraSeed = seed, ZoneId = zoneId++ };

					extraZoneGenList.Add(zg);
				}
			}

			// Extra zones are appended after the grid and draw from the same generator after all
			// grid draws.
			AddExtraZonesToZoneGenList(gs, world, extraZoneGenList, rand);

			// Generate the zones
			foreach (var zg in extraZoneGenList)
			{
				var z = zGenServ.Generate(gs, world, zg.X, zg.Y, zg.ZoneId, zg.ZoneTypeId, zg.ExtraSeed);

				// A zone that fails to generate gets no stub and no exits, and its id stays
				// unused.
				if (z == null)
				{
					continue;
				}

				zl.Data.Add(z);

				ZoneStub zso = new ZoneStub();

				zso.ZoneId = z.Id;
				zso.Name = z.Name;
				zso.ZoneTypeId = z.ZoneTypeId;
				zso.CurrentZoneTypeId = z.CurrentZoneTypeId;
				zso.X = z.WorldX;
				zso.Y = z.WorldY;
				world.Zones.Add(zso);
			}


			// Exits are set only after every zone exists, since SetupExits receives the whole
			// list.
			for (int i = 0; i < zl.Data.Count; i++)
			{
				zServ.SetupExits(gs, zl.Data[i], world, zl);
			}

			zServ.SaveZoneList(gs, zl);
		}

		// This is designed so that "other" content can be in a world that is extending this class.
		protected virtual void AddExtraZonesToZoneGenList(GameState gs, World world,
			List<ExtraZoneGenData> list, MyRandom worldRand)
		{
			
		}

		public void GenerateBasicFactions(GameState gs, World world)
		{ 
			if (gs == null || world == null) return;
			var rgd = gs.data as Domain.Rpg.RpgGameData;
			if (rgd == null || rgd.FactionStubs == null) return;

			if (world.Factions == null) world.Factions = new List<Faction>();
			if (rgd.RaceTypes == null) rgd.RaceTypes = new List<RaceType>();

			foreach (var fs in rgd.FactionStubs)
			{
				// Each faction takes its stub's id and gets its own copy of the allowed race list.
				Faction fa = new Faction();
				fa.FactionCategoryId = fs.FactionCategoryId;
				fa.FactionStubId = fs.Id;
				fa.Id = fs.Id;
				fa.Name = fs.Name;
				fa.ShortName = fs.ShortName;
				fa.WorldId = world.Id;

				if (fs.AllowedRaces != null)
				{
					fa.AllowedRaces = new List<AllowedFactionRace>(fs.AllowedRaces);
				}

				world.Factions.Add(fa);
			}
		}


		protected virtual void FixUpOtherData(GameState gs)
		{
		}

		int[] GetAvailableZoneTypes()
		{
			return new int[] {
				1,
				2,
				3,
				8,
				20,
				4,
				5,
				16
			};
		}

		/// <summary>
		/// Picks a listed type by rand.Next() modulo the count, and returns 0 when inputs or data
		/// are missing or the type is absent from the game data.
		/// </summary>
		protected virtual int GetZoneTypeId(GameState gs, World world, MyRandom rand, int x, int y)
		{
			if (gs == null || world == null || rand == null) return 0;
			var rgd = gs.data as Domain.Rpg.RpgGameData;
			if (rgd == null) return 0;

			int zoneTypeId = 1;
			var types = GetAvailableZoneTypes();
			zoneTypeId = types[rand.Next() % types.Length];

			ZoneType zoneType = rgd.Get<ZoneType>(zoneTypeId);
			if (zoneType == null) return 0;
			return zoneType.Id;
		}
	}
}
