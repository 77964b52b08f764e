using System.Windows.Forms;

namespace Geo
{
    /// <summary>
    /// NewCurve's window over the active curve: it shows the curve's name and rock type, and OK
    /// writes the changed ones back to Board.Instance.AktCurve.
    /// </summary>
    public class EditCurve : NewCurve
    {
        public EditCurve()
        {
            Text = "Edit curve";
            btnNewCurve.Text = "OK";
            txbCurveName.Text = Board.Instance.AktCurve.Name;
            cbRockType.SelectedItem = Board.Instance.RtypeNameFromId(Board.Instance.AktCurve.RtypeId);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                Board.Instance.AktCurve.Name = Curvename;
                Board.Instance.AktCurve.RtypeId = RockT.RockId;
            }
            base.OnFormClosed(e);
        }
    }
}
