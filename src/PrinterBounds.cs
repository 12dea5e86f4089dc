/*
 * Converts the printer's hard margins to device dots: 25 hundredths of an inch at 600 dpi gives 25
 * * 600 / 100 = 150.
 */
using System.Drawing.Printing;

namespace LabelPrinting
{
    //打印机的物理边距，单位为打印机设备单位(点)
    public class PrinterBounds
    {
        public float HardMarginLeft;
        public float HardMarginTop;

        public PrinterBounds(PrintPageEventArgs e)
        {
            //HardMarginX/Y 以百分之一英寸计
            HardMarginLeft = e.PageSettings.HardMarginX * e.Graphics.DpiX / 100f;
            HardMarginTop = e.PageSettings.HardMarginY * e.Graphics.DpiY / 100f;
        }
    }
}
