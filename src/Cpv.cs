/*
 * Plots curves from Board.Instance in a triangle whose corners are labelled C, P and V, placing
 * each curve by the shares of its concave, straight and convex lengths. The constructor fills the
 * rock list and the RockColors lookup from Board.Instance.rocks. CPV_points then turns each curve
 * into a CpvPoint holding its plotted position, diameter class, rock id and name. Each paint of
 * pbCPV rebuilds bm and has Draw render the triangle, scales, points and legend into it, so
 * Capturing saves whatever was last shown. The controls only change selection fields and
 * invalidate pbCPV, so filtering happens at draw time and CPV_list is never filtered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging;
namespace Geo
{
    /// <summary>
    /// CPV_list is filled in the constructor, so later changes to the boards show only after
    /// CPV_points runs again.
    /// </summary>
    public class Cpv : Form
    {
        /// <summary>
        /// Side length of the triangle in pixels, set to 600 in the constructor. The base runs from
        /// (100, a) to (100 + a, a), and both CPV_points and Draw derive their coordinates from it,
        /// so the two must agree.
        /// </summary>
        int a;
        /// <summary>
        /// Diameter classes present among the plotted points in rock-type mode. Draw rebuilds it
        /// each time and sorts it to order the marker legend.
        /// </summary>
        List<int> pointkey;

        /// <summary>
        /// Pairs of rock id and colour, in the order of Board.Instance.rocks. Draw looks colours up
        /// by id with First, so a point whose rock id is missing here throws.
        /// </summary>
        List<KeyValuePair<int, Color>> RockColors;
        /// <summary>
        /// One entry per curve across all visited boards, each holding its plotted point, diameter
        /// class from sizeId, rock id and curve name.
        /// </summary>
        List<CpvPoint> CPV_list;
        Bitmap bm;

        bool curve_name = false;
        /// <summary>
        /// True when rock-type mode shows every rock type instead of only selectedRocktype;
        /// btnShowAllType_Click toggles it.
        /// </summary>
        bool allRockType = false;

        string title = "";
        /// <summary>
        /// Diameter class compared with CpvPoint.Size. It equals the lbDiameters index because the
        /// list items follow sizeId's classes. Starts at 1, the 2–4 mm class.
        /// </summary>
        int selectedDiameter = 1;
        /// <summary>
        /// A rock id, not a list index. It is set from the first rock in the constructor and from
        /// the Id cell on double-click.
        /// </summary>
        int selectedRocktype = 0;


        public LinkedList<CpvPoint> cpv_points1;
        public LinkedList<CpvPoint> cpv_points2;
        public LinkedList<CpvPoint> cpv_points3;
        public LinkedList<CpvPoint> cpv_points4;
        public LinkedList<CpvPoint> cpv_points5;
        public LinkedList<CpvPoint> cpv_points6;

        ListBox lbDiameters;
        ListView lvRockTypes;
        ColumnHeader chType;
        ColumnHeader chColor;
        ColumnHeader chId;
        RadioButton rbDiameter;
        RadioButton rbRockType;
        PictureBox pbCPV;
        Label lblTitle;
        TextBox txbTitle;
        Button btnShowAllType;
        Button btnSavePic;

        private System.ComponentModel.IContainer components = null;

        public Cpv()
        {
            a = 600;

            cpv_points1 = new LinkedList<CpvPoint>();
            cpv_points2 = new LinkedList<CpvPoint>();
            cpv_points3 = new LinkedList<CpvPoint>();
            cpv_points4 = new LinkedList<CpvPoint>();
            cpv_points5 = new LinkedList<CpvPoint>();
            cpv_points6 = new LinkedList<CpvPoint>();

            InitializeComponent();

            lvRockTypes.FullRowSelect = true;
            lvRockTypes.GridLines = true;
            string[] parts;

            char[] delimiterChars = { '.' };

            RockColors = new List<KeyValuePair<int, Color>>();

            int i = 0;
            ListViewItem item;
            // For each rock, adds a row with its name, an empty cell painted in the rock's colour,
            // and its id. The first two cells get boxed row numbers as tags, which
            // lvRockTypes_MouseDoubleClick compares.
            foreach (Rock r in Board.Instance.rocks)
            {
                item = new ListViewItem(new[] { r.RockName, "", r.RockId.ToString() });
                lvRockTypes.Items.Add(item);
                lvRockTypes.Items[i].SubItems[0].Tag = i;
                lvRockTypes.Items[i].SubItems[1].Tag = i + 1;

                // RockColor is split on '.' into red, green and blue parts. Each part must parse
                // as a number from 0 to 255, or Convert or FromArgb throws; for example "255.0.0"
                // gives pure red.
                parts = r.RockColor.Split(delimiterChars);

                // Without turning this off, the row style would override the colour cell's back
                // colour.
                lvRockTypes.Items[i].UseItemStyleForSubItems = false;
                Color color = Color.FromArgb(Convert.ToInt16(parts[0]), Convert.ToInt16(parts[1]), Convert.ToInt16(parts[2]));
                lvRockTypes.Items[i].SubItems[1].BackColor = color;

                RockColors.Insert(i, new KeyValuePair<int, Color>(r.RockId, color));
                i++;
            }

            // Removes only the column. Each row keeps its third sub-item, which the double-click
            // handler reads as the rock id.
            lvRockTypes.Columns.Remove(chId);

            // Needs at least one rock, because Items[0] and rocks.First fail on an empty list. The
            // selected row and selectedRocktype both start at the first rock.
            lvRockTypes.Items[0].Selected = true;
            selectedRocktype = Board.Instance.rocks.First.Value.RockId;

            BackColor = Color.White;

            //set data
            CPV_points();

            // These styles apply to the form itself; the diagram is drawn through pbCPV's own
            // Paint handler.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Builds CPV_list from the single current board, or from every board in cpv_boards. Each
        /// board's diameters are converted to mm with its own DPI.
        /// </summary>
        public void CPV_points()
        {
            float tmp_conc;
            float tmp_straight;
            float tmp_conv;
            // cos 60° = 0.5 and sin 60° ≈ 0.866 give the slope of the triangle's sloping sides.
            double cos = Math.Cos((60 * Math.PI) / 180);
            double sin = Math.Sin((60 * Math.PI) / 180);
            int i = 0;

            int count = 0;
            int dpi = 0;
            if (Board.Instance.cpv_boards == null)
            {
                dpi = Board.Instance.DPI;
                count = 1;
            }
            else
            {
                dpi = Board.Instance.cpv_boards.ElementAt(0).DPI;
                count = Board.Instance.cpv_boards.Count;
            }
            CPV_list = new List<CpvPoint>();
           

            while (i < count)
            {
                LinkedList<Curve> curves;

                if (Board.Instance.cpv_boards == null)
                {
                    curves = Board.Instance.curves;
                }
                else
                {
                    curves = Board.Instance.cpv_boards.ElementAt(i).curves;
                    dpi = Board.Instance.cpv_boards.ElementAt(i).DPI;
                }

                foreach (Curve c in curves)
                {
                    // These are shares of the total length and sum to 1. A curve whose three
                    // lengths are all zero gives 0/0, so all three shares are NaN.
                    tmp_conc = c.Concave_l / (c.Concave_l + c.Convex_l + c.Straight_l);
                    tmp_straight = c.Straight_l / (c.Concave_l + c.Convex_l + c.Straight_l);
                    tmp_conv = c.Convex_l / (c.Concave_l + c.Convex_l + c.Straight_l);

                    // The point is where two lines cross. The first starts on the base at a·conc
                    // from the right corner and rises parallel to the V–P side. The second is
                    // horizontal at the straight share's height, starting from S_p on the C–P
                    // side. E.g. conc 0.5, straight 0.2: tmp_p (400, 600), externe_p (100, 81),
                    // S_p (160, 497), C_p (760, 497); they cross near (340.5, 497), 103 px up,
                    // about 0.2 of the height.
                    PointF tmp_p = new PointF(100 + a - (a * tmp_conc), a);
                    PointF externe_p = new PointF(100 + a - (a * tmp_conc) - (((int)(cos * a))), (a - ((int)(sin * a))));
                    PointF S_p = new PointF(100 + (((int)(cos * a * tmp_straight))), (a - ((int)(sin * a * tmp_straight))));
                    PointF C_p = new PointF(100 + (((int)(cos * a * tmp_straight))) + a, (a - ((int)(sin * a * tmp_straight))));
                    PointF V_p = new PointF(100 + a - (((int)(cos * a * (1 - tmp_conv)))), (a - ((int)(sin * a * (1 - tmp_conv)))));
                    PointF Inter_p = new PointF(100 + a - (((int)(cos * a * (1 - tmp_conv)))) - (((int)(cos * a))), a - (((int)(sin * a * (1 - tmp_conv)))) + (((int)(sin * a))));
                    // If the lines are parallel or cross outside their segments, the result is
                    // PointF.Empty and the point is plotted at (0, 0).
                    PointF CPV_p = FindLineIntersection(tmp_p, externe_p, S_p, C_p);

                    //bind the list to drawing function

                    CPV_list.Add(new CpvPoint(CPV_p, sizeId(c.DMm(dpi)), c.RtypeId, c.Name));
                }
                i++;
            }
        }

        /// <summary>
        /// Find the point of intersection between the lines start1 --> end1 and start2 --> end2.
        /// </summary>
        public static PointF FindLineIntersection(PointF start1, PointF end1, PointF start2, PointF end2)
        {
            // denom is the cross product of the two direction vectors. Zero means the segments are
            // parallel or collinear, and PointF.Empty is returned.
            float denom = ((end1.X - start1.X) * (end2.Y - start2.Y)) - ((end1.Y - start1.Y) * (end2.X - start2.X));
            if (denom == 0)
            {
                return PointF.Empty;
            }

            // r and s are positions along the first and second segment, 0 at the start and 1 at
            // the end. Outside [0, 1] the crossing lies beyond a segment's ends, and PointF.Empty,
            // i.e. (0, 0), is returned.
            float numer = ((start1.Y - start2.Y) * (end2.X - start2.X)) - ((start1.X - start2.X) * (end2.Y - start2.Y));
            float r = numer / denom;

            float numer2 = ((start1.Y - start2.Y) * (end1.X - start1.X)) - ((start1.X - start2.X) * (end1.Y - start1.Y));

            float s = numer2 / denom;

            if ((r < 0 || r > 1) || (s < 0 || s > 1))
            {
                return PointF.Empty;
            }

            // Find intersection point
            PointF result = new PointF();
            result.X = start1.X + (r * (end1.X - start1.X));
            result.Y = start1.Y + (r * (end1.Y - start1.Y));

            return result;
        }

        /// <summary>
        /// Maps a diameter in mm to one of eight classes whose bounds double from 2 mm: below 2
        /// gives 0, [2, 4) gives 1, and so on up to 128 and above, which gives 7. For example, 10
        /// mm lies in [8, 16) and gives 3. Only NaN fails every test and gets -1.
        /// </summary>
        public int sizeId(float d)
        {
            if (d < 2)
            {
                return 0;
            }
            else if (d >= 2 && d < 4)
            {
                return 1;
            }
            else if (d >= 4 && d < 8)
            {
                return 2;
            }
            else if (d >= 8 && d < 16)
            {
                return 3;
            }
            else if (d >= 16 && d < 32)
            {
                return 4;
            }
            else if (d >= 32 && d < 64)
            {
                return 5;
            }
            else if (d >= 64 && d < 128)
            {
                return 6;
            }
            else if (d >= 128)
            {
                return 7;
            }
            else return -1;
        }
        /// <summary>
        /// Draws the marker for a diameter class at P. Classes 0–4 are filled shapes: square,
        /// circle, triangle, flat rectangle and hexagon. Classes 5–7 are outlines drawn with a pen
        /// of sb's colour. Any other value, such as -1, draws nothing.
        /// </summary>
        public void FillMarkerBySizeId(int s_id, Graphics g, SolidBrush sb, PointF P)
        {



            switch (s_id)
            {
                //FILL FIGURE
                case 0:
                    g.FillRectangle(sb, P.X - 5, P.Y - 5, 10, 10);
                    break;
                case 1:
                    g.FillEllipse(sb, P.X - 5, P.Y - 5, 10, 10);
                    break;
                case 2:
                    Point[] t = new Point[3];
                    // This local a hides the triangle-side field; here it is only P's rounded X.
                    // The triangle is 20 px wide and 10 px tall around P.
                    int a = (int)P.X;
                    int b = (int)P.Y;
                    t[0] = new Point(a - 10, b + 5);
                    t[1] = new Point(a + 10, b + 5);
                    t[2] = new Point(a, b - 5);
                    g.FillPolygon(sb, t);
                    break;
                case 3:
                    g.FillRectangle(sb, P.X - 5, P.Y - 5, 12, 7);
                    break;
                case 4:
                    Point[] c = new Point[6];
                    int x = (int)P.X;
                    int y = (int)P.Y;
                    c[0] = new Point(x - 8, y);
                    c[1] = new Point(x - 3, y - 8);
                    c[2] = new Point(x + 3, y - 8);
                    c[3] = new Point(x + 8, y);
                    c[4] = new Point(x + 3, y + 8);
                    c[5] = new Point(x - 3, y + 8);
                    g.FillPolygon(sb, c);
                    break;
                //DRAW FIGURE
                case 5:
                    g.DrawRectangle(new Pen(sb.Color, 5), P.X - 5, P.Y - 5, 10, 10);
                    break;
                case 6:
                    // A 10 px pen on a 10 px ellipse covers a disc about 20 px across, unlike the
                    // ring that class 7 draws with width 5.
                    g.DrawEllipse(new Pen(sb.Color, 10), P.X - 5, P.Y - 5, 10, 10);
                    break;
                case 7:
                    g.DrawEllipse(new Pen(sb.Color, 5), P.X - 5, P.Y - 5, 10, 10);
                    break;
            }
        }

        /// <summary>
        /// Writes a diameter class's range text at P. The texts match the lbDiameters items, so the
        /// legend and the list read alike. Unknown classes draw nothing.
        /// </summary>
        public void DrawStringBySizeId(int s_id, Graphics g, Font font, SolidBrush sb, PointF P)
        {
            switch (s_id)
            {
                case 0:
                    g.DrawString("- 2 mm", font, sb, P.X, P.Y);
                    break;
                case 1:
                    g.DrawString("2 mm - 4 mm", font, sb, P.X, P.Y);
                    break;
                case 2:
                    g.DrawString("4 mm - 8 mm", font, sb, P.X, P.Y);
                    break;
                case 3:
                    g.DrawString("8 mm - 16 mm", font, sb, P.X, P.Y);
                    break;
                case 4:
                    g.DrawString("16 mm - 32 mm", font, sb, P.X, P.Y);
                    break;
                case 5:
                    g.DrawString("32 mm - 64 mm", font, sb, P.X, P.Y);
                    break;
                case 6:
                    g.DrawString("64 mm - 128 mm", font, sb, P.X, P.Y);
                    break;
                case 7:
                    g.DrawString("128 mm -", font, sb, P.X, P.Y);
                    break;
            }
        }

        /// <summary>
        /// The list index is used directly as the diameter class. With nothing selected,
        /// SelectedIndex is -1, which matches only points that sizeId set to -1.
        /// </summary>
        void lbDiameters_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            selectedDiameter = lbDiameters.SelectedIndex;
            pbCPV.Invalidate();
        }

        /// <summary>
        /// Changes selectedRocktype only when the double-clicked cell belongs to a selected row.
        /// </summary>
        void lvRockTypes_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //find the Item and SubItem under the POINT.
            ListViewHitTestInfo info = lvRockTypes.HitTest(e.X, e.Y);
            if (info.SubItem == null)
                return;
            //Check if the SubItem (from info ) is in any of the selected Items
            foreach (ListViewItem i in lvRockTypes.Items)
            {
                if (i.Selected)
                {
                    for (int j = 0; j < i.SubItems.Count; j++)
                    {
                        // The tags are typed as object, so == tests reference identity. Only the
                        // very sub-item that was hit matches, even where another row's tag boxes
                        // an equal number.
                        if (info.SubItem.Tag == i.SubItems[j].Tag)
                        {
                            // SubItems[2] is the rock id cell, kept after its column was removed.
                            selectedRocktype = Convert.ToInt16(i.SubItems[2].Text);
                            pbCPV.Invalidate();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only rbDiameter is wired; rbRockType flips it, so this single handler covers both modes.
        /// Diameter mode disables the rock list and the all-types button.
        /// </summary>
        void rbDiameter_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbDiameter.Checked)
            {
                // In rock-type mode the list stays disabled while all types are shown, matching
                // btnShowAllType_Click.
                lvRockTypes.Enabled = !allRockType;
                lbDiameters.Enabled = false;
                btnShowAllType.Enabled = true;
            }
            else
            {
                lvRockTypes.Enabled = false;
                lbDiameters.Enabled = true;
                btnShowAllType.Enabled = false;
            }

            pbCPV.Invalidate();
        }

        /// <summary>
        /// Saves bm, the last painted diagram, in the format chosen by the file's extension. JPEG
        /// uses quality 100, and an extension not in the switch saves nothing. The dialog is
        /// disposed whether or not a file was chosen.
        /// </summary>
        private void Capturing()
        {
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "BMP|*.bmp|JPG|*.jpg;*.jpeg|PNG|*.png";
            if (save.ShowDialog() == DialogResult.OK)
            {
                switch (Path.GetExtension(save.FileName).ToUpper())
                {
                    case ".BMP":
                        bm.Save(save.FileName, ImageFormat.Bmp);
                        break;
                    case ".JPG":
                    case ".JPEG":
                        ImageCodecInfo ici = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                        EncoderParameters eps = new EncoderParameters(1);
                        eps.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);
                        bm.Save(save.FileName, ici, eps);
                        break;
                    case ".PNG":
                        bm.Save(save.FileName, ImageFormat.Png);
                        break;
                }

            }
            save.Dispose();
        }

        /// <summary>
        /// Every repaint builds a fresh bitmap the size of pbCPV and disposes the old one, so a
        /// save writes exactly what was last shown.
        /// </summary>
        void pbCPV_Paint(object sender, PaintEventArgs e)
        {
            bm?.Dispose();
            bm = new Bitmap(pbCPV.Width, pbCPV.Height);

            Draw();

            e.Graphics.DrawImageUnscaled(bm, 0, 0);
        }

        /// <summary>
        /// Renders the whole diagram into bm. All selection fields are read here, so each handler
        /// only needs to invalidate pbCPV.
        /// </summary>
        private void Draw()
        {
            using (Graphics e = Graphics.FromImage(bm))
            {
                e.Clear(Color.White);


                Pen solid_pen = new Pen(Color.Salmon, 3);
                Pen dash_pen = new Pen(Color.Salmon, 1);
                Pen axis_pen = new Pen(Color.Black, 2);
                Font title_font = new Font("Arial", 12);
                Font axis_title_font = new Font("Arial", 15);
                Font point_key_font = new Font("Arial", 10, FontStyle.Bold);
                Font diagram_title_font = new Font("Arial", 14, FontStyle.Bold);

                SolidBrush sb = new SolidBrush(Color.Black);
                // The title's width is measured with the form's Graphics, then the title is
                // centred on pbCPV's width.
                Graphics g = CreateGraphics();  //Initializing  
                int width = (int)g.MeasureString(title, diagram_title_font).Width; // Finding title
                g.Dispose();
                e.DrawString(title, diagram_title_font, sb, pbCPV.Width / 2 - width / 2, 20);

                // b is the triangle's height, about 519.6 for a = 600. The apex P is then at (400,
                // 81), above the base from C (100, 600) to V (700, 600).
                double b = Math.Sqrt(a * a - ((a / 2) * (a / 2)));

                Point start = new Point(100, a);
                Point end = new Point(100 + a, a);
                Point desc = new Point(100 + (a / 2), a - ((int)b));

                e.DrawLine(solid_pen, start, end);
                e.DrawLine(solid_pen, end, desc);
                e.DrawLine(solid_pen, desc, start);

                e.DrawString("C", axis_title_font, sb, start.X - 40, start.Y + 30);
                e.DrawString("P", axis_title_font, sb, desc.X - 10, desc.Y - 40);
                e.DrawString("V", axis_title_font, sb, end.X + 30, end.Y + 30);

                // Thin inner triangle joining the midpoints of the sides: base (400, 600), left
                // (250, 341) and right (550, 341).
                Point tmp_p = new Point((start.X + (a / 2)), start.Y);
                Point auxP = new Point(start.X + (a / 4), start.Y - ((int)(b / 2)));
                Point auxP2 = new Point(end.X - (a / 4), end.Y - ((int)(b / 2)));

                e.DrawLine(dash_pen, tmp_p, auxP);
                e.DrawLine(dash_pen, tmp_p, auxP2);
                e.DrawLine(dash_pen, auxP, auxP2);


                double cos = Math.Cos((60 * Math.PI) / 180);
                double sin = Math.Sin((60 * Math.PI) / 180);

                // The scale step is a fifth of the side, 120 px. Each loop runs four times (i =
                // 120 to 480) and draws ticks at 20, 40, 60 and 80 percent; the end labels are
                // written outside the loops.
                int tmp = a / 5;
                int i = 0;
                int aux = 4;
                int lbl = 0;

                e.DrawString("100", title_font, sb, start.X, start.Y + 10);

                while (i < a - tmp)
                {
                    i = i + tmp;
                    lbl++;
                    // Base ticks lean 30 px up and to the left, parallel to the V–P side. Their
                    // labels run from 80 down to 20 going right.
                    e.DrawLine(axis_pen, new Point(100 + i, start.Y), new Point((100 + i) - ((int)(cos * 30)), start.Y - ((int)(sin * 30))));
                    e.DrawString((100 - (20 * lbl)).ToString(), title_font, sb, 100 + i - 10, start.Y + 10);

                    aux--;
                }

                e.DrawString("0", title_font, sb, 100 + i + tmp - 10, end.Y + 10);

                i = 0;
                aux = 1;
                lbl = 0;

                e.DrawString("0", title_font, sb, start.X - 30, start.Y - 10);

                while (i < a - tmp)
                {
                    i = i + tmp;
                    lbl++;
                    // Left-side ticks are horizontal and 30 px long. Their height steps by
                    // (int)(b/5), 103 px for a = 600. After the loop aux is 5, which puts the 100
                    // and 0 labels at the apex.
                    e.DrawLine(axis_pen, new Point(start.X + i / 2, start.Y - ((int)(b / 5)) * aux), new Point(start.X + i / 2 + 30, start.Y - ((int)(b / 5)) * aux));
                    e.DrawString((20 * lbl).ToString(), title_font, sb, start.X + i / 2 - 40, start.Y - ((int)(b / 5) * aux) - 10);

                    aux++;

                }

                e.DrawString("100", title_font, sb, start.X + (i + tmp) / 2 - 50, start.Y - ((int)(b / 5) * aux) - 10);
                e.DrawString("0", title_font, sb, start.X + (i + tmp) / 2 + 20, start.Y - ((int)(b / 5) * aux) - 10);


                i = 0;
                aux = 1;
                lbl = 4;
                while (i < a - tmp)
                {
                    i = i + tmp;
                    // Right-side ticks lean down and to the left, parallel to the C–P side,
                    // labelled from 80 at the bottom to 20 near the apex.
                    e.DrawLine(axis_pen, new Point(end.X - i / 2, end.Y - ((int)(b / 5)) * aux), new Point((end.X - i / 2) - ((int)(cos * 30)), (end.Y - ((int)(b / 5)) * aux) + ((int)(sin * 30))));
                    e.DrawString((20 * lbl).ToString(), title_font, sb, end.X - i / 2 + 20, end.Y - ((int)(b / 5) * aux) - 10);

                    aux++;
                    lbl--;

                }

                e.DrawString("100", title_font, sb, end.X + 10, end.Y - 20);

                //POINT KEY
                List<int> typeKey = new List<int>();



                // Diameter mode shows only points of the selected class, as circles coloured by
                // rock type.
                if (rbDiameter.Checked)
                {
                    CpvPoint[] cpv_array = CPV_list.Where(a => a.Size == selectedDiameter).ToArray();
                    foreach(CpvPoint cpvp in cpv_array)
                    {
                        if (!typeKey.Contains(cpvp.RockId))
                            typeKey.Add(cpvp.RockId);

                        SolidBrush rockBrush = new SolidBrush(RockColors.Where(s => s.Key == cpvp.RockId).Select(a => a.Value).First());
                        e.FillEllipse(rockBrush, cpvp.P.X - 5, cpvp.P.Y - 5, 10, 10);
                        if (curve_name)
                            e.DrawString(cpvp.Cn, title_font, sb, cpvp.P.X - 5, cpvp.P.Y - 5);
                    }
                }
                else
                {

                    // Rock-type mode shows points of one rock or of all rocks, shaped by diameter
                    // class. The classes seen are collected for the marker legend.
                    pointkey = new List<int>();
                    CpvPoint[] cpv_array  = null;

                    if (allRockType)
                    {
                        cpv_array= CPV_list.ToArray();

                    }
                    else
                    {
                        cpv_array = CPV_list.Where(a => a.RockId == selectedRocktype).ToArray();
                    }

                    foreach(CpvPoint cpvp in cpv_array)
                        {
                            if (!typeKey.Contains(cpvp.RockId))
                                typeKey.Add(cpvp.RockId);


                            if (!pointkey.Contains(cpvp.Size))
                                pointkey.Add(cpvp.Size);


                            SolidBrush rockBrush = new SolidBrush(RockColors.Where(s => s.Key == cpvp.RockId).Select(a => a.Value).First());
                            FillMarkerBySizeId(cpvp.Size, e, rockBrush, cpvp.P);
                        }

                }

                // Legend rows start 100 px left of V at the apex height and are 20 px apart. j
                // keeps counting, so the size markers follow the rock rows.
                int j = 0;

                if (rbDiameter.Checked || allRockType)
                {
                    foreach (int rk in typeKey)
                    {
                        KeyValuePair<int, Color> kv = RockColors.Where(s => s.Key == rk).First();
                        e.FillEllipse(new SolidBrush(kv.Value), end.X - 100, end.Y - (int)b + j * 20 + 5, 10, 10);

                        string type = Board.Instance.rocks.Where(a => a.RockId == kv.Key).Select(a => a.RockName).First();
                        e.DrawString(type, title_font, sb, end.X - 90, end.Y - (int)b + j * 20);


                        j++;
                    }
                }

                if (!rbDiameter.Checked)
                {
                    
                    // With one rock type, the legend markers take the colour of the last listed
                    // rock; with all types they are black. If no point was plotted, pointkey is
                    // empty and no marker row is drawn.
                    Color tmpColor = new Color();

                    if (!allRockType)
                    {
                        foreach (int rk in typeKey)
                        {
                            KeyValuePair<int, Color> kv = RockColors.Where(s => s.Key == rk).First();
                            tmpColor = kv.Value;

                            e.FillEllipse(new SolidBrush(tmpColor), end.X - 100, end.Y - (int)b + j * 20 + 5, 10, 10);

                            string type = Board.Instance.rocks.Where(a => a.RockId == kv.Key).Select(a => a.RockName).First();
                            e.DrawString(type, title_font, sb, end.X - 90, end.Y - (int)b + j * 20);


                            j++;
                        }
                    }
                    if (allRockType)
                        tmpColor = Color.Black;
                    SolidBrush markerBrush = new SolidBrush(tmpColor);

                    

                        if (pointkey.Count > 0)
                        {
                            // Sorting lists the classes from smallest to largest diameter.
                            pointkey.Sort();

                            foreach (int rk in pointkey)
                            {
                                FillMarkerBySizeId(rk, e, markerBrush, new PointF(end.X - 100 + 5, end.Y - (int)b + j * 20 + 10));

                                DrawStringBySizeId(rk, e, title_font, sb, new PointF(end.X - 90 + 5, end.Y - (int)b + j * 20));
                                j++;
                            }
                        }
                }

            }
        }

        /// <summary>
        /// Toggles between every rock type and only selectedRocktype. The button text names the
        /// choice the next click will switch to.
        /// </summary>
        void btnShowAllType_Click(object sender, EventArgs e)
        {
            if (!allRockType)
            {
                allRockType = true;
                lvRockTypes.Enabled = false;
                btnShowAllType.Text = "Selected rock type";
                pbCPV.Invalidate();
            }
            else
            {
                allRockType = false;
                lvRockTypes.Enabled = true;
                btnShowAllType.Text = "All rock types";
                pbCPV.Invalidate();
            }
        }

        void btnSavePic_Click(object sender, EventArgs e)
        {
            Capturing();
        }

        /// <summary>
        /// Every keystroke updates the title and redraws the diagram.
        /// </summary>
        void txbTitle_TextChanged(object sender, EventArgs e)
        {
            title = txbTitle.Text;
            pbCPV.Invalidate();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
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
        /// lbDiameters lists the classes in sizeId's order. rbDiameter starts checked, and
        /// lvRockTypes and btnShowAllType start disabled, so the form opens in diameter mode. Only
        /// rbDiameter gets a CheckedChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cpv));
            this.lbDiameters = new System.Windows.Forms.ListBox();
            this.lvRockTypes = new System.Windows.Forms.ListView();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chColor = new System.Windows.Forms.ColumnHeader();
            this.chId = new System.Windows.Forms.ColumnHeader();
            this.rbDiameter = new System.Windows.Forms.RadioButton();
            this.rbRockType = new System.Windows.Forms.RadioButton();
            this.pbCPV = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txbTitle = new System.Windows.Forms.TextBox();
            this.btnShowAllType = new System.Windows.Forms.Button();
            this.btnSavePic = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbCPV)).BeginInit();
            this.SuspendLayout();
            // 
            // lbDiameters
            // 
            this.lbDiameters.FormattingEnabled = true;
            this.lbDiameters.Items.AddRange(new object[] {
            "- 2 mm",
            "2 mm - 4 mm",
            "4 mm - 8 mm",
            "8 mm - 16 mm",
            "16 mm - 32 mm",
            "32 mm - 64 mm",
            "64 mm - 128 mm",
            "128 mm -"});
            this.lbDiameters.Location = new System.Drawing.Point(11, 42);
            this.lbDiameters.Name = "lbDiameters";
            this.lbDiameters.Size = new System.Drawing.Size(120, 108);
            this.lbDiameters.TabIndex = 0;
            this.lbDiameters.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbDiameters_MouseDoubleClick);
            // 
            // lvRockTypes
            // 
            this.lvRockTypes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chType,
            this.chColor,
            this.chId});
            this.lvRockTypes.Enabled = false;
            this.lvRockTypes.Location = new System.Drawing.Point(12, 250);
            this.lvRockTypes.Name = "lvRockTypes";
            this.lvRockTypes.Size = new System.Drawing.Size(181, 162);
            this.lvRockTypes.TabIndex = 1;
            this.lvRockTypes.UseCompatibleStateImageBehavior = false;
            this.lvRockTypes.View = System.Windows.Forms.View.Details;
            this.lvRockTypes.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvRockTypes_MouseDoubleClick);
            // 
            // chType
            // 
            this.chType.Text = "Type";
            // 
            // chColor
            // 
            this.chColor.Text = "Colour";
            // 
            // chId
            // 
            this.chId.Text = "Id";
            // 
            // rbDiameter
            // 
            this.rbDiameter.AutoSize = true;
            this.rbDiameter.Checked = true;
            this.rbDiameter.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbDiameter.Location = new System.Drawing.Point(11, 8);
            this.rbDiameter.Name = "rbDiameter";
            this.rbDiameter.Size = new System.Drawing.Size(162, 28);
            this.rbDiameter.TabIndex = 2;
            this.rbDiameter.TabStop = true;
            this.rbDiameter.Text = "Plot by diameter";
            this.rbDiameter.UseVisualStyleBackColor = true;
            this.rbDiameter.CheckedChanged += new System.EventHandler(this.rbDiameter_CheckedChanged);
            // 
            // rbRockType
            // 
            this.rbRockType.AutoSize = true;
            this.rbRockType.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbRockType.Location = new System.Drawing.Point(11, 185);
            this.rbRockType.Name = "rbRockType";
            this.rbRockType.Size = new System.Drawing.Size(165, 28);
            this.rbRockType.TabIndex = 3;
            this.rbRockType.Text = "Plot by rock type";
            this.rbRockType.UseVisualStyleBackColor = true;
            // 
            // pbCPV
            // 
            this.pbCPV.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pbCPV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbCPV.Location = new System.Drawing.Point(199, 12);
            this.pbCPV.Name = "pbCPV";
            this.pbCPV.Size = new System.Drawing.Size(900, 700);
            this.pbCPV.TabIndex = 5;
            this.pbCPV.TabStop = false;
            this.pbCPV.Paint += new System.Windows.Forms.PaintEventHandler(this.pbCPV_Paint);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(10, 429);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(68, 13);
            this.lblTitle.TabIndex = 6;
            this.lblTitle.Text = "Diagram title:";
            // 
            // txbTitle
            // 
            this.txbTitle.Location = new System.Drawing.Point(11, 446);
            this.txbTitle.Name = "txbTitle";
            this.txbTitle.Size = new System.Drawing.Size(165, 20);
            this.txbTitle.TabIndex = 7;
            this.txbTitle.TextChanged += new System.EventHandler(this.txbTitle_TextChanged);
            // 
            // btnShowAllType
            // 
            this.btnShowAllType.Enabled = false;
            this.btnShowAllType.Location = new System.Drawing.Point(11, 219);
            this.btnShowAllType.Name = "btnShowAllType";
            this.btnShowAllType.Size = new System.Drawing.Size(148, 23);
            this.btnShowAllType.TabIndex = 10;
            this.btnShowAllType.Text = "All rock types";
            this.btnShowAllType.UseVisualStyleBackColor = true;
            this.btnShowAllType.Click += new System.EventHandler(this.btnShowAllType_Click);
            // 
            // btnSavePic
            // 
            this.btnSavePic.Location = new System.Drawing.Point(11, 472);
            this.btnSavePic.Name = "btnSavePic";
            this.btnSavePic.Size = new System.Drawing.Size(165, 23);
            this.btnSavePic.TabIndex = 12;
            this.btnSavePic.Text = "Save diagram as image";
            this.btnSavePic.UseVisualStyleBackColor = true;
            this.btnSavePic.Click += new System.EventHandler(this.btnSavePic_Click);
            // 
            // Cpv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1226, 711);
            this.Controls.Add(this.btnSavePic);
            this.Controls.Add(this.btnShowAllType);
            this.Controls.Add(this.txbTitle);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pbCPV);
            this.Controls.Add(this.rbRockType);
            this.Controls.Add(this.rbDiameter);
            this.Controls.Add(this.lvRockTypes);
            this.Controls.Add(this.lbDiameters);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Cpv";
            this.Tag = "1";
            this.Text = "Cpv";
            ((System.ComponentModel.ISupportInitialize)(this.pbCPV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
