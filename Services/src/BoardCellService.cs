/*
 * Keeps one visual cell per board position in a private list and updates it in place on later
 * calls. ShowBoard walks every board position and passes that position's terrain value to SetCell.
 * SetCell reuses the cell already at that position or creates and stores a new one, then sets the
 * cell's coordinates and image. CreateBoardCell returns null here, so SetCell stores nothing
 * unless a subclass overrides it. Removing a cell drops the matching list entry and asks the cell
 * to take itself out of the scene.
 */
using System.Collections.Generic;
using Domain;

namespace Services
{
    public class BoardCellService : IService
    {
        private IList<IBoardCell> cells = new List<IBoardCell>();

        public virtual IBoardCell SetCell(GameState gs, int x, int y, int ctype)
        {
            if (gs == null || gs.game == null) return null;
            if (!gs.game.IsValidPosition(x, y, true)) return null;

            // Lookup is a linear scan on X and Y. Cells only enter the list below, after this
            // lookup found nothing, so each position holds at most one cell.
            IBoardCell icell = GetBoardCellByPos(gs, x, y);
            if (icell == null)
            {
                icell = CreateBoardCell(gs, x, y, ctype);
                if (icell == null) return null;
                cells.Add(icell);
            }

            icell.X = x;
            icell.Y = y;
            icell.SetImage(gs, ctype);
            return icell;
        }

        public virtual void ClearData(GameState gs)
        {
            // Replaces the list without calling RemoveMeFromScene on the old cells. RemoveAllCells
            // is the path that also takes cells out of the scene.
            cells = new List<IBoardCell>();
        }

        public virtual void ShowBoard(GameState gs)
        {
            if (gs == null || gs.game == null || gs.fact == null) return;

            // go through all places on board and make sure it has a cell
            for (int i = 0; i < gs.game.BoardWidth; i++)
            {
                for (int j = 0; j < gs.game.BoardHeight; j++)
                {
                    int ctype = gs.game.GetTerrainAt(i, j);
                    SetCell(gs, i, j, ctype);
                }
            }
        }

        public IBoardCell GetBoardCellByPos(GameState gs, int x, int y)
        {
            if (cells == null) return null;
            foreach (var p in cells)
            {
                if (p.X == x && p.Y == y) return p;
            }

            return null;
        }

        public virtual IBoardCell CreateBoardCell(GameState gs, int x, int y, int ctype)
        {
            return null;
        }

        public void RemoveAllCells(GameState gs)
        {
            if (cells == null) return;
            // Iterates a copy because RemoveCell removes entries from cells, and changing the live
            // list during enumeration would throw.
            var cellsClone = new List<IBoardCell>(cells);

            foreach (var c in cellsClone)
            {
                RemoveCell(gs, c);
            }
        }

        public void RemoveCell(GameState gs, IBoardCell cell)
        {
            if (gs == null || cell == null) return;

            foreach (var c in cells)
            {
                if (c.X == cell.X && c.Y == cell.Y)
                {
                    // The break right after Remove ends the foreach before the changed list is
                    // enumerated again.
                    cells.Remove(c);
                    break;
                }
            }

            // Runs even when no list entry matched the cell's position.
            cell.RemoveMeFromScene(gs);
        }
    }
}
