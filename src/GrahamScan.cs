using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Geo
{
    public static class GrahamScan
    {
        /// <summary>
        /// Convex hull vertices, taken from the input and without collinear ones. They run from
        /// the lowest point in the direction whose shoelace area is positive, the direction
        /// FormGeo gives every outline, so consecutive hull points follow the outline's order.
        /// </summary>
        public static List<PointF> getConvexHull(PointF[] points)
        {
            PointF pivot = points[0];
            foreach (PointF p in points)
            {
                if (p.Y < pivot.Y || (p.Y == pivot.Y && p.X < pivot.X))
                    pivot = p;
            }
            // By angle around the pivot, and nearer first on one ray, so that a collinear point
            // is always followed by one that removes it.
            var sorted = points.OrderBy(p => Math.Atan2(p.Y - pivot.Y, p.X - pivot.X))
                .ThenBy(p => (p.X - pivot.X) * (p.X - pivot.X) + (p.Y - pivot.Y) * (p.Y - pivot.Y));
            List<PointF> hull = new List<PointF>();
            foreach (PointF p in sorted)
            {
                while (hull.Count >= 2 && Cross(hull[hull.Count - 2], hull[hull.Count - 1], p) <= 0)
                    hull.RemoveAt(hull.Count - 1);
                hull.Add(p);
            }
            return hull;
        }

        /// <summary>
        /// Twice the signed area of the triangle o, a, b: positive when o, a, b turn the way of a
        /// positive shoelace area.
        /// </summary>
        internal static double Cross(PointF o, PointF a, PointF b)
        {
            return (double)(a.X - o.X) * (b.Y - o.Y) - (double)(a.Y - o.Y) * (b.X - o.X);
        }
    }
}
