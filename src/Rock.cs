namespace Geo
{
    /// <summary>
    /// One rock type as read from a "id,name,R.G.B" line of rock.dat.
    /// </summary>
    public class Rock
    {
        private int rockId;
        private string rockName;
        private string rockColor;

        public int RockId
        {
            get { return rockId; }
            set { rockId = value; }
        }

        public string RockName
        {
            get { return rockName; }
            set { rockName = value; }
        }

        /// <summary>
        /// Red, green and blue separated by dots, for example "120.64.200".
        /// </summary>
        public string RockColor
        {
            get { return rockColor; }
            set { rockColor = value; }
        }
    }
}
