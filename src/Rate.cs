using System;
using System.Linq;
using System.Windows.Forms;

namespace Geo
{
    public partial class Rate : Form
    {
        /// <summary>
        /// One row a rock type: its share, in percent, of the summed area of each size class that
        /// CalculateCurves files the curves into (T1 to T5). A class without area stays empty.
        /// </summary>
        public Rate()
        {
            InitializeComponent();
            Func<Curve, float>[] classes = { c => c.T1, c => c.T2, c => c.T3, c => c.T4, c => c.T5 };
            var groups = Board.Instance.CurvesByRock();
            foreach (var g in groups)
            {
                ListViewItem item = new ListViewItem(g.Item1.RockName);
                foreach (Func<Curve, float> area in classes)
                {
                    float sum = groups.Sum(h => h.Item2.Sum(area));
                    item.SubItems.Add(sum > 0 ? (g.Item2.Sum(area) / sum * 100).ToString() : "");
                }
                lvRate.Items.Add(item);
            }
        }
    }
}
