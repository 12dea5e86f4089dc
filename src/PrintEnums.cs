/*
 * Enums choose what a job prints, whether a code takes one or two lines, and where in the code
 * table printing starts.
 */
namespace LabelPrinting
{
    //打印类型：单码、双码、条形码
    public enum PrintType
    {
        SingleCode,
        DoubleCode,
        BarCode
    }

    //编码打印成一行或两行
    public enum PrintCodeMode
    {
        OneLine,
        TwoLine
    }

    //打印开始方式：从第一条、从上页尾码
    public enum PrintStartMode
    {
        FromFirst,
        FromLast
    }
}
