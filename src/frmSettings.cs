/*
 * Dialog that edits application settings in a property grid. The constructor loads the saved
 * settings file, or uses defaults when that gives null, and hands that instance to a SettingsView
 * together with the captions. OK makes the edited instance current and writes it back to the file.
 * Cancel only closes the dialog, so nothing is saved.
 */
using System;
using System.Windows.Forms;

namespace LabelPrinting
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Each entry has three parts separated by '|', and the first part is an
        /// ApplicationSettings property name such as TableName or PrintPageNo.
        /// </summary>
        private static readonly string[] Captions = {
            "TableName|1 码表|码表名", "PKFieldName|1 码表|主键字段名", "CodeFieldName|1 码表|编码字段名",
            "ShowPrintDialog|2 打印|打印时显示打印对话框",
            "PrintPageNo|2 打印|打印页码", "PageNoPos|2 打印|页码纵向位置(mm)",
            "PrintFlag|2 打印|打印标识", "Flag|2 打印|标识文字",
            "FlagPosX|2 打印|标识横向位置(mm)", "FlagPosY|2 打印|标识纵向位置(mm)" };

        //编辑的是文件里的一份，确定时才替换当前设置，取消则不变
        private ApplicationSettings _settings;

        public frmSettings()
        {
            InitializeComponent();
            _settings = (ApplicationSettings)ApplicationInfo.LoadObject("application_settings.dat") ?? new ApplicationSettings();
            propertyGrid1.SelectedObject = new SettingsView(_settings, Captions);
        }

        internal void btnOK_Click(object sender, EventArgs e)
        {
            ApplicationInfo.AppSettings = _settings;
            ApplicationInfo.SaveObject("application_settings.dat", _settings);
            DialogResult = DialogResult.OK;
        }
    }
}
