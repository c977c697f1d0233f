/*
 * Runs an RPG game room on top of SpecificGameRoom, holding the room's monsters, player
 * characters, projectiles and items. SetupRoom fills the passed game state with the owner, world
 * and zone, and reports problems through FailedToSetup instead of throwing. AddMonster fills
 * Monsters and PlayerMonsters. FixResultsForClient folds many per-monster stat and movement
 * results into one result each before they go out. AfterProcessing saves players that have pending
 * update commands.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Common;
using Domain;
using Domain.Rpg;
using Domain.ClientServer;
using Services.Rpg;
using Services.ClientServer;
using System.Linq;

namespace Services.Rpg.ClientServer
{
public class RpgGameRoom<U, C, G> : SpecificGameRoom<U, C, G>, IRpgGameRoom
    where U : RpgUser
    where C : RpgCharacter, new()
    where G : IStringId, new()
{
	/// <summary>
	/// Keyed by the monster data object's Id; AddMonster keeps the first entry for an Id.
	/// </summary>
	public IDictionary<string, IWorldMonster> Monsters { get; set; }
    public IList<IWorldProjectile> Projectiles { get; set; }
    public IList<IWorldItem> Items { get; set; }
    public int NextMonsterId { get; set; }
    public IList<IWorldMonster> PlayerMonsters { get; set; }
    /// <summary>
    /// Only the constructor sets this to false; SetupRoom sets it to true on any early exit.
    /// </summary>
    public bool FailedToSetup { get; set; }

	public RpgGameRoom()
	{
		Monsters = new Dictionary<string, IWorldMonster>();
		Projectiles = new List<IWorldProjectile>();
		Items = new List<IWorldItem>();
		PlayerMonsters = new List<IWorldMonster>();
		NextMonsterId = 0;
		NextMonsterId = 1;
		FailedToSetup = false;
	}
	
	/// <summary>
	/// Input with no game state, no data object or an empty Id is dropped silently, and an Id
	/// already present leaves the existing monster in place, so this method never replaces an
	/// entry.
	/// </summary>
	public void AddMonster(GameState gs, IWorldMonster iwm)
	{
		if (gs == null || iwm == null || iwm.DataObject == null || string.IsNullOrEmpty(iwm.DataObject.Id)) return;
		if (Monsters == null) Monsters = new Dictionary<string, IWorldMonster>();
		if (Monsters.ContainsKey(iwm.DataObject.Id))
        {
            // already have it
            // so we are probably waiting for them to destroy it (or it will just disappear?)
            return;
        }
		Monsters[iwm.DataObject.Id] = iwm;
		
		// keep track of players too
        RpgCharacter pc = iwm.DataObject as RpgCharacter;
        // The linear scan by Id keeps PlayerMonsters free of duplicates even if it was filled
        // elsewhere through its public setter.
        if (pc != null)
        {
        	if (PlayerMonsters == null) PlayerMonsters = new List<IWorldMonster>();
        	
        	// make sure there are not any duplicates
        	bool foundIt = false;
        	foreach (IWorldMonster search in PlayerMonsters)
        	{
        		if (search.DataObject != null && search.DataObject.Id == iwm.DataObject.Id)
        		{
        			foundIt = true;
        			break;
        		}
        	}
        	if (!foundIt)
        	{
        		PlayerMonsters.Add(iwm);
        	}
        }
	}
	
	// combine stat updates and movement updates
	public override IList<Result> FixResultsForClient(GameState gs, IList<Result> results)
    {
		// Output order is one combined stat result, then one combined movement result, then every
		// other result in its original order, so stat and movement results move ahead of whatever
		// preceded them.
		if (results == null || results.Count < 1) return results;
		
		int startCount = results.Count;
		
		List<Result> newResults = new List<Result>();
		List<Result> movementUpdates = new List<Result>();
		List<Result> statUpdates = new List<Result>();
		List<Result> otherUpdates = new List<Result>();
		foreach (Result res in results)
		{
			// A MoveMonster whose Msg equals MonsterService.NoSendMoveUpdateId is dropped and
			// reaches no client.
			if (res.Name == "MoveMonster")
			{
				if (res.Msg != MonsterService.NoSendMoveUpdateId)
				{
					movementUpdates.Add(res);
				}
			}
			else if (res.Name == "UpdateOneMonsterStat")
			{
				statUpdates.Add(res);
			}
			else
			{
				otherUpdates.Add(res);
			}
		}
		
		// for stat updates, we want to combine them based on which monster they live on
		if (statUpdates.Count > 0)
		{
			// Example: stat results for m1 with type 2, m1 with type 2 again, and m2 with type 5
			// become one result with a line for m1 holding only the later type-2 stat and a line
			// for m2.
			Result combined = this.CombineStatUpdates(statUpdates);
			// CombineStatUpdates puts the stats in Msg (read there by UpdateManyMonsterStatsHandler),
			// and only when there are any.
			if (combined != null && combined.Msg != null)
			{
				newResults.Add(combined);
			}
		}
        
		// for movement updates, we want to combine them into one result
		if (movementUpdates.Count > 0)
		{
			// A MoveMonster is skipped when its Msg is empty or no StubWorldObject is found in its
			// extra data or its Data, and if none remain no MoveMonsters result is emitted.
			Result mov = new Result(){ Ok=true, Name="MoveMonsters" };
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < movementUpdates.Count; i++)
			{
				Result currMU = movementUpdates[i];
				if (string.IsNullOrEmpty(currMU.Msg))
                {
                    continue;
                }
				
				StubWorldObject swo = currMU.GetExtraData() as StubWorldObject;
				if (swo == null)
				{
					swo = currMU.Data as StubWorldObject;
				}
				if (swo == null) continue;
				swo.ConvertToString(currMU.Msg, sb);
			}
			if (sb.Length > 0)
			{
				mov.Msg = sb.ToString();
				newResults.Add(mov);
			}
		}
		
		for (int i = 0; i < otherUpdates.Count; i++)
		{
			newResults.Add(otherUpdates[i]);
		}
		return newResults;
	}
	
	/// <summary>
	/// Each input's Msg is a monster id and its Data a Stat; stats are grouped per monster and
	/// StatTypeId, a later stat of a type replacing an earlier one. The result is never null, but
	/// its Msg stays null when nothing passed the filters.
	/// </summary>
	protected Result CombineStatUpdates(IList<Result> statUpdates)
	{
		Result toRet = new Result(){ Ok=true, Name="UpdateManyMonsterStats" };
		
		Dictionary<string, Dictionary<int, Stat>> monsters = new Dictionary<string, Dictionary<int, Stat>>();
		Stat stat = null;
		Dictionary<int, Stat> statDict = null;
		foreach (Result res in statUpdates)
		{
			if (res.Name != "UpdateOneMonsterStat" || string.IsNullOrEmpty(res.Msg)) continue;
			stat = res.Data as Stat;
			if (stat == null) continue;
			

			if (monsters.ContainsKey(res.Msg))
			{
				statDict = monsters[res.Msg];
			}
			else
			{
				statDict = new Dictionary<int, Stat>();
				monsters[res.Msg] = statDict;
			}
			
			statDict[stat.StatTypeId] = stat;
		}
		
		StringBuilder sb = new StringBuilder();
		foreach (string monsterId in monsters.Keys)
		{
			Dictionary<int, Stat> stats = monsters[monsterId];
			if (stats.Keys.Count < 1) continue;
			
			// One line per monster: id, then each stat as type id, base, scale and current value,
			// all space-separated, ending in a newline, e.g. m1 2 10 1 8 3 5 1 5.
			sb.Append(monsterId);
			sb.Append(" ");

			
			// Starts false and turns true after the first stat, so the separating space goes
			// before every stat but the first.
			bool isFirst = false;
			foreach (int statentype in stats.Keys)
			{
				Stat currS = stats[statentype];
				if (isFirst) sb.Append(" ");
				
				sb.Append(currS.StatTypeId);
				sb.Append(" ");
				sb.Append(currS.Base);
				sb.Append(" ");
				sb.Append(currS.Scale);
				sb.Append(" ");
				sb.Append(currS.Curr);
				isFirst = true;
			}
			sb.Append("\n");
		}
		
		if (sb.Length > 0)
		{
			toRet.Msg = sb.ToString();
		}
		return toRet;
	}
	
	/// <summary>
	/// Copies Players under PlayersLock and walks the copy outside the lock, so SaveClient runs
	/// without holding it. Emptying UpdateCommands after the save keeps the next pass from saving
	/// the same commands again.
	/// </summary>
	protected override void AfterProcessing(GameState _gs)
    {
        if (_gs == null || Players == null) return;
        
        IList<GameState> tempPlayers = null;
        lock (PlayersLock)
        {
        	tempPlayers = new List<GameState>(Players);
        }
        
        foreach (GameState gs in tempPlayers)
        {
        	RpgCharacter pc = gs.ch as RpgCharacter;
            if (pc == null)
            {
                continue;
            }
        
        	if (pc.UpdateCommands != null && pc.UpdateCommands.Count > 0)
	        {
	        	SaveClient(pc.Id);
	            pc.UpdateCommands = new List<Command>();
	        }
        }
    }
	
	/// <summary>
	/// Removes the client's GameState from Players under the lock, destroys the monster with the
	/// client's id through the room's own gameState, then calls the base class; the monster step
	/// runs even when no player was found.
	/// </summary>
	public override void RemoveClient(string clientId)
    {
		GameState gs = FindPlayer(clientId);
		if (gs != null)
		{
			lock (PlayersLock)
	        {
	            if (Players.Contains(gs))
	            {
	                Players.Remove(gs);
	            }
	        }
		}
		
		// have to find the monster for this client
		if (gameState != null && gameState.fact != null)
        {
			IMonsterGenService mgenServ = gameState.fact.GetInstance<IMonsterGenService>();
			
            IWorldMonster mon = mgenServ.FindMonster(gameState, clientId);
            if (mon != null)
            {
				// this removes him from the game state, so that
				// other players will not see him
				mgenServ.Destroy(gameState, mon);
            }
        }
		
		base.RemoveClient(clientId);
    }
    
    public override void SetupRoom(GameState gs, IDictionary<string, string> args)
    {
        if (gs == null || gs.data == null || gs.fact == null ||
            gs.repoFact == null || gs.settings == null)
        {
            this.FailedToSetup = true;
            return;
        }
    
    	IWorldService wServ = gs.fact.GetInstance<IWorldService>();
        IZoneGenService zGenService = gs.fact.GetInstance<IZoneGenService>();
        int worldId = 1;
        int zoneId = 1;
        
        // these values have to be passed in
        string worldIdStr = "";
        string zoneIdStr = "";
        
        if (args != null)
        {
            if (args.ContainsKey("worldid")) worldIdStr = args["worldid"];
            if (args.ContainsKey("zoneid")) zoneIdStr = args["zoneid"];
        }
            
        // TryParse writes 0 when the text is empty or not a number, so a missing worldid or zoneid
        // becomes 0, not the 1 set above.
        int.TryParse(worldIdStr, out worldId);
        int.TryParse(zoneIdStr, out zoneId);
        
        if (gs.user == null || gs.ch == null)
        {
        	if (args != null && args.ContainsKey("ownerid"))
        	{
        		// load the user or character
        		string ownerId = args["ownerid"];
        		if (ownerId != null) 
        		{
        			// An x after the first character splits off the user id, e.g. 12x3 loads user
        			// 12; the character loads with the whole owner id either way, and both loads
        			// replace what gs held.
        			if (ownerId.IndexOf("x") > 0)
        			{
        				string userId = ownerId.Substring(0, ownerId.IndexOf("x"));
        				IUserService uServ = gs.fact.GetInstance<IUserService>();
        				gs.user = uServ.Load(userId, gs.repoFact);
        			}
        			ICharacterService cServ = gs.fact.GetInstance<ICharacterService>();
        			gs.ch = cServ.Load(ownerId, gs.repoFact);
        		}
        	}
        }
        
        World w = wServ.GetWorld(gs, worldId);
        if (w == null)
        {
            this.FailedToSetup = true;
            return;
        }
        IZoneService zServ = gs.fact.GetInstance<IZoneService>();
        Zone z = zServ.GetZone(gs, worldId, zoneId);
        if (z == null)
        {
            this.FailedToSetup = true;
            return;
        }

		// Fresh zone-gen data, world and zone are stored on the game state before InstantiateZone
		// is called.
		gs.zd = new ZoneGenData();

		gs.world = w;
        gs.zone = z;
        zGenService.InstantiateZone(gs, worldId, zoneId);
    }
}
}
