/*
 * Fixed-size dialog titled for password setup; it has no controls and no handlers.
 */
using System.Windows.Forms;

namespace LabelPrinting
{
    //密码设置(主窗体里的菜单项是隐藏的)
    public partial class frmUsers : Form
    {
        public frmUsers()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(284, 127);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUsers";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "密码设置";
            this.ResumeLayout(false);
        }
    }
}
