/*
 * About dialog that, after the designer layout, fills the version label from the application's
 * product version.
 */
using System.Windows.Forms;

namespace LabelPrinting
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
            lblVersion.Text = "版本：" + Application.ProductVersion;
        }
    }
}
