/*
 * Plays a computer-controlled team's turn in a Combinat game. TakeTurn gets the turn's move budget
 * from CombinatService and calls MakeMove repeatedly while the same team stays current. Each
 * MakeMove counts pieces and uses the game seed to sometimes try placing a piece first; otherwise
 * it tries TryAttackPiece, then TryPlacePiece, and passes if neither works. The helpers each
 * re-check that the current team is an AI team, and they create an empty CurrentPieces list when
 * it is null.
 */
using System;
using Domain;
using Domain.Combinat;

namespace Services.Combinat
{
	public class CombinatAIService : IService
	{
		/// <summary> Makes a move for the AI on the CombinatGame object. </summary>
		public void TakeTurn(GameState gs, CombinatGame game)
		{
			if (Common.Params.GSBad (gs) || game == null)
				return;

			// Human-controlled teams are left alone, so calling this on a human turn changes
			// nothing.
			CombinatTeam currTeam = game.GetTeamById (game.CurrentTeam) as CombinatTeam;
			if (currTeam == null || !currTeam.AIPlayer)
				return;

			CombinatService combinatSvc = gs.fact.GetInstance<CombinatService>();

			int currentTeam = game.CurrentTeam;
			// The budget is stored on both the game and the team, because TryAttackPiece checks
			// the team's own MovesRemaining before each attack.
			game.MovesRemaining = combinatSvc.CalcMovesRemaining(gs, game, currentTeam);
			game.MovesTaken = 0;
			currTeam.MovesRemaining = game.MovesRemaining;

			// Caps the move loop at the starting budget, so a budget of 3 allows at most 3
			// MakeMove calls even if moves never run out.
			int maxits = game.MovesRemaining;
			int lastmovesremaining = 0;
			while (game.MovesRemaining > 0 && game.CurrentTeam == currentTeam && maxits-- > 0) {
				lastmovesremaining = game.MovesRemaining;
				MakeMove(gs, game);
				// If a move leaves the budget unchanged, calling again would likely repeat the
				// same result, so the loop stops.
				if (game.MovesRemaining == lastmovesremaining) {// failed to make move, so break.
					break;
				}
			}
			maxits = 0;
			// Passes away any moves left after the move loop. Starting from 0 with a
			// pre-increment, at most 29 passes are made.
			while (game.MovesRemaining > 0 && currentTeam == game.CurrentTeam && ++maxits < 30) {
				combinatSvc.PassMove (gs, game);
			}
		}

		/// <summary> Random move - tries to attack enemy piece, else tries to place a piece. </summary>
		public void MakeMove(GameState gs, CombinatGame game)
		{
			if (Common.Params.GSBad (gs) || game == null)
				return;

			CombinatService combinatSvc = gs.fact.GetInstance<CombinatService> ();
			// With no moves left, the game moves to its next phase instead of attempting a move.
			if (game.MovesRemaining < 1) {
				combinatSvc.NextPhase(gs, game);
				return;
			}
			int numMyPieces = 0;
			int numTheirPieces = 0;
			int currTeam = game.CurrentTeam;
			CombinatTeam currTeamObj = game.GetTeamById (currTeam) as CombinatTeam;
			if (currTeamObj == null || !currTeamObj.AIPlayer)
				return; // invalid state
			if (game.CurrentPieces == null)
				game.CurrentPieces = new System.Collections.Generic.List<BasePiece> ();
			for (int i = 0; i < game.CurrentPieces.Count; i++) {
				CombinatPiece cpc = game.CurrentPieces [i] as CombinatPiece;
				if (cpc.TeamId == currTeam) {
					++numMyPieces;
				} else {
					++numTheirPieces;
				}
			}
			if (game.Teams != null && game.Teams.Count > 1) {
				// Turns the count of all other teams' pieces into an average per opposing team,
				// using integer division: 7 pieces against 2 opponents gives 3.
				numTheirPieces /= game.Teams.Count - 1;
			}
			int rnd = combinatSvc.GetGameSeed (game, currTeam);
			// Only seeds divisible by 25 reach the placement-first branch, which needs at least
			// one enemy piece.
			if (numTheirPieces > 0 && rnd % 25 == 0) {
				// ai tries random piece-placement as well, but less often.
				// 4% chance.
				int denom = numTheirPieces * 3 / 2;
				if (denom < 1)
					denom = 1;
				// Placement is tried when own pieces are under half the per-opponent count, or
				// when the seed remainder is at most the own count. For example, 4 enemy pieces
				// give denom 6, and with 2 own pieces, remainders 0 to 2 qualify.
				if (numMyPieces < numTheirPieces / 2 || rnd % denom <= numMyPieces) {
					if (TryPlacePiece (gs, game))
						return;
				}
			}
			// The fallback order is attack, then place, then pass, so the AI always uses up a move
			// somehow.
			if (TryAttackPiece (gs, game))
				return;
			if (TryPlacePiece (gs, game))
				return;
			// ai passes move
			combinatSvc.PassMove(gs, game);
		}

		/// <summary> tries to attack an enemy piece </summary>
		/// <returns>true if able to attack.</returns>
		public bool TryAttackPiece(GameState gs, CombinatGame game) {
			if (Common.Params.GSBad (gs) || game == null)
				return false;
			CombinatTeam currTeamObj = game.GetTeamById (game.CurrentTeam) as CombinatTeam;
			if (currTeamObj == null || !currTeamObj.AIPlayer)
				return false;  // invalid state
			int currTeam = currTeamObj.Id;
			BoardService bs = gs.fact.GetInstance<BoardService> ();
			CombinatService combinatSvc = gs.fact.GetInstance<CombinatService> ();
			// aList holds this team's pieces that can still move, and eList holds every piece of
			// any other team.
			System.Collections.Generic.IList<CombinatPiece> aList = new System.Collections.Generic.List<CombinatPiece> ();
			System.Collections.Generic.IList<CombinatPiece> eList = new System.Collections.Generic.List<CombinatPiece> ();

			if (game.CurrentPieces == null)
				game.CurrentPieces = new System.Collections.Generic.List<BasePiece> ();
			for (int i = 0; i < game.CurrentPieces.Count; i++) {
				CombinatPiece cpc = game.CurrentPieces [i] as CombinatPiece;
				if (cpc.TeamId == game.CurrentTeam) {
					if (cpc.MovesRemaining > 0)
						aList.Add (cpc);
				} else {
					eList.Add (cpc);
				}
			}
			if (aList.Count < 1 || eList.Count < 1)
				return false;	// nothing to do
			// Finds the highest level among the movable own pieces. Attacks are only tried when
			// that level is at least 3.
			int mxlvl = -1;
			int mxItem = -1;
			for (int i = 0; i < aList.Count; i++) {
				if (aList [i].Level > mxlvl) {
					mxlvl = aList [i].Level;
					mxItem = aList [i].Id;
				}
			}
			if (mxItem < 0 || mxlvl < 3)
				return false;	// nothing to do
			// Levels are scanned from the highest down to 3. The search stops after the first
			// level where an attack is registered.
			bool foundPair = false;
			// try to attack at a high level, if possible
			for (int pieceLevel = mxlvl; pieceLevel >= 3; --pieceLevel) {
				if (foundPair) {
					break;
				}
				System.Collections.Generic.IList<CombinatPiece> allPieces = new System.Collections.Generic.List<CombinatPiece> ();
				for (int i = 0; i < aList.Count; i++) {
					if (aList [i].Level == pieceLevel && aList [i].MovesRemaining > 0) {
						allPieces.Add (aList [i]);
					}
				}
				if (allPieces.Count < 1) {
					continue;
				}
				// Starts from the middle of the list and wraps with modulo, so 5 pieces are tried
				// in the order 2, 3, 4, 0, 1.
				int mid = allPieces.Count / 2;
				for (int j = mid; j < allPieces.Count + mid; j++) {
					if (foundPair) {
						break;
					}
					CombinatPiece attackPiece = allPieces [j % allPieces.Count];
					if (attackPiece.Level != pieceLevel) {
						continue;
					}
					CombinatPiece targetPiece = null;
					int mxdist = combinatSvc.GetPieceMoveSpeed(attackPiece, gs, game);	// attack distance = move speed. faster pieces can attack farther.
					System.Collections.Generic.IList<Loc> spaces = bs.GetAdjacentSpaces(game, attackPiece.X, attackPiece.Y, mxdist, false, game.GridType);
					// An empty neighbourhood around any attacker ends the whole search with false.
					if (spaces == null || spaces.Count < 1)
						return false;	// nothing to do
					System.Collections.Generic.List<Loc> nSpaces = new System.Collections.Generic.List<Loc>(spaces);
					bool found = false;
					// The first qualifying space in the order GetAdjacentSpaces returns becomes
					// the target.
					for (int i = 0; i < nSpaces.Count; i++) {
						CombinatPiece cpc = game.GetPieceAt (nSpaces[i].X, nSpaces[i].Y) as CombinatPiece;
						if (cpc != null && cpc.TeamId != currTeam &&
						    cpc.CurrHealth > 0 &&
						    cpc.Level <= attackPiece.Level + 3) { // piece counts if in range, on other team, not dead, and at most 3 levels higher
							targetPiece = cpc;
							found = true;
							break;
						}
					}
					if (found) {
						// Up to two attacks are made on the same target, each re-checked first.
						// foundPair becomes true if either attempt returns Attack or AttackWin.
						for (int rndsAllowed = 0; rndsAllowed < 2; rndsAllowed++) {
							if (currTeamObj.MovesRemaining < 1 ||
							    attackPiece.MovesRemaining < 1 ||
							    targetPiece.CurrHealth < 1 ||
							    attackPiece.CurrHealth < 1 ||
							    currTeam != game.CurrentTeam) {
								break;	// probably won the round with last move
							}
							GameMoveResult moveResult = combinatSvc.MakeMove (gs, attackPiece.Id, targetPiece.X, targetPiece.Y, game);
							if (moveResult == GameMoveResult.Attack || moveResult == GameMoveResult.AttackWin)
								foundPair = true;
						}
						attackPiece.Redraw (gs);
						targetPiece.Redraw (gs);
					}
				}
			}
			return foundPair; // attack done
		}

		/// <summary> tries to place a piece for the team. </summary>
		/// <returns>true if piece was placed.</returns>
		public bool TryPlacePiece(GameState gs, CombinatGame game) {
			if (Common.Params.GSBad (gs) || game == null)
				return false;
			CombinatTeam currTeamObj = game.GetTeamById (game.CurrentTeam) as CombinatTeam;
			if (!(currTeamObj != null && currTeamObj.AIPlayer) ||
			    currTeamObj.NextPieces == null)
				return false;  // invalid state
			int mxlvl = -1;
			int mxPiece = -1;
			// Picks, from the three next-piece slots, the index of the highest-level piece. If no
			// slot holds a piece, the index stays -1.
			for (int i = 0; i < 3; i++) {
				CombinatPiece cp = (CombinatPiece)currTeamObj.GetNextPiece (i);
				if (cp != null && cp.Level > mxlvl) {
					mxlvl = cp.Level;
					mxPiece = i;
				}
			}
			int nxPiece = mxPiece;
			CombinatPiece nextPiece = currTeamObj.GetNextPiece (nxPiece);
			if (nextPiece == null)
				return false; // nothing to do
			BoardService bs = gs.fact.GetInstance<BoardService> ();
			CombinatService combinatSvc = gs.fact.GetInstance<CombinatService> ();
			System.Collections.Generic.IList<CombinatPiece> aList = new System.Collections.Generic.List<CombinatPiece> ();

			if (game.CurrentPieces == null)
				game.CurrentPieces = new System.Collections.Generic.List<BasePiece> ();
			for (int i = 0; i < game.CurrentPieces.Count; i++) {
				CombinatPiece cpc = game.CurrentPieces [i] as CombinatPiece;
				if (cpc.TeamId == game.CurrentTeam) {
					aList.Add (cpc);
				}
			}
			System.Collections.Generic.IList<Loc> possibleLocs = new System.Collections.Generic.List<Loc>();
			System.Collections.Generic.IList<Loc> preferredLocs = new System.Collections.Generic.List<Loc>();
			if (aList.Count < 1)
				return false;	// nothing to do
			// The seed is reduced and multiplied by 137 to choose which own piece to start from.
			// For example, seed 5 gives offset 685, which with 4 pieces starts at index 1.
			int game_seed = combinatSvc.GetGameSeed (game, game.CurrentTeam);
			game_seed %= 10000000;
			int rndOffset = game_seed * 137;	// try to get a new set sequence
			for (int i = 0; i < aList.Count; i++) {
				int pcIdx = (i + rndOffset) % aList.Count;
				// Only spaces within distance 1 of an own piece are considered for placement.
				System.Collections.Generic.IList<Loc> spaces = bs.GetAdjacentSpaces(game, aList[pcIdx].X, aList[pcIdx].Y, 1, false, game.GridType);
				if (spaces == null) {
					continue;	// nothing to do
				}
				// add new spaces, spaces with stuff in them are ones to avoid
				for (int j = 0; j < spaces.Count; j++) {
					bool alreadyListed = false;
					Loc sp = spaces [j];
					BasePiece bpc = game.GetPieceAt (sp.X, sp.Y);
					if (bpc != null) {
						continue;	// don't put piece here, already a piece
					}
					// A space next to several own pieces is listed only once, matched by its
					// coordinates.
					for (int k = 0; k < possibleLocs.Count; k++) {
						Loc ps = possibleLocs [k];
						if (ps.X == sp.X && ps.Y == sp.Y) {
							alreadyListed = true;
							break;
						}
					}
					if (!alreadyListed) {
						possibleLocs.Add (sp);
						// The next piece's coordinates follow each newly listed space, so they end
						// up on the last space added.
						nextPiece.X = sp.X;
						nextPiece.Y = sp.Y;
					}
				}
				// Candidate spaces come from the first own piece that has any free neighbour.
				if (possibleLocs.Count > 0) {	
					// found a location, stop there.
					break;
				}
			}
			if (possibleLocs.Count < 1)
				return false;	// nothing to do
			Loc placeLoc = null;
			if (preferredLocs.Count > 0) {
				placeLoc = preferredLocs[game_seed % preferredLocs.Count];
			} else {	// place randomly
				// The space is chosen by the seed modulo the candidate count, so seed 7 with 3
				// candidates picks index 1.
				placeLoc = possibleLocs[game_seed % possibleLocs.Count];
			}
			if (!game.IsValidPosition(placeLoc.X, placeLoc.Y, false))
				return false;	// nothing to do
			int placeResult = 0;
			if (nextPiece != null) {
				placeResult = combinatSvc.PlacePiece (gs, nextPiece.Id, placeLoc.X, placeLoc.Y, game);
			}
			// Placement counts as a success only when PlacePiece returns a positive result.
			return placeResult > 0;
		}
	}
}
