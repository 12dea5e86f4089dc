/*
 * Runs each menu feature end to end. It builds the real forms or a PrintGenerator, calls their
 * handlers as a click would, and checks what ends up in the files handled by
 * ApplicationInfo.SaveObject and LoadObject. The tests share static state:
 * ApplicationInfo.AppSettings, the lisenceFlag fields and the .dat files. Because of that, a test
 * that reads a file first writes or deletes it, and removes it at the end. The expected printer
 * texts assume the test machine has exactly one printer, LabelPrinter, and it is the default.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using LabelPrinting;
using Xunit;

namespace LabelPrinting.Tests
{
    //每个菜单功能一个测试，按程序本身的连接方式走
    public class JobTests
    {
        /// <summary>
        /// Finds the grid by name, searching nested controls. The grid's SelectedObject is asked
        /// for its custom properties, so the test edits the same values the dialog shows. An
        /// unknown name makes the collection indexer return null.
        /// </summary>
        private static PropertyDescriptor GridProperty(Form form, string name)
        {
            PropertyGrid grid = (PropertyGrid)form.Controls.Find("propertyGrid1", true)[0];
            return ((ICustomTypeDescriptor)grid.SelectedObject).GetProperties()[name];
        }

        [Fact]
        public void StartCreatesTheSettingsFileThenReadsItAndShowsThePrinter()
        {
            // Deleting the file makes frmMain start without one, and resetting AppSettings stops
            // values left by earlier tests from leaking in.
            TestData.Delete("application_settings.dat");
            ApplicationInfo.AppSettings = new ApplicationSettings();
            using (frmMain form = new frmMain())
            {
                // Show raises the form's load handling, which has to create the settings file and
                // fill the printer labels.
                form.Show();
                Assert.NotNull(ApplicationInfo.LoadObject("application_settings.dat"));
                Assert.Equal("默认打印机为：LabelPrinter", form.Controls["lblDefaultPrinter"].Text);
                Assert.Equal("已安装打印机数量：1", form.Controls["lblInstalledPrinter"].Text);
            }

            // The second start proves the file is actually read: a TableName saved as "Labels"
            // must become the current setting.
            ApplicationSettings saved = new ApplicationSettings();
            saved.TableName = "Labels";
            ApplicationInfo.SaveObject("application_settings.dat", saved);
            using (frmMain form = new frmMain())
            {
                form.Show();
            }
            Assert.Equal("Labels", ApplicationInfo.AppSettings.TableName);
            TestData.Delete("application_settings.dat");
        }

        [Fact]
        public void SettingsAreSavedOnOkAndKeptOnCancel()
        {
            // A default file gives the dialog's constructor known values to load.
            ApplicationInfo.SaveObject("application_settings.dat", new ApplicationSettings());
            using (frmSettings form = new frmSettings())
            {
                // These edits go into the dialog's private settings instance. btnOK_Click is
                // internal, so the test calls it directly instead of clicking.
                GridProperty(form, "TableName").SetValue(null, "Labels");
                GridProperty(form, "PrintPageNo").SetValue(null, true);
                form.btnOK_Click(null, EventArgs.Empty);
            }
            // This dialog is disposed without OK, which is how Cancel behaves, so "Other" must
            // reach neither the file nor AppSettings.
            using (frmSettings form = new frmSettings())
            {
                GridProperty(form, "TableName").SetValue(null, "Other");
            }
            ApplicationSettings saved = (ApplicationSettings)ApplicationInfo.LoadObject("application_settings.dat");
            Assert.Equal("Labels", saved.TableName);
            Assert.True(saved.PrintPageNo);
            Assert.Equal("Labels", ApplicationInfo.AppSettings.TableName);
            TestData.Delete("application_settings.dat");
        }

        [Fact]
        public void SingleCodePrintRecordsTheLastCodeAndTheNextRunGoesOnAfterIt()
        {
            // Worked numbers: 45 codes at 20 labels per page, with PrintCountByTime 1, make each
            // run print a single page.
            PrintingSettings settings = TestData.Settings(PrintType.SingleCode, TestData.CodeFile("single", 45, TestData.Code));
            settings.PrintCountByTime = 1;
            ApplicationInfo.SaveObject("singlecode_settings.dat", settings);
            //打印对话框里按取消：不打印，也不记上页尾码
            ApplicationInfo.AppSettings.ShowPrintDialog = true;
            using (frmSingleCodePrint form = new frmSingleCodePrint())
            using (Timer cancel = new Timer())
            {
                // The WinForms timer ticks on the UI thread while the modal print dialog runs its
                // message loop. Setting DialogResult on the first modal form closes that dialog as
                // if Cancel were pressed.
                cancel.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms)
                        if (open.Modal) { open.DialogResult = DialogResult.Cancel; break; }
                };
                cancel.Start();
                form.btnPrint_Click(null, EventArgs.Empty);
            }
            // The empty string, not null, is the "nothing recorded" value after a cancelled print.
            Assert.Equal("", ((PrintingSettings)ApplicationInfo.LoadObject("singlecode_settings.dat")).LastCodeString);
            ApplicationInfo.AppSettings.ShowPrintDialog = false;
            using (frmSingleCodePrint form = new frmSingleCodePrint())
            {
                form.btnPrint_Click(null, EventArgs.Empty);
            }
            settings = (PrintingSettings)ApplicationInfo.LoadObject("singlecode_settings.dat");
            // Codes are numbered from 1, so the first page holds Code(1) to Code(20). Its last
            // code is Code(20), which is at zero-based index 19.
            Assert.Equal(TestData.Code(20), settings.LastCodeString);
            Assert.Equal(19, settings.LastCodeIndex);

            // FromLast resumes after the recorded Code(20), so this one-page run covers Code(21)
            // to Code(40).
            settings.PrintStartMode = PrintStartMode.FromLast;
            settings.LastPrintPageCount = 1;
            ApplicationInfo.SaveObject("singlecode_settings.dat", settings);
            using (frmSingleCodePrint form = new frmSingleCodePrint())
            {
                form.btnPrint_Click(null, EventArgs.Empty);
            }
            settings = (PrintingSettings)ApplicationInfo.LoadObject("singlecode_settings.dat");
            Assert.Equal(TestData.Code(40), settings.LastCodeString);
            TestData.Delete("singlecode_settings.dat");
        }

        [Fact]
        public void DoubleCodePrintsTheSecondFilesCodeOfTheSameRowInItsOwnPlace()
        {
            // With 20 labels per page, the 30 rows give two pages. The first label on page 2 is
            // row 21, and its second code comes from that same row of the second file.
            PrintingSettings settings = TestData.Settings(PrintType.DoubleCode, TestData.CodeFile("first", 30, TestData.Code));
            settings.FileName2 = TestData.CodeFile("second", 30, TestData.Code2);
            settings.PrintCodeMode2 = PrintCodeMode.OneLine;
            settings.PadTop2 = 18;

            PrintData data = new PrintGenerator(settings).Generate();

            Assert.Equal(2, data.PrintPages.Count);
            PrintNumber second = data.PrintPages[1].PrintNumbers3[0];
            Assert.Equal("S0000 00000 00002 1", second.NumberString);
            // The second code sits PadTop2 (18) below the label top (5), using PrintFont2 instead
            // of the first line's font.
            Assert.Equal(5 + 3, second.PosPoint.X);
            Assert.Equal(5 + 18, second.PosPoint.Y);
            Assert.Same(settings.PrintFont2, second.PrintFont);

            //两行时第二编码短于 CodeLenth2 也照样分行
            settings.PrintCodeMode2 = PrintCodeMode.TwoLine;
            data = new PrintGenerator(settings).Generate();
            // The grouped text of 16 characters is split after the first two groups of five.
            Assert.Equal("S0000 00000", data.PrintPages[1].PrintNumbers3[0].NumberString);
            Assert.Equal("00002 1", data.PrintPages[1].PrintNumbers4[0].NumberString);
        }

        [Fact]
        public void BarCodePrintsOneBarCodePerLabelWithBothNumbers()
        {
            // Label [1] gets i = 2, so its code is "ab-00000002". Grouped in fives, that reads
            // "ab-00 00000 2".
            PrintingSettings settings = TestData.Settings(PrintType.BarCode, TestData.CodeFile("bar", 8, i => "ab-" + i.ToString("D8")));
            settings.FileName2 = TestData.CodeFile("bar2", 8, TestData.Code2);
            settings.PrintCodeMode = PrintCodeMode.OneLine;
            settings.PrintCodeMode2 = PrintCodeMode.OneLine;

            PrintPage page = new PrintGenerator(settings).Generate().PrintPages[0];

            Assert.Equal(8, page.PrintBarCodes.Count);
            Assert.Equal("ab-00 00000 2", page.PrintNumbers1[1].NumberString);
            Assert.Equal("S0000 00000 00000 2", page.PrintNumbers3[1].NumberString);
            //B 字符集 a b -，C 字符集 00 00 00 02：起始、3 个字符、切换、4 对数字、校验共 10 个符号，各 11 模块，终止符 13 模块
            PrintBarCode barcode = page.PrintBarCodes[1];
            float end = barcode.Xs[barcode.Xs.Length - 1] + barcode.Ws[barcode.Ws.Length - 1];
            // Label [1] is in the second column, so its bars start at 5 + 30 + 3. The length check
            // allows a tolerance of 3 decimal places.
            Assert.Equal(5 + 30 + 3, barcode.Xs[0], 3);
            Assert.Equal(123 * settings.ThinBarWidth, end - barcode.Xs[0], 3);
        }

        [Fact]
        public void RegisterShowsTheMachineIdAndCodesNotMadeWithTheKeyLeaveTheProgramStartingUnregistered()
        {
            // The dialog must show the same ID that frmMain computes.
            using (frmRegister form = new frmRegister())
            {
                Assert.Equal(frmMain.GetLicenseId(), form.Controls["txtLicenseId"].Text);
            }

            // Builds a near miss: the machine ID padded to 9 characters, with positions 2↔7 and
            // 6↔8 swapped. Along with "abc", this checks that neither a scrambled ID nor junk is
            // accepted.
            char[] swapped = frmMain.GetLicenseId().PadRight(9).ToCharArray();
            char temp = swapped[2]; swapped[2] = swapped[7]; swapped[7] = temp;
            temp = swapped[8]; swapped[8] = swapped[6]; swapped[6] = temp;
            foreach (string code in new[] { new string(swapped), "abc" })
            {
                File.WriteAllText(Application.StartupPath + "\\lisence.dat", code + "\n");
                using (frmMain form = new frmMain())
                {
                    // Showing the main form runs the license check on the file just written, and
                    // the window must still open normally.
                    form.Show();
                    Assert.Equal("默认打印机为：LabelPrinter", form.Controls["lblDefaultPrinter"].Text);
                }
                // The three print windows' static flags are checked together, since the start-up
                // check sets them and they outlive each form.
                Assert.NotEqual(159, frmSingleCodePrint.lisenceFlag + frmDoubleCodePrint.lisenceFlag + frmBarCodePrint.lisenceFlag);
            }
            TestData.Delete("lisence.dat");
            // Starting frmMain also creates the settings file, so that file is removed here as
            // well.
            TestData.Delete("application_settings.dat");
        }

        [Fact]
        public void HelpAndAboutShowTheirTexts()
        {
            using (frmHelp help = new frmHelp())
            {
                Assert.Contains("从上页尾码", help.Controls["txtHelp"].Text);
            }
            using (frmAbout about = new frmAbout())
            {
                Assert.Equal("示例防伪打印软件", about.Controls["lblName"].Text);
                Assert.StartsWith("版本：1.0.0", about.Controls["lblVersion"].Text);
            }
        }
    }
}
