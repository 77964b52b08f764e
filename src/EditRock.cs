/*
 * Lets the user view and edit the rock types stored in rock.dat next to the executable, one line
 * per type as id,name,R.G.B. The constructor loads the file into the list view, whose rows hold
 * name, colour text and id in that order. Double-clicking a row edits a name through the floating
 * txbEdit box or a colour through a ColorDialog. btnAdd appends a type and Delete removes the
 * selected rows. btnSave rewrites both the file and Board.Instance.rocks from the list, and any
 * edit re-enables it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Geo
{
    public partial class EditRock : Form
    {
        public EditRock()
        {
            InitializeComponent();
            lvRockTypes.FullRowSelect = true;
            lvRockTypes.GridLines = true;
            // FileMode.Open throws if rock.dat is missing. Each line must have at least three
            // comma-separated fields, with a colour made of three dot-separated numbers from 0 to
            // 255, or parsing throws.
            FileStream fileStream = new FileStream(Application.StartupPath + "\\rock.dat", FileMode.Open);
            StreamReader reader = new StreamReader(fileStream);
            string line;
            string[] fields;
            string[] rgb;
            char[] fieldSeparator = new char[] { ',' };
            char[] colorSeparator = new char[] { '.' };
            int row = 0;
            while ((line = reader.ReadLine()) != null)
            {
                fields = line.Split(fieldSeparator);
                ListViewItem item = new ListViewItem(new string[] { fields[1], fields[2], fields[0] });
                lvRockTypes.Items.Add(item);
                // These tags exist only so the double-click handler can tell which cell was hit;
                // the id subitem gets no tag.
                lvRockTypes.Items[row].SubItems[0].Tag = row;
                lvRockTypes.Items[row].SubItems[1].Tag = row + 1;
                rgb = fields[2].Split(colorSeparator);
                // Per-subitem styling must be switched on, or the colour cell's BackColor would be
                // overridden by the row style.
                lvRockTypes.Items[row].UseItemStyleForSubItems = false;
                Color color = Color.FromArgb(Convert.ToInt16(rgb[0]), Convert.ToInt16(rgb[1]), Convert.ToInt16(rgb[2]));
                lvRockTypes.Items[row].SubItems[1].BackColor = color;
                row++;
            }
            reader.Close();
            fileStream.Close();
        }

        /// <summary>
        /// Finds which cell of the selected row was double-clicked. The Tag values are boxed ints,
        /// and == on them compares references, so a match means hit.SubItem is that very subitem.
        /// Column 0 opens txbEdit over the name, column 1 opens a colour picker, and column 2 does
        /// nothing.
        /// </summary>
        private void lvRockTypes_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo hit = lvRockTypes.HitTest(e.X, e.Y);
            foreach (ListViewItem item in lvRockTypes.Items)
            {
                if (item.Selected)
                {
                    for (int col = 0; col < item.SubItems.Count; col++)
                    {
                        if (hit.SubItem != null && hit.SubItem.Tag == item.SubItems[col].Tag)
                        {
                            // selCol tells txbEdit_LostFocus which subitem to write the edited
                            // text back to.
                            selCol = col;
                            if ((col + 1) % 3 == 0)
                                break;
                            if (col % 2 == 0)
                            {
                                // Cell bounds are relative to the list view, so the list's own
                                // position is added to place the box over the cell.
                                txbEdit.Left = lvRockTypes.Left + hit.SubItem.Bounds.Left + 3;
                                txbEdit.Top = lvRockTypes.Top + hit.SubItem.Bounds.Top;
                                txbEdit.Width = hit.SubItem.Bounds.Width;
                                txbEdit.Text = hit.SubItem.Text;
                                txbEdit.Visible = true;
                                txbEdit.Focus();
                                txbEdit.SelectAll();
                                break;
                            }
                            ColorDialog dialog = new ColorDialog();
                            dialog.AllowFullOpen = true;
                            dialog.AnyColor = true;
                            dialog.SolidColorOnly = false;
                            dialog.Color = hit.SubItem.BackColor;
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                Color color = dialog.Color;
                                // The colour is stored as R.G.B text, the same format the file
                                // uses.
                                string colorText = color.R + "." + color.G + "." + color.B;
                                hit.SubItem.Text = colorText;
                                hit.Item.UseItemStyleForSubItems = false;
                                hit.SubItem.BackColor = color;
                                // btnSave.Enabled also serves as the unsaved-changes flag checked in
                                // EditRock_FormClosing.
                                btnSave.Enabled = true;
                            }
                            break;
                        }
                    }
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (txbNewType.Text != "")
            {
                btnSave.Enabled = true;
                int count = lvRockTypes.Items.Count;
                Color color = txbNewColor.BackColor;
                string colorText = color.R + "." + color.G + "." + color.B;
                // Ids start at the row count and rise until no row's id text matches, rescanning
                // every row after each increase. With ids 0, 1 and 3 the count is 3, which is
                // already taken, so the new id is 4.
                int newId = count;
                bool unique = false;
                while (!unique)
                {
                    unique = true;
                    foreach (ListViewItem item in lvRockTypes.Items)
                    {
                        if (item.SubItems[2].Text == newId.ToString())
                        {
                            newId++;
                            unique = false;
                        }
                    }
                }
                ListViewItem newItem = new ListViewItem(new string[] { txbNewType.Text, colorText, newId.ToString() });
                lvRockTypes.Items.Add(newItem);
                lvRockTypes.Items[count].UseItemStyleForSubItems = false;
                // The colour comes from the swatch box set by btnCcolor_Click; the new row's index
                // is count because Add appends at the end.
                lvRockTypes.Items[count].SubItems[1].BackColor = txbNewColor.BackColor;
                // Uses the same tag scheme as the constructor, so the double-click hit test also
                // works on added rows.
                lvRockTypes.Items[count].SubItems[0].Tag = count;
                lvRockTypes.Items[count].SubItems[1].Tag = count + 1;
            }
        }

        private void txbEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Pressing Enter commits the edit the same way that leaving the box does.
                txbEdit_LostFocus(sender, null);
            }
        }

        private void txbEdit_LostFocus(object sender, EventArgs e)
        {
            txbEdit.Visible = false;
            // Relies on the row that was selected when editing began still being selected.
            string oldText = lvRockTypes.SelectedItems[0].SubItems[selCol].Text;
            // Unchanged text leaves btnSave as it was.
            if (oldText != txbEdit.Text)
            {
                lvRockTypes.SelectedItems[0].SubItems[selCol].Text = txbEdit.Text;
                btnSave.Enabled = true;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            btnSave.Enabled = false;
            // Board.Instance.rocks is rebuilt from the list, so the running program sees the same
            // types as the saved file.
            Board.Instance.rocks.Clear();
            // FileMode.Create truncates the file, so it ends up holding exactly the rows now in
            // the list, in list order.
            FileStream fileStream = new FileStream(Application.StartupPath + "\\rock.dat", FileMode.Create, FileAccess.Write, FileShare.None);
            StreamWriter writer = new StreamWriter(fileStream, Encoding.UTF8);
            foreach (ListViewItem item in lvRockTypes.Items)
            {
                // The colour is read from the cell's BackColor rather than its text; both the
                // picker and btnAdd set that BackColor.
                Color color = item.SubItems[1].BackColor;
                writer.WriteLine(item.SubItems[2].Text + "," + item.SubItems[0].Text + "," + color.R + "." + color.G + "." + color.B);
                Rock rock = new Rock();
                // Convert.ToInt16 throws if an id is not a number within the Int16 range.
                rock.RockId = Convert.ToInt16(item.SubItems[2].Text);
                rock.RockName = item.SubItems[0].Text;
                rock.RockColor = color.R + "." + color.G + "." + color.B;
                Board.Instance.rocks.AddLast(rock);
            }
            writer.Close();
            fileStream.Close();
        }

        private void btnCcolor_Click(object sender, EventArgs e)
        {
            ColorDialog dialog = new ColorDialog();
            dialog.AllowFullOpen = true;
            dialog.AnyColor = true;
            dialog.SolidColorOnly = false;
            // The picker opens on red each time rather than on the current swatch colour.
            dialog.Color = Color.Red;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txbNewColor.BackColor = dialog.Color;
            }
        }

        private void lvRockTypes_KeyDown(object sender, KeyEventArgs e)
        {
            // Asks for confirmation in a Yes/No box. Removals only change the list until Save
            // rewrites the file.
            if (e.KeyData == Keys.Delete && lvRockTypes.SelectedItems.Count != 0)
            {
                string message = "Biztosan el kívánja távolítani az összes kijelölt kőzettípust?";
                string caption = "Törlés";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                DialogResult result = MessageBox.Show(this, message, caption, buttons, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    foreach (ListViewItem item in lvRockTypes.SelectedItems)
                    {
                        int index = item.Index;
                        lvRockTypes.Items.RemoveAt(index);
                    }
                    btnSave.Enabled = true;
                }
            }
        }

        private void EditRock_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When there are unsaved changes, answering No cancels the close, while Yes lets the
            // form close and the changes are lost.
            if (btnSave.Enabled)
            {
                string message = "You have unsaved changes!\nAre you sure you want to leave this form?";
                string caption = "Close";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                switch (MessageBox.Show(this, message, caption, buttons, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        break;
                    case DialogResult.No:
                        e.Cancel = true;
                        break;
                }
            }
        }
    }
}
