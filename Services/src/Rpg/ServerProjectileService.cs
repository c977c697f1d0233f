/*
 * Runs projectiles on the server, where each projectile's world object is a plain StubWorldObject
 * holding position, rotation, speed and start point rather than loaded art. Incoming commands
 * drive it. AddProjectileComm validates the generation data, creates the projectile and schedules
 * a fallback DeleteProjectile command. MoveProjectileComm advances it, ProjectileHitMonsterComm
 * applies level-based damage, handles kills and spends one of its targets, and
 * DeleteProjectileComm removes it. Projectiles are found by id through FindProjectile, and
 * monsters through the IMonsterGenService taken from gs.fact.
 */
using System;
using Domain;
using Domain.Rpg;

namespace Services.Rpg
{
    public class ServerProjectileService : BaseProjectileService<BaseWorldProjectile,StubWorldObject,BaseProjectile>
    {
        /// <summary>
        /// Wraps pdata.ArtInstance in a BaseWorldProjectile, attaches the generation data and
        /// stores the wrapper on pdata.Wp. ArtInstance is reassigned to the same object, or to null
        /// if it wasn't a StubWorldObject.
        /// </summary>
        protected override void SetupWorldProjectile( GameState gs, FullProjectileGenData pdata )
        {
            if ( pdata == null )
                return;
            BaseWorldProjectile wp = new BaseWorldProjectile();
            wp.WorldObject = pdata.ArtInstance as StubWorldObject;
            wp.GenData = pdata.Pd;
            pdata.Wp = wp;
            pdata.ArtInstance = wp.WorldObject;
        }

        /// <summary>
        /// These three overrides have empty bodies in this class, so the SetActive call in
        /// SetInitialState has no effect here.
        /// </summary>
        protected override void SetActive( GameState gs, IWorldProjectile wp, bool active )
        {
        }
        protected override void DestroyWorldObject( GameState gs, StubWorldObject art )
        {
        }
        protected override void StartCleanupProcess( GameState gs )
        {
        }

        /// <summary>
        /// Places the stub at the generation data's X, Z and rotation, records that point as its
        /// start and sets its speed. Nothing changes if the spell, the attacker or the stub is
        /// missing.
        /// </summary>
        protected override void SetInitialState( GameState gs, IWorldProjectile wp, ProjectileGenData pd )
        {
            if ( gs == null || gs.fact == null || wp == null || pd == null )
                return;
            SpellType spell = pd.Spell;
            if ( spell == null )
                return;
            IMonsterGenService mgs = gs.fact.GetInstance<IMonsterGenService>();
            
            IWorldMonster target = mgs.FindMonster( gs, pd.TargetId );
            IMonster targetMonster = null;
            if ( target != null )
                targetMonster = target.DataObject;
            IWorldMonster attacker = mgs.FindMonster( gs, pd.AttackerId );
            if ( attacker == null )
                return;
            // Speed depends on the attacker's monster data, so the attacker lookup must succeed
            // before any state is written.
            float speed = spell.GetProjectileSpeed( gs, attacker.DataObject );
            
            float x = pd.X;
            float z = pd.Z;
            float rot = pd.Rot;
            SetActive( gs, wp, true );
            StubWorldObject obj = wp.WorldObject as StubWorldObject;
            if ( obj != null )
            {
                obj.X = x;
                obj.Z = z;
                obj.Rot = rot;
                obj.Speed = speed;
                obj.StartX = x;
                obj.StartZ = z;
            }
        }

        /// <summary>
        /// Uses a fresh StubWorldObject as the art instance in place of a loaded prototype, then
        /// passes pdata on to AfterLoadArtPrototype.
        /// </summary>
        protected override void LoadArtPrototype( GameState gs, FullProjectileGenData pdata )
        {
            if ( pdata == null )
                return;
            pdata.ArtInstance = new StubWorldObject();
            AfterLoadArtPrototype( gs, pdata );
        }

        public override void Create( GameState gs, FullProjectileGenData pdata )
        {
            InnerCreate( gs, pdata );
        }

        protected void CreateHandler( GameState gs, object obj )
        {
            if ( gs == null )
                return;

            IWorldProjectile pg = obj as IWorldProjectile;
            if ( pg == null )
                return;
        }


        /// <summary>
        /// Reads projectileid and monsterid from the command and runs a chain of lookups. Each
        /// failed lookup returns a non-Ok Result with a message, before any combat state changes.
        /// </summary>
        public Result ProjectileHitMonsterComm( GameState gs, Command comm )
        {
            if ( gs == null || gs.fact == null || comm == null )
                return new Result( "Bad PHit data", false );
            string projId = comm.GetVar( "projectileid" );
            string targetId = comm.GetVar( "monsterid" );

            MonsterService monserv = gs.fact.GetInstance<MonsterService>();
            IWorldProjectile proj = FindProjectile( gs, projId );
            if ( proj == null ) 
                return new Result( "projectile doesn't exist", false );
            IMonsterGenService mgs = gs.fact.GetInstance<IMonsterGenService>();
            IWorldMonster m = mgs.FindMonster( gs, targetId );
            if ( m == null )
                return new Result( "monster not found", false );

            if ( proj.DataObject == null || m.DataObject == null )
                return new Result( "data objects were missing", false );
            if ( proj.DataObject.Attacker == null )
                return new Result( "projectile has no attacker", false );
            if ( proj.DataObject.Attacker.DataObject == null )
                return new Result( "projectile attacker has no data", false );
            IMonster attacker = proj.DataObject.Attacker.DataObject;
                
            string attackerId = proj.DataObject.Attacker.DataObject.Id;
            // Compares the attacker's Id with the monsterid string from the command, so a
            // projectile can't damage the monster that fired it.
            if ( attackerId == targetId )
                return new Result( "can't hit self", false );

            IMonster targetMonster = m.DataObject;
            if ( targetMonster == null )
                return new Result( "Couldn't hit missing monster", false );

            StubWorldObject targetObj = m.WorldObject as StubWorldObject;
            if ( targetObj == null )
                return new Result( "Target monster world object doesn't exist", false );

            // Combat starts on the target before damage, and a stub target also gets its last
            // combat action time stamped.
            monserv.StartCombat( gs, m, attacker.Id );
            StubWorldObject obj = m.WorldObject as StubWorldObject;
            if ( obj != null )
            {
                obj.LastCombatActionTime = System.DateTime.UtcNow;
            }
            // Damage defaults to 5 when there is no LevelData for the attacker's level. Otherwise
            // it is PlayerDamage when the attacker is an RpgCharacter and MobDamage when it isn't.
            // For example, a player attacker whose level entry has PlayerDamage 12 takes 12 from
            // the target's current health.
            long damage = 5;
            SpellType spell = proj.DataObject.Spell;
            LevelData ldata = gs.data.Get<LevelData>( attacker.Level ); 
            if ( ldata != null )
            {
                RpgCharacter targetChar = attacker as RpgCharacter;
                if ( targetChar != null )
                {
                    damage = ldata.PlayerDamage; 
                }
                else
                {
                    damage = ldata.MobDamage; 
                }
            }
            // Health is lowered by adding the negated damage, and a result below 1 counts as a
            // kill.
            targetMonster.AddStat( gs, StatType.Health, SV.Curr, -damage );
            if ( targetMonster.GetStat( StatType.Health, SV.Curr ) < 1 )
            {
                // A non-player target goes through OnKillMonster and is then destroyed by the
                // monster generation service. A player target goes through OnKillPlayer and keeps
                // its world monster. Either way, attacks on the target are stopped.
                RpgCharacter rc = m.DataObject as RpgCharacter;
                if ( rc == null )
                {
                    monserv.OnKillMonster( gs, proj.DataObject.Attacker.DataObject, m.DataObject );
                    mgs.Destroy( gs, m );
                }
                else
                {
                    monserv.OnKillPlayer( gs, m, attacker );
                }
                monserv.StopAttacking( gs, targetId );
            }

            // decrement # targets
            proj.DataObject.NumTargetsLeft -= 1;
            // A projectile with NumTargetsLeft 2 survives its first hit at 1 and is destroyed on
            // the next at 0. The final hit returns Ok without data, while earlier hits return
            // "projectileid monsterid" as Data.
            if ( proj.DataObject.NumTargetsLeft < 1 )
            {
                Destroy( gs, proj );
                return new Result { Ok = true };
            }

            return new Result { Ok = true, Data = projId + " " + targetId };
        }

        /// <summary>
        /// Builds a projectile from the ProjectileGenData carried in comm.Data. It needs a spell, a
        /// known attacker and a non-empty id, and rejects an id that already exists, so a repeated
        /// add fails instead of creating a duplicate.
        /// </summary>
        public Result AddProjectileComm( GameState gs, Command comm )
        {
            if ( gs == null || gs.fact == null || comm == null )
                return new Result( "missing data", false );
            ProjectileGenData pd = comm.Data as ProjectileGenData;
            if ( pd == null || pd.Spell == null )
                return new Result( "Couldn't find projectile gen data!", false );
            
            IMonsterGenService mgs = gs.fact.GetInstance<IMonsterGenService>();
            IWorldMonster attacker = mgs.FindMonster( gs, pd.AttackerId );
            if ( attacker == null )
                return new Result( "No attacker", false );
            StubWorldObject obj = attacker.WorldObject as StubWorldObject;
            
            if ( String.IsNullOrEmpty( pd.Id ) )
                return new Result( "No id sent", false );

            IMonster attackMonster = attacker.DataObject;
            RpgCharacter attackChar = attackMonster as RpgCharacter;

            if ( FindProjectile( gs, pd.Id ) != null )
                return new Result( "Already created", false );
            // Only attackers that are RpgCharacters with a stub world object get their last combat
            // action time stamped here.
            if ( obj != null && attackChar != null )
            {
                obj.LastCombatActionTime = System.DateTime.UtcNow;
            }
            FullProjectileGenData pdata = new FullProjectileGenData();
            pdata.Pd = pd;
            Create( gs, pdata );
            
            if ( pd.Spell != null )
            {
                // Falls back to 0.1 seconds when the attacker has no data object.
                float moveTime = 0.1f;
                if ( attacker != null )
                {
                    IMonster m = attacker.DataObject;
                    if ( m != null )
                    {
                        moveTime = pd.Spell.GetProjectileTime( gs, m );
                    }
                }
                
                if ( gs.room != null )
                {
                    Command dpcomm = new Command { Name = "DeleteProjectile" };
                    dpcomm.SetVar( "projectileid", pd.Id );
                    // The delay in milliseconds is the flight time plus 300, truncated to int. A
                    // 0.1 s flight gives 400 ms and a 1.5 s flight gives 1800 ms, so the
                    // projectile is removed even if no hit or delete arrives.
                    gs.room.AddCommand( gs, "ServerClientId", dpcomm, (int)(moveTime * 1000.0f + 300.0f) ); //delete after a while, just in case.
                }
            }

            // The original generation data is returned as Data under the name AddProjectile.
            return new Result { Name = "AddProjectile", Ok = true, Data = (object)pd };
        }

        /// <summary>
        /// Destroys the projectile named by projectileid and returns that id as Data. An unknown id
        /// yields a non-Ok Result.
        /// </summary>
        public Result DeleteProjectileComm( GameState gs, Command comm )
        {
            if ( gs == null || gs.fact == null || comm == null )
                return new Result( "Missing DP data", false );
            string projId = comm.GetVar( "projectileid" );
            IWorldProjectile wp = FindProjectile( gs, projId );
            if ( wp == null )
                return new Result( "no such projectile", false );
            Destroy( gs, wp );
            return new Result { Ok = true, Data = projId };
        }

        public Result MoveProjectileComm( GameState gs, Command comm )
        {
            if ( gs == null || gs.fact == null || comm == null )
                return new Result( "Bad input data", false );

            string projId = comm.GetVar( "projectileid" );
            
            IWorldProjectile wp = FindProjectile( gs, projId );
            if ( wp == null )
                return new Result( "No monster", false );
            StubWorldObject obj = wp.WorldObject as StubWorldObject;
            if ( obj == null )
                return new Result( "No world object", false );
            IProjectile proj = wp.DataObject;
            if ( proj == null )
                return new Result( "No projectile data object", false );
            // InnerMoveProjectile produces the updated stub state, which is returned to the caller
            // as Data.
            StubWorldObject respData = InnerMoveProjectile( gs, wp, obj, proj );
            // With a room present, the incoming command is queued on it again for ServerClientId
            // after AIDelayMS. The move therefore keeps recurring until FindProjectile no longer
            // finds the projectile and the early failure stops the chain.
            if ( gs.room != null )
            {
                Command c = new Command();
                c.Name = "MoveProjectile";
                c.SetVar( "projectileid", projId );
                c.Data = respData;
                gs.room.AddCommand( gs, "ServerClientId", comm, AIDelayMS );
            }
            return new Result { Ok = true, Msg = projId, Data = respData };
        }
    }
}
