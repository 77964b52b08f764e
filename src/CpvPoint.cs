/*
 * Mutable record tying a PointF position to an integer size, a rock type id and a Cn string; it
 * does no checking or conversion of its own.
 */
namespace Geo
{
    public class CpvPoint
    {
        private System.Drawing.PointF p;
        private int size;
        private int rockId;
        private string cn;

        /// <summary>
        /// Arguments are stored as given, in the order position, size, rock id, Cn.
        /// </summary>
        public CpvPoint(System.Drawing.PointF p0, int s, int r0, string cn0)
        {
            p = p0;
            size = s;
            rockId = r0;
            cn = cn0;
        }

        public System.Drawing.PointF P
        {
            get { return p; }
            set { p = value; }
        }

        public int Size
        {
            get { return size; }
            set { size = value; }
        }

        public int RockId
        {
            get { return rockId; }
            set { rockId = value; }
        }

        public string Cn
        {
            get { return cn; }
            set { cn = value; }
        }
    }
}
