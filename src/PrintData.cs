/*
 * Holds the output of print generation. It is a page list in which each page carries four text
 * collections for the two codes' lines, plus the bar codes to draw, together with a count of pages
 * the paper is advanced first.
 */
using System.Collections.Generic;
using System.Drawing;

namespace LabelPrinting
{
    //打印结束时调用
    public delegate void EndPrintEeventHandler();

    //打印数据：所有页
    public class PrintData
    {
        public int BeforePageCount = 0;//打印纸前移页数
        public List<PrintPage> PrintPages = new List<PrintPage>();
    }

    //一页的打印数据
    public class PrintPage
    {
        public PrintNumberCollection PrintNumbers1 = new PrintNumberCollection();//首码第一行
        public PrintNumberCollection PrintNumbers2 = new PrintNumberCollection();//首码第二行
        public PrintNumberCollection PrintNumbers3 = new PrintNumberCollection();//第二码第一行
        public PrintNumberCollection PrintNumbers4 = new PrintNumberCollection();//第二码第二行
        public List<PrintBarCode> PrintBarCodes = new List<PrintBarCode>();
    }

    //一个条形码
    public class PrintBarCode
    {
        public PointF PosPoint;//起点坐标
        public float BarHeight;//条高
        public float PrintAngle = 0;//显示角度
        /// <summary>
        /// Xs and Ws are parallel arrays: bar i starts at Xs[i] and is Ws[i] wide.
        /// </summary>
        public float[] Xs;//每一条的起始位置
        public float[] Ws;//每一条的宽度
    }
}
