/*
 * Drives the rock type editor, queuing its actions with When before calling the menu handler that
 * opens it, then checks what was written to rock.dat and what Board holds. Each test starts from a
 * fresh copy of rock.dat placed by Ui.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Geo
{
    public class RockTypeTests : Ui
    {
        private readonly Geo geo = new Geo();
        /// <summary>
        /// The file the editor saves, under Application.StartupPath where Ui copied it.
        /// </summary>
        private readonly string rockDat = Application.StartupPath + "/rock.dat";

        public RockTypeTests()
        {
            geo.Show();
        }

        /// <summary>
        /// Selects only the given row, then double-clicks the centre of the given cell.
        /// </summary>
        private static void DoubleClickCell(ListView view, int row, int column)
        {
            foreach (ListViewItem item in view.Items)
                item.Selected = item.Index == row;
            Rectangle r = view.Items[row].SubItems[column].Bounds;
            Call(view, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, r.X + r.Width / 2, r.Y + r.Height / 2, 0));
        }

        [Fact]
        public void RockTypesAreAddedRenamedRecolouredDeletedAndSaved()
        {
            // Filled by the colour dialog handler with the swatch that was chosen.
            Color picked = Color.Empty;
            When<EditRock>(edit =>
            {
                ListView view = (ListView)Get(edit, "lvRockTypes");
                ((TextBox)Get(edit, "txbNewType")).Text = "Marble";
                ((TextBox)Get(edit, "txbNewColor")).BackColor = Color.FromArgb(10, 20, 30);
                ((Button)Get(edit, "btnAdd")).PerformClick();

                // Row 0, column 0 opens txbEdit over the name, and Return commits Gneiss.
                DoubleClickCell(view, 0, 0);
                TextBox box = (TextBox)Get(edit, "txbEdit");
                box.Text = "Gneiss";
                Call(box, "OnKeyDown", new KeyEventArgs(Keys.Return));

                // Queued before the double-click on the colour cell that opens this dialog.
                When(f => f.Text == "Color", dialog =>
                {
                    // The second child of the dialog's BaseColorControl, pressed and released at
                    // (2,2) as a mouse would.
                    Control swatch = dialog.Controls.Cast<Control>().Single(c => c.GetType().Name == "BaseColorControl").Controls[1];
                    Call(swatch, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
                    Call(swatch, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
                    Call(swatch, "OnClick", System.EventArgs.Empty);
                    // InternalColor is read by reflection, whatever its visibility.
                    picked = (Color)swatch.GetType().GetProperty("InternalColor", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(swatch);
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                });
                DoubleClickCell(view, 1, 1);

                // Row 2 alone is selected for deletion, with the Yes answer to the confirmation
                // queued first.
                foreach (ListViewItem item in view.Items)
                    item.Selected = item.Index == 2;
                Answer(DialogResult.Yes);
                Call(view, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                ((Button)Get(edit, "btnSave")).PerformClick();
                edit.Close();
            });
            Click(geo, "rockTypesToolStripMenuItem_Click");
            // Formats the chosen colour as rock.dat stores it, R.G.B.
            string color = picked.R + "." + picked.G + "." + picked.B;
            // The pick must differ from Limestone's old colour, or the recolour would prove
            // nothing.
            Assert.NotEqual("60.120.200", color);
            // The deleted row's line is gone, the others keep their ids, and Marble, added after
            // id 3, gets 4.
            Assert.Equal(new[] { "0,Gneiss,200.60.60", "1,Limestone," + color, "3,Basalt,40.40.40", "4,Marble,10.20.30" }, File.ReadAllLines(rockDat));
            Assert.Equal(new[] { "Gneiss", "Limestone", "Basalt", "Marble" }, Board.Instance.rocks.Select(r => r.RockName));
            Assert.Equal(color, Board.Instance.rocks.ElementAt(1).RockColor);
            // Reloading from the saved file must give a last rock id of 4.
            Board.Reset();
            Assert.Equal(4, Board.Instance.rocks.Last.Value.RockId);
        }

        [Fact]
        public void AnEmptyNameAddsNothingAndLeavingUnsavedAsks()
        {
            // Kept to show that leaving without saving writes nothing.
            string[] before = File.ReadAllLines(rockDat);
            string asked = null;
            int rows = 0;
            System.Exception blank = null;
            When<EditRock>(edit =>
            {
                ((Button)Get(edit, "btnAdd")).PerformClick();
                ListView view = (ListView)Get(edit, "lvRockTypes");
                // Read after an Add with no name, so four rows means nothing was added.
                rows = view.Items.Count;
                // A double-click on a selected row, right of its columns, hits no cell.
                view.Items[0].Selected = true;
                Rectangle row = view.Items[0].Bounds;
                // Record.Exception keeps any throw so that it can be checked after the editor
                // closes.
                blank = Record.Exception(() => Call(view, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, view.Width - 10, row.Y + row.Height / 2, 0)));
                // Nothing has changed yet, so Save stays disabled.
                Assert.False(((Button)Get(edit, "btnSave")).Enabled);
                ((TextBox)Get(edit, "txbNewType")).Text = "Chalk";
                ((Button)Get(edit, "btnAdd")).PerformClick();
                // The first Close asks about the unsaved Chalk; No cancels it and the editor stays
                // visible.
                Answer(DialogResult.No, text => asked = text);
                edit.Close();
                Assert.True(edit.Visible);
                // Yes lets the second Close through, and rock.dat is left as it was.
                Answer(DialogResult.Yes);
                edit.Close();
            });
            Click(geo, "rockTypesToolStripMenuItem_Click");
            Assert.Equal(4, rows);
            Assert.Null(blank);
            Assert.StartsWith("You have unsaved changes!", asked);
            Assert.Equal(before, File.ReadAllLines(rockDat));
        }
    }
}
