using System.Linq;
using System.Windows.Forms;

namespace Geo
{
    public partial class Roundness : Form
    {
        /// <summary>
        /// Lower bounds of Powers' classes from angular to well rounded; below the first lies very
        /// angular.
        /// </summary>
        private static readonly float[] bounds = { 0.17f, 0.25f, 0.35f, 0.49f, 0.70f };

        /// <summary>
        /// One row a rock type with the number of its curves in each class by Wadell's roundness.
        /// A roundness that is not a number is counted in no class.
        /// </summary>
        public Roundness()
        {
            InitializeComponent();
            foreach (var g in Board.Instance.CurvesByRock())
            {
                int[] count = new int[bounds.Length + 1];
                foreach (Curve c in g.Item2)
                {
                    if (!float.IsNaN(c.Wadell))
                        count[bounds.Count(b => c.Wadell >= b)]++;
                }
                ListViewItem item = new ListViewItem(g.Item1.RockName);
                foreach (int n in count)
                {
                    item.SubItems.Add(n.ToString());
                }
                lvRoundness.Items.Add(item);
            }
        }
    }
}
