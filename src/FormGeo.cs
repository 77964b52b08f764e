/*
 * Shows an image in a scrollable picture box and lets the user place, drag and delete the control
 * points of closed curves drawn over it, each curve coloured by the rock type it refers to. Points
 * go into the active curve of the Board.Instance singleton, and keys hide points (B), burn the
 * curves into a JPEG (S), delete (Delete) or edit (E). Each repaint puts every curve of three or
 * more points into one orientation, builds a closed Catmull-Rom spline and stores its geometry
 * (spline points, accelerations, curvature, tangents, osculating radii, inflections, length) on
 * the curve. The mouse handlers share SetPoint, SetPointId and kijeloles_elvetes to tell a drag
 * from a click. When constructed with a BoardCPV, the form paints once to compute that geometry
 * and then closes itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static System.Math;

using System.Drawing.Imaging;
namespace Geo
{
    public class FormGeo : Form
    {
        
        /// <summary>
        /// Main window; its menu items are switched on here and back off on close, its size sets
        /// this form's size, and it performs the save.
        /// </summary>
        public Geo geo;
        /// <summary>
        /// Set only when no BoardCPV is passed; every mouse and key handler reads it.
        /// </summary>
        Board b = null;
        BoardCPV bcpv = null;
        PointF p;
        /// <summary>
        /// True while a point of the active curve is held by the mouse; painting then draws only
        /// the active curve and no labels.
        /// </summary>
        bool SetPoint = false;
        /// <summary>
        /// True while B is held down: control points and labels are hidden and curve lines are
        /// drawn 3 pixels wide.
        /// </summary>
        bool NoBuci = false;
        /// <summary>
        /// Index of the selected point in the active curve, or -1 when none; the Delete key removes
        /// this point.
        /// </summary>
        int SetPointId = -1;
        /// <summary>
        /// Set by MouseDown when an existing selection is dropped, so the click that follows only
        /// clears the flag instead of adding a point.
        /// </summary>
        bool kijeloles_elvetes = false;
        /// <summary>
        /// Copy of the shown image that the S key draws the finished curves onto before saving.
        /// </summary>
        public Bitmap jpg;
        private IContainer components = null;
        
        /// <summary>
        /// Sets only buffered user painting; geo and both boards stay null with this constructor.
        /// </summary>
        public FormGeo()
        {
            InitializeComponent();
            // These styles make the form paint in one buffered pass, which keeps dragging points
            // free of flicker.
            SetStyle(ControlStyles.AllPaintingInWmPaint,true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Stores the image size and its vertical DPI in whichever board is in use: the given
        /// BoardCPV, or else the Board singleton, which is also marked unsaved.
        /// </summary>
        public FormGeo(Bitmap img, Geo geo0, BoardCPV bcpv0)
        {
            InitializeComponent();
            this.geo = geo0;

            // While an image is open, new and open are disabled and the curve, save, ruler and
            // calculation commands are enabled; FormClosed reverses this.
            geo.newImageToolStripMenuItem.Enabled = false;
            geo.openImageToolStripMenuItem.Enabled = false;
            geo.addCurveToolStripMenuItem.Enabled = true;
            geo.closeImageToolStripMenuItem.Enabled = true;
            geo.saveToolStripMenuItem.Enabled = true;
            geo.saveAsToolStripMenuItem.Enabled = true;
            geo.rulerToolStripMenuItem.Enabled = true;
            geo.calculationToolStripMenuItem.Enabled = true;

            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);

            imgPhoto.Image = img;
            imgPhoto.Width = imgPhoto.Image.Width;
            imgPhoto.Height = imgPhoto.Image.Height;
            // A separate bitmap, so lines burned in by the S key go into this copy rather than
            // into the passed image.
            jpg = new Bitmap(imgPhoto.Image);
            if (bcpv0 != null) {
                this.bcpv = bcpv0;
                bcpv.Path = "";
                bcpv.DPI = Convert.ToInt16(imgPhoto.Image.VerticalResolution);
                bcpv.W = imgPhoto.Image.Width;
                bcpv.H = imgPhoto.Image.Height;
            }
            else
            {
                b = Board.Instance;
                b.Saved = false;
                b.Path = "";
                b.DPI = Convert.ToInt16(imgPhoto.Image.VerticalResolution);
                b.W = imgPhoto.Image.Width;
                b.H = imgPhoto.Image.Height;
            }
        }

        /// <summary>
        /// Makes the form as wide as the main window and 40 pixels shorter.
        /// </summary>
        private void FormGeo_Load(object sender, EventArgs e)
        {
            Size size = geo.Size;
            size.Height = size.Height - 40;
            this.Size = size;

        }

        //Paint control for input points
        private void imgPhoto_Click(object sender, MouseEventArgs e)
        {
            // Adds a point at the click to the active curve; a curve with fewer than three points
            // just gets it appended, otherwise it is inserted into the nearest qualifying segment
            // of the closed outline.
            if (b.AktCurve != null)
            {
                // WinForms raises MouseClick after MouseDown, so a click that dropped a selection,
                // or grabbed a point (SetPoint still true), adds nothing.
                if (!kijeloles_elvetes) { 
                    if (!SetPoint)
                    {
                        
                        p = new PointF(e.X, e.Y);
                        if (b.AktCurve.points.Count >= 3)
                        {
                            //Finds the segment of the curve nearest to the new point and inserts the point into it
                            double min = 9999;
                            double distance = 0;
                            int insert = -1;
                            int prev = b.AktCurve.points.Count - 1;
                            PointF segStart = b.AktCurve.points[0];
                            PointF segEnd = b.AktCurve.points[1];
                            int Count = b.AktCurve.points.Count;
                            double lineDistance = 0;
                            float a = 0;
                            float c = 0;
                            float b_ = 0;

                            // Segment i runs from points[i] to points[i+1], and the last one wraps
                            // back to points[0], so every edge of the closed outline is tested.
                            for (int i = 0; i < Count; i++)
                            {
                                if (i == Count - 1)
                                {
                                    segEnd = b.AktCurve.points[0];
                                }
                                else
                                {
                                    segEnd = b.AktCurve.points[i + 1];
                                }

                                Vector vpa = new Vector(e.X - segStart.X, e.Y - segStart.Y);
                                a = Vector.Length(vpa);
                                Vector vab = new Vector(segEnd.X - segStart.X, segEnd.Y - segStart.Y);
                                c = Vector.Length(vab);
                                Vector vpb = new Vector(e.X - segEnd.X, e.Y - segEnd.Y);
                                b_ = Vector.Length(vpb);
                                // With a = click to segment start, c = segment length and b_ =
                                // click to segment end, the law of cosines gives the angle at the
                                // start and a·sin gives the distance to the line; for start (0,0),
                                // end (10,0), click (3,4): a=5, c=10, b_≈8.06,
                                // cos=(25+100−65)/100=0.6, angle≈53.1°, distance=4.
                                double alpha = Acos(-1 * (b_ * b_ - a * a - c * c) / (2 * a * c));
                                lineDistance = a * Sin(alpha);
                                alpha = alpha * 180 / PI;
                                // An angle over 90° means the click lies behind the segment start,
                                // so that segment is skipped.
                                if (alpha > 90)
                                {
                                    segStart = segEnd;
                                    continue;
                                }

                                // Only segments longer than the distance from their start to the
                                // click can win, and among them the one with the smallest line
                                // distance.
                                if (a < c)
                                {
                                    distance = Sin(lineDistance) * a;
                                    if (lineDistance < min)
                                    {
                                        min = lineDistance;
                                        insert = i;
                                    }
                                }
                                
                                segStart = segEnd;
                            }
                            // If no segment qualified, insert is still -1 and the click adds
                            // nothing.
                            if (insert >= 0)
                            {
                                if (insert == Count)
                                {
                                    insert = 0;
                                }
                                else insert = insert + 1;
                                b.AktCurve.points.Insert(insert, p);
                            }
                                
                        }
                        else
                        {
                            b.AktCurve.points.Add(p);
                        }
                            
                        // Repainting recomputes the spline and geometry with the new point.
                        imgPhoto.Invalidate();
                    }
                }
                else kijeloles_elvetes = false;
            }
        }

        //Function that checks if points are in clockwise direction
        //Uses algorithm of shoelace
        public bool IsClockwise(List<PointF> points)
        {
            // Shoelace sum of (x2−x1)(y2+y1) over every edge, the last edge wrapping to the first
            // point; for (0,0),(1,0),(1,1),(0,1) the sum is −2, so false. An empty list gives
            // false.
            double sum = 0.0;
            for (int i = 0; i < points.Count; i++)
            {
                PointF v1 = points[i];
                PointF v2 = points[(i + 1) % points.Count];
                sum += (v2.X - v1.X) * (v2.Y + v1.Y);
            }
            return sum > 0.0;
        }
        
        /// <summary>
        /// Draws every curve and, as a side effect, recomputes and stores each curve's spline
        /// geometry; the S key and the rest of the program read these stored values.
        /// </summary>
        private void imgPhoto_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphic = e.Graphics;
            char[] delimiterChars = { '.' };
            string[] words;
            bool ispainted = true;
            Font font1 = new Font("Arial", 10, FontStyle.Bold);

            if (b != null || bcpv != null)
            {
                //Painting marks the active curve as changed and the board as unsaved
                if (b != null && b.AktCurve != null) {
                    b.AktCurve.Changed = true;
                }
                // Every paint marks the board unsaved, so after any repaint closing the form asks
                // about saving.
                Board.Instance.Saved = false;
                LinkedList<Curve> curves; 
                if(bcpv == null)curves = b.curves;
                else curves = bcpv.curves;
                foreach (Curve curve in curves)
                {
                    // While a point is dragged only the active curve is drawn.
                    if (SetPoint && curve != Board.Instance.AktCurve)
                    {
                        continue;
                    }
                    ispainted = true;
                    Rock rock = null;
                    // Picks the rock whose RockId equals the curve's RtypeId; with several matches
                    // the last one wins.
                    foreach(Rock s in Board.Instance.rocks)
                    {

                        if (s.RockId == curve.RtypeId)
                            rock= s;
                    }

                    // RockColor holds red, green and blue as numbers separated by dots.
                    words = rock.RockColor.Split(delimiterChars);
                    SolidBrush brush = new SolidBrush(Color.FromArgb(Convert.ToInt16(words[0]), Convert.ToInt16(words[1]), Convert.ToInt16(words[2])));
                    Pen p2 = new Pen(Color.Silver, 2);
                    if (curve.points != null && NoBuci == false)
                    {
                        int index = 0;
                        foreach (PointF p in curve.points)
                        {
                            graphic.FillEllipse(brush, p.X - 4, p.Y - 4, 8, 8);
                            if (SetPoint && index == SetPointId && curve == Board.Instance.AktCurve)
                                graphic.DrawRectangle(p2, p.X - 20, p.Y - 20, 40, 40);
                            // The name, cut to 9 characters, is drawn once per curve, next to its
                            // first point.
                            if (ispainted)
                            {
                                string label;
                                if(curve.Name.Length > 9)
                                    label = curve.Name.Substring(0, 9);
                                else label = curve.Name;
                                if(!SetPoint)
                                    graphic.DrawString(label, font1, Brushes.Red, p.X + 10, p.Y);
                                ispainted = false;
                            }
                            index++;
                        }
                    }

                    //Checks clockwise
                    if (curve.points.Count >= 3)
                    {
                        // A clockwise list is reversed in place, so curve.points itself changes
                        // order and point indices shift.
                        bool order = IsClockwise(curve.points);
                        if (order)
                        {
                            curve.points.Reverse();
                        }

                        // Repeating the first three points after the last closes the spline,
                        // giving the segments that wrap from the end back to the start their
                        // neighbouring points.
                        var array = new List<PointF>();
                        array.AddRange(curve.points);
                        array.Add(curve.points[0]);
                        array.Add(curve.points[1]);
                        array.Add(curve.points[2]);
                        var result = CatmullRomSpline.Generate(array.ToArray(), 10);
                        curve.CR_points = result.Item1;
                        curve.CR_accelerations = result.Item3;
                        curve.Curvature = result.Item4;
                        curve.CR_tangents = result.Item5;
                        curve.InflectionPoints = inflectionPoints2(curve.Curvature);
                        curve.OcR = result.Item2;//Polomery oskulacnych kruznic
                        int[] maxX = accelerationMaximums(curve.CR_accelerations);
                        int[] minR = oRadiusMinimum(curve.OcR);

                        // Keeps the osculating radius only at indices that are local minima and
                        // sets every other entry to 0.
                        for (int i = 0; i < curve.OcR.Length; i++)
                        {
                            if (minR.Contains(i) == false)
                            {
                                curve.OcR[i] = 0f;
                            }
                        }

                        // Then also clears radii where the curvature lies strictly between −0.4
                        // and 0.4, so only minima at sharper bends stay non-zero.
                        for (int i = 0; i < curve.OcR.Length; i++)
                        {
                            if (curve.Curvature[i] < 0.4f && curve.Curvature[i] > -0.4f)
                            {
                                curve.OcR[i] = 0f;
                            }
                        }
                        int penwidth = 1;
                        if (NoBuci == true) penwidth = 3;
                        Pen p1 = new Pen(Color.FromArgb(Convert.ToInt16(words[0]), Convert.ToInt16(words[1]), Convert.ToInt16(words[2])), penwidth);
                        Pen p3 = new Pen(Color.Red, 3);
                        float distance = 0f;
                        int F = 0;
                        int helper = 0;
                        PointF next = new PointF();
                        // Draws each spline point to the next, the last joining back to the first,
                        // and sums those lengths into curve.L, the length of the closed spline.
                        foreach (PointF actP in curve.CR_points)
                        {
                            // After the step, F is one past the index of actP, so when actP is the
                            // last point F equals Length−1 and next wraps to point 0.
                            if (F == curve.CR_points.Length - 1)
                            {
                                next = curve.CR_points[0];
                            }
                            else
                            {
                                next = curve.CR_points[++F];
                            }

                            distance += Vector.Length(new Vector(actP.X - next.X, actP.Y - next.Y));

                            PointF vector_normala = curve.CR_accelerations[helper];
                            float norm = (float)Math.Sqrt(vector_normala.X * vector_normala.X + vector_normala.Y * vector_normala.Y);
                            PointF normalized_vector = new PointF(vector_normala.X / norm, vector_normala.Y / norm);


                            PointF vector_tangenty = curve.CR_tangents[helper];
                            float norm_tau = (float)Math.Sqrt(vector_tangenty.X * vector_tangenty.X + vector_tangenty.Y * vector_tangenty.Y);
                            PointF normalized_tangent = new PointF(vector_tangenty.X / norm_tau, vector_tangenty.Y / norm_tau);
                            var normal_of_tangent = new PointF(-1 * normalized_tangent.Y, normalized_tangent.X);

                            // helper keeps the acceleration and tangent indices in step with actP.
                            helper++;
                            graphic.DrawLine(p1, actP.X, actP.Y, next.X, next.Y);  
                        }

                        curve.L = distance;
                        p1.Dispose();
                        p3.Dispose();
                    }
                    brush.Dispose();
                    p2.Dispose();
                }
            }
            font1.Dispose();

            // With a BoardCPV the form only needs one paint to fill in the curve geometry, then
            // closes.
            if(bcpv != null)
            {
                this.Close();
            }
        }

        // vrati pole indexov uhlov v ktorych ma polomer oskulacnej kruznice minimum
        private int[] oRadiusMinimum(float[] R)
        {
            // Returns the indices of strict local minima, comparing each entry with its neighbours
            // on a closed loop; R = [3,1,2,5] gives [1]. Equal neighbours do not count. R must not
            // be empty.
            var minimum = new List<int>();
            int N = R.Length;
            float current_ocR = 0;
            float next_ocR = 0;
            float prev_ocR = 0;
            int x = 0;
            int y = N - 1;
            prev_ocR = R[y];
            current_ocR = R[x];
            for (; x < N; x++)
            {
                int z = (x + 1) % N;
                next_ocR = R[z];
                // Index 0 is compared with the last entry and the last with index 0, through y =
                // N−1 and z = (x+1) % N.
                if (current_ocR < next_ocR && current_ocR < prev_ocR)
                {
                    minimum.Add(x);
                }
                float pomoc = current_ocR;
                current_ocR = next_ocR;
                prev_ocR = pomoc;
            }
            return minimum.ToArray();
        }

        //vrati pole indexov bodov, v ktorych maju zrychlenia maximum
        private int[] accelerationMaximums(PointF[] P)
        {
            // Returns the indices where the vector length is a strict local maximum over its
            // circular neighbours, the same scheme as oRadiusMinimum applied to magnitudes.
            var maxima = new List<int>();
            int N = P.Length;
            float x0 = 0;
            float x1 = 0;
            float x2 = 0;
            int i0 = 0;
            int im1 = N - 1;
            x1 = (float)Sqrt(P[im1].X * P[im1].X + P[im1].Y * P[im1].Y);
            x0 = (float)Sqrt(P[i0].X * P[i0].X + P[i0].Y * P[i0].Y);
            for (; i0 < N; i0++)
            {
                int i1 = (i0 + 1) % N;
                x2 = (float)Sqrt(P[i1].X * P[i1].X + P[i1].Y * P[i1].Y);
                if (x0 > x2 && x0 > x1)
                {
                    maxima.Add(i0);
                }

                float swap = x0;
                x0 = x2;
                x1 = swap;
            }
            return maxima.ToArray();
        }

        //vrati pole indexov bodov, v ktorych maju bodu infleXne body
        private int[] inflectionPoints(PointF[] P)
        {
            // Returns the indices where the Y component changes sign from the previous entry,
            // index 0 compared with the last; Y = [2,−1,−3,4] gives [1,3]. A zero on either side
            // never counts, so [1,0,−1] gives none.
            var inflections = new List<int>();
            int N = P.Length;
            int i0 = 0;
            int im1 = N - 1;
            for (; i0 < N; i0++)
            {
                if ((P[im1].Y > 0 && P[i0].Y < 0) || P[im1].Y < 0 && P[i0].Y > 0)
                {
                    inflections.Add(i0);
                }
                im1 = i0;

            }
            return inflections.ToArray();
        }

        //same as inflectionPoints but P is array of curvatures
        private int[] inflectionPoints2(float[] P)
        {
            // Same sign-change test applied directly to the curvature values.
            var inflections = new List<int>();
            int N = P.Length;
            int i0 = 0;
            int im1 = N - 1;
            for (; i0 < N; i0++)
            {
                if ((P[im1] > 0 && P[i0] < 0) || P[im1] < 0 && P[i0] > 0)
                {
                    inflections.Add(i0);
                }
                im1 = i0;

            }
            return inflections.ToArray();
        }

        private void FormGeo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Prompts only when the board is unsaved and has no cpv_boards; Yes runs the main
            // window's save and closes, No closes without saving, Cancel keeps the form open.
            if (Board.Instance.Saved == false && Board.Instance.cpv_boards == null)
            {
                string message = "The file has been modified, save changes?";
                string caption = "Save changes?";
                MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
                DialogResult result;

                result = MessageBox.Show(this, message, caption, buttons, MessageBoxIcon.Question);
                switch (result)
                {
                    case DialogResult.Yes:
                        geo.SaveFileDialog(false);
                        e.Cancel = false;
                        break;
                    case DialogResult.No:
                        e.Cancel = false;
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        //Relocation of curve point
        private void imgPhoto_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the mouse ends a drag; since MouseUp follows MouseClick, the click handler
            // still sees SetPoint as true.
            SetPoint = false;
        }

        private void imgPhoto_MouseMove(object sender, MouseEventArgs e)
        {
            // While dragging, the held point follows the cursor and each move repaints the spline.
            if (SetPoint)
            {
                b.AktCurve.points[SetPointId] = new PointF(e.X, e.Y);
                imgPhoto.Invalidate();
            }
        }

        private void imgPhoto_MouseDown(object sender, MouseEventArgs e)
        {
            // With Ctrl held, the first curve that has any point within 10 pixels of the press
            // becomes the active curve.
            if (Control.ModifierKeys.HasFlag(Keys.Control))
            {
                bool found = false;
                foreach (Curve i in b.curves)
                {
                    foreach (PointF p in i.points)
                    {
                        float distance = (float)Sqrt(Pow(p.X - e.X, 2) + Pow(p.Y - e.Y, 2));
                        if (distance < 10)
                        {
                            b.AktCurve = i;
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        break;
                    }
                }
            }

            if (b.AktCurve != null)
            {
                // Only curves of three or more points allow grabbing; the first point within 10
                // pixels starts a drag and is drawn as selected.
                if (b.AktCurve.points.Count >= 3)
                {
                    int index = 0;
                    foreach (var p in b.AktCurve.points)
                    {
                        float distance = (float)Sqrt(Pow(p.X - e.X, 2) + Pow(p.Y - e.Y, 2));
                        if (distance < 10)
                        {
                            SetPoint = true;
                            SetPointId = index;
                            imgPhoto.Invalidate();
                            break;
                        }
                        // Each point tested before a hit clears the selection, and if one existed
                        // sets kijeloles_elvetes so the following click does not add a point.
                        if (SetPointId != -1) { kijeloles_elvetes = true; }
                        SetPoint = false;
                        SetPointId = -1;
                        imgPhoto.Invalidate();
                        index++;
                    }
                }
            }
        }

        private void FormGeo_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData must equal the bare key, so these shortcuts do not fire with Shift, Ctrl or
            // Alt held.
            if (e.KeyData == Keys.B)
            {
                NoBuci = true;
                imgPhoto.Invalidate();

            }
            if (e.KeyData == Keys.S)
            {
                // Draws into jpg, which persists, so each press adds lines on top of those from
                // earlier presses.
                Graphics graphics_save = Graphics.FromImage(jpg);
                char[] delimiterChars = { '.' };
                string[] words;
                
                LinkedList<Curve> curves;
                if (bcpv == null) curves = b.curves;
                else curves = bcpv.curves;
                foreach (Curve curve in curves)
                {
                    // Uses the CR_points stored by the last paint and skips curves too short to
                    // have a spline.
                    if (curve.points.Count < 3)
                        continue;
                    Rock rock = null;
                    foreach (Rock s in Board.Instance.rocks)
                    {
                        if (s.RockId == curve.RtypeId)
                            rock = s;
                    }
                    words = rock.RockColor.Split(delimiterChars);
                    PointF next = new PointF();
                    Pen p1 = new Pen(Color.FromArgb(Convert.ToInt16(words[0]), Convert.ToInt16(words[1]), Convert.ToInt16(words[2])), 3);
                    int F = 0;
                    foreach (PointF actP in curve.CR_points)
                    {
                        if (F == curve.CR_points.Length - 1)
                        {
                            next = curve.CR_points[0];
                        }
                        else
                        {
                            next = curve.CR_points[++F];
                        }
                        graphics_save.DrawLine(p1, actP.X, actP.Y, next.X, next.Y);
                    }
                    p1.Dispose();

                }
                graphics_save.Dispose();
                // The displayed image is replaced by the bitmap with burned-in curves.
                imgPhoto.Image = jpg;
                ImageCodecInfo jpgInfo = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                EncoderParameters encParms = new EncoderParameters(1);
                encParms.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);
                // Writes the JPEG with full quality to a file named Path.jpg, resolved against the
                // current working directory.
                imgPhoto.Image.Save("Path.jpg", jpgInfo, encParms);
            }
            if (e.KeyData == Keys.Delete && b.AktCurve != null)
            {
                // With a point selected only that point is removed; otherwise, after confirmation,
                // the whole active curve is removed from the board.
                if (SetPointId > -1)
                {
                    b.AktCurve.points.RemoveAt(SetPointId);
                    imgPhoto.Invalidate();
                    SetPointId = -1;
                }
                else
                {
                    string message = "Are you sure you want to delete the curve?";
                    string caption = "Delete";
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    DialogResult result;
                    result = MessageBox.Show(this, message, caption, buttons, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        b.curves.Remove(b.AktCurve);
                        b.AktCurve = null;
                        imgPhoto.Invalidate();
                    }
                }
                    
            }
            else if (e.KeyData == Keys.E && b.AktCurve != null)
            {

                // A repaint follows only when the edit dialog returns OK.
                EditCurve ec = new EditCurve();
                if (ec.ShowDialog() == DialogResult.OK)
                {
                    imgPhoto.Invalidate();

                }
            }
        }
        /// <summary>
        /// In Board mode, restores the main window's menus and resets the Board singleton so the
        /// next image starts empty; BoardCPV forms leave both alone.
        /// </summary>
        private void FormGeo_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(bcpv == null)
            {
                geo.newImageToolStripMenuItem.Enabled = true;
                geo.openImageToolStripMenuItem.Enabled = true;
                geo.closeImageToolStripMenuItem.Enabled = false;
                geo.addCurveToolStripMenuItem.Enabled = false;
                geo.saveToolStripMenuItem.Enabled = false;
                geo.saveAsToolStripMenuItem.Enabled = false;
                geo.rulerToolStripMenuItem.Enabled = false;
                geo.calculationToolStripMenuItem.Enabled = false;

                b = null;
                Board.Reset();
            }
        }

        /// <summary>
        /// Releasing B shows control points again and restores thin lines.
        /// </summary>
        private void FormGeo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.B)
            {
                NoBuci = false;
                imgPhoto.Invalidate();
            }
        }

        private void FormGeo_MouseClick(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Disposes the components container when disposing managed resources, then lets the base
        /// Form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the form: the picture box auto-sizes to its image inside a maximised,
        /// auto-scrolling form, and all mouse, key, paint and close handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGeo));
            this.imgPhoto = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.imgPhoto)).BeginInit();
            this.SuspendLayout();
            // 
            // imgPhoto
            // 
            this.imgPhoto.InitialImage = null;
            this.imgPhoto.Location = new System.Drawing.Point(12, 12);
            this.imgPhoto.Name = "imgPhoto";
            this.imgPhoto.Size = new System.Drawing.Size(880, 376);
            this.imgPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgPhoto.TabIndex = 1;
            this.imgPhoto.TabStop = false;
            this.imgPhoto.Paint += new System.Windows.Forms.PaintEventHandler(this.imgPhoto_Paint);
            this.imgPhoto.MouseClick += new System.Windows.Forms.MouseEventHandler(this.imgPhoto_Click);
            this.imgPhoto.MouseDown += new System.Windows.Forms.MouseEventHandler(this.imgPhoto_MouseDown);
            this.imgPhoto.MouseMove += new System.Windows.Forms.MouseEventHandler(this.imgPhoto_MouseMove);
            this.imgPhoto.MouseUp += new System.Windows.Forms.MouseEventHandler(this.imgPhoto_MouseUp);
            // 
            // FormGeo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(904, 742);
            this.Controls.Add(this.imgPhoto);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormGeo";
            this.Text = "Geo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGeo_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormGeo_FormClosed);
            this.Load += new System.EventHandler(this.FormGeo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormGeo_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormGeo_KeyUp);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FormGeo_MouseClick);
            ((System.ComponentModel.ISupportInitialize)(this.imgPhoto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		/// <summary>
		/// Shows the image; all painting and mouse input for points go through this control.
		/// </summary>
		public System.Windows.Forms.PictureBox imgPhoto;
    }

}
