/*
 * Declares the per-piece rules a Combinat game needs from an IPieceHelper: where a piece can move
 * or reach, whether it may be split, combined, upgraded, deleted or moved onto another piece, and
 * combat numbers such as damage, health, speed and defense radius. Most queries take the piece,
 * the game and the caller's GameState; damage and defense radius also take the target's movement
 * type.
 */
using System.Collections.Generic;

using Domain;
using Domain.Combinat;
using Services;
namespace Services.Combinat
{
    public interface ICombinatPieceHelper : IPieceHelper
    {
         #region fields to fireup
         int GetConvertMoveCost();
         IList<Loc> GetAvailableMoves(CombinatPiece piece, CombinatGame game, GameState gs);
         IList<Loc> GetReachablePositions(CombinatPiece piece, CombinatGame game, GameState gs);
         bool IsAvailableMove(CombinatPiece piece, CombinatGame game, GameState gs, int x, int y);
         bool IsReachablePosition(CombinatPiece piece, CombinatGame game, GameState gs, int x, int y);
         bool CanBeSplit(CombinatPiece piece, CombinatGame game, GameState gs);
         bool CanBeCombined(CombinatPiece piece, CombinatGame game, GameState gs);
         bool CanBeUpgraded(CombinatPiece piece, CombinatGame game, GameState gs);
         bool CanBeDeleted(CombinatPiece piece, CombinatGame game, GameState gs);
         string GetDisplayLevel(CombinatPiece piece);
         double OnAttackUpgradeMultiplier(CombinatPiece piece, CombinatGame game, GameState gs);
         double RetaliateDamageMultiplier(CombinatPiece piece, CombinatGame game, GameState gs);
         /// <summary>
         /// Compares two pieces directly, without the game or state.
         /// </summary>
         bool CanMovePieceToPiece(CombinatPiece piece, CombinatPiece piece2);
         #endregion

         void AddHealth(CombinatPiece piece, CombinatGame game, GameState gs, int amount);
         int  GetDamage(CombinatPiece piece, CombinatGame game, GameState gs, GameMovement targetMovement);
         int GetMovementSpeed(CombinatPiece piece, CombinatGame game, GameState gs);
         int GetMaxHealth(CombinatPiece piece, CombinatGame game, GameState gs);
         /// <summary>
         /// Takes a BaseGame rather than a CombinatGame, unlike the other per-piece queries.
         /// </summary>
         int GetMoveCount(CombinatPiece piece, BaseGame game, GameState gs);
         string GetName();
         GameMovement MoveType();
         bool isFlying();
         int GetDefenseRadius(CombinatPiece piece, CombinatGame game, GameState gs, GameMovement targetMovement);
    }
}
