using System;
using System.Collections.Generic;
using System.Drawing;
using LabelPrinting;
using Xunit;

namespace LabelPrinting.Tests
{
    public class RuleTests
    {
        [Fact]
        public void PagesRoundUpPerRunAndFromLastStartsAfterTheLastCode()
        {
            PrintingSettings settings = TestData.Settings(PrintType.SingleCode, TestData.CodeFile("paging", 45, TestData.Code));
            PrintData data = new PrintGenerator(settings).Generate();
            // 45 codes at 20 per page give pages of 20, 20 and 5.
            Assert.Equal(3, data.PrintPages.Count);
            Assert.Equal(5, data.PrintPages[2].PrintNumbers1.Count);

            settings.PrintCountByTime = 1;
            // PrintCountByTime caps a run at one page, even when codes remain.
            Assert.Single(new PrintGenerator(settings).Generate().PrintPages);

            settings.PrintStartMode = PrintStartMode.FromLast;
            settings.LastCodeString = TestData.Code(20);
            settings.LastPrintPageCount = 0;
            // Starting after Code(20) leaves the 25 codes Code(21) to Code(45). That is 20 + 5, so
            // two pages, and BeforePageCount counts the one page already printed.
            data = new PrintGenerator(settings).Generate();
            Assert.Equal(2, data.PrintPages.Count);
            Assert.Equal(1, data.BeforePageCount);
            //Code(21) 为 00000000000000166299，前 10 位一行，每 5 位一组
            Assert.Equal("00000 00000", data.PrintPages[0].PrintNumbers1[0].NumberString);
            Assert.Equal("00001 66299", data.PrintPages[0].PrintNumbers2[0].NumberString);

            settings.LastCodeString = "not in the table";
            // A last code that is missing from the table stops generation with an
            // ApplicationException, instead of starting from the beginning.
            ApplicationException error = Assert.Throws<ApplicationException>(() => new PrintGenerator(settings).Generate());
            Assert.Equal("上页尾码不存在。", error.Message);
        }

        [Fact]
        public void LabelsAreLaidOutByRowAndColumnWithIndentAndVerticalAdjustment()
        {
            // With 20 codes and 4 per row, index 5 is row 2, column 2, and index 12 is row 4,
            // column 1.
            PrintingSettings settings = TestData.Settings(PrintType.SingleCode, TestData.CodeFile("layout", 20, TestData.Code));
            settings.Line1HorzIndent = 1.5f;
            settings.InnerRowHeight = 4;
            settings.AdjustPosFromLine = 2;
            settings.AdjustPosToLine = 3;
            settings.AdjustPosVert = 2;
            PrintPage page = new PrintGenerator(settings).Generate().PrintPages[0];

            //第 6 个标签在第 2 行第 2 列
            Assert.Equal(new PointF(5 + 30 + 3, 5 + 20 + 14 + 2), page.PrintNumbers1[5].PosPoint);
            Assert.Equal(new PointF(5 + 30 + 3 + 1.5f, 5 + 20 + 14 + 4 + 2), page.PrintNumbers2[5].PosPoint);
            Assert.Equal(5 + 14, page.PrintNumbers1[0].PosPoint.Y);
            // Row 4 lies outside 2..3, so it sits at 5 + 3·20 + 14 with no adjustment.
            Assert.Equal(5 + 60 + 14, page.PrintNumbers1[12].PosPoint.Y);
        }

        [Fact]
        public void GroupsTakeTheirColoursInTurnAndTheSecondLineGoesOnWithTheNext()
        {
            // Each 20-digit code splits into four groups of five: groups 1 and 2 go on line one,
            // and groups 3 and 4 on line two.
            PrintingSettings settings = TestData.Settings(PrintType.SingleCode, TestData.CodeFile("groups", 4, TestData.Code));
            settings.GroupColors1 = "Red;Blue;Green;#FFFF00";
            PrintPage page = new PrintGenerator(settings).Generate().PrintPages[0];

            // With 4 labels and 2 groups on line one each, PrintNumbers1 holds 8 entries.
            Assert.Equal(8, page.PrintNumbers1.Count);
            Assert.Equal(Color.Red.ToArgb(), ((SolidBrush)page.PrintNumbers1[0].PrintBrush).Color.ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), ((SolidBrush)page.PrintNumbers1[1].PrintBrush).Color.ToArgb());
            Assert.Equal(Color.Green.ToArgb(), ((SolidBrush)page.PrintNumbers2[0].PrintBrush).Color.ToArgb());
            // The colour list runs on into the second line, so it gets the third and fourth
            // entries. "#FFFF00" is parsed as hex and has the same ARGB as Yellow.
            Assert.Equal(Color.Yellow.ToArgb(), ((SolidBrush)page.PrintNumbers2[1].PrintBrush).Color.ToArgb());
            Assert.Equal("00000", page.PrintNumbers1[0].NumberString);
            // Each group is drawn as its own item, placed to the right of the previous one.
            Assert.True(page.PrintNumbers1[1].PosPoint.X > page.PrintNumbers1[0].PosPoint.X + 5);
        }

        [Fact]
        public void Code39BarCodeHasFiveBarsPerCharacterAndTheStartAndStopCodes()
        {
            PrintingSettings settings = TestData.Settings(PrintType.BarCode, TestData.CodeFile("code39", 1, i => "ab-1"));
            settings.CodeType = 0;
            settings.PrintCodeMode = PrintCodeMode.OneLine;
            settings.PrintCodeNumber2 = false;
            PrintBarCode barcode = new PrintGenerator(settings).Generate().PrintPages[0].PrintBarCodes[0];

            // The 4 data characters plus the start and stop characters make 6 characters, with 5
            // bars each, so 30 bars.
            Assert.Equal((4 + 2) * 5, barcode.Xs.Length);
            //起始符 * 为 010010100：窄条、宽条、窄条……
            Assert.Equal(new float[] { 0.25f, 0.25f, 0.75f }, new float[] { barcode.Ws[0], barcode.Ws[1], barcode.Ws[2] });
            // The next bar starts after bar 0 (0.25) plus the wide space at element 1 (0.75).
            Assert.Equal(barcode.Xs[0] + 0.25f + 0.75f, barcode.Xs[1], 3);
        }

        [Fact]
        public void Code39PatternsAreNineElementsWithThreeWideAndAllDiffer()
        {
            HashSet<string> patterns = new HashSet<string>();
            foreach (char c in "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. *$/+%")
            {
                string pattern = Code39CharCodeBinary.GetCharCodeBinary(c.ToString());
                Assert.Equal(9, pattern.Length);
                // Counting the pieces of a split on '1' counts the wide elements.
                Assert.Equal(3, pattern.Split('1').Length - 1);
                Assert.True(patterns.Add(pattern));
            }
            Assert.Equal("010010100", Code39CharCodeBinary.GetCharCodeBinary("*"));
            Assert.Equal("100001001", Code39CharCodeBinary.GetCharCodeBinary("A"));
        }

        [Fact]
        public void Code128SymbolsAreElevenModulesAndAllDiffer()
        {
            HashSet<string> patterns = new HashSet<string>();
            // Set B covers ASCII 32 to 127. Each pattern is six width digits, and together they
            // must total 11 modules.
            for (char c = ' '; c < (char)128; c++)
            {
                string pattern = Code128Impl.GetCodeStringB(c);
                int modules = 0;
                foreach (char width in pattern) modules += width - '0';
                Assert.Equal(11, modules);
                Assert.True(patterns.Add(pattern));
            }
            // Set A shares B's pattern for 'A'. In set A, NUL has value 64, which is '`' (96 − 32)
            // in B.
            Assert.Equal(Code128Impl.GetCodeStringB('A'), Code128Impl.GetCodeStringA('A'));
            Assert.Equal(Code128Impl.GetCodeStringB('`'), Code128Impl.GetCodeStringA('\0'));
            // In set C the pair "11" has value 11, the same as '+' (43 − 32) in set B.
            Assert.Equal(Code128Impl.GetCodeStringB('+'), Code128Impl.GetCodeStringC("11"));
        }

        [Fact]
        public void Code128CheckCharacterIsTheWeightedSumModulo103()
        {
            //104 + 48*1 + 42*2 + 42*3 + 17*4 + 18*5 + 19*6 + 35*7 = 879，879 % 103 = 55
            Assert.Equal("311321", Code128Impl.GetCheckCharEncoding("PJJ123C", Code128Charset.Code128CharsetB));
            //105 + 12*1 + 34*2 + 56*3 = 353，353 % 103 = 44
            Assert.Equal("132131", Code128Impl.GetCheckCharEncoding("123456", Code128Charset.Code128CharsetC));
            // An all-digit string of even length is parsed in set C (start value 105), so the
            // check value matches the second worked sum above.
            Code128ParseItemInfo info = Code128Impl.ParseCodingString("123456");
            Code128Impl.CalculateCode128CheckChar(info);
            Assert.Equal(44, info.CheckValue);
            // The result starts with the Start C pattern, then 12, 34 and 56, then the check
            // symbol 44. It has no stop pattern.
            Assert.Equal("211232" + "112232" + "131123" + "331121" + "132131", Code128Impl.GetCode128CodesString(info));
        }

        [Fact]
        public void Code128AutoUsesSetCForRunsOfDigitsAndSetBForTheRest()
        {
            // "ab-" is encoded in B (a = 65, b = 66, - = 13), then code 99 switches to C for the
            // pairs 12 34 56 78.
            Assert.Equal(new[] { 104, 65, 66, 13, 99, 12, 34, 56, 78 }, Code128Impl.ParseCodingString("ab-12345678").Values);
            // With an odd run of five digits, the first digit '1' (17) stays in B before switching
            // to C for 23 and 45.
            Assert.Equal(new[] { 104, 17, 99, 23, 45 }, Code128Impl.ParseCodingString("12345").Values);
            // Starting in C gives 12 and 34. Code 100 then switches to B for 'A' (33), and the
            // trailing "56" stays in B as 21 and 22.
            Assert.Equal(new[] { 105, 12, 34, 100, 33, 21, 22 }, Code128Impl.ParseCodingString("1234A56").Values);
            // A run of only three digits stays entirely in B.
            Assert.Equal(new[] { 104, 17, 18, 19 }, Code128Impl.ParseCodingString("123").Values);
        }

        [Fact]
        public void DesTextDecryptsOnlyWithItsKeyAndAnythingElseComesBackEmpty()
        {
            string code = EncryptHelper.EncryptDES("machine-id", "12345678");
            Assert.Equal("machine-id", EncryptHelper.DecryptDES(code, "12345678"));
            Assert.DoesNotContain("machine", EncryptHelper.DecryptDES(code, "87654321"));
            // Text that is not valid ciphertext comes back as an empty string, rather than
            // throwing.
            Assert.Equal("", EncryptHelper.DecryptDES("REG-CODE-0001", "12345678"));
        }
    }
}
