/*
 * Holds printing options as public fields with defaults, covering the page grid, two text lines,
 * barcode geometry and where printing resumes. Every value comes from a field initializer, because
 * the constructor is empty.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace LabelPrinting
{
    /// <summary>
    /// Because of this attribute, every public field is serialized as it stands, so renaming or
    /// retyping a field changes the serialized shape.
    /// </summary>
    [Serializable]
    public class PrintingSettings
    {
        public PrintType PrintType = PrintType.SingleCode;

        /// <summary>
        /// By default, 7 columns × 30 equals the 210 page width, and 5 + 14 rows × 20 = 285, which
        /// fits inside the 297 page height (A4 in millimetres).
        /// </summary>
        public float MarginLeft = 5;
        public float MarginTop = 5;
        public float RowHeight = 20;
        public float ColWidth = 30;
        public int RowCount = 14;
        public int ColCount = 7;
        public float PageWidth = 210;
        public float PageHeight = 297;

        /// <summary>
        /// Without an initializer, PrintFont stays null and FontColor stays Color.Empty until they
        /// are assigned.
        /// </summary>
        public Font PrintFont;
        public Color FontColor;

        public PrintStartMode PrintStartMode = PrintStartMode.FromFirst;

        //每次打印的标签枚数
        public int PrintCountByTime = 5;

        public float Line1HorzIndent = 0;
        public float Line2HorzIndent = 0;

        public float RotateHeight = 0;
        public float PrintAngle = 0;
        public float PadLeft = 3;
        public float PadTop = 14;

        public bool PrintCodeNumber = true;
        public int CodeLenth = 20;
        public PrintCodeMode PrintCodeMode = PrintCodeMode.TwoLine;
        public int WrapLineLength = 10;

        public float InnerRowHeight = 2;

        public bool HasSeparatChar = true;
        public int SeparatLength = 5;

        /// <summary>
        /// A fresh instance has LastCodeIndex 0 and an empty LastCodeString.
        /// </summary>
        public int LastCodeIndex = 0;
        public string LastCodeString = "";

        public int LastPrintPageCount = 5;

        public int AdjustPosFromLine = 0;
        public int AdjustPosToLine = 0;
        public float AdjustPosVert = 0;

        public string FileName = "";

        /// <summary>
        /// The fields ending in 2 repeat the first text line's settings one for one, with identical
        /// defaults, and PrintFont2 likewise starts as null.
        /// </summary>
        public Font PrintFont2;
        public Color FontColor2;
        public float RotateHeight2 = 0;
        public float PrintAngle2 = 0;
        public float PadLeft2 = 3;
        public float PadTop2 = 14;
        public bool PrintCodeNumber2 = true;
        public int CodeLenth2 = 20;
        public PrintCodeMode PrintCodeMode2 = PrintCodeMode.TwoLine;
        public int WrapLineLength2 = 10;
        public float InnerRowHeight2 = 2;
        public bool HasSeparatChar2 = true;
        public int SeparatLength2 = 5;
        public string LastCodeString2 = "";
        public int AdjustPosFromLine2 = 0;
        public int AdjustPosToLine2 = 0;
        public float AdjustPosVert2 = 0;
        public string FileName2 = "";

        /// <summary>
        /// The B-prefixed fields repeat the rotation, padding and position-adjust settings, again
        /// with the same defaults.
        /// </summary>
        public float BRotateHeight = 0;
        public float BPrintAngle = 0;
        public float BPadLeft = 3;
        public float BPadTop = 14;

        public int CodeType = 1;

        public int CharSet = 3;

        /// <summary>
        /// With the defaults, a wide bar (0.75) is three times a narrow bar (0.25).
        /// </summary>
        public float NBarWidth = 0.25f;

        public float WBarWidth = 0.75f;

        public float BarHeight = 10;

        public float SPWidth = 1;

        public float ThinBarWidth = 0.2f;

        public float ThinBarHeight = 10;

        public bool BPrintCodeNumber = true;

        public bool CodeWidth21 = true;

        public bool PrintStartEndCode = true;

        public int BAdjustPosFromLine = 0;
        public int BAdjustPosToLine = 0;
        public float BAdjustPosVert = 0;

        /// <summary>
        /// Both group colour strings start empty.
        /// </summary>
        public string GroupColors1 = "";

        public string GroupColors2 = "";

        public PrintingSettings()
        {
        }
    }
}
