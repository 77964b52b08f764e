using System;
using System.Drawing;

namespace Geo
{
    public static class PolygonTriangulation
    {
        /// <summary>
        /// Area of the closed outline in mm², summed over the fan of triangles from its first
        /// point. Signed triangle areas make a concave outline come out right too.
        /// </summary>
        public static float getArea(PointF[] outline, int dpi)
        {
            double area = 0;
            for (int i = 1; i < outline.Length - 1; i++)
                area += GrahamScan.Cross(outline[0], outline[i], outline[i + 1]) / 2;
            float mm = Curve.PixelToMm(1, dpi);
            return (float)Math.Abs(area) * mm * mm;
        }
    }
}
