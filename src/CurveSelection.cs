/*
 * Shows every curve of Board.Instance.curves in a list with its name and rock type name,
 * preselecting the current curve and marking curves with fewer than three points in red.
 * Double-clicking a row makes that curve current, scrolls the main FormGeo window towards its
 * first point and closes the dialog with OK.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Geo
{
    public partial class CurveSelection : Form
    {
        public CurveSelection()
        {
            InitializeComponent();
            lvCurves.FullRowSelect = true;
            lvCurves.GridLines = true;
            foreach (Curve curve in Board.Instance.curves)
            {
                ListViewItem item = new ListViewItem(new string[] { curve.Name, Board.Instance.RtypeNameFromId(curve.RtypeId) });
                // Curve has no == of its own, so only the very curve that is current gets
                // preselected.
                if (Board.Instance.AktCurve == curve)
                    item.Selected = true;
                if (curve.points.Count < 3)
                {
                    item.UseItemStyleForSubItems = false;
                    item.BackColor = Color.Red;
                }
                lvCurves.Items.Add(item);
            }
        }

        private void lvCurves_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int index = 0;
            foreach (ListViewItem item in lvCurves.Items)
            {
                if (item.Selected)
                {
                    // Relies on the list rows being in the same order as Board.Instance.curves,
                    // which holds because the constructor added one row per curve in that order.
                    Board.Instance.AktCurve = Board.Instance.curves.ElementAt(index);
                    FormGeo formGeo = (FormGeo)Application.OpenForms["FormGeo"];
                    Point scrollPosition = new Point();
                    if (Board.Instance.AktCurve != null && Board.Instance.AktCurve.points.Count > 0)
                    {
                        // Scrolls so the first point sits about 300 pixels from the top-left
                        // corner, clamped at 0; a first point at (450, 120) gives a scroll
                        // position of (150, 0). Convert.ToInt16 rounds to the nearest whole number
                        // and throws OverflowException outside the Int16 range.
                        int x = Convert.ToInt16(Board.Instance.AktCurve.points[0].X);
                        int y = Convert.ToInt16(Board.Instance.AktCurve.points[0].Y);
                        if (y > 300) y -= 300; else y = 0;
                        if (x > 300) x -= 300; else x = 0;
                        scrollPosition.Y = y;
                        scrollPosition.X = x;
                        formGeo.AutoScrollPosition = scrollPosition;
                    }
                    // Setting DialogResult closes the form when it was opened with ShowDialog.
                    DialogResult = DialogResult.OK;
                }
                index++;
            }
        }
    }
}
