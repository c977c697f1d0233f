/*
 * Shared rule base for Combinat pieces. It allows split, combine, upgrade and delete by default
 * and uses neutral multipliers. Its stat formulas (move count, movement speed, max health, damage)
 * start from game-wide base data, add the owning team's AI data, and scale by piece level.
 * GetAvailableMoves expands one ring per speed step through BoardService and respects occupancy,
 * while GetReachablePositions asks BoardService once for the whole radius. IsAvailableMove and
 * IsReachablePosition scan those lists, and AddHealth clamps changes against GetMaxHealth.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Domain;
using Domain.Combinat;

namespace Services.Combinat
{
	/// <summary>
	/// Subclasses must supply piece type and conversion cost; MoveType defaults to Army, so
	/// isFlying is false unless a subclass returns Air.
	/// </summary>
	public abstract class BaseCombinatPieceHelper : ICombinatPieceHelper
	{
		public abstract int GetPieceType ();

		public abstract int GetConvertMoveCost ();
		
		public virtual bool CanBeSplit (CombinatPiece piece, CombinatGame game, GameState gs)
		{
			return true;
		}

		public virtual bool CanBeCombined (CombinatPiece piece, CombinatGame game, GameState gs)
		{
			return true;
		}

		public virtual bool CanBeUpgraded (CombinatPiece piece, CombinatGame game, GameState gs)
		{
			return true;
		}

		public virtual bool CanBeDeleted (CombinatPiece piece, CombinatGame game, GameState gs)
		{
			return true;
		}
		
		public virtual double OnAttackUpgradeMultiplier (CombinatPiece piece, CombinatGame game, GameState gs)
        {
            return 1;
        }

        /// <summary>
        /// A null piece shows "0" instead of failing.
        /// </summary>
        public virtual string GetDisplayLevel (CombinatPiece piece)
        {
            if (piece != null) {
                return piece.Level.ToString ();
            }
            return "0";
        }

        public virtual double RetaliateDamageMultiplier (CombinatPiece piece, CombinatGame game, GameState gs)
        {
            return 1;
        }
        
        /// <summary>
        /// This flag changes occupancy rules in GetAvailableMoves and is also passed to every
        /// BoardService adjacency query.
        /// </summary>
        public bool isFlying ()
        {
            return MoveType () == GameMovement.Air;
        }
		
		/// <summary>
		/// Breadth-first search. useLocs holds squares the piece may pass through, seeded with its
		/// own square, and okMoves collects legal destinations. Each of the speed rounds takes
		/// neighbours of every square in useLocs, so earlier squares are re-scanned, and the result
		/// is the union over all rounds. It returns empty on null inputs, a missing factory or
		/// non-Combinat game data.
		/// </summary>
		public IList<Loc> GetAvailableMoves (CombinatPiece piece, CombinatGame game, GameState gs)
		{
			IList<Loc> ret = new List<Loc> ();
			
			IList<Loc> okMoves = new List<Loc> ();
			
			IList<Loc> useLocs = new List<Loc> ();
			
			if (piece == null || game == null || gs == null || gs.fact == null) {
				return ret;
			}

			CombinatGameData data = gs.data as CombinatGameData;
			
			if (data == null) {
				return ret;
			}
			
			BoardService bs = gs.fact.GetInstance<BoardService> ();

			// A speed of 0 skips the loop, so the piece gets no moves.
			int speed = GetMovementSpeed (piece, game, gs);

			useLocs.Add (new Loc (piece.X, piece.Y));

			for (int m = 1; m <= speed; m++)
			{
				IList<Loc> curLocs = new List<Loc> ();
				IList<Loc> curOkMoves = new List<Loc> ();
				
				for (int i = 0; i < useLocs.Count; i++) {
					Loc sLoc = useLocs[i];
					
					IList<Loc> locs = bs.GetAdjacentSpaces (game, sLoc.X, sLoc.Y, 1, isFlying (), game.GridType);

					for (int l = 0; l < locs.Count; l++) {
						Loc loc = locs[l];
						
						BasePiece p = game.GetPieceAt (loc.X, loc.Y);
						
						// Empty squares are both destinations and pass-through; for flyers
						// occupied squares are pass-through too. Ground pieces pass through
						// friendly squares without stopping, and enemy squares are only attack
						// targets that block further travel.
						if (isFlying () || p == null) {
							// A flyer may land on an enemy square only while it has moves left.
							if (p == null || (piece.MovesRemaining > 0 && p.TeamId != piece.TeamId)) {
								curOkMoves.Add (loc);
							}

							curLocs.Add (loc);
						}
						else if (p.TeamId == piece.TeamId)
						{
							curLocs.Add (loc);
						}
						else if (p.TeamId != piece.TeamId && piece.MovesRemaining > 0)
						{
							curOkMoves.Add (loc);
						}
					}
				}
				
				// Merging after the whole round is scanned keeps rounds one step apart. For
				// example, at speed 2 a ground piece beside a friend reaches empty squares beyond
				// that friend in round 2, but never stops on the friend.
				for (int i = 0; i < curLocs.Count; i++)
				{
					if (!useLocs.Contains (curLocs[i])) {
						useLocs.Add (curLocs[i]);
					}
				}
				
				for (int i = 0; i < curOkMoves.Count; i++)
				{
					if (!okMoves.Contains (curOkMoves[i])) {
						okMoves.Add (curOkMoves[i]);
					}
				}
			}
			
			return okMoves;
		}
		
		/// <summary>
		/// Ignores occupancy, unlike GetAvailableMoves: it returns whatever BoardService reports
		/// within speed steps of the piece.
		/// </summary>
		public IList<Loc> GetReachablePositions (CombinatPiece piece, CombinatGame game, GameState gs)
		{
			IList<Loc> ret = new List<Loc> ();
			
			if (piece == null || game == null || gs == null || gs.fact == null) {
				return ret;
			}
			
			int speed = GetMovementSpeed (piece, game, gs);
			
			BoardService bs = gs.fact.GetInstance<BoardService> ();
			
			ret = bs.GetAdjacentSpaces (game, piece.X, piece.Y, speed, isFlying (), game.GridType);
			
			return ret;
		}
		
		/// <summary>
		/// Returns true for an empty target (piece2 null) or an enemy target. It returns false for
		/// a friendly target or a null mover.
		/// </summary>
		public bool CanMovePieceToPiece (CombinatPiece piece, CombinatPiece piece2)
		{
			if (piece == null) {
				return false;
			}
			
			if (piece2 == null) {
				return true;
			}
			
			if (piece.TeamId != piece2.TeamId) {
				return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// The full move search is rerun on every call.
		/// </summary>
		public bool IsAvailableMove (CombinatPiece piece, CombinatGame game, GameState gs, int x, int y)
		{
			IList<Loc> locs = GetAvailableMoves (piece, game, gs);
			
			if (locs == null) {
				return false;
			}
			
			foreach (Loc l in locs) {
				if (l.X == x && l.Y == y) {
					return true;
				}
			}
			
			return false;
		}
		
		public bool IsReachablePosition (CombinatPiece piece, CombinatGame game, GameState gs, int x, int y)
		{
			IList<Loc> locs = GetReachablePositions (piece, game, gs);
			
			if (locs == null) {
				return false;
			}
			
			foreach (Loc l in locs) {
				if (l.X == x && l.Y == y) {
					return true;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Pieces with health below 1 are not revived, and a negative amount deals damage. The
		/// result is clamped to 0..GetMaxHealth: for example, health 90, max 100 and amount 20 give
		/// 110, clamped to 100.
		/// </summary>
		public void AddHealth (CombinatPiece piece, CombinatGame game, GameState gs, int amount)
		{
			if (piece == null) {
				return;
			}
			
			if (piece.CurrHealth < 1) {
				return;
			}
			
			piece.CurrHealth += amount;

			int maxHealth = GetMaxHealth (piece, game, gs);
			
			if (piece.CurrHealth < 1) piece.CurrHealth = 0;
			if (piece.CurrHealth > maxHealth)
			{
				piece.CurrHealth = maxHealth;
			}
		}

		/// <summary>
		/// Moves = base MaxPieceMoves (1 without base data) + AI MaxPieceMoves + Level × (base + AI
		/// multipliers), truncated. For example, 1 + 0 + 3 × 0.5 = 2.5 gives 2. It returns 0 on
		/// null inputs or a non-Combinat game, but 1 when game data is missing.
		/// </summary>
		public virtual int GetMoveCount (CombinatPiece pieceIn, BaseGame gameIn, GameState gs)
		{
			CombinatPiece piece = pieceIn;
			CombinatGame game = gameIn as CombinatGame;

			if (piece == null || gs == null || game == null) {
				return 0;
			}
			
			double ret = 1;
			
			CombinatGameData data = gs.data as CombinatGameData;
			
			if (data == null) {
				return 1;
			}
			
			CombinatBaseData bd = data.GetData (game.BaseDataId);

			CombinatTeam ct = game.GetTeamById (piece.TeamId) as CombinatTeam;
			
			CombinatAI ai = null;
			
			if (ct != null) ai = data.Get<CombinatAI> (ct.AIId);

			if (bd != null)
			{
				ret = bd.MaxPieceMoves;
			}

			if (ai != null)
			{
				ret += ai.MaxPieceMoves;
			}

			double mult = 0;
			
			if (bd != null) mult += bd.MaxPieceMovesMult;
			if (ai != null) mult += ai.MaxPieceMovesMult;

			ret += piece.Level * mult;
			
			return (int) ret;
		}

		/// <summary>
		/// Speed = base PieceStartMoveDistance (1 without base data) + AI's value + Level ×
		/// combined multiplier, floored at 0. For example, 2 + 0 + (int)(3 × 0.4) = 3.
		/// </summary>
		public virtual int GetMovementSpeed (CombinatPiece piece, CombinatGame game, GameState gs)
		{
			int ret = 0;
			
			if (piece == null || game == null || gs == null) {
				return ret;
			}
			
			CombinatGameData data = gs.data as CombinatGameData;
			
			if (data == null) {
				return ret;
			}
			
			CombinatService svc = gs.fact.GetInstance<CombinatService> ();
			
			CombinatBaseData bd = svc.GetBaseData (gs, game);
			
			CombinatAI ai = svc.GetTeamAI (gs, game, piece.TeamId);
			
			ret = 1;
			
			if (bd != null) {
				ret = bd.PieceStartMoveDistance;
			}
			
			if (ai != null) ret += ai.PieceStartMoveDistance;
			
			double mult = 0;
			
			if (bd != null) mult = bd.PieceMoveDistanceMult;
			if (ai != null) mult += ai.PieceMoveDistanceMult;
			
			// Only the level term is truncated, separately from the flat distances.
			ret += (int) (piece.Level * mult);
			
			if (ret < 0) ret = 0;
			
			return ret;
		}

		public virtual string GetName ()
		{
			return "Army";
		}

		/// <summary>
		/// Start health comes from game data, is floored at 10 and is scaled by 1 + the combined
		/// bonus multipliers. For example, 100 with multipliers 0.25 and 0 gives 125. It returns
		/// 100 when state or Combinat data is missing.
		/// </summary>
		public virtual int GetStartHealth (CombinatBaseData bd, CombinatAI ai, GameState gs)
        {
            int ret = 100;
            
            if (gs == null) {
                return ret;
            }
            
            CombinatGameData data = gs.data as CombinatGameData;
            
            if (data == null) {
                return ret;
            }
			
            ret = data.StartHealth;
            
            if (ret < 10) ret = 10;
            
            double mult = 0;
            
            if (bd != null) mult += bd.StartHealthBonusMult;
            if (ai != null) mult += ai.StartHealthBonusMult;
            
            ret = (int) (ret * (1 + mult));
            
            return ret;
        }
        
        /// <summary>
        /// Sums the base and AI per-level factors, or 0 with neither. A 0 factor makes GetMaxHealth
        /// return 0 for pieces above level 1.
        /// </summary>
        public virtual double GetHealthLevelMult (CombinatBaseData bd, CombinatAI ai, GameState gs)
        {
            double ret = 0;
            
            if (bd != null) ret += bd.HealthLevelMult;
            if (ai != null) ret += ai.HealthLevelMult;
            
            return ret;
        }

        /// <summary>
        /// Start health is multiplied by the level factor once per level above 1, then by 1 +
        /// (Upgrades / upgradesToLevelUp) × (factor − 1). For example, 100 × 1.5 × 1.5 = 225 at
        /// Level 3, and 2 of 4 upgrades gives 225 × 1.25 = 281. It returns 101 on missing inputs.
        /// </summary>
        public virtual int GetMaxHealth (CombinatPiece piece, CombinatGame game, GameState gs)
        {
            int ret = 101;
            
            if (piece == null || game == null || gs == null) {
                return ret;
            }
            
            CombinatGameData data = gs.data as CombinatGameData;
            
            if (data == null) {
                return ret;
            }
            
            CombinatService svc = gs.fact.GetInstance<CombinatService> ();
            
            CombinatBaseData bd = svc.GetBaseData (gs, game);
            
            CombinatAI ai = svc.GetTeamAI (gs, game, piece.TeamId);
            
            double dret = GetStartHealth (bd, ai, gs);
            
            double baseMult = GetHealthLevelMult (bd, ai, gs);
            
            // At Level 1 or below no factor is applied.
            for (int l = 2; l <= piece.Level; l++)
            {
                dret *= baseMult;
            }
            
            int upgradesToLevelUp = svc.GetUpgradesToLevelUp (gs, game, piece.TeamId);
            
            // The floor at 4 also keeps the division below away from zero.
            if (upgradesToLevelUp < 4) upgradesToLevelUp = 4;
            
            // The 1.0d makes the division floating-point, so partial upgrades count instead of
            // rounding down to 0.
            dret *= 1 + ((double) (1.0d * piece.Upgrades / upgradesToLevelUp) * (baseMult - 1));
            
            return (int) dret;
        }
        
        public virtual int GetDefenseRadius (CombinatPiece piece, CombinatGame game, GameState gs, GameMovement moveType)
        {
            return 0;
        }

		/// <summary>
		/// Same shape as GetStartHealth but uses the damage fields.
		/// </summary>
		public virtual int GetStartDamage (CombinatBaseData bd, CombinatAI ai, GameState gs)
        {
            int ret = 100;
            
            if (gs == null) {
                return ret;
            }
            
            CombinatGameData data = gs.data as CombinatGameData;
            
            if (data == null) {
                return ret;
            }
			
            ret = data.StartDamage;
            
            if (ret < 10) ret = 10;
            
            double mult = 0;
            
            if (bd != null) mult += bd.StartDamageBonusMult;
            if (ai != null) mult += ai.StartDamageBonusMult;
            
            ret = (int) (ret * (1 + mult));
            
            return ret;
        }

        public virtual double GetDamageLevelMult (CombinatBaseData bd, CombinatAI ai, GameState gs)
        {
            double ret = 0;
            
            if (bd != null) ret += bd.DamageLevelMult;
            if (ai != null) ret += ai.DamageLevelMult;
            
            return ret;
        }

        /// <summary>
        /// Same formula as GetMaxHealth using the damage fields; targetMovement is not read here.
        /// It takes upgrades per level from base data (4 without it, floored at 4) and returns 31
        /// on missing inputs.
        /// </summary>
        public virtual int GetDamage (CombinatPiece piece, CombinatGame game, GameState gs, GameMovement targetMovement)
        {
            int ret = 31;
            
            if (piece == null || game == null || gs == null) {
                return ret;
            }
            
            CombinatGameData data = gs.data as CombinatGameData;
            
            if (data == null) {
                return ret;
            }
            
            CombinatService svc = gs.fact.GetInstance<CombinatService> ();
			
            CombinatBaseData bd = svc.GetBaseData (gs, game);
            
            CombinatAI ai = svc.GetTeamAI (gs, game, piece.TeamId);
            
            double dret = GetStartDamage (bd, ai, gs);
            
            double baseMult = GetDamageLevelMult (bd, ai, gs);
            
            for (int l = 2; l <= piece.Level; l++)
            {
                dret *= baseMult;
            }
            
            int upgradesToLevelUp = 4;
            
            if (bd != null) upgradesToLevelUp = bd.UpgradesForLevelUp;
            
            if (upgradesToLevelUp < 4) upgradesToLevelUp = 4;
            
            dret *= 1 + ((double) (1.0d * piece.Upgrades / upgradesToLevelUp) * (baseMult - 1));
            
            return (int) dret;
        }
        
        /// <summary>
        /// Subclasses return Air to make isFlying true.
        /// </summary>
        public virtual GameMovement MoveType ()
        {
            return GameMovement.Army;
        }
	}
}
