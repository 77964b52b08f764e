using System.Collections.Generic;
using System.Drawing;

namespace Geo
{
    public class Curve
    {
        #region Fields
        /// <summary>
        /// Created empty in the constructor. CurveSelection flags a curve with fewer than three
        /// points in red.
        /// </summary>
        public List<PointF> points;
        private int curveId;
        private string name;
        private string text;
        private int rtypeId;
        private float l;
        private float t;
        private float t1;
        private float t2;
        private float t3;
        private float t4;
        private float t5;
        /// <summary>
        /// These three arrays stay null until something assigns them.
        /// </summary>
        public PointF[] CR_points;
        public PointF[] CR_accelerations;
        public PointF[] CR_tangents;
        private float incircle_r = 0;
        private float wadell = 0;
        private float vl = 0;
        private float riley_s = 0;
        private float wadell_s = 0;
        /// <summary>
        /// Hullist, OcR, Curvature and InflectionPoints start as null, unlike Arc and Straight,
        /// which start as empty arrays.
        /// </summary>
        private List<PointF> hullist;
        private float[] ocR;
        private float[] curvature;

        public bool[] Straight
        {
            get { return straight; }
            set { straight = value; }
        }

        int[] inflectionPoints;
        public bool Changed
        {
            get { return changed; }
            set { changed = value; }
        }
        /// <summary>
        /// Starts true, so a new curve counts as changed until something clears the flag.
        /// </summary>
        bool changed = true;
        private float convex_l = 0;
        private float concave_l = 0;
        private float straight_l = 0;
        private float d = 0;
        /// <summary>
        /// Empty rather than null, so code can read Length or loop over Arc and Straight before
        /// they are computed.
        /// </summary>
        private float[] arc = new float[0];
        private bool[] straight = new bool[0];
        #endregion

        #region properties
        public Curve()
        {
            points = new List<PointF>();
        }

        /// <summary>
        /// Gets or sets the curves unique ID number.
        /// </summary>
        public int CurveId
        {
            get { return curveId; }
            set { curveId = value; }
        }

        /// <summary>
        /// Gets or sets the name of the curve.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Gets or sets a descriptive text of the curve.
        /// </summary>
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// Gets or sets the unique rock type Id.
        /// </summary>
        public int RtypeId
        {
            get { return rtypeId; }
            set { rtypeId = value; }
        }

        /// <summary>
        /// Gets or sets the perimeter of the closed spline in pixels.
        /// </summary>
        public float L
        {
            get { return l; }
            set { l = value; }
        }

        public float Convex_l
        {
            get { return convex_l; }
            set { convex_l = value; }
        }
        public float Concave_l
        {
            get { return concave_l; }
            set { concave_l = value; }
        }
        public float Straight_l
        {
            get { return straight_l; }
            set { straight_l = value; }
        }
        public float D
        {
            get { return d; }
            set { d = value; }
        }

        /// <summary>
        /// Gets or sets the area of the curve in mm².
        /// </summary>
        public float T
        {
            get { return t; }
            set { t = value; }
        }

        /// <summary>
        /// Gets or sets the area of a curve under 4 mm in diameter.
        /// </summary>
        public float T1
        {
            get { return t1; }
            set { t1 = value; }
        }

        /// <summary>
        /// Gets or sets the area of a curve of 4 mm to 8 mm in diameter.
        /// </summary>
        public float T2
        {
            get { return t2; }
            set { t2 = value; }
        }

        /// <summary>
        /// Gets or sets the area of a curve of 8 mm to 16 mm in diameter.
        /// </summary>
        public float T3
        {
            get { return t3; }
            set { t3 = value; }
        }

        /// <summary>
        /// Gets or sets the area of a curve of 16 mm to 32 mm in diameter.
        /// </summary>
        public float T4
        {
            get { return t4; }
            set { t4 = value; }
        }

        /// <summary>
        /// Gets or sets the area of a curve of 32 mm in diameter or more.
        /// </summary>
        public float T5
        {
            get { return t5; }
            set { t5 = value; }
        }

        public float IncircleR
        {
            get { return incircle_r; }
            set { incircle_r = value; }
        }

        public float Wadell
        {
            get { return wadell; }
            set { wadell = value; }
        }

        public float VL
        {
            get { return vl; }
            set { vl = value; }
        }

        public float Riley_s
        {
            get { return riley_s; }
            set { riley_s = value; }
        }

        public float Wadell_s
        {
            get { return wadell_s; }
            set { wadell_s = value; }
        }

        public float[] OcR
        {
            get { return ocR; }
            set { ocR = value; }
        }

        public float[] Curvature
        {
            get { return curvature; }
            set { curvature = value; }
        }
        public int[] InflectionPoints
        {
            get { return inflectionPoints; }
            set { inflectionPoints = value; }
        }
        public List<PointF> Hullist
        {
            get { return hullist; }
            set { hullist = value; }
        }
        public float[] Arc
        {
            get { return arc; }
            set { arc = value; }
        }
        #endregion

        #region public methods

        /// <summary>
        /// Returns the number of points of the curve.
        /// </summary>
        /// <returns>number of points</returns>
        public int GetPC()
        {
            return points.Count;
        }

        /// <summary>
        /// Calculates and returns the Lenght in cm.
        /// </summary>
        /// <param name="dpi">resolution of the input image</param>
        /// <returns>Lenght in cm</returns>
        public float LengthCM(int dpi)
        {
            return PixelToCm(l, dpi);
        }

        /// <summary>
        /// Calculates and returns the diameter in millimeter.
        /// </summary>
        /// <param name="dpi">resolution of the input image</param>
        /// <returns>diameter in mm</returns>
        public float DMm(int dpi)
        {
            return PixelToMm(D, dpi);
        }

        /// <summary>
        /// Calculates and returns the diameter in centimeter.
        /// </summary>
        /// <param name="dpi">resolution of the input image</param>
        /// <returns>diameter in cm</returns>
        public float DCm(int dpi)
        {
            return PixelToCm(D, dpi);
        }

        /// <summary>
        /// Converts a Pixel distance to centimeters
        /// </summary>
        /// <param name="d">Number of pixels to be converted</param>
        /// <param name="dpi">Dpi number of the input image</param>
        /// <returns>Number of centimeter equivalent to the given distance</returns>
        public static float PixelToCm(float d, int dpi)
        {
            return d * 2.54f / dpi;
        }

        /// <summary>
        /// Converts a Pixel distance to millimeters
        /// </summary>
        /// <param name="d">Number of pixels to be converted</param>
        /// <param name="dpi">Dpi number of the input image</param>
        /// <returns>Number of millimeter equivalent to the given distance</returns>
        public static float PixelToMm(float d, int dpi)
        {
            return d * 25.4f / dpi;
        }
        #endregion
    }
}
