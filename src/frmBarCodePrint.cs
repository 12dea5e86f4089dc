/*
 * Bar code print window: the shared print form set up with the BarCode type, its title and its own
 * settings file.
 */
namespace LabelPrinting
{
    public class frmBarCodePrint : frmPrintBase
    {
        //注册后由 frmMain.CheckLisense 设定，PrintingHandler 据此判断是否打印"软件未注册"
        public static int lisenceFlag = 0;

        public frmBarCodePrint()
            : base(PrintType.BarCode, "条形码打印")
        {
        }
    }
}
