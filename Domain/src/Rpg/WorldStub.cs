/*
 * A world entry of the game data, kept under an integer Id: a level range, element and zone type
 * ids, an XSize by YSize extent, a seed, a terrain block count, a zone block size, and name, text
 * and version fields.
 */
using System;

namespace Domain.Rpg
{
    [Serializable]
    public class WorldStub : IIndexedGameItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string IconUrl { get; set; }
        public int MinLevel { get; set; }
        public int MaxLevel { get; set; }
        public int ElementTypeId { get; set; }
        public int ZoneTypeId { get; set; }
        public int XSize { get; set; }
        public int YSize { get; set; }
        public int Seed { get; set; }
        public string ArtUrl { get; set; }
        public int Version { get; set; }
        public int TerrainBlockCount { get; set; }
        public int ZoneBlockSize { get; set; }
    }
}
