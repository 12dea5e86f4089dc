/*
 * Keeps the program-wide settings object and reads or writes any serializable object as a binary
 * file beside the executable. LoadObject yields null when the file is absent, so callers can fall
 * back to new defaults.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace LabelPrinting
{
    //程序的全局信息
    public static class ApplicationInfo
    {
        /// <summary>
        /// Single shared instance read by other code, such as the print window's use of
        /// CodeFieldName; it starts with the field defaults of ApplicationSettings.
        /// </summary>
        public static ApplicationSettings AppSettings = new ApplicationSettings();

        //读入程序目录下用BinaryFormatter保存的对象，文件不存在时返回null
        public static object LoadObject(string fileName)
        {
            string path = Application.StartupPath + "\\" + fileName;
            if (!File.Exists(path)) return null;
            using (FileStream fs = new FileStream(path, FileMode.Open))
            {
                return new BinaryFormatter().Deserialize(fs);
            }
        }

        //用BinaryFormatter保存对象到程序目录下
        public static void SaveObject(string fileName, object obj)
        {
            // FileMode.Create truncates an existing file, so each save replaces the previous
            // contents.
            using (FileStream fs = new FileStream(Application.StartupPath + "\\" + fileName, FileMode.Create))
            {
                new BinaryFormatter().Serialize(fs, obj);
            }
        }
    }

    //参数设置，保存在 application_settings.dat
    [Serializable]
    public class ApplicationSettings
    {
        public string TableName = "CodeTable";//码表名
        public string PKFieldName = "ID";//主键字段名
        public string CodeFieldName = "Code";//编码字段名

        public bool ShowPrintDialog = false;//打印时显示打印对话框

        public bool PrintPageNo = false;//打印页码
        public float PageNoPos = 290;//页码的纵向位置

        public bool PrintFlag = false;//打印标识
        public string Flag = "";//标识文字
        public float FlagPosX = 5;
        public float FlagPosY = 290;
    }
}
