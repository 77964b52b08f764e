using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Geo
{
    public static class PolygonIncircle
    {
        /// <summary>
        /// Radius in pixels of the largest circle inside the closed outline c.CR_points, found to a
        /// tenth of a pixel. Square cells over the outline's bounds are split in four while a point
        /// of theirs could still lie farther from the outline than the best centre found.
        /// </summary>
        public static float getRadius(Curve c)
        {
            PointF[] p = c.CR_points;
            float minX = p.Min(q => q.X), minY = p.Min(q => q.Y);
            float maxX = p.Max(q => q.X), maxY = p.Max(q => q.Y);
            float size = Math.Min(maxX - minX, maxY - minY);
            // A flat outline holds no circle.
            if (size <= 0)
                return 0;
            double best = 0;
            // x, y of a cell's centre and half its side.
            Queue<float[]> cells = new Queue<float[]>();
            for (float x = minX; x < maxX; x += size)
                for (float y = minY; y < maxY; y += size)
                    cells.Enqueue(new float[] { x + size / 2, y + size / 2, size / 2 });
            while (cells.Count > 0)
            {
                float[] cell = cells.Dequeue();
                double d = Distance(p, cell[0], cell[1]);
                best = Math.Max(best, d);
                float h = cell[2] / 2;
                if (d + cell[2] * Math.Sqrt(2) - best <= 0.1)
                    continue;
                cells.Enqueue(new float[] { cell[0] - h, cell[1] - h, h });
                cells.Enqueue(new float[] { cell[0] + h, cell[1] - h, h });
                cells.Enqueue(new float[] { cell[0] - h, cell[1] + h, h });
                cells.Enqueue(new float[] { cell[0] + h, cell[1] + h, h });
            }
            return (float)best;
        }

        /// <summary>
        /// Distance from (x, y) to the nearest outline segment, negative outside the outline.
        /// </summary>
        private static double Distance(PointF[] p, float x, float y)
        {
            bool inside = false;
            double min = double.MaxValue;
            for (int i = 0, j = p.Length - 1; i < p.Length; j = i++)
            {
                PointF a = p[i], b = p[j];
                if ((a.Y > y) != (b.Y > y) && x < (b.X - a.X) * (y - a.Y) / (b.Y - a.Y) + a.X)
                    inside = !inside;
                double dx = b.X - a.X, dy = b.Y - a.Y;
                double t = dx == 0 && dy == 0 ? 0 : Math.Max(0, Math.Min(1, ((x - a.X) * dx + (y - a.Y) * dy) / (dx * dx + dy * dy)));
                double ex = a.X + t * dx - x, ey = a.Y + t * dy - y;
                min = Math.Min(min, ex * ex + ey * ey);
            }
            return inside ? Math.Sqrt(min) : -Math.Sqrt(min);
        }
    }
}
