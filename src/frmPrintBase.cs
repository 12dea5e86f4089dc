/*
 * Shared print window for the three print types. The typed constructor loads that type's
 * PrintingSettings from a binary file or builds defaults, then shows them through SettingsView
 * using the caption groups that type needs. Each caption has the form "field|category|name", and
 * the leading digit in each category keeps the grid's categories in order. Printing saves the
 * settings, asks PrintGenerator for page data and hands it to PrintingHandler; once printing ends,
 * the form stores where it stopped and saves again. The grid, the generator and the handler all
 * work on the same _settings instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LabelPrinting
{
    /// <summary>
    /// 三种打印窗体的共同部分：编辑本类型的打印设置(保存在程序目录下)，打印。
    /// </summary>
    public partial class frmPrintBase : Form
    {
        //版面和打印方式，三种打印都用
        private static readonly string[] CommonCaptions = {
            "MarginLeft|1 版面(mm)|左边距", "MarginTop|1 版面(mm)|上边距",
            "RowHeight|1 版面(mm)|行高", "ColWidth|1 版面(mm)|列宽",
            "RowCount|1 版面(mm)|每页行数", "ColCount|1 版面(mm)|每页列数",
            "PageWidth|1 版面(mm)|纸宽", "PageHeight|1 版面(mm)|纸高",
            "PrintStartMode|2 打印方式|开始方式(FromFirst 从第一条, FromLast 从上页尾码)",
            "PrintCountByTime|2 打印方式|从第一条时打印页数(0 为全部)",
            "LastCodeString|2 打印方式|上页尾码",
            "LastPrintPageCount|2 打印方式|从上页尾码时打印页数(0 为全部)",
            "FileName|3 第一编码|码文件", "PrintFont|3 第一编码|字体", "FontColor|3 第一编码|颜色",
            "PrintAngle|3 第一编码|旋转角度", "PadLeft|3 第一编码|标签内左边距(mm)", "PadTop|3 第一编码|标签内上边距(mm)",
            "CodeLenth|3 第一编码|编码长度", "PrintCodeMode|3 第一编码|行数(OneLine 一行, TwoLine 两行)",
            "WrapLineLength|3 第一编码|第一行字数", "InnerRowHeight|3 第一编码|两行间距(mm)",
            "Line1HorzIndent|3 第一编码|第二行缩进(mm)", "HasSeparatChar|3 第一编码|分组",
            "SeparatLength|3 第一编码|每组字数", "GroupColors1|3 第一编码|各组颜色(用;分隔，如 Red;#0000FF)",
            "AdjustPosFromLine|3 第一编码|纵向调整起始行", "AdjustPosToLine|3 第一编码|纵向调整结束行",
            "AdjustPosVert|3 第一编码|纵向调整量(mm)" };

        //第二编码，双码和条形码用
        private static readonly string[] Code2Captions = {
            "FileName2|4 第二编码|码文件", "PrintFont2|4 第二编码|字体", "FontColor2|4 第二编码|颜色",
            "PrintAngle2|4 第二编码|旋转角度(条形码也按此旋转)", "PadLeft2|4 第二编码|标签内左边距(mm)",
            "PadTop2|4 第二编码|标签内上边距(mm)", "CodeLenth2|4 第二编码|编码长度",
            "PrintCodeMode2|4 第二编码|行数(OneLine 一行, TwoLine 两行)", "WrapLineLength2|4 第二编码|第一行字数",
            "InnerRowHeight2|4 第二编码|两行间距(mm)", "Line2HorzIndent|4 第二编码|第二行缩进(mm)",
            "HasSeparatChar2|4 第二编码|分组", "SeparatLength2|4 第二编码|每组字数",
            "GroupColors2|4 第二编码|各组颜色(用;分隔)", "AdjustPosFromLine2|4 第二编码|纵向调整起始行",
            "AdjustPosToLine2|4 第二编码|纵向调整结束行", "AdjustPosVert2|4 第二编码|纵向调整量(mm)" };

        //条形码
        private static readonly string[] BarCodeCaptions = {
            "PrintCodeNumber|5 条形码|打印第一编码数字", "PrintCodeNumber2|5 条形码|打印第二编码数字",
            "CodeType|5 条形码|码制(0 Code39, 1 Code128)", "CharSet|5 条形码|Code128字符集(0 A, 1 B, 2 C, 3 自动)",
            "NBarWidth|5 条形码|Code39窄条宽(mm)", "WBarWidth|5 条形码|Code39宽条宽(mm)",
            "BarHeight|5 条形码|Code39条高(mm)", "SPWidth|5 条形码|Code39字符间距(mm)",
            "PrintStartEndCode|5 条形码|Code39打印起始终止符", "ThinBarWidth|5 条形码|Code128模块宽(mm)",
            "ThinBarHeight|5 条形码|Code128条高(mm)", "BPadLeft|5 条形码|标签内左边距(mm)",
            "BPadTop|5 条形码|标签内上边距(mm)", "BAdjustPosFromLine|5 条形码|纵向调整起始行",
            "BAdjustPosToLine|5 条形码|纵向调整结束行", "BAdjustPosVert|5 条形码|纵向调整量(mm)" };

        /// <summary>
        /// The name is built from the print type, so BarCode gives "barcode_settings.dat"; it is
        /// used for both loading and saving.
        /// </summary>
        private string _fileName;
        private PrintingSettings _settings;

        /// <summary>
        /// This constructor only builds the controls. _fileName and _settings stay null, so the
        /// typed constructor must be used for printing.
        /// </summary>
        public frmPrintBase()
        {
            InitializeComponent();
        }

        protected frmPrintBase(PrintType printType, string title)
            : this()
        {
            Text = title;
            _fileName = printType.ToString().ToLower() + "_settings.dat";
            // The result is null when the file is absent, and a file that holds another type makes
            // the cast throw.
            _settings = (PrintingSettings)ApplicationInfo.LoadObject(_fileName);
            if (_settings == null)
            {
                //字体和颜色没有默认值
                _settings = new PrintingSettings();
                // PrintType is set only on new settings; a loaded file keeps its stored type.
                _settings.PrintType = printType;
                _settings.PrintFont = new Font("Arial", 9);
                _settings.FontColor = Color.Black;
                _settings.PrintFont2 = new Font("Arial", 9);
                _settings.FontColor2 = Color.Black;
            }

            List<string> captions = new List<string>(CommonCaptions);
            // SingleCode shows only the common rows, DoubleCode adds the second code, and BarCode
            // adds both the second code and the bar code rows.
            if (printType != PrintType.SingleCode) captions.AddRange(Code2Captions);
            if (printType == PrintType.BarCode) captions.AddRange(BarCodeCaptions);
            propertyGrid1.SelectedObject = new SettingsView(_settings, captions.ToArray());
        }

        //保存设置，生成打印数据并打印
        internal void btnPrint_Click(object sender, EventArgs e)
        {
            // The settings are saved before generating, so edits survive even when generation
            // fails.
            ApplicationInfo.SaveObject(_fileName, _settings);

            PrintGenerator generator = new PrintGenerator(_settings);
            PrintData data;
            try
            {
                data = generator.Generate();
            }
            catch (Exception ex)
            {
                // Any generation error is shown and nothing is printed.
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            PrintingHandler handler = new PrintingHandler(data);
            handler.Settings = _settings;
            handler.EndPrintEvent = delegate
            {
                //记下本次打印到哪一条，下次可以从上页尾码接着打印
                DataTable table = generator.CodeData.Tables["FirstCode"];
                // This runs when PrintingHandler ends printing. The generator is captured, so its
                // state after Generate is read here.
                _settings.LastCodeIndex = generator.LastCodeIndex;
                // Stores the code from the last row of the FirstCode table, read through the
                // configured code field name.
                _settings.LastCodeString = table.Rows[table.Rows.Count - 1][ApplicationInfo.AppSettings.CodeFieldName].ToString();
                ApplicationInfo.SaveObject(_fileName, _settings);
                // Refresh makes the grid show the new LastCodeString.
                propertyGrid1.Refresh();
            };
            handler.StartPrint();
        }
    }
}
