using System;
using System.Collections.Generic;

namespace Domain
{
    public class GeomUtils
    {
        /// <summary>
        /// Shortest distance from (x, y) to any segment of the line. A null or empty line is
        /// infinitely far away, so float.MaxValue is returned.
        /// </summary>
        public static float DistanceFromPointToPolyLine<T>(IList<T> line, float x, float y) where T : LineSegment
        {
            float minDist = float.MaxValue;
            if (line == null)
                return minDist;

            for (int i = 0; i < line.Count; i++)
            {
                T seg = line[i];
                if (seg == null)
                    continue;

                float dist = DistanceFromPointToSegment(seg, x, y);
                if (dist < minDist)
                    minDist = dist;
            }
            return minDist;
        }

        /// <summary>
        /// Projects the point onto the segment, clamped to its ends; a zero-length segment is
        /// measured from its start.
        /// </summary>
        private static float DistanceFromPointToSegment(LineSegment seg, float x, float y)
        {
            double dx = seg.EX - seg.SX;
            double dy = seg.EY - seg.SY;
            double lenSq = dx * dx + dy * dy;

            double t = 0;
            if (lenSq > 0)
            {
                t = ((x - seg.SX) * dx + (y - seg.SY) * dy) / lenSq;
                if (t < 0) t = 0;
                if (t > 1) t = 1;
            }

            double px = seg.SX + t * dx - x;
            double py = seg.SY + t * dy - y;
            return (float)Math.Sqrt(px * px + py * py);
        }
    }
}
