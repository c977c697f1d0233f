/*
 * Projectile counterpart of the world-monster wrapper: it pairs a projectile data object with a
 * world-side object. Position and rotation pass to that object only when it is a StubWorldObject;
 * for any other object reads return zero and writes are dropped. Only X and Z pass through, so Y
 * always reads as 0. StartUpdates and StopUpdates are empty virtual hooks for subclasses.
 */
using System;

namespace Domain.Rpg {
    [Serializable]
    public class BaseWorldProjectile : IWorldProjectile {
        // members of IWorldProjectile
        public IProjectile DataObject { get; set; }
        public object WorldObject { get; set; }

        // members of IWorldArtObject
        public string ArtUrl { get; set; }

        // members of IWorldSimObject
        public DateTime LastUpdateTime { get; set; }
        public ProjectileGenData GenData { get; set; } // optional: if provided as an easy shortcut to generate values

        public float GetScale() {
            return 1f;
        }

        public BaseWorldProjectile() {
            // LastUpdateTime starts at the UTC moment of construction.
            LastUpdateTime = DateTime.UtcNow;
        }

        // interface functions:
        public virtual void StartUpdates(GameState gs) {
            // nothing here yet
        }
        public virtual void StopUpdates(GameState gs) {
            // nothing here yet
        }

        public virtual MyPointF GetPos() {
            MyPointF ret = new MyPointF(0f, 0f, 0f);
            StubWorldObject stub = WorldObject as StubWorldObject;
            if (stub != null) {
                ret.X = stub.X;
                ret.Z = stub.Z;
            }
            return ret;
        }
        /// <summary>
        /// A null position is ignored rather than clearing the stub's coordinates.
        /// </summary>
        public virtual void SetPos(MyPointF pos) {
            if (pos == null) return;
            StubWorldObject stub = WorldObject as StubWorldObject;
            if (stub == null) return;
            stub.X = pos.X;
            stub.Z = pos.Z;
        }

        public virtual float GetRot() {
            StubWorldObject stub = WorldObject as StubWorldObject;
            if (stub != null) {
                return stub.Rot;
            }
            return 0f;
        }
        public virtual void SetRot(float rot) {
            StubWorldObject stub = WorldObject as StubWorldObject;
            if (stub != null) {
                stub.Rot = rot;
            }
        }


    }

}
