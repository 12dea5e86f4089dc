using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LabelPrinting
{
    /// <summary>
    /// 以毫米为单位画字和量字。Mono 的 libgdiplus 不按 Graphics.PageUnit 换算文字：
    /// 字的位置和大小都按 96dpi 的像素取，打印时一个像素印成一个点(1/72 英寸)，
    /// MeasureString 也总是返回像素。在 Mono 上这里替它换算，在 .NET 上原样调用。
    /// </summary>
    public static class MillimeterText
    {
        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        //在打印页上画字，point 以毫米计
        public static void DrawString(Graphics g, string s, Font font, Brush brush, PointF point)
        {
            if (!IsMono)
            {
                g.DrawString(s, font, brush, point);
                return;
            }
            Matrix transformOld = g.Transform;
            g.ScaleTransform(72f / 96, 72f / 96);
            g.DrawString(s, font, brush, point.X * 96 / 25.4f, point.Y * 96 / 25.4f);
            g.Transform = transformOld;
        }

        //量字的大小，g 的 PageUnit 为毫米
        public static SizeF MeasureString(Graphics g, string s, Font font)
        {
            SizeF size = g.MeasureString(s, font);
            return IsMono ? new SizeF(size.Width * 25.4f / 96, size.Height * 25.4f / 96) : size;
        }
    }
}
