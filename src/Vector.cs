/*
 * Holds a plane vector of two floats with the length and the operators the segment code uses. Each
 * operator builds a new Vector and leaves both operands as they were.
 */
using System;

namespace Geo
{
    /// <summary>
    /// Plane vector of floats with the arithmetic the spline and the outline code need.
    /// </summary>
    public class Vector
    {
        public float x;
        public float y;

        public Vector(float x0, float y0)
        {
            x = x0;
            y = y0;
        }

        /// <summary>
        /// Euclidean length. For example, (3,4) gives 5. The squares are summed in float and the
        /// root is taken in double.
        /// </summary>
        public static float Length(Vector v)
        {
            return (float)Math.Sqrt(v.x * v.x + v.y * v.y);
        }

        public static Vector operator +(Vector a, Vector b)
        {
            return new Vector(a.x + b.x, a.y + b.y);
        }

        public static Vector operator -(Vector a, Vector b)
        {
            return new Vector(a.x - b.x, a.y - b.y);
        }

        public static Vector operator *(Vector a, float f)
        {
            return new Vector(a.x * f, a.y * f);
        }

        public static Vector operator /(Vector a, float f)
        {
            return new Vector(a.x / f, a.y / f);
        }
    }
}
