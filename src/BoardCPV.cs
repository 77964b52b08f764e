/*
 * Holds one image's curves with its size, DPI, paths and current curve; Board.cpv_boards keeps a
 * list of these, and the results form measures each board's curves with that board's own DPI.
 */
using System.Collections.Generic;

namespace Geo
{
    public class BoardCPV
    {
        public LinkedList<Curve> curves;
        public BoardCPV()
        {
            // Starts empty rather than null, so callers can iterate right away.
            curves = new LinkedList<Curve>();
        }

        /// <summary>
        /// Plain backing fields with no checks; a zero DPI is stored as given.
        /// </summary>
        private int w, h;
        private int dpi;
        private string path;
        private string imgpath;
        private Curve aktCurve;

        public int W
        {
            get { return w; }
            set { w = value; }
        }

        public int H
        {
            get { return h; }
            set { h = value; }
        }

        /// <summary>
        /// The results convert this board's curves to mm with it.
        /// </summary>
        public int DPI
        {
            get { return dpi; }
            set { dpi = value; }
        }

        public Curve AktCurve
        {
            get { return aktCurve; }
            set { aktCurve = value; }
        }

        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        public string Imgpath
        {
            get { return imgpath; }
            set { imgpath = value; }
        }
    }
}
