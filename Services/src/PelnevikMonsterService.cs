/*
 * Moves monsters across a zone one update at a time. InnerMoveMonster turns the monster toward a
 * target monster or ground position, takes a speed from GetCurrentMoveSpeed, and advances it along
 * its heading by the elapsed time. The new position is clamped inside the zone border and checked
 * against wall hills and spawn distance, which decide the next heading. The result is written back
 * into the shared StubWorldObject, which carries speed, target and combat state between calls, and
 * a copy of the position is returned.
 */
using System;
using Domain;
using Domain.Rpg;
using Common;
using Services.Rpg;

public class PelnevikMonsterService : MonsterService {
	/// <summary>
	/// Separate random source used only for the per-tick heading jitter, so that jitter does not
	/// consume draws from the dice passed in.
	/// </summary>
	MyRandom moveDelayRand = new MyRandom();

	/// <summary>
	/// Treats sw.CurrSpeed as a random walk that persists between calls: each call adds a step in
	/// [-MoveSpeed, +MoveSpeed] and clamps it to [slowMove, 6×MoveSpeed]. For example, with
	/// MoveSpeed 2, CurrSpeed 5 and a draw of 0.75, the step is (1.5-1)×2=1, giving 6, which stays
	/// inside [0, 12].
	/// </summary>
	protected override float GetCurrentMoveSpeed(GameState gs, MyRandom dice, StubWorldObject sw, IMonster monster) {
		// With any argument missing it returns a fixed small speed instead of throwing.
		if (gs == null || dice == null || monster == null || sw == null) return 0.05f;

		float cm = sw.CurrSpeed;
		float slowMove = monster.MoveSpeed * 0.0f;
		float fastMove = monster.MoveSpeed * 6.0f;

		if (cm == 0) {
			cm = slowMove + (float)((fastMove - slowMove) * dice.NextDouble());
		}

		if (dice.NextDouble() < 0.0) {
			sw.CurrSpeed = 0.0f;
		} else {
			sw.CurrSpeed = MathUtils.Clamp(slowMove, sw.CurrSpeed + (float)(2 * dice.NextDouble() - 1) * monster.MoveSpeed, fastMove);
		}
		return sw.CurrSpeed;
	}

	public override void SetVisibilityDistances(GameState gs) {
		MonsterVisibilityDistance = 150;
		// Move messages reach twice as far as visibility, 300 units.
		MaxMoveMessageDistance = MonsterVisibilityDistance * 2;
	}

	public override StubWorldObject InnerMoveMonster(GameState gs, IWorldMonster wm, StubWorldObject sw, IMonster monster, bool combatMove = false) {
		if (gs == null || gs.zd == null || wm == null || sw == null || monster == null) return null;

		bool startTurn=false;


		// Monsters whose Id contains "C" are not moved here, and the caller gets null.
		if ((monster.Id != null) && (monster.Id.IndexOf("C") >= 0)) {
			return null;
		} else {

			// This runs before target handling, so the return point is steered toward in this same
			// tick.
			if ((!sw.InCombat()) && sw.StartedCombat) { // This is done to send the monster back to where it started moving
				sw.TargetX = sw.CombatStartX;
				sw.TargetZ = sw.CombatStartZ;
				sw.TargetId = "";
				sw.LastCombatActionTime = DateTime.UtcNow.AddSeconds(-10);
				sw.HaveTargetPos = true;
			}

			// Scales the base speed; it is set to 0 when the monster is within 3 units of its
			// target monster, which stops it there.
			float healthPainTarMult = 1.0f;

			if (!String.IsNullOrEmpty(sw.TargetId)) {
				// We have a target
				startTurn = TurnTowardTarget(gs, wm, sw.TargetId);
				IMonsterGenService mService = gs.fact.GetInstance<IMonsterGenService>();
				IWorldMonster cwm = mService.FindMonster(gs, sw.TargetId);
				if (cwm != null) {
					StubWorldObject cswo = cwm.WorldObject as StubWorldObject;
					if (cswo != null) {
						float mX = cswo.X;
						float mZ = cswo.Z;

						float mDX = sw.X - mX;
						float mDZ = sw.Z - mZ;

						float mDD = (float)Math.Sqrt(mDX * mDX + mDZ * mDZ);

						float mMoveSpeed = 5.0f;
						float speedTooClose = 3.0f;

						float moveSpeedRatio = speedTooClose / mMoveSpeed;

						if (mDD < speedTooClose) {
							// Close enough to target, stop moving
							healthPainTarMult = 0.0f;
						}
					}
				}
			}
		
			// do we have a target?
			if (!startTurn && sw.HaveTargetPos) {
				// This is a position on hte ground to move to
				startTurn = TurnTowardPosition(gs, wm, sw.TargetX, sw.TargetZ);
			}
			
			// If the game data is not RpgGameData, wanderTypeId stays 3.
			RpgGameData data = gs.data as RpgGameData;

			int wanderTypeId = 3; // do not wander
			if (data != null) {
				MonsterType mt = data.Get<MonsterType>(monster.MonsterTypeId);
				if (mt != null) {
					wanderTypeId = 3;
					if (wanderTypeId == 0) {
						JobType jt = data.Get<JobType>(monster.JobTypeId);
						if (jt != null) {
							wanderTypeId = jt.MonsterWanderTypeId;
						}
					}

					if ((!startTurn) && (wanderTypeId == (int)MonsterWanderType.ExploreDoesNotWander)) {
						StubWorldObject second = new StubWorldObject();
						second.X = sw.X;
						second.Z = sw.Z;
						second.Rot = sw.Rot;
						second.Speed = 0.0f;
						// LastUpdateTime is refreshed even when standing still, so the next tick's
						// elapsed time does not include the idle period.
						wm.LastUpdateTime = DateTime.UtcNow;
						return second;
					}
				}
			}

			float moveSpeed = GetCurrentMoveSpeed(gs, dice, sw, monster);

			// Base speed 0.20 scaled by the current/nominal speed ratio; with MoveSpeed 2 and
			// current speed 6, this gives 0.20×3=0.6.
			float monsterSpeedX = 0.20f * healthPainTarMult;

			if (moveSpeed > 0.0f && monster.MoveSpeed > 0.0f) {
				monsterSpeedX *= moveSpeed / monster.MoveSpeed;
			}

			float turnSpeed = 1.0f;
			float moveSpeedMult = 4.0f;

			// While turning toward a target (startTurn true) the speed is multiplied by 4,
			// otherwise by 1.
			float instSpeed = monsterSpeedX * (startTurn ? moveSpeedMult : turnSpeed);

			sw.Rot += (float)MathUtils.FloatRange(-5.0, 5.0, moveDelayRand);

			float rot = sw.Rot;

			float dPosX = sw.X;
			float dPosZ = sw.Z;

			float mTargetX = 0.0f;
			float mTargetZ = 0.0f;

			// Elapsed real seconds since the last update; the first update uses 0.01 s, so an old
			// LastUpdateTime cannot cause a large jump.
			double ticksSinceMove = (DateTime.UtcNow - wm.LastUpdateTime).TotalSeconds;
			if (!sw.EverUpdated) {
				ticksSinceMove = .01f;
				sw.EverUpdated = true;
			}
			// Step length = seconds × instSpeed × moveSpeed; for example, 0.5 × 0.6 × 6 = 1.8
			// units.
			double dPos = ticksSinceMove * instSpeed * moveSpeed;

			float moveSpeedX = (float)(Math.Cos(rot * Math.PI / 180.0) * dPos);
			float moveSpeedZ = (float)(Math.Sin(rot * Math.PI / 180.0) * dPos);

			bool hitEdge = false;
			if (sw.HaveTargetPos) {
				float dDistX = dPosX - sw.TargetX;
				float dDistZ = dPosZ - sw.TargetZ;
				float dist = (float)Math.Sqrt(dDistX*dDistX + dDistZ*dDistZ);

				float dMove = (float)Math.Sqrt(moveSpeedZ*moveSpeedZ + moveSpeedX*moveSpeedX);

				if (dist < 0.1f) {
					rot = ClearTargetRotation(sw);
					if (wanderTypeId != (int)MonsterWanderType.ExploreDoesNotWander) {
						instSpeed = monsterSpeedX * turnSpeed;
					} else {
						instSpeed = 0.0f;
					}

				} else {
					// A step that would overshoot is scaled down by dist/dMove so it lands on the
					// target; with dist 1 and dMove 4, every component is multiplied by 0.25.
					if (dMove > 0.0f && dMove > dist) {
						float moveRatio = dist / dMove;
						instSpeed *= moveRatio;
						moveSpeedZ *= moveRatio;
						moveSpeedX *= moveRatio;
					}
				}
			}

			float newXMove = dPosX + moveSpeedZ;
			float newZMove = dPosZ + moveSpeedX;

			IZoneGenService zService = gs.fact.GetInstance<IZoneGenService>();
			float zoneSize = zService.GetZoneSize(gs);
			int hillWidth = zService.GetWallHillWidth(gs);

			if (!startTurn) {
				// The border margin is a fraction of the zone size; with size 1000,
				// ZoneEdgePercent 0.05 and hillWidth 20, the margin is 0.07, so positions are
				// clamped to [70, 930].
				float totBorderPos = gs.zd.ZoneEdgePercent+(1.0f*hillWidth)/(float)zService.GetZoneSize(gs);
				float ppNewXMove = newXMove; float ppNewZMove = newZMove;
				newXMove = MathUtils.Clamp(totBorderPos*zoneSize,	newXMove, zoneSize - totBorderPos*zoneSize);
				newZMove = MathUtils.Clamp(totBorderPos*zoneSize, newZMove, zoneSize - totBorderPos*zoneSize);
				if (ppNewXMove != newXMove || ppNewZMove != newZMove) {
					hitEdge = true;
				}
				

				// The clamped position becomes the next target position, so later ticks keep
				// steering toward it.
				sw.TargetX = newXMove;
				sw.TargetZ = newZMove;
			}

			mTargetX = newXMove;
			mTargetZ = newZMove;

			#region Keep monsters outside of wall hills
			if (!startTurn) {

				bool foundCollision = false;

				float wallSegmentHalt = 1.00f*hillWidth;
				// Being closer than 1.05×hillWidth to the wall polyline counts as a collision,
				// which keeps the current heading.
				float wallDist = GeomUtils.DistanceFromPointToPolyLine<WallSegment>(gs.zone.WallSegments, newXMove, newZMove);
				if (wallDist < wallSegmentHalt * 1.05f) {
					foundCollision = true;
				}

				// For wander types 0 and 1, going more than 25 units from the spawn point counts
				// as a collision and turns the monster back toward spawn.
				if (wanderTypeId == 0 || wanderTypeId == 1) {
					float maxSpawnDist = 0.0f;
					float distFromSpawn = (float)Math.Sqrt((mTargetX - sw.StartX) * (mTargetX - sw.StartX) + (mTargetZ - sw.StartZ) * (mTargetZ - sw.StartZ));
					if (distFromSpawn > maxSpawnDist && distFromSpawn > 25.0f) {
						foundCollision = true;
						if (TurnTowardPosition(gs, wm, sw.StartX, sw.StartZ)) {
							rot = sw.Rot;
						}
					}
				}

				// With no collision, hitting the border reverses the heading. Otherwise a new
				// random heading is picked when rot is exactly 0 or dice.Next() mod 5 equals 2.
				if (!foundCollision) {
					if (hitEdge) {
						rot += 180;
					} else if (rot == 0.0d || dice.Next() % 5 == 2) {
						rot = (float)(dice.NextDouble() * 360.0d);
					}
				}

			}
			#endregion

			sw.Rot = rot;
			sw.Speed = instSpeed;
			sw.X = newXMove;
			sw.Z = newZMove;
			wm.LastUpdateTime = DateTime.UtcNow;
			// The returned object is a separate snapshot holding only speed, rotation and
			// position, without sw's target and combat fields.
			StubWorldObject first = new StubWorldObject();
			first.Speed = sw.Speed;
			first.Rot = sw.Rot;
			first.X = sw.X;
			first.Z = sw.Z;
			return first;
			
		}
	}
}
