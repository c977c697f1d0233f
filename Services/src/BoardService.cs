/*
 * Board geometry and piece queries on a BaseGame grid. AreAdjacent decides one-step adjacency for
 * hexagonal, four-neighbour, eight-neighbour and game-defined grids. GetAdjacentSpaces grows that
 * relation outward to a given distance and caches each result in the game's adjacency dictionary;
 * GetAdjacentPieces maps those positions to pieces. A second group gathers runs of pieces along
 * rows and columns to decide which pieces a move or a swap removes. The last group converts
 * between grid and screen coordinates, using a cell size derived from the screen size and the game
 * data's fractional bounds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Domain;

namespace Services
{
    public class BoardService : IService
    {
        public IList<BasePiece> GetAdjacentPieces(BaseGame game, int x, int y, int maxDistance
            , bool allowBlocked, BoardGridType gtype, bool includeMiddlePiece = false, int teamId = -1)
        {
            if (game == null) return new List<BasePiece>();

            // get all spaces adjacent to this cell
            var cells = GetAdjacentSpaces(game, x, y, maxDistance, allowBlocked, gtype);
            var pieces = new List<BasePiece>();
            if (cells == null) cells = new List<Loc>();

            BasePiece p1 = null;

            if (includeMiddlePiece)
            {
                // The centre is added to the list GetAdjacentSpaces returned. That list is always
                // a fresh list, so the cached entry is unchanged.
                cells.Add(new Loc(x, y));
            }

            foreach (var c in cells)
            {
                p1 = game.GetPieceAt(c.X, c.Y);
                // A negative teamId accepts any team. For example, teamId 2 keeps only pieces
                // whose TeamId is 2.
                if (p1 != null && (teamId < 0 || p1.TeamId == teamId)) pieces.Add(p1);
            }
            return pieces;
        }

        public bool AreAdjacent(BaseGame game, int x1, int y1, int x2, int y2, bool allowBlocked, BoardGridType gtype)
        {
            if (game == null) return false;
            if (!game.IsValidPosition(x1, y1, allowBlocked) || !game.IsValidPosition(x2, y2, allowBlocked)) return false;

            // BoardGridType.None means the game's own grid type is used.
            if (gtype == BoardGridType.None) gtype = game.GridType;

            if (gtype == BoardGridType.Hexagonal)
            {
                // Hex rows are offset by parity. From an even row, the diagonal neighbours in the
                // rows above and below are at x and x+1; from an odd row they are at x-1 and x.
                // For example, (3,2) touches (3,3) and (4,3), and (3,1) touches (3,2) and (2,2).
                if (Math.Abs(y1 - y2) == 0)
                {
                    if (Math.Abs(x1 - x2) == 1) return true;
                }
                else if (Math.Abs(y1 - y2) == 1)
                {
                    if (x1 == x2) return true;
                    if (y1 % 2 == 0 && x2 == x1 + 1) return true;
                    if (y1 % 2 == 1 && x2 == x1 - 1) return true;
                }
                return false;
            }
            else if (gtype == BoardGridType.RectangleSpecial)
            {
                // Eight-neighbour rule: any cell within one step on both axes counts, diagonals
                // included, except the cell itself.
                return Math.Abs(x1 - x2) <= 1 && Math.Abs(y2 - y1) <= 1 && (x1 != x2 || y1 != y2);
            }
            else if (gtype == BoardGridType.Rectangle)
            {
                // Four-neighbour rule: exactly one step along exactly one axis.
                return (Math.Abs(x1 - x2) == 1 && Math.Abs(y1 - y2) == 0) ||
                    (Math.Abs(x1 - x2) == 0 && Math.Abs(y1 - y2) == 1);
            }
            else if (gtype == BoardGridType.Special)
            {
                return game.IsAdjacentSpecial(x1, y1, x2, y2);
            }

            return false;
        }

        public IList<Loc> GetAdjacentSpaces(BaseGame game, int x0, int y0, int maxDistance, bool allowBlocked, BoardGridType gtype)
        {
            IList<Loc> spaces = new List<Loc>();
            // A maxDistance below 1 yields an empty list.
            if (game == null || maxDistance < 1) return spaces;

            Dictionary<string, IList<Loc>> adjData = game.GetAdjacencyData();
            if (adjData == null) return new List<Loc>();

            if (gtype == BoardGridType.None) gtype = game.GridType;
            if (gtype == BoardGridType.None) return spaces;

            // The key combines origin, distance, the resolved grid type and the blocked flag. For
            // example, origin (3,4), distance 2, Hexagonal with blocked cells allowed gives
            // "3.4.2HexagonalAllowBlocked". Because the type is resolved first, callers passing
            // None share entries with callers passing the game's type explicitly.
            string key = x0 + "." + y0 + "." + maxDistance + gtype.ToString();
            if (allowBlocked) key += "AllowBlocked";

            if (adjData.ContainsKey(key))
            {
                // A copy is returned so callers can add to it, as GetAdjacentPieces does, without
                // altering the cached list.
                return new List<Loc>(adjData[key]);
            }

            IList<Loc> innerSpaces = new List<Loc>();
            if (maxDistance > 1)
            {
                // Distance n is built from distance n-1, which is computed and cached first. If
                // nothing lies within n-1, no farther cell can be reached, so an empty list is
                // returned.
                innerSpaces = GetAdjacentSpaces(game, x0, y0, maxDistance - 1, allowBlocked, gtype);
                if (innerSpaces == null || innerSpaces.Count < 1) return new List<Loc>(spaces);
            }

            foreach (var loc in innerSpaces)
            {
                spaces.Add(loc);
            }

            // Scans every board position and skips invalid ones, the origin and cells already
            // collected. A position is added if it touches the origin or any cell within distance
            // n-1. For example, on a Rectangle grid from (2,2) at distance 2, (4,2) is added
            // because it touches (3,2) from the inner result.
            for (int x = 0; x < game.BoardWidth; x++)
            {
                for (int y = 0; y < game.BoardHeight; y++)
                {
                    if (!game.IsValidPosition(x, y, allowBlocked)) continue;
                    if (x == x0 && y == y0) continue;

                    bool found = false;
                    for (int i = 0; i < spaces.Count; i++)
                    {
                        if (spaces[i].X == x && spaces[i].Y == y)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (found) continue;

                    if (AreAdjacent(game, x0, y0, x, y, allowBlocked, gtype))
                    {
                        spaces.Add(new Loc(x, y));
                    }
                    else
                    {
                        for (int i = 0; i < innerSpaces.Count; i++)
                        {
                            Loc inner = innerSpaces[i];
                            if (AreAdjacent(game, x, y, inner.X, inner.Y, allowBlocked, gtype))
                            {
                                spaces.Add(new Loc(x, y));
                                break;
                            }
                        }
                    }
                }
            }

            // The list itself, not a copy, is stored in the game's dictionary and replaces any
            // entry for the key. Callers only ever receive copies.
            if (adjData.ContainsKey(key))
            {
                adjData.Remove(key);
            }
            adjData[key] = spaces;

            return new List<Loc>(spaces);
        }

        public bool HasColor(BasePiece piece, int elements) {
            return false;
        }

        /// <summary>
        /// Walks from (sx,sy) in steps of (dx,dy) and keeps pieces for which HasColor matches the
        /// colors mask. A colors value of 0 returns an empty list at once.
        /// </summary>
        public IList<BasePiece> GetPiecesInDir(GameState gs, BaseGame game, int sx, int sy, int dx, int dy, int colors)
        {
            IList<BasePiece> list = new List<BasePiece>();
            if (gs == null || game == null || colors == 0) return list;

            // Looks at most 20 steps out; the first empty, off-board or differently coloured
            // square ends the search.
            for (int d = 1; d <= 20; d++)
            {
                BasePiece p = game.GetPieceAt(sx + dx * d, sy + dy * d);
                if (p != null && HasColor(p, colors))
                {
                    list.Add(p);
                }
                else
                {
                    break;
                }
            }
            return list;
        }

        /// <summary>
        /// Collects matching pieces on both sides of (sx,sy) along a row (isVertical false) or a
        /// column; the start cell itself is not included.
        /// </summary>
        public IList<BasePiece> GetSameColorPiecesInDirection(GameState gs, BaseGame game, int sx, int sy, bool isVertical, int elements)
        {
            int dx = isVertical ? 0 : 1;
            int dy = isVertical ? 1 : 0;

            List<BasePiece> list = new List<BasePiece>();

            IList<BasePiece> dirPieces = GetPiecesInDir(gs, game, sx, sy, dx, dy, elements);
            if (dirPieces != null)
            {
                foreach (var p in dirPieces) list.Add(p);
            }

            dirPieces = GetPiecesInDir(gs, game, sx, sy, -dx, -dy, elements);
            if (dirPieces != null)
            {
                foreach (var p in dirPieces) list.Add(p);
            }

            // Fewer than two neighbours cannot form a run of three with the start piece, so the
            // result is emptied.
            if (list.Count < 2) list = new List<BasePiece>();
            return list;
        }

        public IList<BasePiece> GetRemovePieces(GameState gs, BaseGame game, BasePiece piece)
        {
            if (gs == null || game == null || piece == null) return new List<BasePiece>();

            int elements = 0;
            IList<BasePiece> list = new List<BasePiece>();
            // The piece itself is counted first, followed by its row run and then its column run.
            list.Add(piece);

            IList<BasePiece> dirPieces = new List<BasePiece>();
            dirPieces = GetSameColorPiecesInDirection(gs, game, piece.X, piece.Y, false, elements);
            if (dirPieces != null)
            {
                foreach (var p in dirPieces) list.Add(p);
            }

            dirPieces = GetSameColorPiecesInDirection(gs, game, piece.X, piece.Y, true, elements);
            if (dirPieces != null)
            {
                foreach (var p in dirPieces) list.Add(p);
            }

            // Below three nothing is removed. For example, two matching row neighbours plus one
            // column neighbour give 1 + 2 + 0 = 3, because the lone column neighbour was already
            // dropped by GetSameColorPiecesInDirection.
            if (list.Count < 3) list = new List<BasePiece>();
            return list;
        }

        public IList<BasePiece> GetSwapRemovePieces(GameState gs, BaseGame game, BasePiece piece1, BasePiece piece2)
        {
            IList<BasePiece> empty = new List<BasePiece>();
            if (gs == null || game == null || piece1 == null || piece2 == null) return empty;

            IList<BasePiece> list1 = GetRemovePieces(gs, game, piece1);
            IList<BasePiece> list2 = GetRemovePieces(gs, game, piece2);
            if (list1 == null) list1 = new List<BasePiece>();
            if (list2 == null) list2 = new List<BasePiece>();

            // Merges both removal sets and skips pieces from the second set whose Id is already in
            // the first, so a piece shared by both runs is listed once.
            IList<BasePiece> all = new List<BasePiece>(list1);
            foreach (var p2 in list2)
            {
                bool found = false;
                foreach (var p1 in list1)
                {
                    if (p2.Id == p1.Id)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    all.Add(p2);
                }
            }
            return all;
        }

        /// <summary>
        /// Returns the largest cell size that fits MaxXCells by MaxYCells cells into the board
        /// area, whose bounds are fractions of the screen. Without game data it returns 50. For
        /// example, on a Rectangle grid with an 800x600 screen, bounds 0.1 to 0.9 on both axes and
        /// 8 by 6 cells, the result is min(640/8, 480/6) = 80.
        /// </summary>
        public virtual float GetCellSize(GameState gs, float screenWidth, float screenHeight)
        {
            BoardGridType gtype = BoardGridType.Hexagonal; 
            if (gs != null && gs.game != null)
            {
                gtype = gs.game.GridType;
            }
            if (gs == null || gs.data == null)
            {
                return 50f;
            }
                if (gtype == BoardGridType.Hexagonal)
                {
                    // Counts below 1 are raised to 1 in gs.data itself before they are used as
                    // divisors.
                    if (gs.data.MaxXCells < 1) gs.data.MaxXCells = 1;
                    if (gs.data.MaxYCells < 1) gs.data.MaxYCells = 1;

                    float totDimX = (gs.data.CellXEndPct - gs.data.CellXStartPct) * screenWidth;
                    // Hex rows sit sqrt(3)/2 of a cell apart, so the height is scaled by 2/sqrt(3)
                    // to express it in cell widths.
                    float totDimY = (float)((gs.data.CellYEndPct - gs.data.CellYStartPct) * screenHeight * 2 / Math.Sqrt(3));
                    return (float)Math.Min(totDimX / gs.data.MaxXCells, totDimY / gs.data.MaxYCells);
                }
                else
                {
                    float totDimX = (gs.data.CellXEndPct - gs.data.CellXStartPct) * screenWidth;
                    float totDimY = (gs.data.CellYEndPct - gs.data.CellYStartPct) * screenHeight;
                    return (float)Math.Min(totDimX / gs.data.MaxXCells, totDimY / gs.data.MaxYCells);
                }
        }


        /// <summary>
        /// loc is like 1, 2 and current goes from 0 to screenwidth and 0 to screenheight
        /// </summary>
        public virtual MyPointF GridToLoc(GameState gs, MyPoint grid, float screenWidth, float screenHeight)
        {
            // (-1000,-1000) is returned for a null grid point or one outside MaxXCells by
            // MaxYCells.
            MyPointF cloc = new MyPointF(-1000, -1000);
            if (grid == null) return cloc;

            int xGrid = grid.X;
            int yGrid = grid.Y;
            if (gs == null || gs.data == null || xGrid < 0 || yGrid < 0 || xGrid >= gs.data.MaxXCells || yGrid >= gs.data.MaxYCells) return cloc;

            if (gs == null || gs.data == null || gs.fact == null) return cloc;

            float cellSize = GetCellSize(gs, screenWidth, screenHeight);
            float startX = screenWidth * gs.data.CellXStartPct;
            // Row 0 is placed from the (1 - CellYStartPct) share of the height, shifted by one
            // cell, and each higher row gets a smaller Y.
            float startY = screenHeight * (1 - gs.data.CellYStartPct) + cellSize;

            BoardGridType gtype = BoardGridType.Hexagonal;
            if (gs != null && gs.game != null)
            {
                gtype = gs.game.GridType;
            }
            // For example, with cell size 80 and startX 80, column 2 gives xPos = 80 + 40 + 160 =
            // 280.
            float xPos = startX + cellSize / 2 + xGrid * cellSize;
            float yPos = startY + cellSize / 2 - yGrid * cellSize;

            if (gtype == BoardGridType.Hexagonal)
            {
                // On hex grids, even rows shift right by half a cell and rows are sqrt(3)/2 of a
                // cell apart. The half-cell offset for row 0 is also subtracted here instead of
                // added.
                if (yGrid % 2 == 0) xPos += cellSize / 2;
                yPos = (float)(startY - cellSize / 2 - yGrid * cellSize * Math.Sqrt(3) / 2);
            }

            return new MyPointF(xPos, yPos);
        }

        /// <summary>
        /// Inverse of GridToLoc for rectangular and hexagonal grids; any other grid type yields
        /// (-1,-1).
        /// </summary>
        public MyPoint LocToGrid(GameState gs, MyPointF loc, float screenWidth, float screenHeight)
        {
            if (gs == null || gs.game == null || gs.data == null) return new MyPoint(-1000, -1000);

            float cellSize = GetCellSize(gs, screenWidth, screenHeight);
            int posX = -1;
            int posY = -1;
            int xLoc = -1;
            int yLoc = -1;
            if (gs.game.GridType == BoardGridType.Rectangle || gs.game.GridType == BoardGridType.RectangleSpecial)
            {
                xLoc = (int)(loc.X - gs.data.CellXStartPct * screenWidth);
                // The 2 * cellSize term cancels GridToLoc's offsets. For example, the centre of
                // row 3 gives yLoc = 3.5 cells, so posY = 3.
                yLoc = (int)((1 - gs.data.CellYStartPct) * screenHeight - loc.Y + 2 * cellSize);
                // Casting to int rounds toward zero; moving negative values down by one cell makes
                // points left of or below the grid map to negative indices instead of 0.
                if (xLoc < 0) xLoc -= (int)cellSize;
                if (yLoc < 0) yLoc -= (int)cellSize;

                posX = (int)(xLoc / cellSize);
                posY = (int)(yLoc / cellSize);
            }
            else if (gs.game.GridType == BoardGridType.Hexagonal)
            {
                float hexGridSize = (float)(cellSize * Math.Sqrt(3) / 2);

                // The hexGridSize term cancels GridToLoc's hex offsets, leaving about 0.42 of a
                // row above each index. For example, a row-2 centre gives about 2.42 rows, so posY
                // = 2.
                yLoc = (int)((1 - gs.data.CellYStartPct) * screenHeight - loc.Y + hexGridSize);

                if (yLoc < 0) yLoc -= (int)hexGridSize;

                posY = (int)(yLoc / hexGridSize);

                float xmod = 0;
                // GridToLoc shifted even rows right by half a cell, so half a cell is taken off X
                // before dividing.
                if (posY % 2 == 0)
                {
                    xmod = -(int)(cellSize / 2);
                }

                xLoc = (int)(loc.X + xmod - gs.data.CellXStartPct * screenWidth);

                if (xLoc < 0) xLoc -= (int)cellSize;

                posX = (int)(xLoc / cellSize);
            }

            return new MyPoint(posX, posY);
        }

        public virtual bool HandleGridChange(MyPointF pos, BaseGame game)
        {
            return false;
        }
    }

}
