/*
 * Loads, caches and saves World objects through a repository keyed "World" plus the id, and builds
 * the Result payloads that world-loading commands return. GetWorld sits in front of LoadWorld: it
 * prefers the world already on the game state, then a cached WorldContainer that is still young
 * enough, and otherwise loads from the repository and caches the result under WorldCacheLock. The
 * command handlers read ids from the Command's vars and wrap the world, zone list, zone and maps
 * in a Result. On the client, OneMoveClientToZone sends a LoadWorldAndZone command and shows a
 * loading screen, or calls TwoMoveClientToZone when the client is already in that world and zone.
 * Zone bounds travel as text, written by GetBoundsStringFromWorld and parsed back onto a freshly
 * loaded world by GetWorldBoundsFromString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Domain;
using Domain.Rpg;
using Common;

namespace Services.Rpg
{
  /// <summary>
  /// W is the concrete World type requested from the repository; SaveWorld returns false for any
  /// world that is not a W.
  /// </summary>
  public class BaseWorldService<W> : IWorldService where W : World
  {
    /// <summary>
    /// Guards _cachedWorlds in GetWorld and ClearWorlds; the repository load also runs while it is
    /// held, so concurrent callers wait on each other.
    /// </summary>
    protected object WorldCacheLock = new object();
    public const float WorldReloadMinutes = 15.0f; // 900 secs
    /// <summary>
    /// Null until the first GetWorld call, and reset to null by ClearWorlds, keyed by world id.
    /// </summary>
    protected IDictionary<int, WorldContainer> _cachedWorlds = null;      
      

    /// <summary>
    /// Empty in the base class; subclasses override it to advance a world.
    /// </summary>
    public virtual void Update(GameState gs, int worldId)
    {
    }

    public void ClearWorlds(GameState gs)
    {
      lock (WorldCacheLock)
      {
        // Dropping the dictionary means the next GetWorld allocates a fresh one and reloads every
        // world from the repository.
        _cachedWorlds = null;
      }
    }        

    public World GetWorld(GameState gs, int worldId)
    {
      // Ids below 1 and missing game state parts give null instead of a load attempt.
      if (gs == null || gs.repoFact == null || gs.fact == null ||
        gs.settings == null || worldId < 1)
        return null;

      // The world already on the game state wins and skips both the cache and its age check.
      if (gs.world != null && gs.world.Id == worldId)
        return gs.world;

      WorldContainer wc = null;
      lock (WorldCacheLock)
      {
        if (_cachedWorlds == null)
          _cachedWorlds = new Dictionary<int, WorldContainer>();

        if (_cachedWorlds.ContainsKey(worldId))
        {
          wc = _cachedWorlds[worldId];
          // An entry loaded 10 minutes ago is returned as is; one loaded 20 minutes ago, or one
          // with a null world, is removed and reloaded.
          if (wc.world != null && wc.LastLoadTime >= DateTime.UtcNow.AddMinutes(-WorldReloadMinutes))
            return wc.world;

          _cachedWorlds.Remove(worldId);
        }

        wc = new WorldContainer();
        wc.world = LoadWorld(gs, worldId);
        // A failed load caches nothing, and any stale entry is already removed, so the next call
        // tries the repository again.
        if (wc.world == null)
          return null;

        _cachedWorlds[worldId] = wc;
        return wc.world;
      }
    }

    public World LoadWorld(GameState gs, int worldId)
    {
      if (gs == null || gs.repoFact == null || worldId < 1)
        return null;

      // Uses the Data repository typed to W; for id 3 the key is "World3", the same key SaveWorld
      // writes.
      IRepository<W> repo = gs.repoFact.SpecificFind<W>(RepositoryCategory.Data);
      return (World)repo.Load("World" + worldId);
    }

    public bool SaveWorld(GameState gs, World w)
    {
      if (gs == null || gs.repoFact == null || w == null)
        return false;

      IRepository<W> repo = gs.repoFact.SpecificFind<W>(RepositoryCategory.Data);
      W w2 = w as W;
      if (w2 == null)
        return false;

      // Stamps the save time before writing; WorldSimService.SaveWorlds compares this stamp to
      // avoid overwriting a newer stored copy.
      w2.LastSaveTime = DateTime.UtcNow;

      return repo.Save(w2, "World" + w.Id);
    }

    public Result LoadWorldComm(GameState gs, Command comm)
    {
      if (Params.Bad(gs, comm))
        return Params.Failure(gs, comm);

      int worldId = comm.GetInt("worldid");
      int zoneId = comm.GetInt("zoneid");
      string roomId = comm.GetVar("roomid");
      World w = GetWorld(gs, worldId);
      if (w == null)
      {
        return new Result { Ok = false };
      }

      // Msg joins the zone id and room id with a space, e.g. zone 12 and room "S" give "12 S"; the
      // world itself is in Data.
      Result r = new Result { Ok = true, Msg = zoneId.ToString() + " " + roomId, Data = w };
      return r;
    }

    /// <summary>
    /// Subclasses can override this to return a derived WorldAndZoneData, which
    /// LoadWorldAndZoneComm then fills.
    /// </summary>
    public virtual WorldAndZoneData CreateWorldAndZoneData()
    {
      return new WorldAndZoneData();
    }

    // Client
    public virtual Result LoadFullWorldComm(GameState gs, Command comm)
    {
      if (gs == null || gs.fact == null || comm == null)
        return new Result("Can't load full world", false);

      int worldId = comm.GetInt("worldid");
      World w = GetWorld(gs, worldId);
      if (w == null)
        return new Result("Couldn't find world: " + comm.GetVar("worldid"), false);

      IZoneService zoneService = gs.fact.GetInstance<IZoneService>();
      ZoneList zl = zoneService.LoadZoneList(gs, worldId);                  
      // A world with a missing or empty zone list is reported as a failure rather than returned
      // without zones.
      if (zl == null || zl.Data == null || zl.Data.Count < 1)
      {
        return new Result("World didn't have any zones", false);
      }

      WorldFullData d = new WorldFullData { WorldData = w, Zones = zl };
      return new Result { Ok = true, Data = d };      
    }

    // Client
    public virtual Result LoadWorldAndZoneComm(GameState gs, Command comm)
    {
      if (gs == null || gs.fact == null || comm == null)
        return new Result("Missing core data to load world", false);

      int worldId = comm.GetInt("worldid");
      int zoneId = comm.GetInt("zoneid");
      string roomId = comm.GetVar("roomid");
      string entrance = comm.GetVar("entrance");
      string enterZoneData = comm.GetVar("enterzonedata");
      // A space-separated list of map ids, read at 183.
      string mapIds = comm.GetVar("mapids");

      World w = GetWorld(gs, worldId);
      if (w == null)
      {
        return new Result { Ok = false, Msg = "Couldn't find world." };
      }

      // With this fallback the map-loading block below always runs with at least one id.
      if (string.IsNullOrEmpty(mapIds))
      {
        mapIds = "TestMap";
      }

      // Get the zonedata.
      IZoneService zoneService = gs.fact.GetInstance<IZoneService>();
      Zone z = zoneService.GetZone(gs, worldId, zoneId);
      if (z == null)
      {
        return new Result { Ok = false, Msg = "Couldn't find zone in this world." };
      }

      
      WorldAndZoneData d = CreateWorldAndZoneData();
      // An empty room id defaults to "S".
      if (string.IsNullOrEmpty(roomId))
      {
        roomId = "S";
      }        

      d.WorldData = w;
      d.ZoneData = z;
      d.RoomId = roomId;
      d.Entrance = entrance;
      d.EnterZoneData = enterZoneData;

      // Get the maps
      if (!string.IsNullOrEmpty(mapIds))
      {
        MapService mapService = gs.fact.GetInstance<MapService>();
        // Splits on single spaces; ids whose Load returns null are skipped, so Maps can hold fewer
        // entries than ids given.
        string[] mapArray = mapIds.Split(' ');
        if (d.Maps == null)
          d.Maps = new List<Map>();
        foreach (string mapId in mapArray)
        {
          Map m = mapService.Load(gs, mapId);
          if (m != null)
          {
            d.Maps.Add(m);
          }
        }
      }        

      RpgCharacter ch = gs.ch as RpgCharacter;
      if (ch != null)
      {
        ch.WorldId = worldId;
        ch.ZoneId = zoneId;
        // RegularZoneId only records zones below 2000; entering zone 2005 updates ZoneId but keeps
        // the previous RegularZoneId.
        if (zoneId < 2000)
        {
          ch.RegularZoneId = zoneId;
        }
        ch.ZoneEntrance = entrance;
        ch.EnterZoneData = enterZoneData;
      }

      // The Name matches the "LoadWorldAndZone" command that OneMoveClientToZone sends.
      Result r = new Result { Ok = true, Name="LoadWorldAndZone", Data = d };
      return r;
    }

    /// <summary>
    /// Copy necessary world data from stub to real world
    /// </summary>
    /// <param name="gs">gamestate</param>
    /// <param name="ws"></param>
    /// <param name="w"></param>
    public void CopyDataFromStubtoWorld(GameState gs, WorldStub ws, World w)
    {
      if (gs == null || gs.fact == null || ws == null || w == null)
        return;

      ReflectionService ref2 = gs.fact.GetInstance<ReflectionService>();      
      Type t = ws.GetType();
      // Every public property of the stub's runtime type is copied onto the world by name through
      // ReflectionService.
      System.Reflection.PropertyInfo[] ps = t.GetProperties();      
      for (int i = 0; i < ps.Length; i++)
      {        
        ref2.SetObjectValue(w, ps[i].Name, ref2.GetObjectValue(ws, ps[i].Name));        
      }
    }

    public virtual void OneMoveClientToZone(GameState gs, int worldId, int zoneId, string roomId = "",
      string entrance = "", string enterZoneData = "")
    {
      // Only runs on the client; on the server it returns without doing anything.
      if (gs == null || gs.fact == null || gs.IsServer)
        return;

      if (string.IsNullOrEmpty(roomId))
      {
        // An empty room id becomes "Zone" plus the zone id, e.g. zone 7 gives "Zone7", so the
        // server's "S" default is not reached from here.
        roomId = "Zone" + zoneId;
      }

      // The full load is skipped only when the game state holds this world and a zone with this id
      // that also belongs to this world.
      if (!(gs.world != null && gs.world.Id == worldId && gs.zone != null && gs.zone.Id == zoneId && gs.zone.WorldId == worldId))
      {
        // Not already in this world/zone - use regular loading process.

        // Getmapids is passed along to the client so the client can
        // pre-load the surrounding maps.
        string mapids = "";
                
        ClientCommandService comm = gs.fact.GetInstance<ClientCommandService>();
        Command c = new Command { Name = "LoadWorldAndZone" };

        // Set RegularZoneId - it can only be < 2000
        RpgCharacter ch = gs.ch as RpgCharacter;
        if (ch != null)
        {
          ch.WorldId = worldId;
          ch.ZoneId = zoneId;
          if (zoneId < 2000)
          {
            ch.RegularZoneId = zoneId;
          }
          ch.ZoneEntrance = entrance;
          ch.EnterZoneData = enterZoneData;
        }

        // For new character
        if (roomId == gs.user.Id)
        {
          // Map ids are only filled when the room id equals the user id; otherwise they stay empty
          // and LoadWorldAndZoneComm falls back to "TestMap".
          if (gs.ch != null && gs.ch.Maps != null)
          {
            mapids = gs.ch.Maps.CurrId;            
          }
        }

        // These var names are the ones LoadWorldAndZoneComm reads.
        c.SetVar("worldid", worldId.ToString());
        c.SetVar("zoneid", zoneId.ToString());
        c.SetVar("roomid", roomId);
        c.SetVar("entrance", entrance.ToString());
        c.SetVar("enterzonedata", enterZoneData);
        c.SetVar("mapids", mapids);

        comm.GetData(gs, c, false);

        // Remove any screens and replace with loading screen.
        IScreenService ss = gs.fact.GetInstance<IScreenService>();
        ss.RemoveAllScreens(gs, true);
        ss.ShowScreen(gs, "Loading", true);

        // The rest is handled by the command structure.
        // Command_ClientDataLoaded() handles the second part after the WorldAndZoneData object
        // is created and sent back.
      }
      else
      {
        // Already in this zone - just move there.
        TwoMoveClientToZone(gs, worldId, zoneId, roomId, entrance);
      }
    }

    // Client
    public virtual void TwoMoveClientToZone(GameState gs, int worldId, int zoneId, string roomId = "", 
      string entrance = "", string enterZoneData = "", WorldAndZoneData wdata = null)
    {
    }

    // Client
    public virtual void ThreeMoveClientToZone(GameState gs, string entrance = "")
    {
    }

    // Client
    public virtual void ClientGetZoneState(GameState gs)
    {
    }

    // On the client you have given all of the zonedata.
    // This is when an NPC moves to your zone
    public virtual void MoveClientToWorld(GameState gs, WorldFullData data)
    {
    }                     
    
    /// <summary>
    /// Looking for ZoneId followed by 4 ints: XMin YMin XMax YMax
    /// </summary>
    /// <returns></returns>
    public Result UpdateZoneBoundsComm(GameState gs, Command comm)
    {
      // comm.Data is expected to hold bounds text in the format GetBoundsStringFromWorld produces.
      if (gs == null || gs.ch == null || gs.user == null || comm.Data == null)
        return new Result("Missing needed data", false);

      // The world returned is a fresh repository load with its stubs updated, not the cached or
      // game state copy.
      World w = GetWorldBoundsFromString(gs, comm.Data.ToString());
      if (w == null)
        return new Result("No world was uploaded", false);

      IZoneService zoneService = gs.fact.GetInstance<IZoneService>();
      ZoneList zlist = zoneService.LoadZoneList(gs, w.Id);

      if (zlist != null && zlist.Data != null && w.Zones != null)
      {
        foreach (ZoneStub stub in w.Zones)
        {
          // Each stub's bounds are copied onto the Zone with the same id; stubs without a matching
          // zone are skipped.
          Zone z = zlist.Data.FirstOrDefault(x => x.Id == stub.ZoneId);
          if (z != null)
          {
            z.XMin = stub.XMin;
            z.YMin = stub.YMin;
            z.XMax = stub.XMax;
            z.YMax = stub.YMax;                        
          }
        }
      }

      // If SaveWorld fails, the && short-circuit means the zone list is not saved.
      if (SaveWorld(gs, w) && zoneService.SaveZoneList(gs, zlist))
      {
        return new Result { Ok = true };
      }

      return new Result("Failed to save world and/or zone list", false);      
    }

    public string GetBoundsStringFromWorld(GameState gs, World world)
    {      
      if (gs == null || world == null)
      {
        return "";
      }
      
      StringBuilder sb = new StringBuilder();
      // Format is the world id on the first line, then "ZoneId XMin YMin XMax YMax" per zone, e.g.
      // world 2 with zone 5 at 0 0 100 50 gives "2\n5 0 0 100 50\n".
      sb.Append(world.Id + "\n");

      if (world.Zones != null)
      {
        foreach (ZoneStub stub in world.Zones)
        {
          // Stubs with empty or inverted bounds are left out, matching the check the parser
          // applies.
          if (stub.XMin < stub.XMax && stub.YMin < stub.YMax)
          {
            sb.Append(stub.ZoneId + " " + stub.XMin + " " + stub.YMin + " " + stub.XMax + " " + stub.YMax + "\n");
          }
        }
      }

      return sb.ToString();
    }

    /// <summary>
    /// Looking for ZoneId followed by 4 ints: XMin YMin XMax YMax
    /// </summary>
    /// <returns></returns>
    public World GetWorldBoundsFromString(GameState gs, string s)
    {
      if (gs == null || s == null)
      {
        return null;
      }

      int worldId = -1;
      string[] line = s.Split('\n');
      if (line.Length < 1)
        return null;
      // An unparsable first line leaves worldId at 0, which LoadWorld rejects, so null is
      // returned.
      Int32.TryParse(line[0], out worldId);

      World w = LoadWorld(gs, worldId);
      if (w == null)
      {        
        return null;
      }

      // A world with no zone stubs is returned unchanged.
      if (w.Zones == null)
      {        
        return w;
      }

      for (int j = 1; j < line.Length; j++)
      {        
        string originalline = line[j];
        string[] stringarray = originalline.Split(' ');
        // Lines with fewer than five tokens are skipped, including the empty line after the final
        // newline; extra tokens are ignored.
        if (stringarray.Length < 5)
          continue;

        int zoneId = -1;
        int xMin = 0;
        int yMin = 0;
        int xMax = 0;
        int yMax = 0;

        // TryParse sets its output to 0 on failure, so a bad token reads as 0, not the initial
        // value.
        Int32.TryParse(stringarray[0], out zoneId);
        Int32.TryParse(stringarray[1], out xMin);
        Int32.TryParse(stringarray[2], out yMin);
        Int32.TryParse(stringarray[3], out xMax);
        Int32.TryParse(stringarray[4], out yMax);

        ZoneStub z = w.GetZoneStub(zoneId);
        if (z == null)
          continue;

        // E.g. "5 10 0 10 50" has XMin equal to XMax, so zone 5 keeps its old bounds.
        if (xMin >= xMax || yMin >= yMax)
          continue;        

        z.XMin = xMin;
        z.YMin = yMin;
        z.XMax = xMax;
        z.YMax = yMax;
      }

      return w;
    }
  }
}
