/*
 * Looks up the Code39 width pattern for one character. The character's position in Chars selects
 * the string at the same position in Binaries, so both sequences must stay in the same order.
 */
namespace LabelPrinting
{
    //Code39 字符的二进制表示：9个单元，条空相间、条在先，0为窄，1为宽
    public static class Code39CharCodeBinary
    {
        private const string Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. *$/+%";
        private static readonly string[] Binaries = (
            "000110100 100100001 001100001 101100000 000110001 100110000 001110000 000100101 100100100 001100100 " +
            "100001001 001001001 101001000 000011001 100011000 001011000 000001101 100001100 001001100 000011100 " +
            "100000011 001000011 101000010 000010011 100010010 001010010 000000111 100000110 001000110 000010110 " +
            "110000001 011000001 111000000 010010001 110010000 011010000 010000101 110000100 011000100 010010100 " +
            "010101000 010100010 010001010 000101010").Split(' ');

        //取一个字符的编码，Code39 没有的字符返回空串
        public static string GetCharCodeBinary(string c)
        {
            // IndexOf matches a substring, so an empty string gives index 0 and returns the first
            // pattern.
            int index = Chars.IndexOf(c);
            return index < 0 ? "" : Binaries[index];
        }
    }
}
