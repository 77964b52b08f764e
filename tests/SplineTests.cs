/*
 * Checks CatmullRom on a closed square against its points, against its own position derivatives
 * and across the closing segment. It also checks Descriptive on a fixed sample, a constant sample
 * and a single value.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Xunit;

namespace Geo
{
    public class SplineTests
    {
        /// <summary>
        /// A closed square through (0,0), (2,0), (2,2), (0,2) at times 0 to 3, closing at 4.
        /// </summary>
        private static CatmullRom Square()
        {
            Curve c = new Curve();
            c.points.AddRange(new[] { new PointF(0, 0), new PointF(2, 0), new PointF(2, 2), new PointF(0, 2) });
            LinkedList<Vector> pt = new LinkedList<Vector>();
            foreach (PointF p in c.points)
                pt.AddLast(new Vector(p.X, p.Y));
            // Five times for four points: the last one, 4, closes the loop back to (0,0).
            return new CatmullRom(c, pt, new float[] { 0, 1, 2, 3, 4 });
        }

        [Fact]
        public void TheClosedSplineRunsThroughItsPointsWithTheVelocityAndAccelerationOfItsPositions()
        {
            CatmullRom spline = Square();
            // Each row is time, x and y; 2.999 lies just short of (0,2) at time 3, and 4 returns
            // to the start.
            float[][] at = { new float[] { 0, 0, 0 }, new float[] { 1, 2, 0 }, new float[] { 2.999f, 0, 2 }, new float[] { 4, 0, 0 } };
            foreach (float[] a in at)
            {
                Vector p = spline.Value(a[0]);
                Assert.Equal(a[1], p.x, 2);
                Assert.Equal(a[2], p.y, 2);
            }
            // The mean of the two difference quotients at (2,0): ((2,0) + (0,2)) / 2.
            Vector v = spline.ValueSebesseg(1);
            Assert.Equal(1, v.x, 4);
            Assert.Equal(1, v.y, 4);
            // Across the wrap the closing segment's quotient (0,2) to (0,0) over one time unit.
            foreach (float[] a in new[] { new float[] { 0, 1, -1 }, new float[] { 2.9999f, -1, -1 }, new float[] { 3, -1, -1 }, new float[] { 4, 1, -1 } })
            {
                Assert.Equal(a[1], spline.ValueSebesseg(a[0]).x, 2);
                Assert.Equal(a[2], spline.ValueSebesseg(a[0]).y, 2);
            }
            // The second derivative just before 4 and at 4 must agree to one place.
            Assert.Equal(spline.ValueGyorsulas(3.999f).x, spline.ValueGyorsulas(4).x, 1);
            Assert.Equal(spline.ValueGyorsulas(3.999f).y, spline.ValueGyorsulas(4).y, 1);
            // Central differences with h = 0.01 inside segments must match ValueSebesseg and
            // ValueGyorsulas to two places.
            foreach (float t in new[] { 0.3f, 1.5f, 2.7f })
            {
                float h = 0.01f;
                Vector dv = (spline.Value(t + h) - spline.Value(t - h)) / (2 * h);
                Vector da = (spline.ValueSebesseg(t + h) - spline.ValueSebesseg(t - h)) / (2 * h);
                Assert.Equal(dv.x, spline.ValueSebesseg(t).x, 2);
                Assert.Equal(dv.y, spline.ValueSebesseg(t).y, 2);
                Assert.Equal(da.x, spline.ValueGyorsulas(t).x, 2);
                Assert.Equal(da.y, spline.ValueGyorsulas(t).y, 2);
            }
        }

        [Fact]
        public void DescriptiveStatisticsOfASample()
        {
            Descriptive d = new Descriptive(new double[] { 55.62, 45.54, 73.45, 9.73, 88.42, 45.9, 63.6, 85.1, 67.2, 23.6 });
            d.Analyze();
            DescriptiveResult r = d.Result;
            Assert.Equal(10u, r.Count);
            // Sorted, the sample runs from 9.73 to 88.42, a range of 78.69; quartiles interpolate
            // at (n − 1)p, so Q1 = 45.54 + 0.25 · 0.36 = 45.63 and the median is (55.62 + 63.6)/2
            // = 59.61.
            Assert.Equal(new[] { 55.816, 9.73, 88.42, 78.69, 25.3585, 45.63, 59.61, 71.8875, -0.56365, -0.33244 },
                new[] { r.Mean, r.Min, r.Max, r.Range, r.StdDev, r.FirstQuartile, r.Median, r.ThirdQuartile, r.Skewness, r.Kurtosis }, new Near4());
            // Percentiles 0 and 100 are the min and the max.
            Assert.Equal(9.73, r.Percentile(0), 6);
            Assert.Equal(88.42, r.Percentile(100), 6);

            d = new Descriptive(Enumerable.Repeat(20.0, 300).ToArray());
            d.Analyze();
            // Three hundred 20s have a geometric mean of 20.
            Assert.Equal(20, d.Result.GeometricMean, 6);
            d = new Descriptive(new double[] { 5 });
            d.Analyze();
            // A single value is its own median and quartiles.
            Assert.Equal(new[] { 5.0, 5, 5 }, new[] { d.Result.Median, d.Result.FirstQuartile, d.Result.ThirdQuartile });
        }

        /// <summary>
        /// Compares doubles within 1e-4; the constant hash leaves Equals to decide.
        /// </summary>
        private class Near4 : IEqualityComparer<double>
        {
            public bool Equals(double a, double b) { return System.Math.Abs(a - b) < 1e-4; }
            public int GetHashCode(double a) { return 0; }
        }
    }
}
