/*
 * Form whose constructor just builds the designer-defined controls: one label.
 */
using System.Windows.Forms;

namespace Geo
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
        }
    }
}
