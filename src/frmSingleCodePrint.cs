/*
 * Single-code print window; frmPrintBase does all the work, given PrintType.SingleCode and the
 * window title.
 */
namespace LabelPrinting
{
    public class frmSingleCodePrint : frmPrintBase
    {
        //注册后由 frmMain.CheckLisense 设定，PrintingHandler 据此判断是否打印"软件未注册"
        public static int lisenceFlag = 0;

        public frmSingleCodePrint()
            : base(PrintType.SingleCode, "单码打印")
        {
        }
    }
}
