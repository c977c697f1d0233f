/*
 * Computes the vertices of a regular polygon around a center point as a closed outline.
 */
using System;
using System.Collections.Generic;

namespace Services
{
    public class ShapeService : Domain.IService
    {
        public IList<Domain.MyPointF> CreateRegularPolygon(double cx, double cy, double radius, int sides, double radianOffset = Math.PI / 2)
        {
            IList<Domain.MyPointF> poly = new List<Domain.MyPointF>();

            // Returns an empty list for a non-positive radius or fewer than one side.
            if (radius <= 0 || sides < 1)
                return poly;

            double a = radianOffset;
            // Inclusive bound gives sides+1 points, the last repeating the first; for example,
            // center 0,0, radius 1, 4 sides and the default offset give (0,1), (-1,0), (0,-1),
            // (1,0), (0,1), rounded, with z 0.
            for (int i = 0; i <= sides; ++i)
            {
                a = radianOffset + i * Math.PI * 2 / sides;
                double Sin = Math.Sin(a);
                double Cos = Math.Cos(a);
                double x = cx + Cos * radius;
                double y = cy + Sin * radius;
                poly.Add(new Domain.MyPointF((float)x, (float)y, 0));
            }
            return poly;
        }


    }
}
