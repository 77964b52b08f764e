using System;
using System.Drawing;

namespace Geo
{
    /// <summary>
    /// Samples a uniform Catmull-Rom spline: a Hermite segment from points[i+1] to points[i+2]
    /// whose tangents are (points[i+2] - points[i]) / 2 and (points[i+3] - points[i+1]) / 2.
    /// </summary>
    public static class CatmullRomSpline
    {
        /// <summary>
        /// n samples on each segment, i = 0 .. Length-4, at u = 0, 1/n, .. (n-1)/n, so no sample is
        /// repeated. Returns, one entry a sample: the points, the osculating circle radius in
        /// pixels, the accelerations, the signed curvature and the tangents. The curvature is in
        /// the spline's own parameter units, x'·y'' - y'·x'' by the segment parameter u; it is
        /// positive where the outline turns the way its shoelace area is positive.
        /// </summary>
        public static Tuple<PointF[], float[], PointF[], float[], PointF[]> Generate(PointF[] points, int n)
        {
            int count = (points.Length - 3) * n;
            PointF[] position = new PointF[count];
            float[] ocR = new float[count];
            PointF[] acceleration = new PointF[count];
            float[] curvature = new float[count];
            PointF[] tangent = new PointF[count];
            Szegmens s = new Szegmens();
            int k = 0;
            for (int i = 0; i < points.Length - 3; i++)
            {
                Vector p0 = new Vector(points[i].X, points[i].Y);
                Vector p1 = new Vector(points[i + 1].X, points[i + 1].Y);
                Vector p2 = new Vector(points[i + 2].X, points[i + 2].Y);
                Vector p3 = new Vector(points[i + 3].X, points[i + 3].Y);
                s.EgyutthatokatSzamol((p2 - p0) * 0.5f, (p3 - p1) * 0.5f, p1, p2, 0, 1);
                for (int j = 0; j < n; j++, k++)
                {
                    float u = (float)j / n;
                    Vector p = s.value(u);
                    Vector v = s.valueSebesseg(u);
                    Vector a = s.valueGyorsulas(u);
                    float speed = Vector.Length(v);
                    position[k] = new PointF(p.x, p.y);
                    tangent[k] = new PointF(v.x, v.y);
                    acceleration[k] = new PointF(a.x, a.y);
                    curvature[k] = v.x * a.y - v.y * a.x;
                    // A straight stretch has no osculating circle: its radius is infinite.
                    ocR[k] = speed * speed * speed / Math.Abs(curvature[k]);
                }
            }
            return Tuple.Create(position, ocR, acceleration, curvature, tangent);
        }
    }
}
