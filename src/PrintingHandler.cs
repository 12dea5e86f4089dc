/*
 * Prints a set of label pages with System.Drawing.Printing. StartPrint checks the data, optionally
 * lets the user pick a printer, and starts a PrintDocument. The PrintDocument then calls
 * pd_PrintPage once per sheet. pd_PrintPage moves the origin to the paper corner, calls DrawPage,
 * and steps the shared _currentPage and _currentCopy counters until every copy is done. DrawPage
 * picks which text lists and bar codes to draw from Settings.PrintType, then adds the page number,
 * the flag text and the demo text.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LabelPrinting
{
    public class PrintingHandler
    {
        private PrintData _data;
        private PrintingSettings _settings;
        /// <summary>
        /// Page index and copy index for the next PrintPage event; StartPrint resets both to 0
        /// before printing.
        /// </summary>
        private int _currentPage = 0;
        private int _currentCopy = 0;
        /// <summary>
        /// Number of whole copies pd_PrintPage loops through. Only the print dialog sets it, so
        /// without the dialog it keeps its current value (1 at first).
        /// </summary>
        private int _printCopies = 1;
        /// <summary>
        /// Scratch fields reused by the rotated drawing code.
        /// </summary>
        private float posX;
        private PointF p1 = new PointF();

        private PrintDocument pd = null;
        //定义使用的方法
        public EndPrintEeventHandler EndPrintEvent = null;

        public PrintingHandler()
        {
        }

        public PrintingHandler(PrintData data)
        {
            _data = data; 
        }

        //定义用于打印的数据
        public PrintData Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }
        //定义打印设置
        public PrintingSettings Settings
        {
            get
            {
                return _settings;
            }
            set
            {
                _settings = value;
            }
        }

        /// <summary>
        /// Returns with a message if there is no data or no pages. The caller must set Settings
        /// beforehand, because DrawPage reads it on every page.
        /// </summary>
        public void StartPrint()
        {
            if (_data == null)
            {
                MessageBox.Show("没有打印数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (_data.PrintPages.Count == 0)
            {
                MessageBox.Show("打印的页数为0", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //创建打印文档
            pd = new PrintDocument();
            //挂上打印页事件
            pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pd_PrintPage);

            _currentCopy = 0;
            _currentPage = 0;

            try
            {
                //开始打
                PrinterSettings ps = new PrinterSettings();
                //如果参数设置里边可以选择打印机
                if (ApplicationInfo.AppSettings.ShowPrintDialog)
                {
                    //创建打印对话框
                    using (PrintDialog pDialog = new PrintDialog())
                    {
                        DialogResult dr = pDialog.ShowDialog();
                        //选择了打印
                        if (dr == DialogResult.OK)
                        {
                            // The printer's own copy count is forced to 1 and stored in
                            // _printCopies, so copies are produced by re-running the page loop in
                            // pd_PrintPage. Each copy is then printed as a complete, ordered set
                            // of pages.
                            ps = pDialog.PrinterSettings;
                            _printCopies = ps.Copies;
                            ps.Copies = 1;
                        }
                        //取消了打印
                        else return;
                    }
                }
                pd.PrinterSettings = ps;
                // Print runs the PrintPage events; any exception, including one from drawing, ends
                // in the error box below.
                pd.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印错误，提示文本：\n" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            //使原点坐标正好为纸张左上角(非打印区域)
            PrinterBounds bound = new PrinterBounds(ev);
            // Converts the hard margins from device dots to millimetres. For example, 50 dots at
            // 600 dpi gives 50 × 25.4 / 600 ≈ 2.12 mm.
            float offsetX = bound.HardMarginLeft * 25.4f / ev.Graphics.DpiX;
            float offsetY = bound.HardMarginTop * 25.4f / ev.Graphics.DpiY;
            ev.Graphics.PageUnit = GraphicsUnit.Millimeter;
            ev.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            // Shifting by minus the margin makes (0,0) the paper's top-left corner, so all
            // positions in millimetres are measured from the paper edge and not from the printable
            // area.
            ev.Graphics.TranslateTransform(-offsetX, -offsetY);
            //打印第currentPage页
            DrawPage(ev.Graphics, _currentPage);
            //显示下一页        
            if (_currentPage + 1 < _data.PrintPages.Count)//页数递增，判断递增后是否小于所有总页数
            {
                // Example with 3 pages and 2 copies: pages 0,1,2 are printed, then _currentCopy
                // becomes 1 and _currentPage goes back to 0, then pages 0,1,2 again. After that
                // HasMorePages is false.
                _currentPage++; ev.HasMorePages = true;
            }
            else//下一页不存在，判断份数
            {
                //该份数据没有打印完
                if (_currentCopy < _printCopies - 1)
                {
                    //开始打印下一份
                    _currentCopy++;
                    //页数开始于第一份
                    _currentPage = 0; ev.HasMorePages = true;
                }
                else//没有更多页了
                {
                    // EndPrintEvent runs inside the handler for the last sheet, after that sheet
                    // has been drawn.
                    ev.HasMorePages = false;
                    //如果有结束打印事件
                    if(EndPrintEvent!=null) EndPrintEvent();
                }
            }
        }

        /// <summary>
        /// pageNo must be a valid index into Data.PrintPages. Text lists 1 and 2 print for single
        /// code and double code, and for bar code when PrintCodeNumber is set. Lists 3 and 4 print
        /// for double code, and for bar code when PrintCodeNumber2 is set.
        /// </summary>
        public void DrawPage(Graphics g,int pageNo)
        {
            PrintPage page = _data.PrintPages[pageNo];
            if (_settings.PrintType == PrintType.SingleCode || _settings.PrintType == PrintType.DoubleCode || (_settings.PrintType == PrintType.BarCode && _settings.PrintCodeNumber))
            {
                //PrintStrings 
                for (int i = 0; i < page.PrintNumbers1.Count; i++)
                    DrawPrintNumber(g, page.PrintNumbers1[i]);
                for (int i = 0; i < page.PrintNumbers2.Count; i++)
                    DrawPrintNumber(g, page.PrintNumbers2[i]);
            }

            if (_settings.PrintType == PrintType.DoubleCode || (_settings.PrintType == PrintType.BarCode && _settings.PrintCodeNumber2))
            {
                for (int i = 0; i < page.PrintNumbers3.Count; i++)
                    DrawPrintNumber(g, page.PrintNumbers3[i]);
                for (int i = 0; i < page.PrintNumbers4.Count; i++)
                    DrawPrintNumber(g, page.PrintNumbers4[i]);
            }

            //PrintBarCode
            if (_settings.PrintType == PrintType.BarCode) 
                for (int i = 0; i < page.PrintBarCodes.Count; i++)
                    DrawPrintBarCode(g, page.PrintBarCodes[i]);


            //打印页码数字
            if (ApplicationInfo.AppSettings.PrintPageNo) DrawPageNo(g, pageNo);
            //如果打印页码标识
            if (ApplicationInfo.AppSettings.PrintFlag) DrawPageFlag(g);
            //如果没有注册加密
            if ((frmSingleCodePrint.lisenceFlag + frmDoubleCodePrint.lisenceFlag + frmBarCodePrint.lisenceFlag) != 159)
            {
                // The sum is 159 only when CheckLisense in frmMain has set the three flags to 23,
                // 38 and 98. Any other combination draws the red demo text on every page.
                DrawDemoString(g);
            }
        }

        /// <summary>
        /// Draws one text item; a non-zero angle is drawn in a rotated coordinate system.
        /// </summary>
        private void DrawPrintNumber(Graphics g, PrintNumber printNumber)
        {
            //如果打印角度为"0",直接打印一行字
            if (printNumber.PrintAngle == 0f)
            {
                MillimeterText.DrawString(g, printNumber.NumberString, printNumber.PrintFont, printNumber.PrintBrush, printNumber.PosPoint);
            }
                //否则按打印角度旋转后打印一行字
            else
            {
                //保留一个transform,打印完毕恢复打印矩阵
                Matrix transformOld = g.Transform;
                
                //旋转变换座标矩阵
                g.RotateTransform(printNumber.PrintAngle);

                //设置坐标水平偏移量
                p1.Y = printNumber.PosPoint.Y;
                // RotateTransform turns about the origin, so X gets an extra Y × sin(angle). For
                // example, angle 90 and position (10,20) give p1 = (10 + 20 × 1, 20) = (30,20) in
                // rotated coordinates.
                p1.X = printNumber.PosPoint.X + printNumber.PosPoint.Y * (float)Math.Sin(printNumber.PrintAngle * Math.PI / 180);
                MillimeterText.DrawString(g, printNumber.NumberString, printNumber.PrintFont, printNumber.PrintBrush, p1);

                //用旧的transform恢复当前坐标状态
                g.Transform = transformOld;
            }
        }

        #region 1D条形码打印
        //打印条形码
        private void DrawPrintBarCode(Graphics g, PrintBarCode printBarCode)
        {
            //如果角度为0,直接打印条形码
            if (printBarCode.PrintAngle == 0f)
            {
                // Xs and Ws are parallel arrays, so Ws must be at least as long as Xs. Each bar is
                // a black rectangle of height BarHeight, with its top at PosPoint.Y.
                for (int i = 0; i < printBarCode.Xs.Length; i++)
                {
                    g.FillRectangle(Brushes.Black, printBarCode.Xs[i], printBarCode.PosPoint.Y, printBarCode.Ws[i], printBarCode.BarHeight);
                }
            }
            else
            {//否则按角度旋转后打印
                //保留一个transform
                Matrix transformOld = g.Transform;
                //旋转坐标矩阵
                g.RotateTransform(printBarCode.PrintAngle);

                for (int i = 0; i < printBarCode.Xs.Length; i++)
                {
                    // Uses the same Y × sin(angle) X shift as rotated text, so bars and digits
                    // with the same angle stay aligned.
                    posX = printBarCode.Xs[i] + printBarCode.PosPoint.Y * (float)Math.Sin(printBarCode.PrintAngle * Math.PI / 180);
                    g.FillRectangle(Brushes.Black, posX, printBarCode.PosPoint.Y, printBarCode.Ws[i], printBarCode.BarHeight);
                }
                //用旧的transform恢复当前坐标状态
                g.Transform = transformOld;
            }
        }
        #endregion

        private void DrawPageNo(Graphics g, int pageNo)
        {
            // The printed number continues from BeforePageCount. For example, 10 earlier pages and
            // pageNo 0 print "11".
            string str = (_data.BeforePageCount + pageNo + 1).ToString();
            using (Font f = new Font("Arial", 8))
            {
                float textWidth = MillimeterText.MeasureString(g, str, f).Width;
                // Centres the text horizontally on Settings.PageWidth, read as millimetres because
                // PageUnit is Millimeter.
                float posX = (_settings.PageWidth - textWidth) / 2;
                float posY = ApplicationInfo.AppSettings.PageNoPos;
                MillimeterText.DrawString(g, str, f, Brushes.Black, new PointF(posX, posY));
            }
        }

        /// <summary>
        /// Draws the configured flag text at its configured millimetre position in 8-point Arial.
        /// </summary>
        private void DrawPageFlag(Graphics g)
        {
            using (Font f = new Font("Arial", 8))
            {
                string str = ApplicationInfo.AppSettings.Flag;
                float posX = ApplicationInfo.AppSettings.FlagPosX;
                float posY = ApplicationInfo.AppSettings.FlagPosY;
                MillimeterText.DrawString(g, str, f, Brushes.Black, new PointF(posX, posY));
            }
        }

        private void DrawTestFlagString(Graphics g) 
        {
            string str ="打印预览";
            Font f = new Font("Aria",30, FontStyle.Bold);
            float textWidth = g.MeasureString(str, f).Width;
            float textHeight = g.MeasureString(str, f).Height;
            float posX = (_settings.PageWidth - textWidth) / 2;
            float posY = (_settings.PageHeight - textHeight) / 2;
            g.DrawString(str, f, Brushes.Pink, posX,posY);
        }

        /// <summary>
        /// Draws a 10 mm vertical line from (10,10) to (10,20) in the current page units.
        /// </summary>
        private void DrawTestLine(Graphics g) 
        {
            PointF p1 = new PointF(); p1.X = 10; p1.Y = 10;
            PointF p2 = new PointF(); p2.X = 10; p2.Y = 20;
            Pen linePen = new Pen(Brushes.Black, 0.1f);
            g.DrawLine(linePen,p1,p2);

        }
        /// <summary>
        /// Centres the red demo text on the page using the page width and height from Settings.
        /// </summary>
        private void DrawDemoString(Graphics g) 
        {
            string str = "软件未注册";
            using (Font f = new Font("Aria", 30, FontStyle.Bold))
            {
                float textWidth = MillimeterText.MeasureString(g, str, f).Width;
                float textHeight = MillimeterText.MeasureString(g, str, f).Height;
                float posX = (_settings.PageWidth - textWidth) / 2;
                float posY = (_settings.PageHeight - textHeight) / 2;
                MillimeterText.DrawString(g, str, f, Brushes.Red, new PointF(posX, posY));
            }
        }

    }
}
