using System;
using System.Linq;
using System.Windows.Forms;

namespace Geo
{
    public partial class Statistics : Form
    {
        /// <summary>
        /// The values of cbValue's items, in mm as the results table shows them.
        /// </summary>
        private Func<Curve, float>[] values;

        public Statistics()
        {
            InitializeComponent();
            Func<Curve, int> dpi = c => Board.Instance.cpv_boards == null ? Board.Instance.DPI : Board.Instance.cpv_boards.First(b => b.curves.Contains(c)).DPI;
            values = new Func<Curve, float>[] { c => Curve.PixelToMm(c.D, dpi(c)), c => c.T, c => Curve.PixelToMm(c.L, dpi(c)), c => c.VL, c => c.Wadell, c => c.Wadell_s, c => c.Riley_s };
            cbValue.SelectedIndex = 0;
        }

        /// <summary>
        /// One row a rock type with Descriptive's figures of the chosen value over its curves,
        /// leaving out what is not a number. Descriptive needs two values, so with fewer the row
        /// shows the count alone.
        /// </summary>
        private void cbValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            lvStatistics.Items.Clear();
            foreach (var g in Board.Instance.CurvesByRock())
            {
                double[] data = g.Item2.Select(values[cbValue.SelectedIndex]).Where(v => !float.IsNaN(v)).Select(v => (double)v).ToArray();
                ListViewItem item = new ListViewItem(new string[] { g.Item1.RockName, data.Length.ToString() });
                if (data.Length >= 2)
                {
                    Descriptive d = new Descriptive(data);
                    d.Analyze();
                    DescriptiveResult r = d.Result;
                    foreach (double v in new double[] { r.Min, r.Max, r.Mean, r.Median, r.FirstQuartile, r.ThirdQuartile, r.StdDev })
                    {
                        item.SubItems.Add(v.ToString());
                    }
                }
                lvStatistics.Items.Add(item);
            }
        }
    }
}
