/*
 * Holds a Voronoi diagram's result as sets of vertices and edges.
 */
using BenTools.Data;

namespace BenTools.Mathematics
{
	public class VoronoiGraph
	{
		public HashSet<Vector> Vertizes = new HashSet<Vector>();
		public HashSet<VoronoiEdge> Edges = new HashSet<VoronoiEdge>();
	}
}
