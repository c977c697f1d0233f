/*
 * Serializable quest record keyed by an int Id. It has a separate string FullId alongside the
 * usual name, text, art and version fields.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
	public class Quest : IIndexedGameItem
	{
		public int Id { get; set; }
		public string FullId { get; set; }

        public string Name { get; set; }
		public string Description { get; set; }
		public string IconUrl { get; set; }
        public string ArtUrl { get; set; }
        public int Version { get; set; }

        public Quest()
        {
        }
	}
}
