/*
 * Caches zone lists per world, places arriving players at zone entrances, builds room snapshots,
 * generates zone exits and shuts clients down on exit. A zone lookup tries the zone on the game
 * state, then a lock-guarded cache keyed by world id, then the World repository. Moving a player
 * takes two steps: AddPlayerToZoneComm builds MoveToZoneData from the room, and
 * FullAddPlayerToZone later refreshes an existing world monster or calls AddPlayerToZone to create
 * one at the spot and facing from GetEntranceLocation and GetEntranceRotation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Domain;
using Domain.Rpg;
using Common;

namespace Services.Rpg
{
	/// <summary>
	/// One world's loaded zone list and when it was loaded; GetZone resets the time after each
	/// successful load.
	/// </summary>
	public class ZoneContainer
	{
		public ZoneList zoneList;
		public DateTime LastLoadTime;
		
		public ZoneContainer()
		{
			LastLoadTime = DateTime.UtcNow;
		}
	}

	public class ZoneService : IZoneService
	{
		public const float ZoneReloadMinutes = 15;
		public const int SpecialZoneStartId = 2000;

		/// <summary>
		/// Maps world id to its cached list; it is created lazily and read or replaced only under
		/// ZoneCacheLock.
		/// </summary>
		protected IDictionary<int, ZoneContainer> _cachedZones;
		protected object ZoneCacheLock = new object();

		public  void ClearZones(Domain.GameState gs)
		{
			lock (ZoneCacheLock)
			{
				_cachedZones = null;
			}
		}

		public  Zone GetZone(Domain.GameState gs, int worldId, int zoneId)
		{
			if (gs == null || gs.repoFact == null || gs.fact == null || gs.settings == null || worldId < 1 || zoneId < 1)
				return null;
			
			if (gs.zone != null && gs.zone.Id == zoneId && gs.zone.WorldId == worldId)
				return gs.zone;

			ZoneContainer zc = null;
			lock (ZoneCacheLock)
			{
				Zone z = null;

				if (_cachedZones == null)
					_cachedZones = new Dictionary<int, ZoneContainer>();

				// A fresh entry that holds the zone returns at once; a stale entry, or a fresh one
				// lacking the zone, falls through to a reload, and an entry with no list is
				// removed.
				if (_cachedZones.ContainsKey(worldId))
				{
					zc = _cachedZones[worldId];
					if (zc != null && zc.zoneList != null)
					{
						if (zc.LastLoadTime >= DateTime.UtcNow.AddMinutes(-ZoneReloadMinutes))
						{
							z = zc.zoneList.GetZone(zoneId);
							if (z != null)
							{
								return z;
							}
						}
					}
					else
					{
						_cachedZones.Remove(worldId);
					}
				}

				// The reload runs inside the lock, so concurrent lookups wait for it; a failed
				// load returns null and leaves any old entry in place.
				zc = new ZoneContainer();
				zc.zoneList = LoadZoneList(gs, worldId);
				if (zc.zoneList == null)
				{
					return null;
				}

				_cachedZones[worldId] = zc;
				zc.LastLoadTime = DateTime.UtcNow;
				z = zc.zoneList.GetZone(zoneId);
				return z;
			}
		}

		public  Result LoadZoneComm(Domain.GameState gs, Command comm)
		{
			if (Params.Bad(gs, comm))
				return Params.Failure(gs, comm);

			int worldId = comm.GetInt("worldid");
			int zoneId = comm.GetInt("zoneid");

			Zone z = GetZone(gs, worldId, zoneId);

			Result res = new Result() { Ok = z != null, Data = z };
			return res;
		}

		public  ZoneList LoadZoneList(Domain.GameState gs, int worldId)
		{
			if (gs == null || gs.repoFact == null || worldId < 1)
				return null;

			// Lists are stored per world, so world 4 loads the key "ZoneList4".
			var rep = gs.repoFact.SpecificFind<ZoneList>(RepositoryCategory.World);
			return rep.Load("ZoneList" + worldId);
		}

		public  bool SaveZoneList(Domain.GameState gs, ZoneList zl)
		{
			if (gs == null || gs.repoFact == null || zl == null)
				return false;

			zl.LastSaveTime = DateTime.UtcNow;
			var rep = gs.repoFact.SpecificFind<ZoneList>(RepositoryCategory.World);
			bool ok = rep.Save(zl);
			return ok;
		}

		public  Result AddPlayerToZoneComm(Domain.GameState gs, Command comm)
		{
			if (gs == null || gs.fact == null || comm == null || gs.repoFact == null || gs.world == null || gs.zone == null || gs.room == null)
				return new Result("Bad input data");

			string entrance = comm.GetVar("entrance");

			RpgCharacter ch = gs.ch as RpgCharacter;
			if (ch == null)
				return new Result("Bad character type on server");

			// The room prepares the move data, then its character is swapped for a simple
			// character built from it, which is what travels with the player.
			var mtz = gs.room.SetupNewMoveToZoneData(gs, ch, entrance);

			// make a basic character that will go over with the player.
			var charSvc = gs.fact.GetInstance<ICharacterService>();
			mtz.ch = (IMonster)(charSvc.CreateSimpleCharacter(gs, mtz.ch as RpgCharacter) as RpgCharacter);

			Result res = new Result() { Ok = true, Data = mtz, Name = "AddPlayerToZone" };
			return res;
		}

		/// <summary>
		/// Returns (100, 0, 300) when an input is missing or the ids are not the current world and
		/// zone; otherwise it starts from the zone's centre.
		/// </summary>
		public  MyPointF GetEntranceLocation(Domain.GameState gs, int worldId, int zoneId, string entrance)
		{
			MyPointF loc = new MyPointF(100, 0, 300);

			if (gs == null || gs.zd == null || gs.world == null || gs.fact == null || gs.zone == null)
				return loc;

			RpgGameData data = gs.data as RpgGameData;
			if (data == null)
				return loc;

			if (gs.world.Id != worldId)
				return loc;

			if (gs.zone.Id != zoneId)
				return loc;

			Zone z = gs.zone;
			if (z == null)
				return loc;

			var zgs = gs.fact.GetInstance<IZoneGenService>();
			float xz = zgs.GetZoneSize(gs);
			if (xz < 1)
				xz = 1;

			float x = xz / 2;
			float z1 = xz / 2;

			if (entrance == "world")
			{
				// 18 terrain blocks give 129 * 3 = 387, and any count below 12 gives 129 * 2 =
				// 258.
				float ofs = 129 * Math.Max(2, gs.world.TerrainBlockCount / 6);
				x = ofs;
				z1 = ofs;
			}

			ZoneExit ze = null;
			if (z.ZoneExits != null)
			{
				// There is no break, so the last exit on the matching wall wins, and a match
				// overrides the world offset.
				for (int i = 0; i < z.ZoneExits.Count; i++)
				{
					var zze = z.ZoneExits[i];
					if (zze.ExitWall == entrance)
					{
						ze = zze;
					}
				}
			}
			if (ze != null)
			{
				// With ZoneEdgePercent 0.05 and a zone size of 1000, ofs is 0.08, so an XPct of
				// 0.02 is clamped to 0.08 and gives x = 80.
				float ofs = 0.03f + gs.zd.ZoneEdgePercent;
				x = MathUtils.Clamp(ofs, ze.XPct, 1 - ofs) * xz;
				z1 = MathUtils.Clamp(ofs, ze.YPct, 1 - ofs) * xz;
			}

			loc = new MyPointF(x, 0, z1);
			return loc;
		}

		/// <summary>
		/// Reuses an existing world monster for the character by handing back its stub; otherwise
		/// it wraps the character in a new world monster placed at the entrance and registers it.
		/// </summary>
		public virtual bool AddPlayerToZone(Domain.GameState gs, MoveToZoneData mtz)
		{
			if (gs == null || gs.fact == null || mtz == null || mtz.ch == null)
				return false;

			var mgs = gs.fact.GetInstance<IMonsterGenService>();
			IWorldMonster wmBase = mgs.FindMonster(gs, mtz.ch.Id);
			if (wmBase != null)
			{
				mtz.WorldStub = wmBase.WorldObject as StubWorldObject;
				return true;
			}

			int worldId = mtz.WorldId;
			int zoneId = mtz.ZoneId;
			string entrance = mtz.entrance;

			// The player's gen data carries its place for the copies the room hands to other
			// clients (CopyExistingMoveToZoneData needs it).
			BaseWorldMonster wm = new BaseWorldMonster() { DataObject = mtz.ch, GenData = new MonsterGenData() { Id = mtz.ch.Id } };
			StubWorldObject wmObj = new StubWorldObject();
			wm.WorldObject = wmObj;

			mtz.SetupExtraData(gs, wm);
			
			// add obj to monster
			mtz.ch.SetWorldMonster(wm);

			// The stub is handed back even when the world or zone check below fails and the
			// monster is never added.
			mtz.WorldStub = wmObj;

			World w = gs.world;
			Zone z = gs.zone;
			if (w == null || w.Id != worldId || z == null || z.Id != zoneId)
				return false;

			if (z == null)
				return false;

			var zgs = gs.fact.GetInstance<IZoneGenService>();
			float x = zgs.GetZoneSize(gs) / 2;
			float z1 = zgs.GetZoneSize(gs) / 2;

			MyPointF eloc = GetEntranceLocation(gs, worldId, zoneId, entrance);
			if (eloc != null)
			{
				x = eloc.X;
				z1 = eloc.Z;
			}

			wmObj.X = x;
			wmObj.Z = z1;
			float rot = GetEntranceRotation(entrance);
			wmObj.Rot = rot;

			mgs.AddMonster(gs, wm);

			MyRandom r = new MyRandom();

			var statSvc = gs.fact.GetInstance<IStatService>();
			if (statSvc != null)
			{
				statSvc.CalcStats(gs, gs.ch as RpgCharacter, true);
			}

			// Starts the regeneration ticks for the new player after MonsterService.RegenDelayMS.
			var command = new Command() { Name = "RegenerateTick"};
			command.SetVar("monsterid", mtz.ch.Id);
			gs.room.AddCommand(gs, "ServerClientId", command, MonsterService.RegenDelayMS);

			return true;
		}

		/// <summary>
		/// Wall letters map to degrees (s 0, e 270, n 180, w 90); any other entrance, such as
		/// "world", gives 0.
		/// </summary>
		public float GetEntranceRotation(string enterFrom)
		{
			int rot = 0;
			if (enterFrom == "s")
				rot = 0;
			else if (enterFrom == "e")
				rot = 270;
			else if (enterFrom == "n")
				rot = 180;
			else if (enterFrom == "w")
				rot = 90;

			return rot;
		}

		public  Result LoadZoneDataComm(Domain.GameState gs, Command comm)
		{
			if (gs == null || gs.fact == null || comm == null || gs.rs == null || gs.repoFact == null)
				return new Result();

			Result res = new Result() { Ok = true, Data = GetRoomSnapshot(gs, gs.room) };
			return res;
		}

		/// <summary>
		/// Returns null for a room that is not an IRpgGameRoom and an empty RpgRoomData when the
		/// state or game data is missing.
		/// </summary>
		public virtual object GetRoomSnapshot(Domain.GameState gs, Domain.ClientServer.ICommandResultRoom roomIn)
		{
			IRpgGameRoom room = roomIn as IRpgGameRoom;
			if (room == null)
				return null;
			if (gs == null)
				return new RpgRoomData();
			RpgGameData data = gs.data as RpgGameData;
			if (data == null)
				return new RpgRoomData();

			RpgRoomData roomData = data.CreateRoomData() as RpgRoomData;

			// scan through the monsters in the room
			var mgs = gs.fact.GetInstance<IMonsterGenService>();
			roomData.Monsters = mgs.CreateSnapshotList(gs, room);
			roomData.Players = mgs.CreatePlayerSnapshotList(gs, room);

			var igs = gs.fact.GetInstance<IItemGenService>();
			roomData.Items = igs.CreateSnapshotList(gs, room);
			
			var pgs = gs.fact.GetInstance<IProjectileService>();
			roomData.Projectiles = pgs.CreateSnapshotList(gs, room);

			return roomData;
		}

		public virtual bool FullAddPlayerToZone(Domain.GameState gs, MoveToZoneData mtz)
		{
			if (gs == null || gs.ch == null || mtz == null || mtz.ch == null)
				return false;

			// A move for the state's own character switches to the state's character object.
			if (mtz.ch.Id == gs.ch.Id)
			{
				mtz.ch = gs.ch as RpgCharacter;
			}
			if (mtz.ch == null)
			{
				return false;
			}

			var mgs = gs.fact.GetInstance<IMonsterGenService>();
			IWorldMonster wm = mgs.FindMonster(gs, mtz.ch.Id);
			// A player already present only has its world object refreshed from the stub, when the
			// move carries one.
			if (wm != null)
			{
				if (mtz.WorldStub != null)
				{
					mgs.UpdateWorldObject(gs, wm, mtz.WorldStub, true);
				}
				return true;
			}

			// Resolved through the factory so that a registered override of AddPlayerToZone runs;
			// its result is ignored and true is returned.
			var zoneSvc = gs.fact.GetInstance<IZoneService>();
			zoneSvc.AddPlayerToZone(gs, mtz);
			return true;
		}
				
		/// <summary>
		/// Rebuilds the exit list from the 3x3 block of world cells around the zone, adding one
		/// exit per existing orthogonal neighbour; the corners and the zone's own cell add none.
		/// </summary>
		public void SetupExits(Domain.GameState gs, Zone zone, World world, ZoneList zl)
		{
			if (gs == null || gs.zd == null || world == null || zone == null || zl == null)
				return;

			zone.ZoneExits = new List<ZoneExit>();

			int cx = zone.WorldX;
			int cz = zone.WorldY;

			// The table depends only on the world seed, so every zone of a world builds the same
			// one.
			MyRandom rnd = new MyRandom(world.Seed / 5);
			float ofs = 0.1f + gs.zd.ZoneEdgePercent;

			int[,] startZoneValue = new int[3,3];
			for (int x = 0; x < 3; x++)
			{
				for (int z = 0; z < 3; z++)
				{
					startZoneValue[x, z] = rnd.Next() % (447 + x * 7 + z * 13 + (x * z));
				}
			}

			for (int x = 0; x < 3; x++)
			{
				for (int z = 0; z < 3; z++)
				{
					int worldX = cx + x - 1;
					int worldY = cz + z - 1;
					Zone zn = zl.GetZoneAt(worldX, worldY);
					if (zn == null)
						continue;
					// Zones on both sides of a wall compute the same seed: for cells (cx, cz) and
					// (cx + 1, cz) both sums are cx * table[0,1] + (cx + 1) * table[2,1] + cz *
					// table[1,1], so their exits draw from identically seeded generators, and
					// north and south match the same way.
					if (z == 1 && (x == 0 || x == 2))
					{
						// there is a potential exit to the left or right
						int seed = worldX * startZoneValue[x, 1] + cx * startZoneValue[2 - x, 1] + cz * startZoneValue[1, 1];
						var r0 = new MyRandom(seed);
						var ze = new ZoneExit();
						// With ZoneEdgePercent 0.05, ofs is 0.15 and the position along the wall
						// ranges from 0.15 to 0.843.
						ze.YPct = (float)(ofs + (1 - (2 * ofs)) * (r0.Next() % 100) / 100.0);
						if (x == 0)
						{
							ze.XPct = gs.zd.ZoneEdgePercent;
							ze.ExitWall = "w";
						}
						else if (x == 2)
						{
							ze.XPct = 1 - gs.zd.ZoneEdgePercent;
							ze.ExitWall = "e";
						}
						ze.ToZoneId = zn.Id;
						zone.ZoneExits.Add(ze);
					}
					else if (x == 1 && (z == 0 || z == 2))
					{
						// there is a potential exit above or below
						int seed = worldY * startZoneValue[1, z] + cz * startZoneValue[1, 2 - z] + cx * startZoneValue[1, 1];
						var r0 = new MyRandom(seed);
						var ze = new ZoneExit();
						ze.XPct = (float)(ofs + (1 - (2 * ofs)) * (r0.Next() % 100) / 100.0);
						if (z == 0)
						{
							ze.YPct = gs.zd.ZoneEdgePercent;
							ze.ExitWall = "s";
						}
						else if (z == 2)
						{
							ze.YPct = 1 - gs.zd.ZoneEdgePercent;
							ze.ExitWall = "n";
						}
						ze.ToZoneId = zn.Id;
						zone.ZoneExits.Add(ze);
					}
				}
			}
		}

		public virtual void ExitZone(Domain.GameState gs)
		{
			var comm = new Command() { Name = "ExitZone" };
			ExitZoneComm(gs, comm);
		}

		public  Result ExitZoneComm(Domain.GameState gs, Command comm)
		{
			if (gs == null || gs.ch == null || gs.room == null)
			{
				return new Result() { Ok = true };
			}

			if (gs.room != null)
			{
				var cl = gs.room.FindClient(gs.ch.Id);
				if (cl != null)
				{
					// The client shuts down after 3 seconds, and the result carries the character
					// id in Msg.
					cl.SetShutdownSeconds(3);
				}
			}
			return new Result() { Ok = true, Name = "ExitZone", Msg = gs.ch.Id };
		}
	}
}
