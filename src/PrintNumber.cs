/*
 * Holds one piece of text to print, with its position, font, brush and rotation angle in degrees.
 */
using System.Drawing;
namespace LabelPrinting
{
    public class PrintNumber
    {

        public PointF PosPoint;//起点坐标
        public Font PrintFont;//显示字体
        public Brush PrintBrush;//显示颜色
        public float PrintAngle = 0;//显示角度
        public string NumberString = "";
        public PrintNumber()
        { 
        
        }
        
    }
}
