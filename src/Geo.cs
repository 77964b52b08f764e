using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace Geo
{
    /// <summary>
    /// The main window: an MDI container in which FormGeo opens, with the main menu.
    /// </summary>
    public partial class Geo : Form
    {
        /// <summary>
        /// The FormGeo windows of a CPV run over several files that have not closed yet.
        /// </summary>
        private int cpvOpen;

        public Geo()
        {
            InitializeComponent();
            // Several files can be taken at once only when no image is open, as a new one can.
            openImageToolStripMenuItem.EnabledChanged += (s, e) => cpvFilesToolStripMenuItem.Enabled = openImageToolStripMenuItem.Enabled;
        }

        /// <summary>
        /// The files chosen in an open dialog; none when it is cancelled.
        /// </summary>
        private static string[] ChooseFiles(string filter, bool multiselect)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = filter;
            dialog.Multiselect = multiselect;
            return dialog.ShowDialog() == DialogResult.OK ? dialog.FileNames : new string[0];
        }

        private void newImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (string path in ChooseFiles("Images|*.jpg;*.jpeg;*.png;*.bmp;*.gif;*.tif;*.tiff|All files|*.*", false))
            {
                NewImage(path).Show();
            }
        }

        /// <summary>
        /// Opens the picture in FormGeo on a fresh single board, which keeps its path.
        /// </summary>
        public FormGeo NewImage(string imgpath)
        {
            Board.Reset();
            FormGeo form = new FormGeo(new Bitmap(imgpath), this, null);
            form.MdiParent = this;
            Board.Instance.Imgpath = imgpath;
            return form;
        }

        private void openImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (string path in ChooseFiles("Geo files|*.geo|All files|*.*", false))
            {
                OpenFile(path).Show();
            }
        }

        /// <summary>
        /// Gives back the image, DPI and curves of a file written by Save on a fresh board.
        /// </summary>
        public FormGeo OpenFile(string path)
        {
            BoardCPV saved = ReadFile(path);
            FormGeo form = NewImage(saved.Imgpath);
            Board.Instance.Path = path;
            Board.Instance.DPI = saved.DPI;
            Board.Instance.curves = saved.curves;
            Board.Instance.Saved = true;
            return form;
        }

        /// <summary>
        /// Reads the lines that SaveFileDialog writes: the image path, the DPI, then two lines a
        /// curve, "rock type id,name" and its points as "x;y" separated by spaces.
        /// </summary>
        private static BoardCPV ReadFile(string path)
        {
            string[] lines = File.ReadAllLines(path);
            BoardCPV board = new BoardCPV();
            board.Imgpath = lines[0];
            board.DPI = Convert.ToInt32(lines[1]);
            for (int i = 2; i + 1 < lines.Length; i += 2)
            {
                string[] head = lines[i].Split(new char[] { ',' }, 2);
                Curve c = new Curve();
                c.RtypeId = Convert.ToInt32(head[0]);
                c.Name = head[1];
                foreach (string xy in lines[i + 1].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] p = xy.Split(';');
                    c.points.Add(new PointF(float.Parse(p[0], CultureInfo.InvariantCulture), float.Parse(p[1], CultureInfo.InvariantCulture)));
                }
                board.curves.AddLast(c);
            }
            return board;
        }

        /// <summary>
        /// Writes the board to Board.Path. Save as, or a board that has no path yet, asks for one
        /// first; a cancelled dialog writes nothing.
        /// </summary>
        public void SaveFileDialog(bool saveAs)
        {
            Board b = Board.Instance;
            if (saveAs || string.IsNullOrEmpty(b.Path))
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "Geo files|*.geo";
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                b.Path = dialog.FileName;
            }
            StreamWriter writer = new StreamWriter(b.Path);
            writer.WriteLine(b.Imgpath);
            writer.WriteLine(b.DPI);
            foreach (Curve c in b.curves)
            {
                writer.WriteLine(c.RtypeId + "," + c.Name);
                writer.WriteLine(string.Join(" ", c.points.Select(p => p.X.ToString(CultureInfo.InvariantCulture) + ";" + p.Y.ToString(CultureInfo.InvariantCulture))));
            }
            writer.Close();
            b.Saved = true;
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog(false);
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog(true);
        }

        private void closeImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form form in MdiChildren)
            {
                form.Close();
            }
        }

        private void cpvFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string[] paths = ChooseFiles("Geo files|*.geo|All files|*.*", true);
            if (paths.Length > 0)
            {
                OpenCpv(paths);
            }
        }

        /// <summary>
        /// Each file becomes a BoardCPV in Board.Instance.cpv_boards. Its FormGeo computes the
        /// splines in one paint and closes itself; when the last one has closed, the results
        /// open over all boards.
        /// </summary>
        public void OpenCpv(string[] paths)
        {
            Board.Reset();
            Board.Instance.cpv_boards = new LinkedList<BoardCPV>();
            List<FormGeo> forms = new List<FormGeo>();
            foreach (string path in paths)
            {
                BoardCPV board = ReadFile(path);
                int dpi = board.DPI;
                FormGeo form = new FormGeo(new Bitmap(board.Imgpath), this, board);
                board.DPI = dpi;
                board.Path = path;
                Board.Instance.cpv_boards.AddLast(board);
                form.MdiParent = this;
                form.FormClosed += cpvForm_FormClosed;
                forms.Add(form);
            }
            cpvOpen = forms.Count;
            foreach (FormGeo form in forms)
            {
                form.Show();
            }
        }

        private void cpvForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            cpvOpen--;
            if (cpvOpen == 0)
            {
                foreach (ToolStripMenuItem item in new ToolStripMenuItem[] { addCurveToolStripMenuItem, closeImageToolStripMenuItem, saveToolStripMenuItem, saveAsToolStripMenuItem, rulerToolStripMenuItem, calculationToolStripMenuItem })
                {
                    item.Enabled = false;
                }
                newImageToolStripMenuItem.Enabled = true;
                openImageToolStripMenuItem.Enabled = true;
                new CalculateCurves().Show();
            }
        }

        private void addCurveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewCurve dialog = new NewCurve();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Curve c = new Curve();
                c.Name = dialog.Curvename;
                c.RtypeId = dialog.RockT.RockId;
                Board.Instance.curves.AddLast(c);
                Board.Instance.AktCurve = c;
            }
        }

        private void curvesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new CurveSelection().ShowDialog();
        }

        private void rockTypesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new EditRock().ShowDialog();
        }

        /// <summary>
        /// Shows the DPI that every mm figure uses and takes a new one; what is not a whole number
        /// above zero is refused. An empty answer is a cancel.
        /// </summary>
        private void rulerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string text = Interaction.InputBox("Dots per inch of the image", "Ruler", Board.Instance.DPI.ToString());
            int dpi;
            if (text == "")
                return;
            if (int.TryParse(text, out dpi) && dpi > 0)
            {
                Board.Instance.DPI = dpi;
                Board.Instance.Saved = false;
                // Areas are kept in mm², so every curve is measured again.
                foreach (Curve c in Board.Instance.curves)
                {
                    c.Changed = true;
                }
            }
            else
            {
                MessageBox.Show("Invalid value!");
            }
        }

        private void calculationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new CalculateCurves().Show();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new About().ShowDialog();
        }
    }
}
