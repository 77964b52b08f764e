using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Geo
{
    /// <summary>
    /// Drives the program's windows as a user would, on the test thread's message loop. Each test
    /// starts on a fresh board with rock.dat where the test host's Application.StartupPath points.
    /// </summary>
    public abstract class Ui : IDisposable
    {
        protected readonly string dir = Path.Combine(Path.GetTempPath(), "geo-tests");

        protected Ui()
        {
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rock.dat"), Application.StartupPath + "/rock.dat", true);
            Board.Reset();
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Board.Reset();
            File.Delete(Application.StartupPath + "/rock.dat");
        }

        /// <summary>
        /// A white picture of the given size at 96 DPI, saved as PNG.
        /// </summary>
        protected string Picture(string name, int w = 700, int h = 700)
        {
            string path = Path.Combine(dir, name);
            using (Bitmap bm = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(bm))
                    g.Clear(Color.White);
                bm.SetResolution(96, 96);
                bm.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>
        /// Points on a circle, as a user clicks them in turn.
        /// </summary>
        protected static PointF[] Circle(float cx, float cy, float r, int n)
        {
            return Enumerable.Range(0, n).Select(i => new PointF((float)Math.Round(cx + r * Math.Cos(2 * Math.PI * i / n)), (float)Math.Round(cy + r * Math.Sin(2 * Math.PI * i / n)))).ToArray();
        }

        /// <summary>
        /// A new active curve, as Add curve makes it.
        /// </summary>
        protected static Curve AddCurve(string name, int rock)
        {
            Curve c = new Curve();
            c.Name = name;
            c.RtypeId = rock;
            Board.Instance.curves.AddLast(c);
            Board.Instance.AktCurve = c;
            return c;
        }

        protected static void Pump(int rounds = 10)
        {
            for (int i = 0; i < rounds; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        protected static void Until(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++)
                Pump(1);
            Xunit.Assert.True(done(), "timed out");
        }

        /// <summary>
        /// Acts on the newest visible window that matches, once the message loop has shown it for
        /// the given number of ticks, so that a modal dialog can be answered.
        /// </summary>
        protected static void When(Func<Form, bool> match, Action<Form> act, int ticks = 1)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && match(f));
                if (form == null || --ticks > 0)
                    return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        protected static void When<T>(Action<T> act) where T : Form
        {
            When(f => f is T, f => act((T)f));
        }

        /// <summary>
        /// Answers the next message box, and keeps its text.
        /// </summary>
        protected static void Answer(DialogResult result, Action<string> text = null)
        {
            When(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                text?.Invoke((string)Get(f, "msgbox_text"));
                f.DialogResult = result;
            });
        }

        /// <summary>
        /// Types a path into the next file dialog and presses its Save or Open button.
        /// </summary>
        protected static void ChooseFile(string path)
        {
            When(f => f.GetType().Name == "DialogForm", f =>
            {
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            }, 20);
        }

        /// <summary>
        /// The cells of a window's ListView, a row an item.
        /// </summary>
        protected static string[][] Rows(Form form)
        {
            return form.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }

        protected static object Get(object o, string field)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return f.GetValue(o);
            }
            throw new MissingFieldException(field);
        }

        /// <summary>
        /// Calls a member that only the window system calls, such as a control's OnMouseDown, or a
        /// menu item's handler.
        /// </summary>
        protected static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        protected static void Click(object o, string handler)
        {
            Call(o, handler, o, EventArgs.Empty);
        }

        /// <summary>
        /// A left click on the picture: down, click, up, as the window system raises them.
        /// </summary>
        protected static void ClickAt(FormGeo form, PointF p)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, (int)p.X, (int)p.Y, 0);
            Call(form.imgPhoto, "OnMouseDown", e);
            Call(form.imgPhoto, "OnMouseClick", e);
            Call(form.imgPhoto, "OnMouseUp", e);
        }

        /// <summary>
        /// Clicks an outline given in its order: three points spread around it first, then the
        /// others, each of which the program inserts into the segment it lies on.
        /// </summary>
        protected static void Digitise(FormGeo form, PointF[] outline)
        {
            int n = outline.Length;
            foreach (int i in new[] { 0, n / 3, 2 * n / 3 }.Concat(Enumerable.Range(0, n).Where(i => i != 0 && i != n / 3 && i != 2 * n / 3)))
                ClickAt(form, outline[i]);
        }

        protected static void Key(FormGeo form, Keys key)
        {
            Call(form, "OnKeyDown", new KeyEventArgs(key));
            Call(form, "OnKeyUp", new KeyEventArgs(key));
        }
    }
}
