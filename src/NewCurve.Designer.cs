using System;
using System.Windows.Forms;

namespace Geo
{
    public partial class NewCurve : Form
    {
        private Rock rockT;
        private string curvename;
        public Rock RockT { get => rockT; set => rockT = value; }
        public string Curvename { get => curvename; set => curvename = value; }

        public NewCurve()
        {
            InitializeComponent();
            foreach (Rock i in Board.Instance.rocks)
            {
                cbRockType.Items.Add(i.RockName);
            }
            if (cbRockType.Items.Count > 0)
                cbRockType.SelectedIndex = 0;
            int n = 1;
            if (Board.Instance.curves != null)
                n = Board.Instance.curves.Count + 1;
            txbCurveName.Text = "curve " + n;
        }

        private void btnNewCurve_Click(object sender, EventArgs e)
        {
            if (txbCurveName.Text == "" || cbRockType.SelectedItem == null)
                MessageBox.Show("Invalid value!");
            else
            {
                foreach (Rock r in Board.Instance.rocks)
                {
                    if (r.RockName == cbRockType.SelectedItem.ToString())
                        RockT = r;
                }
                Curvename = txbCurveName.Text;
                DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
