/*
 * Runs server-side monster generation using plain StubWorldObject data holders in place of scene
 * objects. LoadArtInstance puts a fresh stub on the generation data and passes it to
 * AfterLoadArtInstance. SetupWorldMonster then wraps that stub and the MonsterGenData in a
 * BaseWorldMonster, which it stores back on the same data. Positions change only in
 * SetInitialState and UpdateWorldObject, while the visibility, cleanup, placement, activation and
 * finalization hooks do nothing. DeleteMonsterComm removes a monster named by a command.
 */
using Domain;
using Domain.Rpg;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime;
using Domain.ClientServer;

namespace Services.Rpg
{
    public class ServerMonsterGenService : BaseMonsterGenService<BaseWorldMonster, StubWorldObject, BaseMonster>
    {
        protected override void SetupWorldMonster(GameState gs, FullMonsterGenData fmd)
        {
            if (fmd == null)
                return;

            BaseWorldMonster ibwm = new BaseWorldMonster();
            // The as-cast leaves WorldObject null when ArtInstance is not a StubWorldObject.
            ibwm.WorldObject = fmd.ArtInstance as StubWorldObject;
            ibwm.GenData = fmd.Md;

            fmd.Wm = ibwm;
        }

        protected override void LoadArtInstance(GameState gs, FullMonsterGenData fmd)
        {
            if (fmd == null)
                return;

            fmd.ArtInstance = new StubWorldObject();

            AfterLoadArtInstance(gs, fmd);
        }

        protected override void SetActive(GameState gs, IWorldMonster wm, bool active)
        {
        }

        protected override void DestroyWorldObject(GameState gs, StubWorldObject art)
        {

        }

        protected override void StartCleanupProcess(GameState gs)
        {

        }

        public override void FinalizeMonster(GameState gs, IWorldMonster comp)
        {
        }

        public override void ForcePlaceMonsters(GameState gs, IRoom room)
        {
        }

        protected override void SetInitialState(GameState gs, IWorldMonster wm, float x, float y, float rotDegrees)
        {
            if (gs == null || wm == null || wm.WorldObject == null)
                return;
            var sw = wm.WorldObject as StubWorldObject;
            if (sw == null)
                return;

            //Set the initial state (position, rotation) from the generator data
            sw.X = x;
            // The generator's y is stored as Z, and StartX/StartZ keep the spawn point beside the
            // current position.
            sw.Z = y;
            sw.Rot = rotDegrees;
            sw.StartX = x;
            sw.StartZ = y;
        }

        public override void CullVisibilityNear(GameState gs, float x, float z, float maxDistance = 100, int maxChanges = 20)
        {
        }

        public override void Create(GameState gs, MonsterGenData md, GameStateObjectDelegate handler)
        {
            InnerCreate(gs, md, handler);
        }

        public override void UpdateWorldObject(GameState gs, IWorldMonster wm, StubWorldObject sw, bool forceMove = false)
        {
            if (gs == null || wm == null || sw == null)
                return;
            var comp = wm.WorldObject as StubWorldObject;
            if (comp == null)
                return;

            // Copies speed, rotation and X/Z from the incoming stub onto the monster's own stub;
            // forceMove is not read.
            comp.Speed = sw.Speed;
            comp.Rot = sw.Rot;

            comp.X = sw.X;
            comp.Z = sw.Z;
            
        }

        public Result DeleteMonsterComm(GameState gs, Command comm)
        {
            if (gs == null || gs.fact == null || comm == null)
                return new Result("Missing DM data", false);

            // The monsterid variable goes to FindMonster as given, and on success the same id is
            // returned in Data.
            string mid = comm.GetVar("monsterid");
            var m = FindMonster(gs, mid);
            if(m == null)
                return new Result("no such monster", false);

            Destroy(gs, m);
            return new Result() { Ok = true, Data = mid};
        }
    }
}
