/*
 * Drives one image window through its mouse, key and paint handlers, then checks the board's
 * curves and the painted pixels. xUnit builds a new instance for each test, so each test starts
 * with a fresh main window and a 1400 by 1200 picture. Painted and Near turn the window's drawing
 * into a bitmap and look for a colour near a point, so drawing can be asserted without reading the
 * screen.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Geo
{
    public class ImageWindowTests : Ui
    {
        private readonly Geo geo = new Geo();
        private readonly FormGeo form;

        /// <summary>
        /// Shows the main window and the image window, then pumps pending messages before any test
        /// calls their handlers.
        /// </summary>
        public ImageWindowTests()
        {
            geo.Show();
            form = geo.NewImage(Picture("image.png", 1400, 1200));
            form.Show();
            Pump();
        }

        /// <summary>
        /// The picture box painted into a bitmap of its own, curves only.
        /// </summary>
        private Bitmap Painted()
        {
            // A white background means any coloured pixel came from imgPhoto_Paint. The clip
            // rectangle covers the whole bitmap, so nothing drawn is cut off.
            Bitmap bm = new Bitmap(form.imgPhoto.Width, form.imgPhoto.Height);
            using (Graphics g = Graphics.FromImage(bm))
            {
                g.Clear(Color.White);
                Call(form, "imgPhoto_Paint", form.imgPhoto, new PaintEventArgs(g, new Rectangle(Point.Empty, bm.Size)));
            }
            return bm;
        }

        /// <summary>
        /// Scans the (2r+1)-square around p rounded to whole pixels, which is 3 by 3 for r = 1. A
        /// pixel matches when its summed absolute R, G and B differences are under 40. For example,
        /// (70,125,190) against (60,120,200) differs by 10+5+10 = 25 and matches. GetPixel throws
        /// outside the bitmap, so p must lie at least r pixels inside.
        /// </summary>
        private static bool Near(Bitmap bm, PointF p, Color color, int r = 1)
        {
            for (int x = -r; x <= r; x++)
                for (int y = -r; y <= r; y++)
                {
                    Color c = bm.GetPixel((int)Math.Round(p.X) + x, (int)Math.Round(p.Y) + y);
                    if (Math.Abs(c.R - color.R) + Math.Abs(c.G - color.G) + Math.Abs(c.B - color.B) < 40)
                        return true;
                }
            return false;
        }

        [Fact]
        public void ClicksAddPointsAndFromTheFourthOnAreInsertedIntoTheNearestSegment()
        {
            // The first click gives a single point, and the next two are appended. The fourth,
            // (260,210), is inserted between (300,100) and (200,300). The fifth, (150,195), falls
            // in the closing segment back to (100,100), so it ends the list.
            Curve c = AddCurve("grain", 0);
            ClickAt(form, new PointF(100, 100));
            Assert.Empty(c.points.Skip(1));
            ClickAt(form, new PointF(300, 100));
            ClickAt(form, new PointF(200, 300));
            ClickAt(form, new PointF(260, 210));
            ClickAt(form, new PointF(150, 195));
            Assert.Equal(new[] { new PointF(100, 100), new PointF(300, 100), new PointF(260, 210), new PointF(200, 300), new PointF(150, 195) }, c.points);
            // Behind the start of every segment it would split: nothing is added.
            ClickAt(form, new PointF(600, 600));
            Assert.Equal(5, c.points.Count);
        }

        [Fact]
        public void ADraggedPointFollowsAndDeleteRemovesItOrAfterYesTheCurve()
        {
            Curve c = AddCurve("grain", 0);
            Digitise(form, Circle(300, 300, 100, 6));
            // The asserts show that the press at (353,213) picked points[5] and that the release
            // position became its new place. The whole down, click, move and up sequence is sent.
            MouseEventArgs down = new MouseEventArgs(MouseButtons.Left, 1, 353, 213, 0);
            Call(form.imgPhoto, "OnMouseDown", down);
            Call(form.imgPhoto, "OnMouseClick", down);
            Call(form.imgPhoto, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 380, 170, 0));
            Call(form.imgPhoto, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 380, 170, 0));
            Assert.Equal(new PointF(380, 170), c.points[5]);
            Assert.Equal(6, c.points.Count);

            // The first Delete removes the dragged point and leaves five. After that, Delete asks
            // before removing the curve: No keeps it on the board and Yes removes it.
            Key(form, Keys.Delete);
            Assert.Equal(5, c.points.Count);
            Assert.DoesNotContain(new PointF(380, 170), c.points);

            Answer(DialogResult.No);
            Key(form, Keys.Delete);
            Assert.Contains(c, Board.Instance.curves);
            Answer(DialogResult.Yes);
            Key(form, Keys.Delete);
            Assert.DoesNotContain(c, Board.Instance.curves);
        }

        [Fact]
        public void CtrlClickNearAPointMakesItsCurveActive()
        {
            Curve first = AddCurve("first", 0);
            Digitise(form, Circle(300, 300, 100, 6));
            Curve second = AddCurve("second", 1);
            Digitise(form, Circle(700, 700, 100, 6));
            // A plain click on a point of the first curve leaves the newest curve active.
            ClickAt(form, first.points[2]);
            Assert.Same(second, Board.Instance.AktCurve);
            form.Activate();
            // Ctrl is pressed for real through an external tool, and the test waits until
            // Control.ModifierKeys reports it. The key is released in finally, so a failing click
            // cannot leave Ctrl held.
            Process.Start("xdotool", "mousemove 400 400 keydown ctrl").WaitForExit();
            try
            {
                Until(() => Control.ModifierKeys == Keys.Control);
                ClickAt(form, new PointF(first.points[2].X + 4, first.points[2].Y - 4));
            }
            finally
            {
                Process.Start("xdotool", "keyup ctrl").WaitForExit();
            }
            Assert.Same(first, Board.Instance.AktCurve);
            // Neither click added a point; both curves still have six.
            Assert.Equal(new[] { 6, 6 }, new[] { first.points.Count, second.points.Count });
        }

        [Fact]
        public void TheClosedSplineIsDrawnInTheRockColourAndHoldingBHidesThePoints()
        {
            Curve c = AddCurve("grain", 1);
            PointF[] outline = Circle(400, 400, 200, 12);
            Digitise(form, outline);
            Bitmap shown = Painted();
            // Rock type 1 is drawn in (60,120,200), the colour the main-window test reads for it
            // from rock.dat.
            Color rock = Color.FromArgb(60, 120, 200);
            Assert.Equal(120, c.CR_points.Length);
            Assert.All(new[] { 5, 45, 115 }, i => Assert.True(Near(shown, c.CR_points[i], rock)));
            // The pixel 3 above the topmost control point is rock-coloured only while points are
            // drawn. Holding B clears it while the spline at CR_points[45] stays, and releasing B
            // brings it back.
            PointF top = outline.OrderBy(p => p.Y).First();
            Assert.True(Near(shown, new PointF(top.X, top.Y - 3), rock, 0));

            Call(form, "OnKeyDown", new KeyEventArgs(Keys.B));
            Bitmap hidden = Painted();
            Assert.False(Near(hidden, new PointF(top.X, top.Y - 3), rock, 0));
            Assert.True(Near(hidden, c.CR_points[45], rock, 0));
            Call(form, "OnKeyUp", new KeyEventArgs(Keys.B));
            Assert.True(Near(Painted(), new PointF(top.X, top.Y - 3), rock, 0));
        }

        [Fact]
        public void KeyEEditsTheNameAndRockTypeOfTheActiveCurve()
        {
            Curve c = AddCurve("grain", 2);
            string[] shown = null;
            // The handler is registered before Key, so it is in place when the dialog appears.
            When<EditCurve>(edit =>
            {
                TextBox name = (TextBox)edit.Controls["txbCurveName"];
                ComboBox type = (ComboBox)edit.Controls["cbRockType"];
                shown = new[] { name.Text, (string)type.SelectedItem };
                name.Text = "pebble";
                type.SelectedItem = "Granite";
                ((Button)edit.Controls["btnNewCurve"]).PerformClick();
            });
            Key(form, Keys.E);
            // Rock type 2 shows as Sandstone, and choosing Granite stores id 0, following the
            // order of the rock list.
            Assert.Equal(new[] { "grain", "Sandstone" }, shown);
            Assert.Equal("pebble", c.Name);
            Assert.Equal(0, c.RtypeId);
        }

        [Fact]
        public void TheCurveListMarksShortCurvesAndADoubleClickMakesOneActiveAndScrollsToIt()
        {
            Curve far = AddCurve("far", 0);
            Digitise(form, Circle(1200, 1000, 80, 5));
            // The curve with a single point is the one whose row gets a red background.
            AddCurve("short", 3).points.Add(new PointF(10, 10));
            string[][] rows = null;
            Color[] backs = null;
            When<CurveSelection>(list =>
            {
                rows = Rows(list);
                ListView view = (ListView)Get(list, "lvCurves");
                backs = view.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].BackColor).ToArray();
                view.Items[0].Selected = true;
                Call(view, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            });
            Click(geo, "curvesToolStripMenuItem_Click");
            Assert.Equal(new[] { new[] { "far", "Granite" }, new[] { "short", "Basalt" } }, rows);
            Assert.NotEqual(Color.Red, backs[0]);
            Assert.Equal(Color.Red, backs[1]);
            Assert.Same(far, Board.Instance.AktCurve);
            // Double-clicking the first row makes "far" active. The window scrolls towards its
            // outline near (1200,1000), and a scrolled form reports negative AutoScrollPosition on
            // both axes.
            Assert.True(form.AutoScrollPosition.X < 0 && form.AutoScrollPosition.Y < 0);
        }

        [Fact]
        public void KeySBurnsEverySplineIntoACopyOfTheImageAndSavesPathJpg()
        {
            Curve c = AddCurve("grain", 0);
            Digitise(form, Circle(400, 400, 150, 10));
            // The one-point curve is left unfinished, and S still succeeds with it on the board.
            AddCurve("unfinished", 1).points.Add(new PointF(50, 50));
            Painted();
            // The old Path.jpg is deleted, so loading it below proves this key press wrote it.
            File.Delete("Path.jpg");
            Image original = form.imgPhoto.Image;
            Key(form, Keys.S);
            Bitmap burnt = (Bitmap)form.imgPhoto.Image;
            // The key replaces the image with a new bitmap. The original stays white at a spline
            // pixel, while the new one shows Granite, the colour of rock type 0. The JPEG is
            // checked with radius 1 because lossy compression shifts colours.
            Assert.NotSame(original, burnt);
            Assert.Equal(Color.FromArgb(255, 255, 255, 255), ((Bitmap)original).GetPixel((int)c.CR_points[33].X, (int)c.CR_points[33].Y));
            Color granite = Color.FromArgb(200, 60, 60);
            Assert.True(Near(burnt, c.CR_points[33], granite, 0));
            using (Bitmap saved = new Bitmap("Path.jpg"))
                Assert.True(Near(saved, c.CR_points[33], granite));
        }
    }
}
