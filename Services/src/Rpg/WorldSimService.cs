/*
 * Runs one world-simulation tick. ExecuteWorldSimTick reloads game data, LoadWorlds builds the
 * FullWorld list from the world stubs, the log service supplies queued player actions, and
 * UpdateWorlds applies them before updating creatures, vegetation and factions, in that order.
 * SaveWorlds then writes worlds, zone lists and dirty action lists back. These steps share state
 * through the WorldSimGameState's worlds and actions fields, which LoadWorlds must set up before
 * OkWorldSimGameState will pass.
 */
using System.Collections.Generic;
using Domain;
using Domain.Rpg;
using Common;
using Services.Rpg.WorldSim;

namespace Services.Rpg
{
  public class WorldSimService : IService
  {    
    public string WorldSimQueueName = "WorldSimQueue";
    public float FactionMemberKillStrengthValue = 0.0001f;

    /// <summary>
    /// Each update step checks this first; game data must be RpgGameData, and the worlds and
    /// actions collections must exist, which LoadWorlds ensures.
    /// </summary>
    public static bool OkWorldSimGameState(WorldSimGameState gs)
    {
      if (gs == null || gs.fact == null || gs.repoFact == null || gs.settings == null ||
        gs.data == null)
        return false;

      RpgGameData data = gs.data as RpgGameData;
      if (data == null)
        return false;
      
      if (gs.worlds == null || gs.actions == null)
        return false;

      return true;
    }

    public void LoadWorlds(GameState gsIn)
    {
      WorldSimGameState gs = gsIn as WorldSimGameState;
      if (gs == null)
        return;

      if (gs.worlds == null)
        gs.worlds = new List<FullWorld>();

      RpgGameData data = gs.data as RpgGameData;
      if (data == null)
        return;
      if (data.WorldStubs == null)
        return;

      // The actions dictionary is created only if missing, so it carries over between ticks.
      if (gs.actions == null)
        gs.actions = new Dictionary<string,WorldSimActionList>();

      IWorldService worldService = gs.fact.GetInstance<IWorldService>();      
      IZoneService zoneService = gs.fact.GetInstance<IZoneService>();
      WorldSimActionService actionService = gs.fact.GetInstance<WorldSimActionService>();

      // The list is replaced on each full run; if game data or world stubs are missing, the method
      // returns earlier and the previous list stays.
      gs.worlds = new List<FullWorld>();

      foreach (WorldStub stub in data.WorldStubs)
      {
        World w = worldService.LoadWorld(gs, stub.Id);
        if (w == null)
        {
          continue;
        }

        ZoneList zones = zoneService.LoadZoneList(gs, stub.Id);
          
        // Worlds that fail to load or have no zone list are skipped, so they are neither updated
        // nor saved this tick.
        if (zones == null || zones.Data == null)
        {
          continue;
        }


        FullWorld fw = new FullWorld();
        fw.world = w;
        fw.zones = zones;

        gs.worlds.Add(fw);
      }      
    }


    public void SaveWorlds(GameState gsIn)
    {
      WorldSimGameState gs = gsIn as WorldSimGameState;
      if (gs == null)
        return;

      if (gs.worlds == null)
        gs.worlds = new List<FullWorld>();

      RpgGameData data = gs.data as RpgGameData;
      if (data == null)
        return;
      IWorldService worldService = gs.fact.GetInstance<IWorldService>();
      IZoneService zoneService = gs.fact.GetInstance<IZoneService>();
      WorldSimActionService actionService = gs.fact.GetInstance<WorldSimActionService>();

      if (gs.worlds != null)
      {
        foreach (FullWorld fw in gs.worlds)
        {
          if (fw.world != null)
          {
            World w = worldService.LoadWorld(gs, fw.world.Id);
            // If the stored world was saved after the in-memory copy, both the world and its zone
            // list are skipped so the newer stored data is not overwritten.
            if (w != null && w.LastSaveTime > fw.world.LastSaveTime)
            {
              continue;
            }

            worldService.SaveWorld(gs, fw.world);

            if (fw.zones != null)
            {
              ZoneList zl = zoneService.LoadZoneList(gs, fw.world.Id);
              // The zone list is checked separately; because it is the last step, this continue
              // only skips the zone list save.
              if (zl != null && zl.LastSaveTime  > fw.zones.LastSaveTime)
              {
                continue;
              }

              zoneService.SaveZoneList(gs, fw.zones);
            }
          }
        }
      }

      // Next, save actions
      if (gs.actions != null)
      {
        foreach (string location in gs.actions.Keys)
        {
          WorldSimActionList alist = gs.actions[location];
          if (alist.IsDirty)
          {
            // The flag is cleared before the save, and only lists marked dirty are written.
            alist.IsDirty = false;
            actionService.SaveCompletedActionsList(gs, gs.actions[location]);
          }
        }
      }
    }

    public void ExecuteWorldSimTick(WorldSimGameState gs)
    {
      if (gs == null || gs.fact == null || gs.repoFact == null || gs.settings == null)
        return;

      IGameDataService gameDataService = gs.fact.GetInstance<IGameDataService>();      
      // Game data is fetched again on every tick, so world stubs added since the last tick are
      // picked up.
      gs.data = gameDataService.GetGameData(gs.fact, gs.repoFact, gs.settings, false);

      // First load.
      LoadWorlds(gs);

      // Next get the logged player actions and attemp to add them to the
      // local world maps.
      IList<WorldSimAction> actions = GetLatestPlayerActions(gs);

      // Update world
      UpdateWorlds(gs, actions);

      // Saving runs even when no actions arrived, since creature and plant updates may have
      // changed the worlds.
      SaveWorlds(gs);
    }

    protected IList<WorldSimAction> GetLatestPlayerActions(GameState gs)
    {
      if (gs == null || gs.fact == null || gs.repoFact == null)
      {
        return new List<WorldSimAction>();
      }
                  
      IWorldSimLogService logService = gs.fact.GetInstance<IWorldSimLogService>();
      
      return logService.GetNewActions(gs);
    }

    /// <summary>
    /// Update all worlds that contain the delta coordinates.
    /// </summary>
    protected void UpdateWorlds(WorldSimGameState gs, IList<WorldSimAction> actions)
    {
      // If the state check fails, none of the four steps run, including the processing of actions
      // already read from the queues.
      if (!OkWorldSimGameState(gs))
        return;

      // First, add any actions to the maps.
      ProcessActions(gs, actions);

      // Next update all creatures in each world
      UpdateCreatures(gs);      

      // Then update all plants in each world
      UpdateVegetation(gs);      

      // Then update all factions and their NPCs
      UpdateFactions(gs);
    }

    /// <summary>
    /// Some actions go to a given world (e.g. spawns happen in a particular world),
    /// and when a player action occurs, it happens within a world.
    /// </summary>
    protected void ProcessActions(WorldSimGameState gs, IList<WorldSimAction> actions)
    {
      if (gs == null || gs.fact == null)
      {
        return;
      }

      WorldSimActionService actionService = gs.fact.GetInstance<WorldSimActionService>();
      // WorldSimActionService decides which world and location each action applies to.
      actionService.ProcessNewActions(gs, actions);
    }

    protected void UpdateCreatures(WorldSimGameState gs)
    {
      // Load the creature service
      if (!OkWorldSimGameState(gs))
        return;

      RpgGameData data = gs.data as RpgGameData;
      if (data == null)
        return;

      // CreatureSimService walks the zones itself; this method only checks state and delegates.
      CreatureSimService creatureService = gs.fact.GetInstance<CreatureSimService>();
      
      // Update creatures in each zone      
      creatureService.Update(gs);
    }

    protected void UpdateVegetation(WorldSimGameState gs)
    {
      if (!OkWorldSimGameState(gs))
        return;      

      RpgGameData data = gs.data as RpgGameData;
      if (data == null)
        return;

      // Runs after creatures, so plant updates see this tick's creature changes.
      PlantSimService plantService = gs.fact.GetInstance<PlantSimService>();
      plantService.Update(gs);
    }

    protected void UpdateFactions(WorldSimGameState gs)
    {
      // Only checks state and game data; no faction update happens here yet.
      if (!OkWorldSimGameState(gs))
        return;

      RpgGameData data = gs.data as RpgGameData;
      if (data == null)
        return;
    }
  }
}
