/*
 * Builds a closed curve of cubic segments through the points of a Curve and evaluates it at a
 * parameter t. The constructor works out a tangent at each end of every segment from the
 * neighbouring chord slopes, wrapping from the last point back to the first, and passes them to
 * one Szegmens per point. The three Value methods each find the segment whose knot interval holds
 * t and call its matching method.
 */
using System.Collections.Generic;
using System.Linq;

namespace Geo
{
    public class CatmullRom
    {
        private Szegmens[] s;
        LinkedList<Vector> pt;
        /// <summary>
        /// Knot times, which need pc+1 entries because tt[pc] is the time at which the curve
        /// returns to the first point; neighbouring knots must differ, since the tangent slopes
        /// divide by their gaps.
        /// </summary>
        private float[] tt;
        Curve c;


        public CatmullRom()
        {

        }
        public CatmullRom(Curve c0,LinkedList<Vector> pt0, float[] t0)
        {
            pt = pt0;
            tt = t0;
            c = c0;
            // pc is read from the curve and not from pt, so pt must hold at least pc points.
            int pc = c.GetPC();
            s = new Szegmens[pc];
            for (int i = 0; i < s.Length; i++)
            {
                s[i] = new Szegmens();
            }

            Vector m0, m1;
            m0 = new Vector(0, 0);
            m1 = new Vector(0, 0);
            for (int i = 0; i < pc; i++)
            {
                #region m0 kiszámolása
                // For i = 0 the previous point is the last one, reached over the closing span
                // tt[pc]-tt[pc-1]; with three points and tt = {0,1,2,3}, m0 = ((p0-p2)/1 +
                // (p1-p0)/1)*0.5.
                if (i == 0)
                    m0 = ((pt.ElementAt(i) - pt.ElementAt(pc - 1)) / (tt[pc] - tt[pc - 1]) + (pt.ElementAt(i + 1) - pt.ElementAt(i)) / (tt[i + 1] - tt[i])) * 0.5f;
                else if (i == pc - 1)
                    m0 = ((pt.ElementAt(i) - pt.ElementAt(i - 1)) / (tt[i] - tt[i - 1]) + (pt.ElementAt(0) - pt.ElementAt(i)) / (tt[pc] - tt[i])) * 0.5f;
                else
                    m0 = ((pt.ElementAt(i) - pt.ElementAt(i - 1)) / (tt[i] - tt[i - 1]) + (pt.ElementAt(i + 1) - pt.ElementAt(i)) / (tt[i + 1] - tt[i])) * 0.5f;
                #endregion
                #region m1 kiszámolása
                // m1 is the tangent at the end of the segment, so the last two segments wrap to
                // point 0 and then to point 1, which lies one span tt[1]-tt[0] further on.
                if (i == pc - 1)
                    m1 = ((pt.ElementAt(0) - pt.ElementAt(i)) / (tt[pc] - tt[i]) + (pt.ElementAt(1) - pt.ElementAt(0)) / (tt[1] - tt[0])) * 0.5f;
                else if (i == pc - 2)
                    m1 = ((pt.ElementAt(i + 1) - pt.ElementAt(i)) / (tt[i + 1] - tt[i]) + (pt.ElementAt(0) - pt.ElementAt(i + 1)) / (tt[pc] - tt[i + 1])) * 0.5f;
                else
                    m1 = ((pt.ElementAt(i + 1) - pt.ElementAt(i)) / (tt[i + 1] - tt[i]) + (pt.ElementAt(i + 2) - pt.ElementAt(i + 1)) / (tt[i + 2] - tt[i + 1])) * 0.5f;
                #endregion

                // Segment i runs from tt[i] to tt[i+1], and the final one ends at point 0 so that
                // the curve closes.
                if (i == pc - 1)
                    s[i].EgyutthatokatSzamol(m0, m1, pt.ElementAt(i), pt.ElementAt(0), tt[i], tt[i + 1]);
                else
                    s[i].EgyutthatokatSzamol(m0, m1, pt.ElementAt(i), pt.ElementAt(i + 1), tt[i], tt[i + 1]);
            }
        }

        public Vector Value(float t)
        {
            int pc = c.GetPC();
            // A t before tt[0], like a t at or past tt[pc] after the loop, falls to the closing
            // segment, which is then evaluated outside its own interval.
            if (t < tt[0])
            {
                return s[pc - 1].value(t);
            }
            else
            {
                for (int i = 0; i < pc; i++)
                {
                    if (tt[i] <= t && t < tt[i + 1])
                    {
                        return s[i].value(t);
                    }
                }
                return s[pc - 1].value(t);
            }

        }
        public Vector ValueSebesseg(float t)
        {
            int pc = c.GetPC();
            if (t < tt[0])
                return s[pc - 1].valueSebesseg(t);
            else
            {
                for (int i = 0; i < pc; i++)
                {
                    if (tt[i] <= t && t < tt[i + 1])
                        return s[i].valueSebesseg(t);
                }
                return s[pc - 1].valueSebesseg(t);
            }

        }
        public Vector ValueGyorsulas(float t)
        {
            int pc = c.GetPC();
            if (t < tt[0])
                return s[pc - 1].valueGyorsulas(t);
            else
            {
                for (int i = 0; i < pc; i++)
                {
                    if (tt[i] <= t && t < tt[i + 1])
                        return s[i].valueGyorsulas(t);
                }
                return s[pc - 1].valueGyorsulas(t);
            }

        }
    }
}
