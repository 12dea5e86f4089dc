/*
 * Shows the machine ID as read-only text for the user to pass on, and writes the typed
 * registration code to a file when Register is clicked.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace LabelPrinting
{
    public partial class frmRegister : Form
    {
        public frmRegister()
        {
            InitializeComponent();
            //用户把机器码(硬盘序列号)交给软件商换取注册码
            txtLicenseId.Text = frmMain.GetLicenseId();
        }

        //注册码存入 lisence.dat，下次启动时由 frmMain.CheckLisense 检查
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // WriteAllText replaces any earlier code in the file; the typed code is trimmed and
            // ends with one newline.
            File.WriteAllText(Application.StartupPath + "\\lisence.dat", txtLicenseCode.Text.Trim() + Environment.NewLine);
            MessageBox.Show("注册码已保存，下次启动时生效。", "注册", MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
        }
    }
}
