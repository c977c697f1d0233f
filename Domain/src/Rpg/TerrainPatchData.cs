/*
 * Holds one terrain patch of a world, keyed by world id and grid position, as raw bytes and typed
 * arrays, and builds that patch's filename from those coordinates.
 */
using System;
using System.Collections.Generic;

namespace Domain.Rpg
{
    /// <summary>
    /// Marked serializable so runtime serializers can write all its fields, including the
    /// multidimensional arrays.
    /// </summary>
    [Serializable]
    public class TerrainPatchData
    {
        public int WorldId { get; set; }
        public int X { get; set; }
        public int Y { get; set; }

        public byte[] DataBytes;

        public float[,] heights;
        public float[,,] baseAlphas;
        public ushort[,] worldObjects;
        public ushort[,,] grassAmounts;
        public int[,] zoneIds;

        public List<NameValue> ZoneIdList { get; set; }

        /// <summary>
        /// Builds names such as World3X2Y5Terrain for worldId 3, xGrid 2 and YGrid 5.
        /// </summary>
        public static string GetFilename(GameState gs, int worldId, int xGrid, int YGrid)
        {
            return "World" + worldId + "X" + xGrid + "Y" + YGrid + "Terrain";
        }
    }
}
