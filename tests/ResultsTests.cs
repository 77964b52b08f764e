/*
 * Digitises fixed outlines on a blank 900 by 900 picture by simulated clicks, each as a new curve
 * with a rock id, then opens the results window through the calculation menu handler. Tests read
 * that window's ListView cells by curve name and column. They check the cells against geometry
 * converted from pixels to millimetres at 96 DPI, then open the CPV, Rate, Statistics and
 * Roundness windows from the results window's buttons. Ui's constructor resets Board and copies
 * rock.dat before each test, and Measure must run before Cell, because Measure sets results.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Geo
{
    /// <summary>
    /// Outlines digitised on a 96-DPI picture and measured by the results window, as a user runs it.
    /// </summary>
    public class ResultsTests : Ui
    {
        /// <summary>
        /// Treats floats within 1e-4 as equal; GetHashCode returns 0 for every value so that two
        /// close values can never hash apart, which leaves Equals alone to decide.
        /// </summary>
        private class Close : IEqualityComparer<float>
        {
            public bool Equals(float a, float b) { return Math.Abs(a - b) < 1e-4; }
            public int GetHashCode(float a) { return 0; }
        }

        /// <summary>
        /// The main window, shown in the constructor before an image is opened in it.
        /// </summary>
        private readonly Geo geo = new Geo();
        private readonly FormGeo form;
        /// <summary>
        /// Set by Measure to the one open results window; null until then, so Cell fails before a
        /// Measure.
        /// </summary>
        private CalculateCurves results;

        /// <summary>
        /// Sixteen clicks on a circle of radius 150 about (250,250), rounded to whole pixels, so
        /// its diameter is close to 300 px.
        /// </summary>
        private static readonly PointF[] round = Circle(250, 250, 150, 16);
        /// <summary>
        /// A 200 by 200 square from (500,100) to (700,300), clicked at its corners and side
        /// midpoints.
        /// </summary>
        private static readonly PointF[] angular = { new PointF(500, 100), new PointF(600, 100), new PointF(700, 100), new PointF(700, 200), new PointF(700, 300), new PointF(600, 300), new PointF(500, 300), new PointF(500, 200) };
        /// <summary>
        /// Ten points whose lower side dips in from (700,700) through (620,600), (600,600) and
        /// (580,600) to (500,700), so the outline has a concave stretch.
        /// </summary>
        private static readonly PointF[] notched = { new PointF(500, 500), new PointF(600, 480), new PointF(700, 500), new PointF(720, 600), new PointF(700, 700), new PointF(620, 600), new PointF(600, 600), new PointF(580, 600), new PointF(500, 700), new PointF(480, 600) };
        /// <summary>
        /// Five clicks on a circle of radius 12, far smaller than the other outlines.
        /// </summary>
        private static readonly PointF[] small = Circle(100, 600, 12, 5);
        /// <summary>
        /// Given rock id 3 in MeasureAll, where it is the only curve of that type.
        /// </summary>
        private static readonly PointF[] lone = Circle(300, 800, 60, 8);

        public ResultsTests()
        {
            geo.Show();
            // Picture saves the image white at 96 DPI, the resolution Mm assumes.
            form = geo.NewImage(Picture("results.png", 900, 900));
            form.Show();
            // Lets the message loop handle the shows and first paints before a test starts
            // clicking.
            Pump();
        }

        /// <summary>
        /// Adds each (name, rock id, outline) as the active curve and clicks it in, then runs the
        /// calculation; with no arguments it measures the curves already on the board.
        /// </summary>
        private void Measure(params Tuple<string, int, PointF[]>[] curves)
        {
            foreach (var t in curves)
            {
                AddCurve(t.Item1, t.Item2);
                Digitise(form, t.Item3);
            }
            form.imgPhoto.Refresh();
            Click(geo, "calculationToolStripMenuItem_Click");
            // Single throws unless exactly one results window is open, so a test calls Measure
            // only once.
            results = Application.OpenForms.OfType<CalculateCurves>().Single();
        }

        private void MeasureAll()
        {
            // Rock ids 0, 1, 0, 1, 3: round and notched share Granite's 0, angular and small share
            // Limestone's 1, and lone alone has Basalt's 3.
            Measure(Tuple.Create("round", 0, round), Tuple.Create("angular", 1, angular), Tuple.Create("notched", 0, notched), Tuple.Create("small", 1, small), Tuple.Create("lone", 3, lone));
        }

        /// <summary>
        /// Finds the row whose first cell is the curve name, throwing if none or several match, and
        /// parses the given column as a float.
        /// </summary>
        private float Cell(string curve, int column)
        {
            return float.Parse(Rows(results).Single(r => r[0] == curve)[column]);
        }

        /// <summary>
        /// Converts pixels to millimetres at 96 DPI, where 96 px is 25.4 mm, so Mm(300) = 79.375;
        /// an area is converted twice, once for each dimension.
        /// </summary>
        private static float Mm(double px)
        {
            return (float)(px * 25.4 / 96);
        }

        [Fact]
        public void TheResultsTableMeasuresARoundOutlineAndCopiesToTheClipboard()
        {
            Measure(Tuple.Create("round", 0, round));
            string[] row = Rows(results).Single();
            Assert.Equal("Granite", row[1]);
            // Column 2 is checked against the circle's 300 px diameter, allowing 3 px either side.
            Assert.InRange(Cell("round", 2), Mm(297), Mm(303));
            // Column 3 is an area, so its bounds are π r² for r of 148 and 152 px, each converted
            // twice.
            Assert.InRange(Cell("round", 3), Mm(Mm(Math.PI * 148 * 148)), Mm(Mm(Math.PI * 152 * 152)));
            // Column 4 must lie within 1% of the circumference 300π px, about 942.5 px or 249.4
            // mm.
            Assert.InRange(Cell("round", 4), Mm(300 * Math.PI * 0.99), Mm(300 * Math.PI * 1.01));
            // Column 5 may not exceed column 4 and may fall at most 3% short of it.
            Assert.InRange(Cell("round", 5), Cell("round", 4) * 0.97f, Cell("round", 4));
            // Columns 9 to 11 are ratios, checked close to 1 for a circle.
            Assert.InRange(Cell("round", 9), 0.8f, 1f);
            Assert.InRange(Cell("round", 10), 0.97f, 1.03f);
            Assert.InRange(Cell("round", 11), 0.99f, 1f);

            Click(results, "btnCopy_Click");
            // Copy puts the row's cells on the clipboard, joined by tabs and ended by CRLF.
            Assert.Equal(string.Join("\t", row) + "\r\n", Clipboard.GetText());
        }

        [Fact]
        public void AnAngularOutlineIsLessRoundAndANotchedOneHasConcaveLength()
        {
            Measure(Tuple.Create("round", 0, round), Tuple.Create("angular", 1, angular), Tuple.Create("notched", 0, notched));
            float roundness = Cell("angular", 9);
            Assert.False(float.IsNaN(roundness));
            // Angular's column 9 must be a number and under half of round's.
            Assert.True(roundness < Cell("round", 9) / 2);
            // Round has no concave stretch, so column 6 is exactly 0, while notched must give
            // more.
            Assert.Equal(0, Cell("round", 6));
            Assert.True(Cell("notched", 6) > 0);
            // Columns 5, 6 and 7 together must make up column 4 to within 0.1%.
            Assert.InRange(Cell("notched", 5) + Cell("notched", 6) + Cell("notched", 7), Cell("notched", 4) * 0.999f, Cell("notched", 4) * 1.001f);

            // A 4 by 4 square with a pocket in its top side from (3,4) down to (2,2) and up to (1,4):
            // the hull edges, the closing one from (0,4) back to (0,0) too, stay convex.
            Curve c = new Curve();
            c.CR_points = new[] { new PointF(0, 0), new PointF(4, 0), new PointF(4, 4), new PointF(3, 4), new PointF(2, 2), new PointF(1, 4), new PointF(0, 4) };
            c.Hullist = GrahamScan.getConvexHull(c.CR_points);
            // The outline's length: sides 4, 4, 1, √5, √5, 1 and 4 sum to 14 + 2√5.
            c.L = 14 + 2 * (float)Math.Sqrt(5);
            // The expected 12 equals L less the run 1 + √5 + √5 + 1 from (4,4) through the pocket
            // to (0,4).
            Assert.Equal(12, CpvScan.getCPV(c).Item1, 4);
            // (3 − 1) / (2 − 1) = 2.
            Assert.Equal(2f, CpvScan.getSlope(new PointF(1, 1), new PointF(2, 3)));
            // Read as the segment (1,0) to (1,5) and the point (4,2), the foot falls inside the
            // segment and the gap is 4 − 1 = 3.
            Assert.Equal(3f, CpvScan.distancePointToSegment(1, 0, 1, 5, 4, 2));
        }

        [Fact]
        public void AnOutlineClickedTheOtherWayRoundMeasuresTheSame()
        {
            foreach (string name in new[] { "forward", "backward" })
            {
                // Fills the points directly instead of clicking them, the second curve in reverse
                // order, so only the direction differs.
                AddCurve(name, 0).points.AddRange(name == "forward" ? notched : Enumerable.Reverse(notched).ToArray());
            }
            Measure();
            // Each column must agree within 2%, with 1e-3 of absolute slack for values near zero.
            foreach (int column in new[] { 2, 3, 4, 5, 6, 9, 10, 11 })
                Assert.InRange(Cell("backward", column), Cell("forward", column) * 0.98f - 1e-3f, Cell("forward", column) * 1.02f + 1e-3f);
        }

        [Fact]
        public void TheSplineClosesWithTenSamplesASegmentAndNoneRepeated()
        {
            Measure(Tuple.Create("round", 0, round));
            Curve c = Board.Instance.curves.Single();
            // Sixteen clicked points give a closed curve of sixteen segments at ten samples each:
            // 160.
            Assert.Equal(160, c.CR_points.Length);
            // No sample repeats, so the closing point is not sampled twice.
            Assert.Equal(160, c.CR_points.Distinct().Count());
            Assert.Equal(new[] { 160, 160, 160, 160 }, new[] { c.OcR.Length, c.Curvature.Length, c.CR_accelerations.Length, c.CR_tangents.Length });
            // Sampling starts at the second clicked point and reaches the first at the start of
            // the last segment, 15 × 10 = 150.
            Assert.Equal(c.points[1], c.CR_points[0]);
            Assert.Equal(c.points[0], c.CR_points[150]);
            // Every curvature sample of this convex outline must be positive.
            Assert.All(c.Curvature, k => Assert.True(k > 0));
        }

        /// <summary>
        /// The diagram drawn as the window paints it.
        /// </summary>
        private static Bitmap Diagram(Cpv cpv)
        {
            // A throwaway 10 by 10 surface for the paint handler; the diagram read back is the
            // window's bm field.
            using (Bitmap screen = new Bitmap(10, 10))
            using (Graphics g = Graphics.FromImage(screen))
                Call(cpv, "pbCPV_Paint", null, new PaintEventArgs(g, Rectangle.Empty));
            return (Bitmap)Get(cpv, "bm");
        }

        private static bool Near(Bitmap bm, PointF p, Color color)
        {
            // Truncates the point to a pixel; the colour counts as near when the summed channel
            // differences stay under 20.
            Color c = bm.GetPixel((int)p.X, (int)p.Y);
            return Math.Abs(c.R - color.R) + Math.Abs(c.G - color.G) + Math.Abs(c.B - color.B) < 20;
        }

        private static void DoubleClick(Control list, Rectangle cell)
        {
            // Double-clicks at the centre of the given cell bounds.
            Call(list, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0));
        }

        [Fact]
        public void TheCpvDiagramPlotsEachCurveByDiameterClassOrByRockType()
        {
            Measure(Tuple.Create("round", 0, round), Tuple.Create("angular", 1, angular), Tuple.Create("notched", 0, notched));
            Click(results, "btnCPV_Click");
            Cpv cpv = Application.OpenForms.OfType<Cpv>().Single();
            // The window's plotted points, one for each curve in measuring order.
            List<CpvPoint> points = (List<CpvPoint>)Get(cpv, "CPV_list");
            Assert.Equal(new PointF(700, 600), points[0].P);
            // All three points share size 6.
            Assert.Equal(new[] { 6, 6, 6 }, points.Select(p => p.Size));
            // The colours that the copied rock.dat gives rock ids 0 and 1.
            Color granite = Color.FromArgb(200, 60, 60), limestone = Color.FromArgb(60, 120, 200);
            // Before any class is chosen, the Limestone point is not drawn in its rock colour.
            Assert.False(Near(Diagram(cpv), points[1].P, limestone));

            ListBox classes = (ListBox)Get(cpv, "lbDiameters");
            // Choosing class 6 and double-clicking the list colours all three points by rock type.
            classes.SelectedIndex = 6;
            Call(classes, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            Bitmap bm = Diagram(cpv);
            Assert.True(Near(bm, points[0].P, granite) && Near(bm, points[1].P, limestone) && Near(bm, points[2].P, granite));

            ((RadioButton)Get(cpv, "rbRockType")).Checked = true;
            ListView types = (ListView)Get(cpv, "lvRockTypes");
            types.Items[1].Selected = true;
            DoubleClick(types, types.Items[1].SubItems[0].Bounds);
            bm = Diagram(cpv);
            Assert.False(Near(bm, points[0].P, granite) || Near(bm, points[2].P, granite));
            Assert.True(Near(bm, points[1].P, limestone));

            // Show all brings the Granite points back.
            Click(cpv, "btnShowAllType_Click");
            bm = Diagram(cpv);
            Assert.True(Near(bm, points[0].P, granite) && Near(bm, points[1].P, limestone));
        }

        [Fact]
        public void TheCpvDiagramTakesATitleAndSavesAsAPicture()
        {
            Measure(Tuple.Create("round", 0, round));
            Click(results, "btnCPV_Click");
            Cpv cpv = Application.OpenForms.OfType<Cpv>().Single();
            // Counts dark pixels, with red under 100, in the band x 300 to 599 and y 20 to 37,
            // where the title is drawn.
            Func<Bitmap, int> inked = bm => Enumerable.Range(300, 300).Sum(x => Enumerable.Range(20, 18).Count(y => bm.GetPixel(x, y).R < 100));
            // With no title the band is blank; with a title it must hold more than 50 dark pixels.
            Assert.Equal(0, inked(Diagram(cpv)));
            ((TextBox)Get(cpv, "txbTitle")).Text = "Sample diagram";
            Assert.True(inked(Diagram(cpv)) > 50);

            foreach (string name in new[] { "cpv.png", "cpv.jpg", "cpv.bmp" })
            {
                string path = Path.Combine(dir, name);
                // Deleting first keeps an older file from passing the check.
                File.Delete(path);
                // Queued before the click, because the dialog opens inside btnSavePic_Click and
                // the timer acts only once the dialog has shown for 20 ticks.
                ChooseFile(path);
                Click(cpv, "btnSavePic_Click");
                // Every format must hold a picture the size of pbCPV.
                using (Bitmap saved = new Bitmap(path))
                    Assert.Equal(((Control)Get(cpv, "pbCPV")).Size, saved.Size);
            }
        }

        [Fact]
        public void QuantitativeCompositionGivesEachRockTypesShareOfEverySizeClass()
        {
            MeasureAll();
            Click(results, "btnRate_Click");
            string[][] rows = Rows(Application.OpenForms.OfType<Rate>().Single());
            Assert.Equal(new[] { "Granite", "Limestone", "Basalt" }, rows.Select(r => r[0]));
            // Column 2 is all Limestone and column 4 all Basalt, each 100 against 0.
            Assert.Equal(new[] { "0", "100", "0" }, rows.Select(r => r[2]));
            Assert.Equal(new[] { "0", "0", "100" }, rows.Select(r => r[4]));
            // Column 5 expects each type's share of the summed area of round, notched and angular;
            // with areas of 3 for Granite and 1 for Limestone the shares would be 75 and 25.
            float[] areas = { Cell("round", 3) + Cell("notched", 3), Cell("angular", 3), 0 };
            for (int i = 0; i < 3; i++)
                Assert.InRange(float.Parse(rows[i][5]), areas[i] / areas.Sum() * 100 - 0.01f, areas[i] / areas.Sum() * 100 + 0.01f);
            // Column 1 is empty in every row.
            Assert.All(rows, r => Assert.Equal("", r[1]));
        }

        [Fact]
        public void StatisticsDescribeTheChosenValueForEachRockType()
        {
            MeasureAll();
            Click(results, "btnStatistics_Click");
            Statistics statistics = Application.OpenForms.OfType<Statistics>().Single();
            string[] granite = Rows(statistics)[0];
            float[] d = { Cell("round", 2), Cell("notched", 2) };
            // The Granite row counts two curves, round and notched.
            Assert.Equal(new[] { "Granite", "2" }, granite.Take(2));
            // Columns 2 to 5 give the min, the max and twice the mean of the two diameters, since
            // for two values the median equals the mean.
            Assert.Equal(new[] { d.Min(), d.Max(), d.Average(), d.Average() }, granite.Skip(2).Take(4).Select(float.Parse), new Close());
            // The Basalt row, with one curve, holds just its name and count.
            Assert.Equal(new[] { "Basalt", "1" }, Rows(statistics)[2]);

            ((ComboBox)Get(statistics, "cbValue")).SelectedIndex = 4;
            float[] w = { Cell("angular", 9), Cell("small", 9) };
            string[] limestone = Rows(statistics)[1];
            Assert.Equal(w.Min(), float.Parse(limestone[2]), 4);
            // For two values the sample deviation is √(2 · ((a − b)/2)² / 1) = |a − b| / √2.
            Assert.Equal(Math.Abs(w[0] - w[1]) / Math.Sqrt(2), double.Parse(limestone[8]), 4);
        }

        [Fact]
        public void RoundnessCountsTheCurvesOfEachRockTypeInPowersClasses()
        {
            MeasureAll();
            // Set after measuring, so the results table keeps small's value but the Roundness
            // window reads NaN.
            Board.Instance.curves.Single(c => c.Name == "small").Wadell = float.NaN;
            Click(results, "btnRound_Click");
            string[][] rows = Rows(Application.OpenForms.OfType<Roundness>().Single());
            // Class edges: a value lands in the class numbered by how many edges it reaches, so
            // 0.30 falls in class 2 and 0.80 in class 5.
            float[] bounds = { 0.17f, 0.25f, 0.35f, 0.49f, 0.70f };
            Func<string[], int[]> counts = names =>
            {
                int[] n = new int[6];
                foreach (string name in names)
                    n[bounds.Count(b => Cell(name, 9) >= b)]++;
                return n;
            };
            Assert.Equal(new[] { "Granite" }.Concat(counts(new[] { "round", "notched" }).Select(n => n.ToString())), rows[0]);
            // Limestone counts angular only, so the curve set to NaN drops out.
            Assert.Equal(new[] { "Limestone" }.Concat(counts(new[] { "angular" }).Select(n => n.ToString())), rows[1]);
            // Round's column 9, at least 0.8, lands in the last class, cell 6 after the name.
            Assert.Equal("1", rows[0][6]);
        }
    }
}
