/*
 * Lazily created shared store of the loaded curves and of the rock types read from rock.dat in the
 * startup folder. Instance builds the object on first access, which is when the file is read.
 * Reset drops it, so the next access starts over with empty curves and a fresh rock list. Other
 * code reads and writes the public lists directly: curves serves single-image mode, while a
 * non-null cpv_boards holds several boards whose curves are used instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Geo
{
    public class Board
    {
        private static Board instance = null;

        protected Board()
        {
            this.curves = new LinkedList<Curve>();
            this.rocks = new LinkedList<Rock>();
            // FileMode.Open throws if rock.dat is missing, so the first Instance read fails with
            // that exception.
            FileStream fs = new FileStream(System.Windows.Forms.Application.StartupPath + @"\rock.dat", FileMode.Open);
            StreamReader sr = new StreamReader(fs);
            string sor;
            string[] line;
            char[] spl = new char[] { ',' };
            while ((sor = sr.ReadLine()) != null)
            {
                // Each line must hold id, name and colour separated by commas; a non-numeric id or
                // fewer than three fields throws.
                line = sor.Split(spl);
                Rock newRock = new Rock();
                newRock.RockId = Convert.ToInt16(line[0]);
                newRock.RockName = line[1];
                newRock.RockColor = line[2];
                rocks.AddLast(newRock);
            }
            sr.Close();
            fs.Close();
        }

        public static void Reset() {
            // The next Instance read builds a new Board with empty curves, a null cpv_boards and
            // the rock list read again from file.
            instance = null;
        }

        public static Board Instance
        {
            get
            {
                if (instance == null)
                    instance = new Board();
                return instance;
            }
        }
        
        public LinkedList<Curve> curves;
        public LinkedList<Rock> rocks;
        /// <summary>
        /// Left null by the constructor; null means single-image mode for CurvesByRock and the
        /// results form.
        /// </summary>
        public LinkedList<BoardCPV> cpv_boards;

        private int w, h;
        private int dpi;
        private bool saved = true;
        private string path;
        private string imgpath;
        private Curve aktCurve;

        public bool Saved
        {
            get { return saved; }
            set { saved = value; }
        }

        public int W
        {
            get { return w; }
            set { w = value; }
        }

        public int H
        {
            get { return h; }
            set { h = value; }
        }

        public int DPI
        {
            get { return dpi; }
            set { dpi = value; }
        }

        public Curve AktCurve
        {
            get { return aktCurve; }
            set { aktCurve = value; }
        }

        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        public string Imgpath
        {
            get { return imgpath; }
            set { imgpath = value; }
        }

        /// <summary>
        /// Each rock type that has curves, with its curves, over the single board or over every
        /// board in cpv_boards.
        /// </summary>
        public List<Tuple<Rock, List<Curve>>> CurvesByRock()
        {
            List<Curve> all = cpv_boards == null ? curves.ToList() : cpv_boards.SelectMany(b => b.curves).ToList();
            // Rocks keep file order, and those with no matching curve are dropped; e.g. two boards
            // with 3 and 2 curves give 5 curves to group, and curves is ignored.
            return rocks.Select(r => Tuple.Create(r, all.FindAll(c => c.RtypeId == r.RockId))).Where(t => t.Item2.Count > 0).ToList();
        }

        public string RtypeNameFromId(int id)
        {
            foreach (Rock rt in this.rocks)
            {
                // The first match wins on duplicate ids; an unknown id gives an empty string.
                if (id == rt.RockId)
                    return rt.RockName;
            }
            return "";
        }
    }
}
