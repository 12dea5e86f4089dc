namespace LabelPrinting
{
    partial class frmHelp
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
            this.txtHelp = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtHelp
            // 
            this.txtHelp.Location = new System.Drawing.Point(12, 12);
            this.txtHelp.Multiline = true;
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.ReadOnly = true;
            this.txtHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtHelp.Size = new System.Drawing.Size(536, 368);
            this.txtHelp.TabIndex = 1;
            this.txtHelp.Text = "示例防伪打印软件 帮助\r\n\r\n" +
                "一、码文件\r\n" +
                "编码保存在码文件(数据库文件)的码表里，码表有两个字段：从 1 开始的整数主键，和编码文本。" +
                "在“设置 > 参数设置”里填写码表名、主键字段名和编码字段名，打印时按这些名字读码表。\r\n\r\n" +
                "二、打印\r\n" +
                "单码打印(Ctrl+S)：每个标签打印一个编码。\r\n" +
                "双码打印(Ctrl+D)：每个标签打印两个编码，第二编码取自第二个码文件的同一行。\r\n" +
                "条形码打印(Ctrl+B)：每个标签打印第一编码的条形码(Code39 或 Code128)，可在下面打印第一编码和第二编码的数字。\r\n" +
                "在打印窗口里选择码文件，设置版面(边距、行高、列宽、每页行列数)、字体、颜色、位置和分组，按“打印”。设置会保存下来，下次打开时仍在。\r\n\r\n" +
                "三、打印开始方式\r\n" +
                "从第一条(FromFirst)：从码表的第一条开始，打印“从第一条时打印页数”页，0 为全部打印。\r\n" +
                "从上页尾码(FromLast)：从上次打印的最后一个编码(上页尾码)之后接着打印，打印“从上页尾码时打印页数”页，0 为全部打印。" +
                "每次打印完会记下尾码；尾码不在码表里时提示“上页尾码不存在。”。\r\n\r\n" +
                "四、注册\r\n" +
                "未注册时，每一页都打印“软件未注册”。在“帮助 > 注册”里把机器码交给软件商，换取注册码填入，下次启动时生效。";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(473, 389);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // frmHelp
            // 
            this.CancelButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 424);
            this.Controls.Add(this.txtHelp);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MinimizeBox = false;
            this.Name = "frmHelp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "帮助";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txtHelp;
        private System.Windows.Forms.Button btnClose;
    }
}
