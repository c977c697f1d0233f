/*
 * Serializable move: which piece and team act, a move type, a target square and a free-form
 * argument string.
 */
using System;

namespace Domain
{
	[Serializable]
    public class BaseMove
    {
        public int Id { get; set; }
        public int PieceId { get; set; }
        public int TeamId { get; set; }
        public int MoveType { get; set; }
        public int TargetX { get; set; }
        public int TargetY { get; set; }
        public string Args { get; set; }
    }
}
