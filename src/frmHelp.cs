/*
 * Help window that shows the fixed usage text from its designer layout.
 */
using System.Windows.Forms;

namespace LabelPrinting
{
    public partial class frmHelp : Form
    {
        public frmHelp()
        {
            InitializeComponent();
        }
    }
}
