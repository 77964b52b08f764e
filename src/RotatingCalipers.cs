using System;
using System.Drawing;

namespace Geo
{
    public static class RotatingCalipers
    {
        /// <summary>
        /// The largest distance between two points of a convex hull, in pixels. For each hull edge
        /// the caliper moves on to the vertex farthest from it; the diameter joins such an
        /// antipodal vertex to an end of the edge.
        /// </summary>
        public static float getDiameter(PointF[] hull)
        {
            int n = hull.Length;
            float diameter = 0;
            int j = 1 % n;
            for (int i = 0; i < n; i++)
            {
                int i1 = (i + 1) % n;
                while (Math.Abs(GrahamScan.Cross(hull[i], hull[i1], hull[(j + 1) % n])) > Math.Abs(GrahamScan.Cross(hull[i], hull[i1], hull[j])))
                    j = (j + 1) % n;
                Vector fromStart = new Vector(hull[j].X - hull[i].X, hull[j].Y - hull[i].Y);
                Vector fromEnd = new Vector(hull[j].X - hull[i1].X, hull[j].Y - hull[i1].Y);
                diameter = Math.Max(diameter, Math.Max(Vector.Length(fromStart), Vector.Length(fromEnd)));
            }
            return diameter;
        }
    }
}
