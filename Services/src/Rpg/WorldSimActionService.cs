/*
 * Tracks world-sim actions per world and zone: finished actions are kept in WorldSimActionList
 * records stored in the Map repository and cached in the sim game state's actions dictionary. Each
 * new action goes to the handler registered for its action type. When that handler reports
 * success, the action is appended to the cached list for its world and zone.
 */
using System;
using System.Collections.Generic;
using Domain;
using Domain.Rpg;
using Common;
using Services.Rpg.WorldSim;

namespace Services.Rpg {
    public class WorldSimActionService : IService
    {
        /// <summary>
        /// Built once, on first use, by the reflection service. It stays null, and the build is
        /// retried, while no factory is available.
        /// </summary>
        private IDictionary<object, IWorldSimActionHandler> _handlers = null;
        
        public WorldSimActionList LoadCompletedActionsList(GameState gs, int worldId, int zoneId) {
            string id = WorldSimActionList.GetId(worldId, zoneId);
            return LoadCompletedActionsList(gs, id);
        }
        
        public WorldSimActionList LoadCompletedActionsList(GameState gs, string id) {
            if (string.IsNullOrEmpty(id) || gs == null || gs.repoFact == null) return null;
            IRepository<WorldSimActionList> rsa = gs.repoFact.SpecificFind<WorldSimActionList>(RepositoryCategory.Map, null);
            return rsa.Load(id);
        }
        public bool SaveCompletedActionsList(GameState gs, WorldSimActionList sal) {
            if (gs == null || gs.repoFact == null || sal == null) return false;
            IRepository<WorldSimActionList> rsa = gs.repoFact.SpecificFind<WorldSimActionList>(RepositoryCategory.Map, null);
            return rsa.Save(sal);
        }
        public void CleanCompletedActionsList(GameState gs, WorldSimActionList sal) {
            if (gs == null || sal == null || sal.Data == null) return;
            IList<WorldSimAction> actions = new List<WorldSimAction>();
            foreach (WorldSimAction action in sal.Data) {
                // Actions older than seven days are dropped. The list is rebuilt rather than
                // edited in place.
                if (action.ActionTime < DateTime.UtcNow.AddDays(-7)) continue;
                actions.Add(action);
            }
            sal.Data = actions;
        }
        
        
        public void ProcessNewActions(WorldSimGameState gs, IList<WorldSimAction> actions) {
            if (!WorldSimService.OkWorldSimGameState(gs)) return;
            RpgGameData rpgData = gs.data as RpgGameData;
            if (rpgData == null) {
                return;
            }
            foreach (WorldSimAction action in actions) {
                ProcessNewAction(gs, action);
            }
        }
        protected IWorldSimActionHandler GetHandler(GameState gs, int worldSimActionType) {
	        if (_handlers == null) {
		        if (gs != null && gs.fact != null) {
			        ReflectionService rs = gs.fact.GetInstance<ReflectionService>();
			        _handlers = rs.SetupDictionary<IWorldSimActionHandler>();
		        }
	        }
		
	        // Action types without a registered handler get null, and their actions are skipped
	        // without being recorded.
	        if (_handlers != null && _handlers.ContainsKey(worldSimActionType)) {
		        return _handlers[worldSimActionType];
	        }
		
	        return null;
        }
        protected void ProcessNewAction(WorldSimGameState gs, WorldSimAction act) {
            if (gs == null || act == null) return;
	        IWorldSimActionHandler handler = GetHandler(gs, act.WorldSimActionTypeId);
	        if (handler == null) {
		        return;
	        }
	        // Only successful actions are recorded, and only in memory. Saving is done separately
	        // through SaveCompletedActionsList.
	        if (handler.HandleAction(gs, act)) {
					
		        WorldSimActionList sal = GetCompletedActions(gs, act.WorldId, act.ZoneId);
		        if (sal != null) {
			        sal.AddAction(act);
		        }
	        }
        }
        
        public WorldSimActionList GetCompletedActions(WorldSimGameState gs, int worldId, int zoneId) {
            if (gs == null) return null;
            // Returns the cached list if there is one, otherwise loads it from the repository.
            // When nothing is stored, it makes an empty list marked IsDirty.
            if (gs.actions == null) gs.actions = new Dictionary<string, WorldSimActionList>();
            string id = WorldSimActionList.GetId(worldId, zoneId);
            if (gs.actions.ContainsKey(id)) {
                return gs.actions[id];
            }
            
	        WorldSimActionList sal = LoadCompletedActionsList(gs, id);
            if (sal == null) {
                sal = new WorldSimActionList();
	            sal.WorldId = worldId;
	            sal.ZoneId = zoneId;
	            sal.Id = id;
	            sal.IsDirty = true;
                gs.actions[id] = sal;
            }
            gs.actions[id] = sal;
            return sal;
        }
        
        
    }
}
