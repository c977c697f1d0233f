/*
 * Links a monster's data object to a world-side object and supplies defaults for naming, animation
 * and position. Position and rotation are read and written only when WorldObject is a
 * StubWorldObject; otherwise reads return zero and writes are ignored. PlayAnimation animates
 * nothing itself: it queues a "PlayAnimation" result on the game state's result sink for the
 * monster's id. StartUpdates and StopUpdates are empty virtual hooks.
 */
using System;

namespace Domain.Rpg {
    [Serializable]
    public class BaseWorldMonster : IWorldMonster {
        // members of IWorldMonster
        public IMonster DataObject { get; set; }
        public object WorldObject { get; set; }

        // members of IWorldArtObject
        public string ArtUrl { get; set; }

        // members of IWorldSimObject
        public DateTime LastUpdateTime { get; set; }
        public MonsterGenData GenData { get; set; } // optional: if provided as an easy shortcut to generate values

        public float GetScale() {
            return 1f;
        }

        public BaseWorldMonster() {
            LastUpdateTime = DateTime.UtcNow;
        }

        // interface functions:

        public string GetName(GameState gs) {
            // Falls back to "Monster" whenever a link is missing. A set Name wins; otherwise
            // monster type "Orc" with job "Archer" gives "Orc Archer", and an unknown job gives
            // just "Orc".
            if (DataObject == null) return "Monster";
            else if (!string.IsNullOrEmpty(DataObject.Name)) return DataObject.Name;
            else if (gs == null) return "Monster";
            else {
                RpgGameData gd = gs.data as RpgGameData;
                if (gd == null) return "Monster";
                else {
                    MonsterType mt = gd.Get<MonsterType>(DataObject.MonsterTypeId);
                    if (mt == null) return "Monster";
                    else {
                        JobType jt = gd.Get<JobType>(DataObject.JobTypeId);
                        if (jt != null) {
                            return mt.Name + " " + jt.Name;
                        }
                        else return mt.Name;
                    }
                }
            }
        }

        public virtual void PlayAnimation(GameState gs, string animation, string wrapMode = "Once", float animSpeed = 1f, string prereqAnim = "", bool forceOnClient = false) {
            // A request without a monster id, an animation name or a result sink is dropped.
            if (DataObject == null || string.IsNullOrEmpty(DataObject.Id)) return;
            if (string.IsNullOrEmpty(animation)) return;
            if (gs == null || gs.rs == null) return;
            // Any wrap mode other than "Loop" becomes "Once".
            if (wrapMode != "Loop") {
                wrapMode = "Once";
            }
            if (animSpeed <= 0f) {
                return;
            }
            // The fields are space-separated: ("Attack", "Loop", 1.5, false, "") gives "Attack
            // Loop 1.5 False " with a trailing space left by the empty prereqAnim.
            string dataStr = animation + " " + wrapMode + " " + animSpeed + " " + forceOnClient.ToString() + " " + prereqAnim;
            Result result = new Result { Ok = true, Name = "PlayAnimation", Msg = DataObject.Id, Data = dataStr };
            gs.rs.AddResult(result);
        }
        public virtual void StartUpdates(GameState gs) {
            // nothing here yet
        }
        public virtual void StopUpdates(GameState gs) {
            // nothing here yet
        }

        /// <summary>
        /// Only X and Z come from the stub, so Y is always 0.
        /// </summary>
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
        /// Ignores pos.Y; does nothing for a null position or a world object that is not a stub.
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
        /// <summary>
        /// Rotation is dropped silently when the world object is not a stub.
        /// </summary>
        public virtual void SetRot(float rot) {
            StubWorldObject stub = WorldObject as StubWorldObject;
            if (stub != null) {
                stub.Rot = rot;
            }
        }



    }

}
