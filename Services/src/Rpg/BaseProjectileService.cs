/*
 * Keeps a room's live spell projectiles in the room's Projectiles list and handles creating,
 * finding, moving and destroying them, leaving art loading, world-object setup and activation to
 * derived classes. Creation starts in InnerCreate, which fills a FullProjectileGenData and ends by
 * calling LoadArtPrototype. AfterLoadArtPrototype continues once pdata.ArtInstance is set and
 * calls SetupWorldProjectile and then AfterCreateArt, which fills the data object, adds the
 * projectile to the room list and may queue an "AddProjectile" result for clients. Destroy removes
 * an entry by data-object id and releases its references and world object. CreateSnapshotList
 * advances each projectile by dead reckoning and copies its position into its GenData.
 */
using System;
using System.Collections.Generic;
using Common;
using Domain;
using Domain.Rpg;

namespace Services.Rpg {
    public abstract class BaseProjectileService<W, A, P> : IProjectileService where W : IWorldProjectile 
    where A: class where P : IProjectile, new() {
        public const int AIDelayMS = 1500;
        public static MyRandom dice = new MyRandom();
        /// <summary>
        /// Creates the room's list on first use, so callers get either null (no game state or not
        /// an RPG room) or the same live list that every other method here changes.
        /// </summary>
        public IList<IWorldProjectile> GetProjectiles(GameState gs) {
            if (gs == null) return null;
            IRpgGameRoom room = gs.room as IRpgGameRoom;
            if (room == null) return null;
            if (room.Projectiles == null) room.Projectiles = new List<IWorldProjectile>();
            return room.Projectiles;
        }
        /// <summary>
        /// Linear search by data-object id; the first match wins and entries without a data object
        /// are skipped.
        /// </summary>
        public IWorldProjectile FindProjectile(GameState gs, string pid) {
            if (string.IsNullOrEmpty(pid)) return null;
            IList<IWorldProjectile> pl = GetProjectiles(gs);
            if (pl == null) return null;
            for (int i = 0; i < pl.Count; i++) {
                IWorldProjectile iwa = pl[i];
                if (iwa.DataObject != null && iwa.DataObject.Id == pid) return iwa;
            }
            return null;
        }
        public void AddProjectile(GameState gs, IWorldProjectile wp) {
	        if (gs == null || wp == null) return;
	        IList<IWorldProjectile> pl = GetProjectiles(gs);
	        if (pl == null) return;
	    
	        pl.Add(wp);
        }
        /// <summary>
        /// Resolves attacker and target from their ids through the monster service and stops
        /// quietly when there is no attacker or no spell. A missing target is allowed and is stored
        /// as null.
        /// </summary>
        public void InnerCreate(GameState gs, FullProjectileGenData pdata) {
	        if (gs == null || gs.fact == null || pdata == null || pdata.Pd == null) {
		        return;
	        }

	        IMonsterGenService mgs = gs.fact.GetInstance<IMonsterGenService>();
	        pdata.Attacker = mgs.FindMonster(gs, pdata.Pd.AttackerId);
	        pdata.Target = mgs.FindMonster(gs, pdata.Pd.TargetId);
	        
	        if (pdata.Attacker == null) return;
	        if (pdata.Pd.Spell == null) {
		        return;
	        }
	        pdata.Id = pdata.Pd.Id;
	        // An empty id never matches here, because FindProjectile returns null for it, so such
	        // requests pass on and get a fresh GUID below.
	        if (FindProjectile(gs, pdata.Id) != null) {
		        // return without announcing it's a problem, as this is probably OK
		        return;
	        }
	        if (string.IsNullOrEmpty(pdata.Id)) pdata.Id = HashUtils.NewGuid();
	        StartCleanupProcess(gs);
	        pdata.ArtUrl = pdata.Pd.Spell.ArtUrl;
        
	        // A spell without an art URL stops here, after the cleanup process has already been
	        // started, so no world projectile is made.
	        if (string.IsNullOrEmpty(pdata.ArtUrl)) return;
	        
	        LoadArtPrototype(gs, pdata);
        }

        public abstract void Create(GameState gs, FullProjectileGenData pdata);
        
        protected abstract void SetupWorldProjectile(GameState gs, FullProjectileGenData pdata);
        
        protected abstract void LoadArtPrototype(GameState gs, FullProjectileGenData pdata);

        /// <summary>
        /// Requires pdata.ArtInstance. SetupWorldProjectile must set pdata.Wp, or creation ends
        /// without anything being added to the room.
        /// </summary>
        protected void AfterLoadArtPrototype(GameState gs, FullProjectileGenData pdata) {
	        if (gs == null || pdata == null || pdata.ArtInstance == null || pdata.Pd == null) {
		        return;
	        }
	        SetupWorldProjectile(gs, pdata);
	        if (pdata.Wp == null) return;
	        // The data object is the service's projectile type P, as the monster service makes its M.
	        if (pdata.Wp.DataObject == null) pdata.Wp.DataObject = new P();
	        pdata.Wp.ArtUrl = pdata.ArtUrl;
	        AfterCreateArt(gs, pdata);
        }
        
        protected void AfterCreateArt(GameState gs, FullProjectileGenData pdata) {
	        if (gs == null || pdata == null || pdata.Wp == null || pdata.Wp.DataObject == null) {
		        return;
	        }
	        // The id given or generated in InnerCreate becomes the data object's id, which
	        // FindProjectile and Destroy later match on.
	        pdata.Wp.DataObject.Id = pdata.Id;
	        IMonster target = null;
	        if (pdata.Target != null) target = pdata.Target.DataObject;
	        IWorldProjectile wp = pdata.Wp;
	        wp.DataObject.Attacker = pdata.Attacker;
	        wp.DataObject.Target = pdata.Target;
	        wp.DataObject.Spell = pdata.Pd.Spell;
	        wp.DataObject.SetWorldProjectile(wp);
	        wp.DataObject.Hits = new List<ISpellHit>();
	        // The lifetime is counted from now, in seconds, using the spell's projectile time for
	        // this attacker. For example, a time of 2.5 gives a DeleteTime 2.5 seconds after
	        // creation.
	        wp.DataObject.DeleteTime = DateTime.UtcNow.AddSeconds(pdata.Pd.Spell.GetProjectileTime(gs, pdata.Attacker.DataObject));
	        wp.DataObject.NumTargetsLeft = pdata.Pd.Spell.NumTargets;
	        IList<IWorldProjectile> pl = GetProjectiles(gs);
	        // The world projectile goes into the room list here, before SetInitialState and the
	        // optional handler run.
	        if (pl != null) pl.Add(wp);
        
	        SetInitialState(gs, wp, pdata.Pd);
	        if (pdata.Handler != null) {
		        pdata.Handler(gs, pdata);
	        }
	        // Clients are told only when the request asks for it and this game state is the
	        // server.
	        if (pdata.Pd.SendToClient && gs.IsServer) {
		        if (gs.rs != null) {
			        gs.rs.AddResult(new Result(){Ok = true, Name = "AddProjectile", Data = pdata.Pd});
		        }
	        }
        }
        
        protected abstract void SetInitialState(GameState gs, IWorldProjectile wp, ProjectileGenData pd);

        public virtual void DestroyAllActive(GameState gs) {
	        if (gs == null) return;
	        IRpgGameRoom room = gs.room as IRpgGameRoom;
	        if (room == null) return;
	        if (room.Projectiles == null) return;
	        IList<IWorldProjectile> pl = GetProjectiles(gs);
	        if (pl == null) return;
	        // Iterates over a copy because Destroy removes entries from the live list. Replacing
	        // the list afterwards also drops entries that Destroy left in place, such as those
	        // without a world object.
	        List<IWorldProjectile> copyList = new List<IWorldProjectile>(pl);
	        foreach (IWorldProjectile proj in copyList) {
		        Destroy(gs, proj);
	        }
	    
	        room.Projectiles = new List<IWorldProjectile>();
        }
        
        public virtual void Destroy(GameState gs, IWorldProjectile proj) {
	        // A projectile with no world object is left alone entirely: it is neither removed from
	        // the list nor released.
	        if (gs == null || proj == null || proj.WorldObject == null) return;
	    
	        string projectileId = "";
	        if (proj.DataObject != null) projectileId = proj.DataObject.Id;
	    
	        IList<IWorldProjectile> pl = GetProjectiles(gs);
	        if (pl != null && proj.DataObject != null && !string.IsNullOrEmpty(proj.DataObject.Id)) {
		        // Only the first entry with a matching id is removed. The break is needed because
		        // removing from the list inside foreach would throw on the next step, and entries
		        // without an id stay listed.
		        foreach (IWorldProjectile p in pl) {
			        if (p.DataObject != null && p.DataObject.Id == proj.DataObject.Id) {
				        pl.Remove(p);
				        break;
			        }
		        }
	        }
	        InnerDestroy(gs, proj);
        }
        
        protected abstract void DestroyWorldObject(GameState gs, A art);
        
        protected abstract void StartCleanupProcess(GameState gs);
        
        public void OnCleanupStep(GameState gs) {
            
        }
        
        protected void InnerDestroy(GameState gs, IWorldProjectile elem) {
	        if (elem == null) return;

            // References are released only when there is a data object. The world object goes to
            // DestroyWorldObject cast as A, which is null when it is a different type.
            if (elem.DataObject != null)
            {
                elem.DataObject.Attacker = null;
                elem.DataObject.Target = null;
                elem.DataObject.Spell = null;
                elem.ArtUrl = null;
                elem.DataObject.SetWorldProjectile(null);
                SetActive(gs, elem, false);
                DestroyWorldObject(gs, elem.WorldObject as A);
                elem.WorldObject = null;
            }
        }
        
        protected abstract void SetActive(GameState gs, IWorldProjectile wp, bool active);

        protected StubWorldObject InnerMoveProjectile(GameState gs, IWorldProjectile wp, StubWorldObject sw, IProjectile proj) {
            if (sw == null || wp == null || proj == null) return sw;
	        float init_speed = sw.Speed;
            float rotation = sw.Rot;
            float sx = sw.X;
            float sz = sw.Z;
            // Dead reckoning: elapsed seconds since the last update times the speed gives the
            // distance. Rot is in degrees, with X following cos and Z following negative sin. For
            // example, speed 10, Rot 90 and 0.5 seconds give a deltaX of about 0 and a deltaZ of
            // -5.
            double realDist = (DateTime.UtcNow - wp.LastUpdateTime).TotalSeconds;
            double deltaDist = realDist * init_speed;
            float deltaX = (float)(Math.Cos(rotation * Math.PI / 180) * deltaDist);
            float deltaZ = (float)(-Math.Sin(rotation * Math.PI / 180) * deltaDist);
            float pxNew = sx + deltaX;
            float pzNew = sz + deltaZ;
            IZoneGenService zgs = gs.fact.GetInstance<IZoneGenService>();
            float gridSize = zgs.GetZoneSize(gs);
            // Keeps the new position inside the square zone, from 0 to the zone size on both axes.
            pxNew = MathUtils.Clamp(0, pxNew, gridSize);
            pzNew = MathUtils.Clamp(0, pzNew, gridSize);
            float pxReal = pxNew;
            float pzReal = pzNew;
            float nx = pxReal + deltaX;
            float nz = pzReal + deltaZ;
            sw.Rot = rotation;
	        sw.Speed = init_speed;
            sw.X = pxReal;
            sw.Z = pzReal;
            // Resetting the timestamp makes the next call measure only the time since this move.
            wp.LastUpdateTime = DateTime.UtcNow;
            return sw;
        }
        
        /// <summary>
        /// Building a snapshot also moves every projectile, because each InnerMoveProjectile call
        /// updates the stub and LastUpdateTime. An empty list is returned when the room has no
        /// Items or Projectiles list.
        /// </summary>
        public IList<ProjectileGenData> CreateSnapshotList(GameState gs, Domain.ClientServer.IRoom roomIn) {
            IList<ProjectileGenData> rp = new List<ProjectileGenData>();
            IRpgGameRoom room = roomIn as IRpgGameRoom;
            if (room == null || room.Items == null || room.Projectiles == null) return rp;
        
            foreach (IWorldProjectile wp in room.Projectiles) {
                // Projectiles without GenData are left out and are not advanced.
                if (wp.GenData == null) continue;
                StubWorldObject sw = InnerMoveProjectile(gs, wp, wp.WorldObject as StubWorldObject, wp.DataObject);
                if (sw != null) {
                    wp.GenData.X = sw.X;
                    wp.GenData.Z = sw.Z;
	                    wp.GenData.Rot = sw.Rot;
                    if (wp.DataObject != null) {
                        wp.GenData.Spell = wp.DataObject.Spell;
                    }
                }
                rp.Add(wp.GenData);
                
            }
            return rp;
        }
        
    }
}
