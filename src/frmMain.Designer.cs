namespace LabelPrinting
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnAppSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPassword = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSingleCodePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnDoubleCodePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnBarCodePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnHelpText = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.mnAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.lblInstalledPrinter = new System.Windows.Forms.Label();
            this.lblDefaultPrinter = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnSettings,
            this.mnPrint,
            this.mnHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(749, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnSettings
            // 
            this.mnSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnAppSettings,
            this.mnPassword});
            this.mnSettings.Name = "mnSettings";
            this.mnSettings.Size = new System.Drawing.Size(59, 21);
            this.mnSettings.Text = "设置(&S)";
            // 
            // mnAppSettings
            // 
            this.mnAppSettings.Name = "mnAppSettings";
            this.mnAppSettings.Size = new System.Drawing.Size(124, 22);
            this.mnAppSettings.Text = "参数设置";
            this.mnAppSettings.Click += new System.EventHandler(this.mnAppSettings_Click);
            // 
            // mnPassword
            // 
            this.mnPassword.Name = "mnPassword";
            this.mnPassword.Size = new System.Drawing.Size(124, 22);
            this.mnPassword.Text = "密码设置";
            this.mnPassword.Visible = false;
            this.mnPassword.Click += new System.EventHandler(this.mnPassword_Click);
            // 
            // mnPrint
            // 
            this.mnPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnSingleCodePrint,
            this.mnDoubleCodePrint,
            this.mnBarCodePrint});
            this.mnPrint.Name = "mnPrint";
            this.mnPrint.Size = new System.Drawing.Size(59, 21);
            this.mnPrint.Text = "打印(&P)";
            // 
            // mnSingleCodePrint
            // 
            this.mnSingleCodePrint.Name = "mnSingleCodePrint";
            this.mnSingleCodePrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnSingleCodePrint.Size = new System.Drawing.Size(181, 22);
            this.mnSingleCodePrint.Text = "单码打印";
            this.mnSingleCodePrint.Click += new System.EventHandler(this.mnSingleCodePrint_Click);
            // 
            // mnDoubleCodePrint
            // 
            this.mnDoubleCodePrint.Name = "mnDoubleCodePrint";
            this.mnDoubleCodePrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.mnDoubleCodePrint.Size = new System.Drawing.Size(181, 22);
            this.mnDoubleCodePrint.Text = "双码打印";
            this.mnDoubleCodePrint.Click += new System.EventHandler(this.mnDoubleCodePrint_Click);
            // 
            // mnBarCodePrint
            // 
            this.mnBarCodePrint.Name = "mnBarCodePrint";
            this.mnBarCodePrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.mnBarCodePrint.Size = new System.Drawing.Size(181, 22);
            this.mnBarCodePrint.Text = "条形码打印";
            this.mnBarCodePrint.Click += new System.EventHandler(this.mnBarCodePrint_Click);
            // 
            // mnHelp
            // 
            this.mnHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnHelpText,
            this.mnRegister,
            this.mnAbout});
            this.mnHelp.Name = "mnHelp";
            this.mnHelp.Size = new System.Drawing.Size(61, 21);
            this.mnHelp.Text = "帮助(&H)";
            // 
            // mnHelpText
            // 
            this.mnHelpText.Name = "mnHelpText";
            this.mnHelpText.Size = new System.Drawing.Size(152, 22);
            this.mnHelpText.Text = "帮助";
            this.mnHelpText.Click += new System.EventHandler(this.mnHelpText_Click);
            // 
            // mnRegister
            // 
            this.mnRegister.Name = "mnRegister";
            this.mnRegister.Size = new System.Drawing.Size(152, 22);
            this.mnRegister.Text = "注册";
            this.mnRegister.Click += new System.EventHandler(this.mnRegister_Click);
            // 
            // mnAbout
            // 
            this.mnAbout.Name = "mnAbout";
            this.mnAbout.Size = new System.Drawing.Size(152, 22);
            this.mnAbout.Text = "关于";
            this.mnAbout.Click += new System.EventHandler(this.mnAbout_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("STZhongsong", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.Location = new System.Drawing.Point(128, 146);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(457, 60);
            this.label1.TabIndex = 4;
            this.label1.Text = "示例防伪打印软件";
            // 
            // lblInstalledPrinter
            // 
            this.lblInstalledPrinter.AutoSize = true;
            this.lblInstalledPrinter.Location = new System.Drawing.Point(384, 456);
            this.lblInstalledPrinter.Name = "lblInstalledPrinter";
            this.lblInstalledPrinter.Size = new System.Drawing.Size(113, 12);
            this.lblInstalledPrinter.TabIndex = 10;
            this.lblInstalledPrinter.Text = "已安装打印机数量：";
            // 
            // lblDefaultPrinter
            // 
            this.lblDefaultPrinter.AutoSize = true;
            this.lblDefaultPrinter.Location = new System.Drawing.Point(384, 484);
            this.lblDefaultPrinter.Name = "lblDefaultPrinter";
            this.lblDefaultPrinter.Size = new System.Drawing.Size(89, 12);
            this.lblDefaultPrinter.TabIndex = 11;
            this.lblDefaultPrinter.Text = "默认打印机为：";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(645, 38);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "gendata";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(749, 560);
            this.Controls.Add(this.lblDefaultPrinter);
            this.Controls.Add(this.lblInstalledPrinter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "示例防伪打印软件";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnPrint;
        private System.Windows.Forms.ToolStripMenuItem mnHelp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblInstalledPrinter;
        private System.Windows.Forms.Label lblDefaultPrinter;
        private System.Windows.Forms.ToolStripMenuItem mnSingleCodePrint;
        private System.Windows.Forms.ToolStripMenuItem mnDoubleCodePrint;
        private System.Windows.Forms.ToolStripMenuItem mnBarCodePrint;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ToolStripMenuItem mnHelpText;
        private System.Windows.Forms.ToolStripMenuItem mnRegister;
        private System.Windows.Forms.ToolStripMenuItem mnSettings;
        private System.Windows.Forms.ToolStripMenuItem mnAppSettings;
        private System.Windows.Forms.ToolStripMenuItem mnAbout;
        private System.Windows.Forms.ToolStripMenuItem mnPassword;
    }
}
