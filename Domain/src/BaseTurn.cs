/*
 * Serializable turn record holding its moves plus piece, team and next-id values named for the
 * turn's start. The constructor sets every list to empty.
 */
using System;
using System.Collections.Generic;

namespace Domain
{
	[Serializable]
	public class BaseTurn
	{
		public int Id { get; set; }
		public IList<BaseMove> Moves { get; set; }

		public IList<BasePiece> StartPieces { get; set; }
		public IList<BaseTeam> StartTeams { get; set; }
		
		public int StartNextPieceId { get; set; }
		
		public BaseTurn() : base()
		{
			Moves = new List<BaseMove>();
			StartPieces = new List<BasePiece>();
			StartTeams = new List<BaseTeam>();
		}
	}
}
