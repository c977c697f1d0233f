/*
 * A graph vertex with an id, position id, integer X and Y, and the ids of adjacent vertices. The
 * constructor starts that list empty.
 */
using System.Collections.Generic;

namespace Domain.Rpg
{
    public class VertexEdges
    {
        public int Id { get; set; }
        public int PosId { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public List<int> AdjacentVerts { get; set; }

        public VertexEdges()
        {
            AdjacentVerts = new List<int>();
        }
    }
}
