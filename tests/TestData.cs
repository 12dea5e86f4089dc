/*
 * Builds test fixtures: numbered code strings, a fresh temporary SQLite code file filled from
 * those strings, and a 5-by-4 print settings object pointing at a file. Settings replaces the
 * static ApplicationInfo.AppSettings, and test parallelization is turned off for the whole
 * assembly.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LabelPrinting;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LabelPrinting.Tests
{
    static class TestData
    {
        //第 i 条(从 1 起)的编码
        public static string Code(int i)
        {
            // Multiplying by a long avoids int overflow; for example, i = 3 gives 23757,
            // left-padded with zeros to 20 digits.
            return (i * 7919L).ToString("D20");
        }

        public static string Code2(int i)
        {
            // For example, i = 42 gives "S000000000000042", which is 16 characters.
            return "S" + i.ToString("D15");
        }

        //按 src/CodeTable.sql 的结构建一个码文件
        public static string CodeFile(string name, int count, Func<int, string> code)
        {
            string path = Path.Combine(Path.GetTempPath(), "labelprinting_" + name + ".db");
            // Deleting first makes each call start from an empty database.
            File.Delete(path);
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + path))
            {
                connection.Open();
                // The schema script is read from the test output directory, so it must be copied
                // there.
                new SqliteCommand(File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "/CodeTable.sql"), connection).ExecuteNonQuery();
                for (int i = 1; i <= count; i++)
                {
                    SqliteCommand insert = new SqliteCommand("insert into CodeTable values (?, ?)", connection);
                    insert.Parameters.Add(new SqliteParameter { Value = i });
                    insert.Parameters.Add(new SqliteParameter { Value = code(i) });
                    insert.ExecuteNonQuery();
                }
            }
            return path;
        }

        //5 行 4 列，一次打印全部
        public static PrintingSettings Settings(PrintType printType, string fileName)
        {
            // Resets the global settings so values from earlier tests do not carry over.
            ApplicationInfo.AppSettings = new ApplicationSettings();
            PrintingSettings settings = new PrintingSettings();
            settings.PrintType = printType;
            settings.FileName = fileName;
            settings.RowCount = 5;
            settings.ColCount = 4;
            settings.PrintCountByTime = 0;
            settings.PrintFont = new Font("Arial", 9);
            settings.FontColor = Color.Black;
            settings.PrintFont2 = new Font("Arial", 9);
            settings.FontColor2 = Color.Red;
            return settings;
        }

        public static void Delete(string fileName)
        {
            File.Delete(Application.StartupPath + "\\" + fileName);
        }
    }
}
