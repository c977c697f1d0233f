/*
 * Tracks the on-screen icons for game pieces in a private list, one icon per piece id. AddPiece
 * replaces any icon already held for the same id and builds a new one through the overridable
 * CreateBoardPiece, then redraws it. CreateBoardPiece returns null here, so nothing is added
 * unless a subclass overrides it. ShowPieces syncs icons with the game's current pieces in one of
 * two ways. It either clears everything and fades new icons in, or re-adds icons without fading
 * and then drops icons whose piece is gone from the game. Each removal calls OnRemove on the icon
 * before taking it out of the list.
 */
using System.Collections.Generic;
using Domain;

namespace Services
{
    public class BoardPieceService : IBoardPieceService, IService
    {
        private IList<IBoardPiece> pieces = new List<IBoardPiece>();

        public virtual IBoardPiece AddPiece(GameState gs, BasePiece piece, bool fadeIn = true)
        {
            if (piece == null) return null;

            if (pieces == null) pieces = new List<IBoardPiece>();

            var p1 = GetBoardPieceById(gs, piece.Id);
            if (p1 != null)
            {
                // The old icon is removed with instant set to true before its replacement is
                // created, so the id stays unique in the list.
                RemovePieceById(gs, piece.Id, true);
            }

            var icon = CreateBoardPiece(gs, piece);
            if (icon == null) return null;

            icon.FadeIn = fadeIn;
            pieces.Add(icon);

            icon.Redraw(gs);

            return icon;
        }

        public virtual IBoardPiece CreateBoardPiece(GameState gs, BasePiece pc)
        {
            return null;
        }

        public virtual void ShowPotentialDamage(GameState gs, BasePiece gp, float amount)
        {

        }
        public virtual void ShowPieces(GameState gs, bool removeCurrentPieces = true)
        {
            if (gs == null || gs.game == null || gs.game.CurrentPieces == null) return;

            if (removeCurrentPieces)
            {
                RemoveAllPieces(gs); // remove existing pieces
            }

            // add new pieces
            foreach (var p in gs.game.CurrentPieces)
            {
                // The fade flag follows removeCurrentPieces. A full rebuild fades icons in; an
                // in-place refresh does not.
                AddPiece(gs, p, removeCurrentPieces);
            }

            if (!removeCurrentPieces)
            {
                // Only the in-place mode needs this step, because a full rebuild has already
                // cleared every icon.
                RemoveOrphanIcons(gs, gs.game);
            }
        }

        public virtual void RemoveOrphanIcons(GameState gs, BaseGame game)
        {
            if (gs == null || game == null || pieces == null) return;

            // Works on a copy because RemovePieceById changes pieces while this loop runs.
            var clone = new List<IBoardPiece>(pieces);
            for (int i = 0; i < clone.Count; i++)
            {
                var icon = clone[i];

                // Matches on icon.Id, whereas GetBoardPieceById matches on icon.piece.Id.
                var p = game.GetPieceById(icon.Id);
                if (p == null)
                {
                    RemovePieceById(gs, icon.Id, true);
                }
            }
        }

        public IList<IBoardPiece> GetAllPieces(GameState gs)
        {
            if (pieces == null) pieces = new List<IBoardPiece>();

            // Returns a copy, so callers can neither change the tracked list nor see later
            // removals.
            return new List<IBoardPiece>(pieces);
        }

        public IBoardPiece GetBoardPieceById(GameState gs, BasePiece pc)
        {
            if (pc == null) return null;

            return GetBoardPieceById(gs, pc.Id);
        }

        public IBoardPiece GetBoardPieceById(GameState gs, int id)
        {
            if (pieces == null) return null;

            for (int i = 0; i < pieces.Count; i++)
            {
                var b = pieces[i];
                // Icons without a piece are skipped, so this lookup can't find them.
                // RemovePieceById compares icon.Id and can still reach them.
                if (b.piece == null) continue;
                if (b.piece.Id == id) return b;
            }

            return null;
        }

        public void RemoveAllPieces(GameState gs)
        {
            if (pieces == null) return;

            var clone = new List<IBoardPiece>(pieces);
            foreach (var f in clone)
            {
                // Every icon is removed instantly, and the list is then cleared in one step.
                f.OnRemove(gs, true);
            }

            pieces.Clear();
        }

        public void RemovePieceById(GameState gs, int id, bool instant = false)
        {
            if (gs == null || pieces == null) return;

            foreach (var ip in pieces)
            {
                if (ip.Id == id)
                {
                    ip.OnRemove(gs, instant);
                    // The break right after Remove ends the loop before the changed list is
                    // enumerated again.
                    pieces.Remove(ip);
                    break;
                }
            }
        }
    }

}
