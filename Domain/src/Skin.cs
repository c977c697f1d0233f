/*
 * Serializable record for one skin. It holds its id, parent id and extra id, display text, icon
 * and art URLs, a file name prefix, a leaderboard suffix and a Free flag.
 */
namespace Domain {
	using System;

	[Serializable]
	public class Skin : IIndexedGameItem, IId, IName {
		public int Id { get; set; }
		public int ParentId { get; set; }
		public string Name { get; set; }
		public string IconUrl { get; set; }
		public string LeaderboardSuffix { get; set; }
		public string FileNamePrefix { get; set; }
		public string Description { get; set; }
		public bool Free { get; set; }
		public int ExtraId { get; set; }
		public string ArtUrl { get; set; }
		public int Version { get; set; }
	}

}
