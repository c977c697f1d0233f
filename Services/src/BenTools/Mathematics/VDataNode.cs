/*
 * Voronoi leaf node that stores one input point, set at construction.
 */
using BenTools.Data;


namespace BenTools.Mathematics
{
    internal class VDataNode : VNode
    {
		public Vector DataPoint;
        public VDataNode(Vector DP)
        {
            DataPoint = DP;
        }
	}
}
