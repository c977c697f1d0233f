/*
 * Stores a map as a list of tiles addressed by tile Id; MapStub is a separate record that holds
 * only Id, Index, Name and Size. AddTile goes through GetTile and DeleteTile, so adding a tile
 * whose Id already exists replaces that tile.
 */
using System;
using System.Collections.Generic;


namespace Domain
{
    [Serializable]
    public class Map : IStringId, IBackupFile
    {
        public string Id { get; set; }
        public DateTime LastBackupTime { get; set; }

        public string Name { get; set; }
        public int Version { get; set; }

        public int Size { get; set; }

        public IList<Tile> Tiles { get; set; }

        public Map()
        {
            Tiles = new List<Tile>();
        }

        public Tile GetTile(int tid)
        {
            if (Tiles == null)
                return null;

            foreach (Tile tTile in Tiles)
                if (tTile.Id == tid)
                    return tTile;

            return null;
        }

        public void AddTile(Tile t)
        {
            if (t == null)
            {
                return;
            }

            if (Tiles == null)
            {
                Tiles = new List<Tile>();
            }

            // Only the first tile with a matching Id is removed, and the new tile is appended, so
            // a replaced tile moves to the end of the list.
            Tile t2 = GetTile(t.Id);

            if (t2 != null)
            {
                DeleteTile(t2);
            }

            Tiles.Add(t);
        }

        /// <summary>
        /// Contains and Remove use the list's equality; Tile does not override Equals, so only that
        /// same instance is removed.
        /// </summary>
        public void DeleteTile(Tile t)
        {
            if (t == null || Tiles == null || !Tiles.Contains(t))
            {
                return;
            }
            Tiles.Remove(t);
        }

        public void DeleteById(int tid)
        {
            Tile t = GetTile(tid);
            if (t != null)
                DeleteTile(t);
        }
    }

    [Serializable]
    public class MapStub : IStringId
    {
        public string Id { get; set; }
        public int Index { get; set; }
        public string Name { get; set; }

        public int Size { get; set; }

        public MapStub()
        {

        }
    }
}
