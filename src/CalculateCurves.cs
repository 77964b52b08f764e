/*
 * Builds the results table when the form is created: one row per curve, over the single board or
 * over every board in cpv_boards. Each curve's hull, diameter, area, CPV lengths, incircle and
 * Wadell roundness are cached on the curve. They are recomputed only while its Changed flag is
 * set, and the flag is cleared afterwards. The ratios and sphericities are recomputed on every
 * opening. The buttons open other forms or copy the table as tab-separated text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Geo
{
    public partial class CalculateCurves : Form
    {
        public CalculateCurves()
        {
            InitializeComponent();            

            LinkedList<Curve> curves;
            int dpi;
            int cpv_boards_count;

            // A null cpv_boards means single-image mode; otherwise each board's curves are measured
            // with that board's DPI.
            if (Board.Instance.cpv_boards == null)
            {
                dpi = Board.Instance.DPI;
                cpv_boards_count = 1;
                curves = Board.Instance.curves;
            }
            else
            {
                // Only a starting value; each pass of the loop below takes the DPI of its own
                // board.
                dpi = Board.Instance.cpv_boards.ElementAt(0).DPI;
                cpv_boards_count = Board.Instance.cpv_boards.Count;
            }
            
            // Row index across all boards, since the rows of every board share one list.
            int lvNum = 0;

            for (int i = 0; i < cpv_boards_count; i++)
            {
                if (Board.Instance.cpv_boards == null) curves = Board.Instance.curves;
                else
                {
                    BoardCPV tmpCpv = Board.Instance.cpv_boards.ElementAt(i);
                    curves = tmpCpv.curves;
                    dpi = tmpCpv.DPI;
                }

                foreach (Curve c in curves)
                {
                    // Name and rock name, then 13 empty cells; cells 2 to 11 are filled by index
                    // below, following the column order set in the designer.
                    ListViewItem lvi = new ListViewItem(new string[] { c.Name, Board.Instance.RtypeNameFromId(c.RtypeId),
                    "", "", "", "", "", "", "", "", "", "", "", "", ""});

                    lvResults.Items.Add(lvi);

                    if (c.Changed)
                    {
                        // The hull must come first, because the diameter step and CpvScan.getCPV
                        // both read Hullist.
                        c.Hullist = GrahamScan.getConvexHull(c.CR_points); // Convex hull
                    }

                    if (c.Changed)
                    {
                        c.D = RotatingCalipers.getDiameter(c.Hullist.ToArray()); // Diameter of convex hull                       
                    }

                    lvResults.Items[lvNum].SubItems[2].Text = Curve.PixelToMm(c.D, dpi).ToString();

                    if (c.Changed)
                    {
                        // Area is given the DPI and is shown without conversion, unlike the pixel
                        // lengths around it.
                        c.T = PolygonTriangulation.getArea(c.CR_points, dpi);
                    }
                    float maxDiameter = c.DMm(dpi);

                    // Size class by the largest diameter in mm; e.g. 10 mm stores the area in T3
                    // and leaves the other slots as they were.
                    if (maxDiameter < 4) c.T1 = c.T;
                    else if (maxDiameter >= 4 && maxDiameter < 8) c.T2 = c.T;
                    else if (maxDiameter >= 8 && maxDiameter < 16) c.T3 = c.T;
                    else if (maxDiameter >= 16 && maxDiameter < 32) c.T4 = c.T;
                    else if (maxDiameter >= 32) c.T5 = c.T;

                    lvResults.Items[lvNum].SubItems[3].Text = c.T.ToString();
                    lvResults.Items[lvNum].SubItems[4].Text = Curve.PixelToMm(c.L, dpi).ToString();
                    
                    if (c.Changed)
                    {
                        // The convex length is what remains of the perimeter L after the concave
                        // and straight pocket lengths, all in pixels.
                        Tuple<float, float, float> t = CpvScan.getCPV(c);
                        c.Convex_l = t.Item1;
                        c.Concave_l = t.Item2;
                        c.Straight_l = t.Item3;
                    }
                    lvResults.Items[lvNum].SubItems[5].Text = Curve.PixelToMm(c.Convex_l, dpi).ToString();
                    lvResults.Items[lvNum].SubItems[6].Text = Curve.PixelToMm(c.Concave_l, dpi).ToString();
                    lvResults.Items[lvNum].SubItems[7].Text = Curve.PixelToMm(c.Straight_l, dpi).ToString();

                    // Both values are in pixels, so the ratio has no unit; a zero L gives NaN or
                    // infinity.
                    c.VL = c.Convex_l / c.L;
                    lvResults.Items[lvNum].SubItems[8].Text = c.VL.ToString();

                    // Wadell's roundness
                    // Wadell, H. 1932  "Volume, Shape and Roundness of Rock Particles"
                    // Journal of Geology 40
                    if (c.Changed)
                    {
                        c.IncircleR = PolygonIncircle.getRadius(c);
                    }

                    // Declared inside the loop, so the sums restart at zero for each curve.
                    float curvatureSum = 0;
                    float negCurvature = 0;
                    if (c.Changed)
                    {
                        int np = c.CR_points.Length;
                        int nCurvature = 0;
                        c.Wadell = 0;
                        for (int j = 0; j < np; j++)
                        {
                            // Only points with a positive OcR below the incircle radius count, and
                            // only those with positive curvature enter the sum.
                            if (c.OcR[j] > 0 && c.OcR[j] < c.IncircleR)
                            {
                                if (c.Curvature[j] > 0)
                                {
                                    nCurvature++;
                                    curvatureSum += c.OcR[j];
                                }
                                else
                                {
                                    negCurvature += c.OcR[j];
                                }
                            }
                        }
                        // Mean qualifying radius over incircle radius; e.g. radii 2 and 4 with
                        // IncircleR 6 give 3 / 6 = 0.5, and no qualifying point gives 0 / 0, which
                        // is NaN.
                        c.Wadell = curvatureSum / nCurvature / c.IncircleR;
                    }
                    lvResults.Items[lvNum].SubItems[9].Text = c.Wadell.ToString();


                    // Wadell sphericity
                    // Wadell, H. 1935 "Volume, Shape and Roundness of Quartz Particles"
                    // Journal of Geology 43

                    float n = (float)Math.Sqrt(c.T / Math.PI) * 2;
                    // n is the diameter of a circle of area T; e.g. T = 78.54 gives n = 10, and a
                    // diameter of 20 mm then gives 0.5.
                    c.Wadell_s = n / Curve.PixelToMm(c.D, dpi);
                    lvResults.Items[lvNum].SubItems[10].Text = c.Wadell_s.ToString();

                    // Riley Sphericity
                    // Riley, N.A. 1941 "Projection Sphericity"
                    // Journal of Sedimentary Petrology, 11
                    c.Riley_s = (c.IncircleR * 2) / c.D;
                    // Riley's value above divides the incircle diameter by D, with neither value
                    // converted by DPI.
                    lvResults.Items[lvNum].SubItems[11].Text = c.Riley_s.ToString();

                    lvNum++;
                    // Later openings of this form reuse the cached values instead of recomputing
                    // them.
                    c.Changed = false;
                }
            }
        }

        private void btnCPV_Click(object sender, EventArgs e)
        {
            Cpv form = new Cpv();
            form.Show();
        }

        private void btnRate_Click(object sender, EventArgs e)
        {
            Rate form = new Rate();
            form.Show();
        }

        private void btnRound_Click(object sender, EventArgs e)
        {
            Roundness form = new Roundness();
            form.Show();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            foreach (ListViewItem item in lvResults.Items)
            {
                foreach (ListViewItem.ListViewSubItem subitem in item.SubItems)
                {
                    sb.Append(subitem.Text);
                    sb.Append("\t");
                }
                // Drops each row's last tab; with CRLF row ends, the text pastes as a table.
                sb.Remove(sb.Length - 1, 1);
                sb.Append("\r\n");
            }
            Clipboard.SetDataObject(sb.ToString());
        }

        private void btnStatistics_Click(object sender, EventArgs e)
        {
            Statistics form = new Statistics();
            form.Show();
        }        
    }
}
