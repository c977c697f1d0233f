/*
 * Hex-grid Combinat board state built on BaseGame: a flat Terrain array of cell values plus the id
 * of the rule set in use. SetupData resets turns, pieces and teams, starts piece ids at 1 and
 * fills every cell with 1, the only value IsValidPosition accepts as open unless blocked cells are
 * allowed. The terrain read, terrain write and validity checks all turn coordinates into array
 * positions through GetTerrainIndexFromCoord. Piece lookup falls back from the board to each
 * team's first three stash slots.
 */
using System;
using System.Collections.Generic;

namespace Domain.Combinat
{
    [Serializable]
    public class CombinatGame : BaseGame
    {
        public int[] Terrain { get; set; }
        
        public int BaseDataId { get; set; }

        public CombinatGame()
        {
            SetupData(8, 8, 1);
            ShowingMoves = false;
            ReadyToShowMoves = false;
        }

        public CombinatGame(int width, int height, int gameDataId)
        {
            SetupData(width, height, gameDataId);
        }

        /// <summary>
        /// Row-major index: on an 8-wide board, (3, 2) gives 2 * 8 + 3 = 19; any coordinate outside
        /// the width or height, such as (8, 0), gives -1.
        /// </summary>
        public int GetTerrainIndexFromCoord(int x, int y)
        {
            if (x < 0 || x >= BoardWidth || y < 0 || y >= BoardHeight)
            {
                return -1;
            }
            return y * BoardWidth + x;
        }

        private void SetupData(int width, int height, int gameDataId)
        {
            Turns = new List<BaseTurn>();
            CurrentPieces = new List<BasePiece>();
            Teams = new List<BaseTeam>();
            NextPieceId = 1;

            GridType = BoardGridType.Hexagonal;
            BaseDataId = gameDataId;


            BoardWidth = width;
            BoardHeight = height;

            Terrain = new int[BoardSize()];
            for (int i = 0; i < BoardSize(); i++)
            {
                Terrain[i] = 1;
            }
        }

        /// <summary>
        /// If the base finds a piece that is not a CombinatPiece, the cast yields null and the
        /// piece is treated as not found, so the search continues into the stashes.
        /// </summary>
        public override BasePiece GetPieceById(int id)
        {

            CombinatPiece piece = base.GetPieceById(id) as CombinatPiece;
            if (piece != null)
                return piece;


            // Search through saved pieces saved on teams in the stash
            var teamList = Teams;
            if (teamList == null)
                return null;

            for (int i = 0; i < teamList.Count; i++)
            {
                CombinatTeam team = teamList[i] as CombinatTeam;
                if (team == null)
                    continue;

                for(int j=0; j<3; j++)
                {
                    if (team.GetNextPiece(j) != null && team.GetNextPiece(j).Id == id)
                        return team.GetNextPiece(j);
                }
            }

            return null;
        }

        public void SetTerrainAt(int x, int y, int val)
        {
            if (Terrain == null)
                return;

            int i = GetTerrainIndexFromCoord(x, y);
            if (i < 0 || i >= Terrain.Length)
                return;

            Terrain[i] = val;
        }

        public override int GetTerrainAt(int x, int y)
        {
            if (Terrain == null)
                return 0;

            int i = GetTerrainIndexFromCoord(x, y);
            if (i < 0 || i >= Terrain.Length)
                return 0;

            return Terrain[i];
        }

        /// <summary>
        /// With Terrain null, every coordinate counts as valid, even one off the board.
        /// </summary>
        public override bool IsValidPosition(int x, int y, bool allowBlocked = false)
        {
            if (Terrain == null)
                return true;

            int i = GetTerrainIndexFromCoord(x, y);
            if (i < 0 || i >= Terrain.Length)
                return false;

            if (!allowBlocked && Terrain[i] != 1)
                return false;

            return true;
        }
    }
}
