namespace Geo
{
    /// <summary>
    /// One cubic Hermite segment between p0 at time t0 and p1 at time t1, with the tangents m0
    /// and m1 given per unit of time. It is held as a·u³ + b·u² + c·u + d, u = (t - t0) / (t1 - t0).
    /// </summary>
    public class Szegmens
    {
        private Vector a, b, c, d;
        private float t0, h;

        public void EgyutthatokatSzamol(Vector m0, Vector m1, Vector p0, Vector p1, float t0, float t1)
        {
            this.t0 = t0;
            h = t1 - t0;
            d = p0;
            c = m0 * h;
            b = (p1 - p0) * 3 - m0 * (2 * h) - m1 * h;
            a = (p0 - p1) * 2 + m0 * h + m1 * h;
        }

        public Vector value(float t)
        {
            float u = (t - t0) / h;
            return ((a * u + b) * u + c) * u + d;
        }

        public Vector valueSebesseg(float t)
        {
            float u = (t - t0) / h;
            return ((a * (3 * u) + b * 2) * u + c) / h;
        }

        public Vector valueGyorsulas(float t)
        {
            float u = (t - t0) / h;
            return (a * (6 * u) + b * 2) / (h * h);
        }
    }
}
