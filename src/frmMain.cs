/*
 * Main window of the label printing program. On load it reads the saved settings file, or creates
 * it from the current defaults, and runs the license check. It then shows the default printer and
 * the number of installed printers. The license check decrypts the first line of the license file,
 * reorders some of its characters and compares the result with the disk serial numbers. If they
 * match, it sets static flags on the three print forms, which PrintingHandler adds up to decide
 * whether to draw the demo text. Menu items open the settings, print, help, register and about
 * dialogs modally.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Management;
namespace LabelPrinting
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        public static string CurrentUser = "";
        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Settings are loaded before the license check and the printer info. A failed load
            // calls Application.Exit.
            LoadApplicatioinSettings();

            CheckLisense();

            PrintDocument pd = new PrintDocument();
            lblDefaultPrinter.Text = "默认打印机为：" + pd.PrinterSettings.PrinterName;
            lblInstalledPrinter.Text = "已安装打印机数量：" + PrinterSettings.InstalledPrinters.Count.ToString();
        }

        private void LoadApplicatioinSettings() 
        {
            // When the file exists, its deserialized contents replace ApplicationInfo.AppSettings.
            // When it does not, the current in-memory settings are written to create it. A read
            // error shows a message and exits; a write error exits without a message.
            string path = Application.StartupPath + "\\application_settings.dat";
            //如果文件存在，读入文件
            if (File.Exists(path))
            {
                try
                {
                    using (FileStream fs = new FileStream(path, FileMode.Open))
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        ApplicationInfo.AppSettings = (ApplicationSettings)bf.Deserialize(fs);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("参数设置文件读取错误，提示文本：\n" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                }
            }
            else 
            {
                try
                {
                    using (FileStream fs = new FileStream(path, FileMode.Create))
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        bf.Serialize(fs, ApplicationInfo.AppSettings);
                    }
                }
                catch 
                {
                    Application.Exit();
                }
            }
        }

        private void mnAppSettings_Click(object sender, EventArgs e)
        {
            frmSettings frm = new frmSettings();
            frm.ShowDialog();
        }

        private void mnPassword_Click(object sender, EventArgs e)
        {
            frmUsers frmUsers1 = new frmUsers();
            frmUsers1.ShowDialog();
        }

        /// <summary>
        /// Returns without changing the flags if the file is missing, cannot be read, has an empty
        /// first line, or decrypts to fewer than 9 characters. So the demo text stays on in all of
        /// those cases.
        /// </summary>
        private void CheckLisense()
        {
            string licenseFilename = Application.StartupPath + "\\lisence.dat";
            if (!File.Exists(licenseFilename))
            {
                return;
            }
            string str = "";
            try
            {
                FileStream fStream = new FileStream(licenseFilename, FileMode.Open);
                StreamReader sFileToRead = new StreamReader(fStream);
                str = sFileToRead.ReadLine();
                sFileToRead.Close();
                fStream.Close();
            }
            catch
            {
                return;
            }
            if (string.IsNullOrEmpty(str)) return;

            string s = "LICENSE_KEY_PLACEHOLDER";
            string str1 = EncryptHelper.DecryptDES(str, s);
            // The length check guarantees that indexes 2, 6, 7 and 8 exist. The swaps then
            // exchange positions 2↔7 and 6↔8: "abcdefghi" becomes "abhdefgci" and then
            // "abhdeficg".
            if (str1.Length < 9) return;
            char[] temps = str1.ToCharArray();
            char temp = temps[2];
            temps[2] = temps[7];
            temps[7] = temp;
            temp = temps[8];
            temps[8] = temps[6];
            temps[6] = temp;
            str1 = new string(temps);
            string str2 = GetLicenseId();
            if (str1 == str2)
            {
                // These three values add up to the 159 that PrintingHandler.DrawPage checks before
                // it leaves out the demo text.
                frmSingleCodePrint.lisenceFlag = 23;
                frmDoubleCodePrint.lisenceFlag = 38;
                frmBarCodePrint.lisenceFlag = 98;
            }
        }


        private void mnSingleCodePrint_Click(object sender, EventArgs e)
        {
            frmSingleCodePrint frm = new frmSingleCodePrint();
            frm.ShowDialog();
        }

        private void mnDoubleCodePrint_Click(object sender, EventArgs e)
        {
            frmDoubleCodePrint frm = new frmDoubleCodePrint();
            frm.ShowDialog();
        }

        private void mnBarCodePrint_Click(object sender, EventArgs e)
        {
            frmBarCodePrint frm = new frmBarCodePrint();
            frm.ShowDialog();
        }

        private void mnHelpText_Click(object sender, EventArgs e)
        {
            frmHelp frm = new frmHelp();
            frm.ShowDialog();
        }

        private void mnRegister_Click(object sender, EventArgs e)
        {
            frmRegister frm = new frmRegister();
            frm.ShowDialog();
        }

        private void mnAbout_Click(object sender, EventArgs e)
        {
            frmAbout frm = new frmAbout();
            frm.ShowDialog();
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 产生一个序列号，只要硬件不变，随时可以产生
        /// </summary>
        /// <returns></returns>
        private string GetLicenseString()
        {
            // Builds a string from the MAC address of each IP-enabled adapter, each in square
            // brackets after a fixed prefix, then DES-encrypts it.
            string s = "macString";
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection mocs = mc.GetInstances();
            foreach (ManagementObject mo in mocs)
            {
                if (mo["IPEnabled"].ToString() == "True")
                {
                    s = s + "[" + mo["MacAddress"].ToString() + "]";
                }
            }
            string str = EncryptHelper.EncryptDES(s, "12345678");
            return str;
        }

        /// <summary>
        /// 取硬盘的序列号，注册时用户通过序列号产生注册码
        /// </summary>
        /// <returns></returns>
        public static string GetLicenseId()
        {
            // Joins the serial number of each disk drive that reports one, with "+" between them.
            // Drives with no serial number are skipped.
            string str = "";
            using (ManagementClass diskDriver = new ManagementClass("Win32_DiskDrive"))
            {
                ManagementObjectCollection moc = diskDriver.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    if (mo.Properties["SerialNumber"].Value != null)
                        str = str + "+" + mo.Properties["SerialNumber"].Value.ToString();
                    mo.Dispose();
                }
            }
            // Drops the leading "+": serials A1 and B2 give "+A1+B2" and then "A1+B2". If no drive
            // reports a serial, the result is empty.
            if (str.Length > 0) str = str.Substring(1, str.Length - 1);
            return str;
        }

    }
}
