/*
 * Serializable board-game state that extends the team and turn stub with board size, pieces, turn
 * history and a random seed. Lookups scan CurrentPieces linearly, and the list getters repair a
 * null list before copying it. Virtual members give a plain rectangular board with no terrain,
 * which subclasses can override. Adjacency data is a cache kept outside serialization and rebuilt
 * lazily.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Domain
{
    [Serializable]
    public class BaseGame : BaseGameStub, IStringId
    {
        #region Protected game values

        /// <summary>
        /// This field is not serialized, so it is null after a deserialization until
        /// GetAdjacencyData or ClearAdjacencyData recreates it.
        /// </summary>
        [NonSerialized]
        protected Dictionary<string, IList<Loc>> _adjacencyData;

        #endregion

        #region Public serialized game values
        public BoardGridType GridType { get; set; }
        public int BoardWidth { get; set; }
        public int BoardHeight { get; set; }
        public int NextPieceId { get; set; }
        public int RandomSeed { get; set; }

        public int GetNextPieceId()
        {
            // Pre-increment: starting from NextPieceId 0, the first call returns 1 and stores 1.
            // Ids start at 1, and NextPieceId always equals the last id handed out.
            int retval = NextPieceId + 1;
            NextPieceId = retval;
            return retval;
        }

        public IList<BasePiece> CurrentPieces { get; set; }
        public IList<BaseTurn> Turns { get; set; }
        public bool ShowingFastMoves { get; set; }
        public bool ShowingMoves { get; set; }
        public bool ReadyToShowMoves { get; set; }
        public bool TryingAIMove { get; set; }

        /// <summary>
        /// One generator is shared by every BaseGame and is used only to pick each new game's seed.
        /// </summary>
        static MyRandom rand = new MyRandom();
        #endregion

        public BaseGame()
        {
            CurrentPieces = new List<BasePiece>();
            Turns = new List<BaseTurn>();
            // Taking the remainder by 100000000 keeps the seed's magnitude below 100000000.
            RandomSeed = rand.Next() %  100000000;
        }

        public bool IsAdjacentSpecial(int x1, int y1, int x2, int y2)
        {
            // The base board has no special adjacency and always reports false.
            return false;
        }

        public virtual int GetTerrainAt(int x, int y)
        {
            return 0;
        }

        public virtual bool IsValidPosition(int x, int y, bool allowBlocked = false)
        {
            // Bounds are half-open: a board 8 wide accepts x from 0 to 7. The base version ignores
            // allowBlocked.
            return (x >= 0 && x < BoardWidth && y >= 0 && y < BoardHeight);
        }

        public int BoardSize()
        {
            return BoardWidth * BoardHeight;
        }

        public virtual BasePiece GetPieceAt(int x, int y)
        {
            // If two pieces share a square, the scan returns whichever comes first in
            // CurrentPieces.
            if (CurrentPieces == null) return null;
            for (int i = 0; i < CurrentPieces.Count; i++) {
                BasePiece p = CurrentPieces[i];
                if (p.X == x && p.Y == y)
                    return p;
            }
            return null;
        }

        public virtual BasePiece GetPieceById(int id)
        {
            if (CurrentPieces == null)
                return null;
            for (int i = 0; i < CurrentPieces.Count; i++) {
                BasePiece p = CurrentPieces[i];
                if (p.Id == id)
                    return p;
            }
            return null;
        }

        public virtual IList<BasePiece> GetPieces()
        {
            // The result is a new list. Adding to it or removing from it leaves CurrentPieces
            // unchanged, but it holds the same piece objects.
            if (CurrentPieces == null) CurrentPieces = new List<BasePiece>();
            IList<BasePiece> retval = new List<BasePiece>();
            for (int i = 0; i < CurrentPieces.Count; i++) {
                BasePiece p = CurrentPieces[i];
                retval.Add(p);
            }
            return retval;
        }

        public virtual IList<BasePiece> GetTeamPieces(int teamId)
        {
            if (CurrentPieces == null) CurrentPieces = new List<BasePiece>();
            IList<BasePiece> retval = new List<BasePiece>();
            for (int i = 0; i < CurrentPieces.Count; i++) {
                BasePiece p = CurrentPieces[i];
                // Pieces are matched by TeamId. A team with no pieces yields an empty list, never
                // null.
                if (p.TeamId == teamId) {
                    retval.Add(p);
                }
            }
            return retval;
        }

        public virtual IList<BasePiece> GetAllPieces()
        {
            if (CurrentPieces == null)
                CurrentPieces = new List<BasePiece>();

            IList<BasePiece> retval = new List<BasePiece>();
            for (int i = 0; i < CurrentPieces.Count; i++) {
                BasePiece p = CurrentPieces[i];
                retval.Add(p);
            }
            return retval;
        }

        public Dictionary<string, IList<Loc>> GetAdjacencyData()
        {
            // Lazily recreates the cache, which covers the case after deserialization, and returns
            // the live dictionary. Callers fill it directly.
            if (_adjacencyData == null) {
                _adjacencyData = new Dictionary<string, IList<Loc>>();
            }
            return _adjacencyData;
        }

        public void ClearAdjacencyData()
        {
            _adjacencyData = new Dictionary<string, IList<Loc>>();
        }
    }
}
