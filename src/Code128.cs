/*
 * Encodes text as Code128, where each symbol value maps to a string of bar and space widths in
 * modules. ParseCodingString turns text into start, data and switch values,
 * CalculateCode128CheckChar adds the weighted check value, and GetCode128CodesString joins the
 * patterns. The single-character helpers and GetCheckCharEncoding work on one fixed charset
 * instead of choosing one.
 */
using System.Collections.Generic;

namespace LabelPrinting
{
    //Code128 字符集
    public enum Code128Charset
    {
        Code128CharsetA = 0,
        Code128CharsetB = 1,
        Code128CharsetC = 2,
        Code128CharsetAuto = 3
    }

    //自动字符集时分解后的编码：起始符、数据和切换符的码值，以及校验码
    public class Code128ParseItemInfo
    {
        public List<int> Values = new List<int>();
        public int CheckValue;
    }

    //Code128 编码
    public static class Code128Impl
    {
        //码值 0-105 的条空宽度(模块数)，条在先
        private static readonly string[] Patterns = (
            "212222 222122 222221 121223 121322 131222 122213 122312 132212 221213 " +
            "221312 231212 112232 122132 122231 113222 123122 123221 223211 221132 " +
            "221231 213212 223112 312131 311222 321122 321221 312212 322112 322211 " +
            "212123 212321 232121 111323 131123 131321 112313 132113 132311 211313 " +
            "231113 231311 112133 112331 132131 113123 113321 133121 313121 211331 " +
            "231131 213113 213311 213131 311123 311321 331121 312113 312311 332111 " +
            "314111 221411 431111 111224 111422 121124 121421 141122 141221 112214 " +
            "112412 122114 122411 142112 142211 241211 221114 413111 241112 134111 " +
            "111242 121142 121241 114212 124112 124211 411212 421112 421211 212141 " +
            "214121 412121 111143 111341 131141 114113 114311 411113 411311 113141 " +
            "114131 311141 411131 211412 211214 211232").Split(' ');

        /// <summary>
        /// These are the switch-to-C, switch-to-B and Start A values; Start B and Start C are
        /// StartA + 1 and StartA + 2, which match the Code128Charset numbers.
        /// </summary>
        private const int CodeC = 99, CodeB = 100, StartA = 103;

        private static int ValueA(char c)
        {
            // Characters below space map from 64 upward, and the others map to their offset from
            // space: a NUL character gives 64 and 'A' gives 33.
            return c < ' ' ? c + 64 : c - ' ';
        }

        private static int ValueB(char c)
        {
            return c - ' ';
        }

        public static string GetCodeStringA(char c)
        {
            return Patterns[ValueA(c)];
        }

        public static string GetCodeStringB(char c)
        {
            return Patterns[ValueB(c)];
        }

        //两位数字
        public static string GetCodeStringC(string s)
        {
            return Patterns[int.Parse(s)];
        }

        //按指定字符集求校验字符的编码
        public static string GetCheckCharEncoding(string s, Code128Charset charset)
        {
            Code128ParseItemInfo info = new Code128ParseItemInfo();
            // The start value is 103, 104 or 105 for charsets A, B or C.
            info.Values.Add(StartA + (int)charset);
            if (charset == Code128Charset.Code128CharsetC)
            {
                // Digits are taken in pairs and an odd trailing digit is left out, so "123" yields
                // only 12.
                for (int i = 0; i + 1 < s.Length; i += 2)
                    info.Values.Add(int.Parse(s.Substring(i, 2)));
            }
            else
            {
                foreach (char c in s)
                    info.Values.Add(charset == Code128Charset.Code128CharsetA ? ValueA(c) : ValueB(c));
            }
            CalculateCode128CheckChar(info);
            return Patterns[info.CheckValue];
        }

        //自动选择字符集：连续4位以上偶数个数字(或整串为偶数位数字)用C，其余用B
        public static Code128ParseItemInfo ParseCodingString(string s)
        {
            Code128ParseItemInfo info = new Code128ParseItemInfo();
            int set = -1;//当前字符集：-1 还没有起始符，1 为B，2 为C
            int i = 0;
            while (i < s.Length)
            {
                //奇数个数字时第一个用B，余下的偶数个用C
                int digits = 0;
                while (i + digits < s.Length && char.IsDigit(s[i + digits])) digits++;
                // C is chosen only for an even digit run of four or more, or when the whole string
                // is an even digit run: "AB1234" gives 104, 33, 34, 99, 12, 34, while "A12" stays
                // in B.
                int newSet = digits > 0 && digits % 2 == 0 && (digits >= 4 || digits == s.Length) ? 2 : 1;
                if (newSet != set)
                    info.Values.Add(set < 0 ? StartA + newSet : (newSet == 2 ? CodeC : CodeB));
                set = newSet;
                if (set == 2)
                {
                    for (; digits > 0; digits -= 2, i += 2)
                        info.Values.Add(int.Parse(s.Substring(i, 2)));
                }
                else
                {
                    // In B only one character is consumed, so the digit run is counted again on
                    // the next pass. "12345" therefore sends 17 in B, then 99, 23, 45.
                    info.Values.Add(ValueB(s[i]));
                    i++;
                }
            }
            return info;
        }

        //校验码 = (起始符 + 各位置序号 * 码值) % 103
        public static void CalculateCode128CheckChar(Code128ParseItemInfo info)
        {
            // Position weights start at 1 after the start value and also count switch codes. For
            // "12": 105 + 1*12 = 117, and 117 % 103 = 14. An empty Values list makes Values[0]
            // throw.
            int sum = info.Values[0];
            for (int i = 1; i < info.Values.Count; i++)
                sum += i * info.Values[i];
            info.CheckValue = sum % 103;
        }

        //起始符 + 数据 + 校验字符的编码(不含终止符)
        public static string GetCode128CodesString(Code128ParseItemInfo info)
        {
            string result = "";
            foreach (int value in info.Values)
                result += Patterns[value];
            return result + Patterns[info.CheckValue];
        }
    }
}
