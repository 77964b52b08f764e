/*
 * Drives the main window's menu handlers and dialogs, then checks the board, the menu states and
 * the files written. Each test gets a new main window. Most tests open a picture through NewImage,
 * while TwoCurves and Saved prepare either a board with curves or a file in the saved layout. That
 * layout is the image path, the DPI, then for each curve a "rockId,name" line followed by a line
 * of points.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Geo
{
    public class MainWindowTests : Ui
    {
        private readonly Geo geo = new Geo();

        public MainWindowTests()
        {
            geo.Show();
        }

        private FormGeo Image()
        {
            // Returns null once no image window is open, which the close test relies on.
            // SingleOrDefault throws if two are open.
            return geo.MdiChildren.OfType<FormGeo>().SingleOrDefault();
        }

        [Fact]
        public void StartOpensTheMainWindowWithTheRockTypesOfRockDat()
        {
            // Before anything is opened, only New image and Open image are usable. The rock list
            // keeps rock.dat's order, so index 1 is Limestone with colour 60.120.200.
            Pump();
            Assert.True(geo.IsMdiContainer && geo.Visible);
            Assert.True(geo.newImageToolStripMenuItem.Enabled && geo.openImageToolStripMenuItem.Enabled);
            Assert.False(geo.saveToolStripMenuItem.Enabled || geo.addCurveToolStripMenuItem.Enabled || geo.calculationToolStripMenuItem.Enabled);
            Assert.Equal(new[] { "Granite", "Limestone", "Sandstone", "Basalt" }, Board.Instance.rocks.Select(r => r.RockName));
            Assert.Equal("60.120.200", Board.Instance.rocks.ElementAt(1).RockColor);
        }

        [Fact]
        public void NewImageOpensTheChosenPictureAndSwitchesTheImageMenusOn()
        {
            string path = Picture("new.png", 640, 480);
            ChooseFile(path);
            Click(geo, "newImageToolStripMenuItem_Click");
            Pump();
            Assert.Equal(640, Image().imgPhoto.Image.Width);
            // Opening fills DPI, width and height on the board, with 96 expected for this picture.
            // It also swaps the menus: image work turns on, while opening another image and CPV
            // files turn off.
            Assert.Equal(new[] { 96, 640, 480 }, new[] { Board.Instance.DPI, Board.Instance.W, Board.Instance.H });
            Assert.Equal(path, Board.Instance.Imgpath);
            Assert.True(geo.addCurveToolStripMenuItem.Enabled && geo.saveToolStripMenuItem.Enabled && geo.rulerToolStripMenuItem.Enabled && geo.calculationToolStripMenuItem.Enabled);
            Assert.False(geo.newImageToolStripMenuItem.Enabled || geo.openImageToolStripMenuItem.Enabled || ((ToolStripMenuItem)Get(geo, "cpvFilesToolStripMenuItem")).Enabled);
        }

        [Fact]
        public void AddCurveMakesANewActiveCurveAndRefusesAnEmptyName()
        {
            geo.NewImage(Picture("add.png")).Show();
            string said = null;
            When<NewCurve>(dialog =>
            {
                // The press with an empty name is refused with "Invalid value!" and the dialog
                // stays open. The second press, with a name, then creates the curve. Basalt is the
                // fourth rock, so it gets id 3.
                Answer(DialogResult.OK, text => said = text);
                ((TextBox)dialog.Controls["txbCurveName"]).Text = "";
                ((Button)dialog.Controls["btnNewCurve"]).PerformClick();
                ((TextBox)dialog.Controls["txbCurveName"]).Text = "grain";
                ((ComboBox)dialog.Controls["cbRockType"]).SelectedItem = "Basalt";
                ((Button)dialog.Controls["btnNewCurve"]).PerformClick();
            });
            Click(geo, "addCurveToolStripMenuItem_Click");
            Assert.Equal("Invalid value!", said);
            Curve c = Board.Instance.curves.Single();
            Assert.Same(c, Board.Instance.AktCurve);
            Assert.Equal("grain", c.Name);
            Assert.Equal(3, c.RtypeId);

            // With no rock type yet the dialog still opens, with nothing chosen.
            Board.Instance.rocks.Clear();
            // The dialog is only constructed, never shown, and using disposes it.
            using (NewCurve dialog = new NewCurve())
                Assert.Equal(-1, ((ComboBox)dialog.Controls["cbRockType"]).SelectedIndex);
        }

        /// <summary>
        /// A new image with two curves, one of them digitised.
        /// </summary>
        private void TwoCurves()
        {
            FormGeo form = geo.NewImage(Picture("work.png"));
            form.Show();
            foreach (string name in new[] { "round", "empty" })
            {
                AddCurve(name, 2);
                // Only "round" gets eight points. "empty" stays without points, which gives the
                // saved file an empty points line.
                if (name == "round")
                    Digitise(form, Circle(300, 300, 100, 8));
            }
            Pump();
        }

        [Fact]
        public void SaveAsAsksForAPathAndSaveWritesThereAgain()
        {
            TwoCurves();
            string path = Path.Combine(dir, "saveas.geo");
            File.Delete(path);
            ChooseFile(path);
            Click(geo, "saveAsToolStripMenuItem_Click");
            Assert.Equal(path, Board.Instance.Path);
            Assert.True(Board.Instance.Saved);
            string[] lines = File.ReadAllLines(path);
            Assert.Equal(new[] { Board.Instance.Imgpath, "96", "2,round" }, lines.Take(3));
            Assert.Equal(8, lines[3].Split(' ').Length);
            Assert.Equal(new[] { "2,empty", "" }, lines.Skip(4));

            // Save reuses the path kept in Board.Instance.Path without asking. A comma inside the
            // name goes out unchanged.
            Board.Instance.curves.Last.Value.Name = "renamed, once";
            Click(geo, "saveToolStripMenuItem_Click");
            Assert.Equal("2,renamed, once", File.ReadAllLines(path)[4]);
        }

        [Fact]
        public void OpenGivesBackTheSavedImageDpiAndCurves()
        {
            TwoCurves();
            // DPI 300 tells the reopened file apart from the default 96. The window is disposed
            // and the board reset, so every checked value comes from the file.
            Board.Instance.DPI = 300;
            string path = Path.Combine(dir, "open.geo");
            Board.Instance.Path = path;
            geo.SaveFileDialog(false);
            PointF[] points = Board.Instance.curves.First.Value.points.ToArray();
            string imgpath = Board.Instance.Imgpath;
            Image().Dispose();
            Board.Reset();

            ChooseFile(path);
            Click(geo, "openImageToolStripMenuItem_Click");
            Pump();
            Assert.Equal(imgpath, Board.Instance.Imgpath);
            Assert.Equal(path, Board.Instance.Path);
            Assert.Equal(300, Board.Instance.DPI);
            Assert.Equal(new[] { "round", "empty" }, Board.Instance.curves.Select(c => c.Name));
            Assert.Equal(points, Board.Instance.curves.First.Value.points);
            Assert.Equal(2, Board.Instance.curves.Last.Value.RtypeId);
            // CR_points not being null shows that the spline is rebuilt on open.
            Assert.NotNull(Board.Instance.curves.First.Value.CR_points);
        }

        [Fact]
        public void CloseImageAsksFirstAndResetsTheBoard()
        {
            TwoCurves();
            Board b = Board.Instance;
            b.Path = Path.Combine(dir, "close.geo");
            File.Delete(b.Path);
            string asked = null;
            // Cancel leaves the image window open and nothing saved.
            Answer(DialogResult.Cancel, text => asked = text);
            Click(geo, "closeImageToolStripMenuItem_Click");
            Assert.Equal("The file has been modified, save changes?", asked);
            Assert.NotNull(Image());

            // Yes writes the file to the board's path, which was deleted beforehand. The board is
            // then replaced by a new empty instance and the menus go back to their start state.
            Answer(DialogResult.Yes);
            Click(geo, "closeImageToolStripMenuItem_Click");
            Pump();
            Assert.Null(Image());
            Assert.True(File.Exists(b.Path));
            Assert.NotSame(b, Board.Instance);
            Assert.Empty(Board.Instance.curves);
            Assert.True(geo.newImageToolStripMenuItem.Enabled);
            Assert.False(geo.closeImageToolStripMenuItem.Enabled || geo.rulerToolStripMenuItem.Enabled);
        }

        [Fact]
        public void RulerShowsTheDpiAndTakesOnlyAWholeNumberAboveZero()
        {
            geo.NewImage(Picture("ruler.png")).Show();
            string shown = null, said = null;
            // Each round opens the Ruler dialog anew. It shows 96 every time, so the rejected
            // "abc" and "0" leave DPI unchanged, and only 150 is taken without a message.
            foreach (string typed in new[] { "abc", "0", "150" })
            {
                When(f => f.Text == "Ruler", f =>
                {
                    TextBox box = f.Controls.OfType<TextBox>().Single();
                    shown = box.Text;
                    box.Text = typed;
                    f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                });
                said = null;
                if (typed != "150")
                    Answer(DialogResult.OK, text => said = text);
                Click(geo, "rulerToolStripMenuItem_Click");
                Assert.Equal("96", shown);
                Assert.Equal(typed == "150" ? null : "Invalid value!", said);
            }
            Assert.Equal(150, Board.Instance.DPI);
        }

        /// <summary>
        /// A file as Save writes it: the picture, its DPI and one curve of the given rock type.
        /// </summary>
        private string Saved(string name, int rock, PointF[] outline)
        {
            string path = Path.Combine(dir, name);
            // Points are written as "x;y" pairs separated by spaces. Each file gets its own
            // picture named after it.
            File.WriteAllLines(path, new[] { Picture(name + ".png"), "96", rock + "," + name, string.Join(" ", outline.Select(p => p.X + ";" + p.Y)) });
            return path;
        }

        [Fact]
        public void SeveralSavedFilesGiveResultsAndOneCpvDiagramOverAllOfThem()
        {
            string[] paths = { Saved("first", 0, Circle(200, 200, 100, 12)), Saved("second", 1, Circle(300, 300, 40, 9)) };
            // OpenCpv loads both files into cpv_boards and opens the results window itself, which
            // the test waits for. Rock ids 0 and 1 come back as Granite and Limestone.
            geo.OpenCpv(paths);
            Until(() => Application.OpenForms.OfType<CalculateCurves>().Any());
            CalculateCurves results = Application.OpenForms.OfType<CalculateCurves>().Single();
            Assert.Equal(new[] { "first", "second" }, Board.Instance.cpv_boards.Select(b => b.curves.Single().Name));
            Assert.Equal(new[] { "first", "Granite" }, Rows(results)[0].Take(2));
            Assert.Equal(new[] { "second", "Limestone" }, Rows(results)[1].Take(2));
            // No image window stays open. The image menus stay off, while New, Open and CPV files
            // stay on.
            Assert.Empty(geo.MdiChildren);
            Assert.True(geo.newImageToolStripMenuItem.Enabled && geo.openImageToolStripMenuItem.Enabled && ((ToolStripMenuItem)Get(geo, "cpvFilesToolStripMenuItem")).Enabled);
            Assert.False(geo.calculationToolStripMenuItem.Enabled || geo.saveToolStripMenuItem.Enabled);

            Click(results, "btnCPV_Click");
            Cpv cpv = Application.OpenForms.OfType<Cpv>().Single();
            // The diagram holds one point per curve across both files.
            Assert.Equal(new[] { "first", "second" }, ((System.Collections.Generic.List<CpvPoint>)Get(cpv, "CPV_list")).Select(p => p.Cn));

            geo.NewImage(Picture("single.png")).Show();
            // Opening a single image afterwards clears cpv_boards.
            Assert.Null(Board.Instance.cpv_boards);
        }

        [Fact]
        public void AboutOpensTheAboutWindow()
        {
            string text = null;
            When<About>(about =>
            {
                // The text of about_web is read, then the window is closed from inside the
                // handler.
                text = about.Controls["about_web"].Text;
                about.Close();
            });
            Click(geo, "aboutToolStripMenuItem_Click");
            Assert.Equal("http://app-info.example/", text);
        }
    }
}
