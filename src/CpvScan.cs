using System;
using System.Linq;
using System.Drawing;

namespace Geo
{
    public static class CpvScan
    {
        /// <summary>
        /// Splits perimeter L into convex, concave and straight lengths, returned in that order.
        /// Convex is whatever remains after the other two. Needs Hullist and L set beforehand.
        /// </summary>
        public static Tuple<float, float, float> getCPV(Curve c)
        {
            float sRest = c.L;
            float sStraight = 0;
            float sNconvex = 0;

            // Create an array of distances between points of the curve
            
            c.Arc = new float[c.CR_points.Length];
            c.Straight = new bool[c.CR_points.Length];
            for (int i = 0; i < c.CR_points.Length; i++)
            {
                c.Straight[i] = false;
            }

            // For each point
            for (int i = 0; i < c.CR_points.Length; i++)
            {
                // Take the given point of the curve
                PointF tPoint = c.CR_points[i];

                // Take it's previous point of the curve
                int prevI = i - 1;
                // The curve is closed, so indexes wrap at both ends.
                if (prevI < 0) prevI = c.CR_points.Length - 1; // If there's no previous point
                PointF prevPoint = c.CR_points[prevI];  

                // Take it's next point of the curve
                int nextI = (i + 1) % c.CR_points.Length; // If there's no next point
                PointF nextPoint = c.CR_points[nextI];

                // Calculate the vector between the previous and the next point; it's an ideal CPV direction
                Vector v = new Vector(nextPoint.X - prevPoint.X, nextPoint.Y - prevPoint.Y);

                // Calculate the normal direction of the vector
                Vector n = new Vector(-1 * (nextPoint.Y - prevPoint.Y), nextPoint.X - prevPoint.X);

                // initialize the total distance variable
                float totDist = 0;

                // Averages the distance of the next five points from the tangent line through
                // tPoint; a large average means the contour bends there.
                for (int j = 1; j <= 5; j++) // j - the step of points
                {
                    // take the x. point from the actual position
                    int otherI = (i + j) % c.CR_points.Length;

                    // estimate the intersection - between the vector n and the curve
                    // important to use the actual point and the distant point (with vectors)
                    PointF intersect = tangentIntersection(v, tPoint, n, c.CR_points[otherI]);

                    // The intersection is the foot of the perpendicular from the other point, so
                    // this is its distance to the tangent.
                    Vector dist = new Vector(intersect.X - c.CR_points[otherI].X, intersect.Y - c.CR_points[otherI].Y);
                    totDist += Vector.Length(dist);
                }

                // calculate the length of the curve (arc length) by averaging the estimated lengths
                c.Arc[i] = totDist / 5;

                // Estimate the straight line length between the actual and the next point
                float tStraight = Vector.Length(new Vector(nextPoint.X - tPoint.X, nextPoint.Y - tPoint.Y));

                // if the (estimated) arc (c.Arc[i]) is shorter than 10% of the straight line (tStraight)
                // then it could be a straight segment
                if (c.Arc[i] < tStraight / 10)
                { // It's a straight line, the parts of the curve will be in that range
                    c.Straight[i] = true;
                }
            }

            // When every point lies on the hull there are no pockets, and the whole L stays
            // convex.
            if (c.Hullist.Count < c.CR_points.Length)
            {
                // The indexes of the hull points are stored in an array
                int[] conIndx = new int[c.Hullist.Count];
                int hIndx = 0;
                // Hull points are matched to curve indexes by exact coordinate equality, filled in
                // the order they are met.
                while (hIndx < c.Hullist.Count)
                {
                    for (int j = 0; j < c.CR_points.Length; j++)
                    {
                        if (c.CR_points[j].X == c.Hullist[hIndx].X && c.CR_points[j].Y == c.Hullist[hIndx].Y)
                        {
                            conIndx[hIndx] = j;
                            hIndx++;

                            if (hIndx >= c.Hullist.Count)
                            {
                                break;
                            }
                        }
                    }
                }

                int lns = c.CR_points.Length;
                for (int i = 0; i < conIndx.Length; i++)
                {
                    int nextConIndx = (i + 1) % conIndx.Length;
                    // Hull neighbours that are not adjacent on the closed curve enclose a pocket.
                    // Every step inside it, up to the next hull point, counts as either straight or
                    // concave.
                    if ((conIndx[nextConIndx] - conIndx[i] + lns) % lns > 1) // if there is a longer segment between the two hull points
                    {
                        int itmp = conIndx[i];
                        while (itmp != conIndx[nextConIndx])
                        {
                            float let = Vector.Length(new Vector(c.CR_points[itmp].X - c.CR_points[(itmp + 1) % lns].X, c.CR_points[itmp].Y - c.CR_points[(itmp + 1) % lns].Y));
                            if (itmp < c.Straight.Length && c.Straight[itmp])
                            {
                                // is actual point was marked as a straight line
                                // the distance between actual and the next point
                                // is a straight part on that hull
                                sStraight += let;
                            }
                            else
                            {
                                // the distance between the actual and the next point
                                // is a concave part on that hull
                                sNconvex += let;
                            }

                            itmp++;

                            // Wraps so that a pocket spanning the curve's start is walked to its
                            // end.
                            if (itmp == lns) itmp = 0;
                        }
                    }
                }
            }
            // Convex length is the remainder of the perimeter.
            sRest -= (sNconvex + sStraight);
            return Tuple.Create<float, float, float>(sRest, sNconvex, sStraight);
        }

        public static float distancePointToSegment(float x1, float y1, float x2, float y2,
            float x3, float y3) // x3,y3 is the point
        {
            float dist = 0;
            float m = 0;
            float b = 0;
            float A = 0;
            float B = 0;
            float C = 0;

            // A vertical line x = x1 has no slope.
            if (x2 == x1) return Math.Abs(x3 - x1);
            m = (y2 - y1) / (x2 - x1);
            b = y1 - m * x1;
            A = -1 * m;
            B = 1;
            C = -1 * b;
            dist = Math.Abs(A * x3 + B * y3 + C) / (float)Math.Sqrt(A * A + B * B);

            return dist;
        }

        public static double RadianToDegree(double angle)
        {
            return angle * (180.0 / Math.PI);
        }

        /// <summary>
        /// Intersects the line through vp along v with the line through np along n using Cramer's
        /// rule. Returns PointF.Empty when the determinant is zero.
        /// </summary>
        public static PointF tangentIntersection(Vector v, PointF vp, Vector n, PointF np)
        {
            // v/e vector és p/a pont (v: vector, p: pont)
            // n/d normálvector és q/c pont (n: normálvektor, q: pont)

            // v.y * (x - vp.X) = v.x * (y - vp.Y) ; normálvektorra: n.y * (x - np.X) = n.x * (y - np.Y)
            // e.y * (x - p.X) = e.x * (y - p.Y) ; normálvektorra: d.y * (x - q.X) = d.x * (y - q.Y)

            // Compute A1, B1, C1, A2, B2, C2, det (determinant)
            float A1, B1, C1, A2, B2, C2, det;
            A1 = v.y;
            B1 = v.x * -1;
            C1 = (v.y * vp.X) - (v.x * vp.Y);
            A2 = n.y;
            B2 = n.x * -1;
            C2 = (n.y * np.X) - (n.x * np.Y);

            // Compute the determinant and take care of the degenerate case when the determinant is zero
            det = A1 * B2 - A2 * B1;
            if (det == 0.0)
            {
                // The lines are parallel. -> nincs közös pontjuk
                return PointF.Empty;
            }
            else
            {
                float ix = (B2 * C1 - B1 * C2) / det;
                float iy = (A1 * C2 - A2 * C1) / det;

                return new PointF(ix, iy);
            }
        }

        public static float getSlope(PointF P1, PointF P2)
        {
            return (P2.Y - P1.Y) / ((P2.X - P1.X));
        }
    }
}
