/*
 * Builds the page layout for printing serial codes onto a label sheet of RowCount by ColCount
 * cells. Generate first prepares per-group colour brushes and a group width when grouped colouring
 * is enabled. It then runs PrepareData, which queries the Jet database named in the settings for
 * the total count, the start and end positions and the code rows, and keeps them in shared fields.
 * Each page then turns each loaded row into positioned PrintNumber text items, optionally split
 * into coloured groups, and for barcode printing a PrintBarCode whose bar positions and widths
 * come from Code 39 or Code 128 patterns. The start index must be set before the end index, which
 * depends on it, and both must be set before the page count and the data load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;

namespace LabelPrinting
{
    /// <summary>
    /// 文档打印数据生成器。
    /// </summary>
    public class PrintGenerator
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        public PrintGenerator() { }
        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="settings">打印参数设置</param>
        public PrintGenerator(PrintingSettings settings)
        {
            // Without this constructor or the PrintSettings setter, _settings stays null and
            // Generate fails on its first settings access.
            _settings = settings;
        }

        #region 成员变量

        /// <summary>
        /// Drives every step; read afresh on each Generate call.
        /// </summary>
        private PrintingSettings _settings;                     // 打印参数设置
        /// <summary>
        /// Row count of the code table; refreshed on each Generate.
        /// </summary>
        private int _totalCodeCount = 0;                        // 总码数
        /// <summary>
        /// Zero-based position of the first code to print. LoadData turns it into the one-based key
        /// _startCodeIndex + 1, and in FromLast mode it holds the key of the previously printed
        /// last code, so printing resumes at the row after it.
        /// </summary>
        private int _startCodeIndex = 0;                        // 起始码
        /// <summary>
        /// Zero-based position of the last code to print, never above TotalCodeCount - 1.
        /// </summary>
        private int _lastCodeIndex = 0;                         // 尾码
        /// <summary>
        /// Number of pages Generate builds: the ceiling of the printed count over RowCount *
        /// ColCount.
        /// </summary>
        private int _pageCount = 0;                             // 打印页数
        /// <summary>
        /// Holds table FirstCode and, for double-code printing or barcode printing with a second
        /// number, table SecondCode; both are filled over the same key range.
        /// </summary>
        private DataSet _dsCode;                                // 数据源

        /// <summary>
        /// Created lazily from FontColor by the first-code number builders, then reused for the
        /// life of the generator, so the colour is the one in effect at creation.
        /// </summary>
        private Brush _brush;                                   // 笔刷1
        /// <summary>
        /// Created lazily from FontColor2 by the second-code builders and reused in the same way.
        /// </summary>
        private Brush _brush2;                                  // 笔刷2

        /// <summary>
        /// One brush per colour in GroupColors1, indexed by group position; filled by
        /// PrepareDecomposePrintNumberVars1 and read by DecomposePrintNumber1.
        /// </summary>
        private List<Brush> groupColorBrushes1;
        /// <summary>
        /// Index into groupColorBrushes1 of the first group on the second line, so colouring
        /// continues across the wrap instead of restarting.
        /// </summary>
        private int secondLineColorIndex1;
        /// <summary>
        /// Measured millimetre width of one group of SeparatLength characters, used as the
        /// horizontal step between split groups.
        /// </summary>
        private float groupNumberWidth1;
        /// <summary>
        /// Extra gap added to every group step; PrepareDecomposePrintNumberVars1 sets it to 0.
        /// </summary>
        private float blankCharWidth1;

        /// <summary>
        /// Same roles as the set-1 fields, but for the second code, using GroupColors2,
        /// WrapLineLength2, SeparatLength2 and PrintFont2.
        /// </summary>
        private List<Brush> groupColorBrushes2;
        private int secondLineColorIndex2;
        private float groupNumberWidth2;
        private float blankCharWidth2;

        #endregion

        #region 属性方法

        /// <summary>
        /// 打印参数设置。
        /// </summary>
        public PrintingSettings PrintSettings
        {
            get { return _settings; }
            set { _settings = value; }
        }
        /// <summary>
        /// 流水号数据。
        /// </summary>
        public DataSet CodeData
        {
            // Null until Generate has run; afterwards it holds the rows loaded by the most recent
            // call.
            get { return _dsCode; }
        }
        /// <summary>
        /// 总码数。
        /// </summary>
        public int TotalCodeCount
        {
            // This and the two index properties below stay 0 until Generate runs, and are
            // overwritten on each call.
            get { return _totalCodeCount; }
        }
        /// <summary>
        /// 起始码号。
        /// </summary>
        public int StartCodeIndex
        {
            get { return _startCodeIndex; }
        }
        /// <summary>
        /// 尾码号。
        /// </summary>
        public int LastCodeIndex
        {
            get { return _lastCodeIndex; }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 生成打印数据并返回。
        /// </summary>
        /// <returns>打印数据</returns>
        public PrintData Generate()
        {
            // Brushes and group widths are prepared before any page is built, under the same
            // condition CreatePrintPage uses to decide on splitting, so DecomposePrintNumber1 and
            // 2 always find their lists filled. They are rebuilt on every call.
            if (_settings.HasSeparatChar && _settings.GroupColors1.Length > 0)
               PrepareDecomposePrintNumberVars1();
            if (_settings.HasSeparatChar2 && _settings.GroupColors2.Length > 0)
              PrepareDecomposePrintNumberVars2();

            // Must run before CalcBeforePageCount and the page loop, which read the start index,
            // page count and loaded rows it stores.
            PrepareData();   // 准备数据

            // 创建打印数据
            PrintData printData = new PrintData();
            // Number of whole or partial pages already used before the start position. For
            // example, a start index of 45 with 20 cells per page gives 3.
            printData.BeforePageCount = CalcBeforePageCount();

            // Page indexes are relative to the loaded rows, not to the whole table: page 0 begins
            // at row 0 of FirstCode, which holds key _startCodeIndex + 1.
            for (int pageIndex = 0; pageIndex < _pageCount; pageIndex++)
            {
                // 创建单个页数据
                PrintPage page = CreatePrintPage(pageIndex);

                // 添加到打印数据中
                printData.PrintPages.Add(page);
            }

            // Each call returns a new PrintData with pages in order; only the lazily created
            // brushes carry over between calls.
            return printData;
        }

        // 准备各种数据
        private void PrepareData()
        {
            // 总码数
            _totalCodeCount = GetTotalCodeCount();

            // 起始码
            _startCodeIndex = GetStartCodeIndex();

            // 尾码
            _lastCodeIndex = GetLastCodeIndex();

            // 打印页数
            _pageCount = GetPageCount();

            // 加载数据源
            _dsCode = LoadData();
        }
        // 计算打印纸前移页数
        private int CalcBeforePageCount()
        {
            // Ceiling division of the start index by the cells per page. Start 40 with 4 rows by 5
            // columns gives 2, start 41 gives 3, and start 0 gives 0. RowCount and ColCount must
            // be positive, or the integer division throws.
            int beforeCount = _startCodeIndex;
            int result = beforeCount / (_settings.RowCount * _settings.ColCount);
            if (beforeCount % (_settings.RowCount * _settings.ColCount) != 0)
                result++;

            return result;
        }
        // 计算打印页数
        private int GetPageCount()
        {
            // The count is inclusive. Start 0 and last 99 give 100 codes, which fill exactly 5
            // pages of 20, while 101 codes round up to 6. When resuming after the final code, last
            // is start - 1, the count is 0 and no pages are built.
            int totalPrintCount = _lastCodeIndex - _startCodeIndex + 1;     // 总的打印数量
            int pageMaxCount = _settings.RowCount * _settings.ColCount;     // 每页的量

            int result = totalPrintCount / pageMaxCount;
            if (totalPrintCount % pageMaxCount != 0)
                result++;

            return result;
        }
        // 获取起始码
        private int GetStartCodeIndex()
        {
            // 判断打印开始方式
            if (_settings.PrintStartMode == PrintStartMode.FromLast)    // 从上页尾码打印
            {
                // FromLast looks up the key of the row whose code equals LastCodeString. That
                // one-based key is also the zero-based index of the next code: key 100 gives start
                // index 100, and LoadData then begins at key 101.
                string conString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _settings.FileName;
                string tableName = ApplicationInfo.AppSettings.TableName;
                string codeFieldName = ApplicationInfo.AppSettings.CodeFieldName;
                string pkFieldName = ApplicationInfo.AppSettings.PKFieldName;

                // 打印码表
                string cmdString = "select {0} from {1} where {2}=?";
                // Table and field names are formatted into the text, while the code value goes
                // through the positional ? placeholder. OleDb binds parameters by order, so the
                // @code name plays no part.
                cmdString = string.Format(cmdString, pkFieldName, tableName, codeFieldName);
                OleDbConnection connection=null;

                try
                {
                    connection = new OleDbConnection(conString);
                    OleDbCommand command = new OleDbCommand(cmdString, connection);
                    // A null LastCodeString is sent as an empty string, which then finds no row
                    // unless a code is empty.
                    command.Parameters.AddWithValue("@code", _settings.LastCodeString ?? string.Empty);
                    connection.Open();

                    // ExecuteScalar yields the first column of the first matching row, or null
                    // when nothing matches; the null becomes the "last code does not exist" error
                    // below.
                    object code = command.ExecuteScalar();
                    connection.Close();

                    if (code == null)
                        throw new ApplicationException("上页尾码不存在。");

                    // The key is read back through its string form, so a key that is not an
                    // integer throws FormatException.
                    return int.Parse(code.ToString());
                }
                finally
                {
                    // Runs on every exit path, including after the explicit Close above; closing
                    // an already closed OleDbConnection is permitted.
                    connection.Close();
                }
            }
            else    // 此处为"从第一条"打印，所以返回0
                return 0;
        }
        // 获取尾码
        private int GetLastCodeIndex()
        {
            int result;     // 返回结果

            // Queries the count again rather than reading _totalCodeCount, so this method gives
            // the same result whatever order PrepareData assigns that field in.
            int totalCount = GetTotalCodeCount();

            // 判断打印开始方式
            if (_settings.PrintStartMode == PrintStartMode.FromFirst)     // 从第一条打印
            {
                // 根据打印类型
                if (_settings.PrintCountByTime <= 0) // 按总量打印
                    return totalCount - 1;
                else    // 按时间打印
                {
                    // FromFirst with a page count. For example, 5 rows by 4 columns over 3 pages
                    // gives index 59; with only 50 codes in the table the value is cut to 49,
                    // printing what remains.
                    result = _settings.RowCount * _settings.ColCount * _settings.PrintCountByTime - 1;
                    if (result >= totalCount)        // 超过总码数，则此情况直接打印余下的
                        result = totalCount - 1;

                    return result;
                }
            }
            else
            {
                // 根据打印类型
                if (_settings.LastPrintPageCount <= 0)  // 按总量打印
                    return totalCount - 1;
                else    // 按时间打印
                {
                    // FromLast continues from _startCodeIndex, so GetStartCodeIndex must already
                    // have run. For example, start 100 with 20 cells per page and 2 pages gives
                    // 139, which is then cut to TotalCodeCount - 1 if the table is shorter.
                    result = _startCodeIndex + _settings.RowCount * _settings.ColCount * _settings.LastPrintPageCount - 1;
                    if (result >= totalCount)        // 超过总码数，则此情况直接打印余下的
                        result = totalCount - 1;

                    return result;
                }
            }
        }
        // 取得总码数
        private int GetTotalCodeCount()
        {
            // 创建数据库连接
            string conString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _settings.FileName;

            // 查询总记录数
            string cmdString = "select count(*) from {0}";
            // Each call opens its own connection; one Generate runs this query twice, once
            // directly and once through GetLastCodeIndex.
            cmdString = string.Format(cmdString, ApplicationInfo.AppSettings.TableName);
            OleDbConnection connection=null;
            try
            {
                connection = new OleDbConnection(conString);
                OleDbCommand command = new OleDbCommand(cmdString, connection);
                connection.Open();

                // The scalar is parsed through its string form, so the result does not depend on
                // which numeric type the provider returns for count(*).
                int result = int.Parse(command.ExecuteScalar().ToString());
                connection.Close();
                return result;
            }
            finally
            {
                connection.Close();
            }
        }
        // 加载数据
        private DataSet LoadData()
        {
            // 流水块所在的表表名、流水号列名、编号类表名
            string tableName = ApplicationInfo.AppSettings.TableName;
            string pkFieldName = ApplicationInfo.AppSettings.PKFieldName;
            string codeFieldName = ApplicationInfo.AppSettings.CodeFieldName;

            string conString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _settings.FileName;

            //打印码表
            string sql = "select {0},{1} from {2} where {0}>={3} and {0}<={4} order by {5}";
            // Key bounds are one-based: indexes 0 and 99 select keys 1 to 100. Rows are ordered by
            // key, so a row's position in the DataTable is its print order, which CreatePrintPage
            // relies on. Gaps in the keys give fewer rows than the index range suggests, and pages
            // are then cut by the actual row count.
            sql = string.Format(sql, pkFieldName, codeFieldName, tableName, _startCodeIndex + 1, _lastCodeIndex + 1,pkFieldName);
            OleDbDataAdapter adapter = new OleDbDataAdapter(sql, conString);
            DataSet ds = new DataSet();
            // The first database file's rows go into table FirstCode.
            adapter.Fill(ds, "FirstCode");

            // 如果需要打印第二编码块
            if (_settings.PrintType == PrintType.DoubleCode ||
                (_settings.PrintType == PrintType.BarCode && _settings.PrintCodeNumber2))
            {
                // The second file is queried with the identical SQL and key range, so row i of
                // SecondCode pairs with row i of FirstCode by position. These conditions match
                // exactly the cases in which CreatePrintPage reads SecondCode.
                conString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _settings.FileName2;
                adapter = new OleDbDataAdapter(sql, conString);
                adapter.Fill(ds, "SecondCode");
            }

            return ds;
        }
        // 创建打印页数据
        private PrintPage CreatePrintPage(int pageIndex)
        {
            string codeString; // 单个编码字符串
            // Both code tables are read through the same field name, so the two files need the
            // same column layout.
            string codeFieldName = ApplicationInfo.AppSettings.CodeFieldName;  // 编码字段名

            // 取得打印开始和结束编码条数
            int pageStartIndex = pageIndex * (_settings.RowCount * _settings.ColCount);
            // Page bounds are row positions within FirstCode. With 20 cells per page, page 2
            // covers rows 40 to 59, and the next check cuts this back to the last row when the
            // data ends sooner, so the final page may be partly empty.
            int pageEnd = pageStartIndex + _settings.RowCount * _settings.ColCount - 1;
            if (pageEnd >= _dsCode.Tables["FirstCode"].Rows.Count)  // 判断这页打印后是否越界
                pageEnd = _dsCode.Tables["FirstCode"].Rows.Count - 1;

            // 创建页数据
            PrintPage page = new PrintPage();

            // printIndex walks the rows of this page, while codeIndex counts cells from 1 within
            // the page, which the row and column arithmetic below expects.
            for (int printIndex = pageStartIndex, codeIndex = 1; printIndex <= pageEnd; printIndex++, codeIndex++)
            {
                // Equivalent to (codeIndex - 1) / ColCount. With 4 columns, cells 1 to 4 fall in
                // row 0, cell 6 gives 6 / 4 = 1, and cell 8 takes the exact-multiple branch, 8 / 4
                // - 1 = 1.
                int rowIndex;   // 这一项在第几行
                if (codeIndex <= _settings.ColCount)    // 第一行
                    rowIndex = 0;
                else if (codeIndex % _settings.ColCount == 0)
                    rowIndex = codeIndex / _settings.ColCount - 1;
                else
                    rowIndex = codeIndex / _settings.ColCount;

                // Gives a zero-based column. With 4 columns, cell 5 gives 1 and then 0, while cell
                // 8 gives 0, is raised to 4 and then reduced to 3.
                int colIndex = codeIndex % _settings.ColCount;
                // The decrement is a separate statement on this line and runs every time, not only
                // when the remainder was 0.
                if (colIndex == 0) colIndex = _settings.ColCount; colIndex--;

                // Scratch variables shared by every branch below; each branch assigns them before
                // it uses them.
                PrintNumber printNumber;
                List<PrintNumber> tempDecomPrintNumberList;

                PrintNumber[] lines;

                PrintBarCode printBarCode;

                // 如果打印一个编码块
                if (_settings.PrintType == PrintType.SingleCode)
                {
                    // 首码数据
                    codeString = _dsCode.Tables["FirstCode"].Rows[printIndex][codeFieldName].ToString();
                    // SingleCode fills only PrintNumbers1, plus PrintNumbers2 for the wrapped
                    // second line.
                    if (_settings.PrintCodeMode == PrintCodeMode.OneLine)    // 创建1行打印数字
                    {
                        // With grouped colouring, the number is built once and then split at its
                        // spaces into separately coloured items. Each piece is added and shifted
                        // vertically the same way an unsplit number would be.
                        if (_settings.HasSeparatChar && _settings.GroupColors1.Length > 0)
                        {
                            printNumber = CreateOneLinePrintNumber(rowIndex, colIndex, codeString);
                            tempDecomPrintNumberList = DecomposePrintNumber1(printNumber,false);
                            foreach (PrintNumber item in tempDecomPrintNumberList)
                            {
                                page.PrintNumbers1.Add(item);
                                TryAdjustPosVertCode1(item, rowIndex);
                            }
                        }
                        else
                        {
                            printNumber = CreateOneLinePrintNumber(rowIndex, colIndex, codeString);
                            page.PrintNumbers1.Add(printNumber);
                            TryAdjustPosVertCode1(printNumber, rowIndex);
                        }
                    }
                    else    // 创建2行打印数字
                    {
                        if (_settings.HasSeparatChar && _settings.GroupColors1.Length > 0)
                        {
                            lines = CreateTwoLinePrintNumber(rowIndex, colIndex, codeString);

                            // Splitting happens before the vertical adjustment, so each piece gets
                            // the row shift on its own.
                            tempDecomPrintNumberList = DecomposePrintNumber1(lines[0], false);
                            foreach (PrintNumber item in tempDecomPrintNumberList)
                            {
                                page.PrintNumbers1.Add(item);
                                TryAdjustPosVertCode1(item, rowIndex);
                            }

                            // The second line is split with secondLine set, so its colours
                            // continue from where the first line's groups stopped.
                            tempDecomPrintNumberList = DecomposePrintNumber1(lines[1], true);
                            foreach (PrintNumber item in tempDecomPrintNumberList)
                            {
                                page.PrintNumbers2.Add(item);
                                // Both lines of the first code use the set-1 adjustment rows and
                                // offset.
                                TryAdjustPosVertCode1(item, rowIndex);
                            }
                        }
                        else
                        {
                            lines = CreateTwoLinePrintNumber(rowIndex, colIndex, codeString);

                            page.PrintNumbers1.Add(lines[0]);
                            page.PrintNumbers2.Add(lines[1]);

                            TryAdjustPosVertCode1(lines[0], rowIndex);
                            TryAdjustPosVertCode1(lines[1], rowIndex);
                        }
                    }
                }
                else if (_settings.PrintType == PrintType.DoubleCode)      // 如果打印两个编码块
                {
                    // DoubleCode handles the first code exactly as SingleCode does, then adds the
                    // second code from SecondCode.
                    codeString = _dsCode.Tables["FirstCode"].Rows[printIndex][codeFieldName].ToString();    // 首码数据
                    if (_settings.PrintCodeMode == PrintCodeMode.OneLine)    // 创建1行打印数字
                    {
                        if (_settings.HasSeparatChar && _settings.GroupColors1.Length > 0)
                        {
                            printNumber = CreateOneLinePrintNumber(rowIndex, colIndex, codeString);
                            tempDecomPrintNumberList = DecomposePrintNumber1(printNumber, false);
                            foreach (PrintNumber item in tempDecomPrintNumberList)
                            {
                                page.PrintNumbers1.Add(item);
                                TryAdjustPosVertCode1(item, rowIndex);
                            }
                        }
                        else
                        {
                            printNumber = CreateOneLinePrintNumber(rowIndex, colIndex, codeString);
                            page.PrintNumbers1.Add(printNumber);
                            TryAdjustPosVertCode1(printNumber, rowIndex);
                        }
                    }
                    else    // 创建2行打印数字
                    {
                        if (_settings.HasSeparatChar && _settings.GroupColors1.Length > 0)
                        {
                            lines = CreateTwoLinePrintNumber(rowIndex, colIndex, codeString);
                            tempDecomPrintNumberList = DecomposePrintNumber1(lines[0], false);
                            foreach (PrintNumber item in tempDecomPrintNumberList)
                            {
                                page.PrintNumbers1.Add(item);
                                TryAdjustPosVertCode1(item, rowIndex);
                            }


                            tempDecomPrintNumberList = DecomposePrintNumber1(lines[1], true);
                            foreach (PrintNumber item in tempDecomPrintNumberList)
                            {
                                page.PrintNumbers2.Add(item);
                                TryAdjustPosVertCode1(item, rowIndex);
                            }
                        }
                        else
                        {
                            lines = CreateTwoLinePrintNumber(rowIndex, colIndex, codeString);
                            page.PrintNumbers1.Add(lines[0]);
                            page.PrintNumbers2.Add(lines[1]);
                            TryAdjustPosVertCode1(lines[0], rowIndex);
                            TryAdjustPosVertCode1(lines[1], rowIndex);
                        }
                    }

                    // The second code uses the set-2 builders, splitting, adjustment and lists
                    // PrintNumbers3 and PrintNumbers4; the row exists because LoadData fills
                    // SecondCode for DoubleCode.
                    codeString = _dsCode.Tables["SecondCode"].Rows[printIndex][codeFieldName].ToString();  // 第二编码数据
                    if (_settings.PrintCodeMode2 == PrintCodeMode.OneLine)    // 创建1行打印数字
                    {
                        if (_settings.HasSeparatChar2 && _settings.GroupColors2.Length > 0)
                        {
                            printNumber = CreateOneLinePrintNumber2(rowIndex, colIndex, codeString);
                            tempDecomPrintNumberList = DecomposePrintNumber2(printNumber, false);
                            foreach (PrintNumber item in tempDecomPrintNumberList)
                            {
                                page.PrintNumbers3.Add(item);
                                TryAdjustPosVertCode2(item, rowIndex);
                            }
                        }
                        else
                        {
                            printNumber = CreateOneLinePrintNumber2(rowIndex, colIndex, codeString);
                            page.PrintNumbers3.Add(printNumber);
                            TryAdjustPosVertCode2(printNumber, rowIndex);
                        }
                    }
                    else    // 创建2行打印数字
                    {
                        if (_settings.HasSeparatChar2 && _settings.GroupColors2.Length > 0)
                        {
                            lines = CreateTwoLinePrintNumber2(rowIndex, colIndex, codeString);
                            tempDecomPrintNumberList = DecomposePrintNumber2(lines[0], false);
                            foreach (PrintNumber item in tempDecomPrintNumberList)
                            {
                                page.PrintNumbers3.Add(item);
                                TryAdjustPosVertCode2(item, rowIndex);
                            }

                            tempDecomPrintNumberList = DecomposePrintNumber2(lines[1], true);
                            foreach (PrintNumber item in tempDecomPrintNumberList)
                            {
                                page.PrintNumbers4.Add(item);
                                TryAdjustPosVertCode2(item, rowIndex);
                            }
                        }
                        else
                        {
                            lines = CreateTwoLinePrintNumber2(rowIndex, colIndex, codeString);
                            page.PrintNumbers3.Add(lines[0]);
                            page.PrintNumbers4.Add(lines[1]);
                            TryAdjustPosVertCode2(lines[0], rowIndex);
                            TryAdjustPosVertCode2(lines[1], rowIndex);
                        }
                    }
                }
                else if (_settings.PrintType == PrintType.BarCode)      // 如果打印条型码
                {
                    // The first-code text under the barcode is optional; when it is off, no
                    // PrintNumbers1 or PrintNumbers2 items are produced, but the barcode below is
                    // still built.
                    if (_settings.PrintCodeNumber)   // 如果需要打印条形码下面的数字
                    {
                        codeString = _dsCode.Tables["FirstCode"].Rows[printIndex][codeFieldName].ToString();    // 首码数据
                        if (_settings.PrintCodeMode == PrintCodeMode.OneLine)    // 创建1行打印数字
                        {
                            if (_settings.HasSeparatChar && _settings.GroupColors1.Length > 0)
                            {
                                printNumber = CreateOneLinePrintNumber(rowIndex, colIndex, codeString);
                                tempDecomPrintNumberList = DecomposePrintNumber1(printNumber, false);
                                foreach (PrintNumber item in tempDecomPrintNumberList)
                                {
                                    page.PrintNumbers1.Add(item);
                                    TryAdjustPosVertCode1(item, rowIndex);
                                }
                            }
                            else
                            {
                                printNumber = CreateOneLinePrintNumber(rowIndex, colIndex, codeString);
                                page.PrintNumbers1.Add(printNumber);
                                TryAdjustPosVertCode1(printNumber, rowIndex);
                            }
                        }
                        else    // 创建2行打印数字
                        {
                            if (_settings.HasSeparatChar && _settings.GroupColors1.Length > 0)
                            {
                                lines = CreateTwoLinePrintNumber(rowIndex, colIndex, codeString);
                                tempDecomPrintNumberList = DecomposePrintNumber1(lines[0], false);
                                foreach (PrintNumber item in tempDecomPrintNumberList)
                                {
                                    page.PrintNumbers1.Add(item);
                                    TryAdjustPosVertCode1(item, rowIndex);
                                }


                                tempDecomPrintNumberList = DecomposePrintNumber1(lines[1], true);
                                foreach (PrintNumber item in tempDecomPrintNumberList)
                                {
                                    page.PrintNumbers2.Add(item);
                                    TryAdjustPosVertCode1(item, rowIndex);
                                }

                            }
                            else
                            {
                                lines = CreateTwoLinePrintNumber(rowIndex, colIndex, codeString);
                                page.PrintNumbers1.Add(lines[0]);
                                page.PrintNumbers2.Add(lines[1]);
                                TryAdjustPosVertCode1(lines[0], rowIndex);
                                TryAdjustPosVertCode1(lines[1], rowIndex);
                            }
                        }
                    }
                    // LoadData fills SecondCode for BarCode only when PrintCodeNumber2 is set,
                    // which matches this check.
                    if (_settings.PrintCodeNumber2)  // 如果需要打印安全区数字
                    {
                        codeString = _dsCode.Tables["SecondCode"].Rows[printIndex][codeFieldName].ToString();     // 第二编码数据
                        if (_settings.PrintCodeMode2 == PrintCodeMode.OneLine)    // 创建1行打印数字
                        {
                            if (_settings.HasSeparatChar2 && _settings.GroupColors2.Length > 0)
                            {
                                printNumber = CreateOneLinePrintNumber2(rowIndex, colIndex, codeString);
                                tempDecomPrintNumberList = DecomposePrintNumber2(printNumber, false);
                                foreach (PrintNumber item in tempDecomPrintNumberList)
                                {
                                    page.PrintNumbers3.Add(item);
                                    TryAdjustPosVertCode2(item, rowIndex);
                                }
                            }
                            else
                            {
                                printNumber = CreateOneLinePrintNumber2(rowIndex, colIndex, codeString);
                                page.PrintNumbers3.Add(printNumber);
                                TryAdjustPosVertCode2(printNumber, rowIndex);
                            }
                        }
                        else    // 创建2行打印数字
                        {
                            if (_settings.HasSeparatChar2 && _settings.GroupColors2.Length > 0)
                            {
                                lines = CreateTwoLinePrintNumber2(rowIndex, colIndex, codeString);
                                tempDecomPrintNumberList = DecomposePrintNumber2(lines[0], false);
                                foreach (PrintNumber item in tempDecomPrintNumberList)
                                {
                                    page.PrintNumbers3.Add(item);
                                    TryAdjustPosVertCode2(item, rowIndex);
                                }

                                tempDecomPrintNumberList = DecomposePrintNumber2(lines[1], true);
                                foreach (PrintNumber item in tempDecomPrintNumberList)
                                {
                                    page.PrintNumbers4.Add(item);
                                    TryAdjustPosVertCode2(item, rowIndex);
                                }
                            }
                            else
                            {
                                lines = CreateTwoLinePrintNumber2(rowIndex, colIndex, codeString);
                                page.PrintNumbers3.Add(lines[0]);
                                page.PrintNumbers4.Add(lines[1]);
                                TryAdjustPosVertCode2(lines[0], rowIndex);
                                TryAdjustPosVertCode2(lines[1], rowIndex);
                            }
                        }
                    }

                    // 创建一个条型码数据
                    codeString = _dsCode.Tables["FirstCode"].Rows[printIndex][codeFieldName].ToString();    // 首码数据
                    // The barcode always encodes the first code's string and uses its own vertical
                    // adjustment settings.
                    printBarCode = CreatePrintBarCode(rowIndex, colIndex, codeString);
                    page.PrintBarCodes.Add(printBarCode);
                    TryAdjustPosVert(printBarCode, rowIndex);
                }
            }   // for

            return page;
        }
        // 创建1行的打印数字
        private PrintNumber CreateOneLinePrintNumber(int rowIndex, int colIndex,
            string numberString)
        {
            // Produces one text item at the cell's padded origin, using the set-1 font, colour and
            // angle.
            PrintNumber num = new PrintNumber();

            // Outside barcode mode the code is cut to CodeLenth; under a barcode the text keeps
            // its full length.
            if (_settings.PrintType != PrintType.BarCode)
            {
                // 编号长度截取
                if (numberString.Length > _settings.CodeLenth)
                    numberString = numberString.Substring(0, _settings.CodeLenth);
            }

            // 是否有分隔符
            if (!_settings.HasSeparatChar)
                num.NumberString = numberString;
            else
                num.NumberString = GetSeperateString(numberString, _settings.SeparatLength);

            // 字体
            num.PrintFont = _settings.PrintFont;

            // 笔刷
            if (_brush == null)
                _brush = new SolidBrush(_settings.FontColor);
            // One brush is shared by every first-code item.
            num.PrintBrush = _brush;

            // 打印位置
            float x, y;
            // Cell origin plus padding. MarginLeft 5, ColWidth 50 and PadLeft 2 put column 2 at 5
            // + 2 × 50 + 2 = 107.
            x = _settings.MarginLeft + colIndex * _settings.ColWidth +
                _settings.PadLeft;
            // Same scheme vertically: MarginTop plus rowIndex row heights plus PadTop.
            y = _settings.MarginTop + rowIndex * _settings.RowHeight +
                _settings.PadTop;
            num.PosPoint = new PointF(x, y);

            // 打印角度 
            num.PrintAngle = _settings.PrintAngle;

            return num;
        }
        // 创建2行的打印数字，返回两行作为一个数组的两项
        private PrintNumber[] CreateTwoLinePrintNumber(int rowIndex, int colIndex,
            string numberString)
        {
            // Produces the two lines of one code as a two-element array: index 0 is the upper line
            // and index 1 the lower one.
            PrintNumber[] lines = new PrintNumber[2];

            lines[0] = new PrintNumber();
            lines[1] = new PrintNumber();

            if (_settings.PrintType != PrintType.BarCode)
            {
                // 编号长度
                if (numberString.Length > _settings.CodeLenth)
                    numberString = numberString.Substring(0, _settings.CodeLenth);
            }

            // 是否有分隔符
            if (!_settings.HasSeparatChar)
            {
                // Splits at WrapLineLength. With length 4, "12345678" becomes "1234" and "5678".
                // The string must have at least WrapLineLength characters, or Substring throws
                // ArgumentOutOfRangeException.
                lines[0].NumberString = numberString.Substring(0, _settings.WrapLineLength);
                lines[1].NumberString = numberString.Substring(_settings.WrapLineLength, numberString.Length - _settings.WrapLineLength);
            }
            else
            {
                // Each line is grouped on its own, so grouping restarts at the wrap rather than
                // running across it.
                lines[0].NumberString = GetSeperateString(numberString.Substring(0, _settings.WrapLineLength),
                _settings.SeparatLength);
                lines[1].NumberString = GetSeperateString
                    (numberString.Substring(_settings.WrapLineLength, numberString.Length
                    - _settings.WrapLineLength), _settings.SeparatLength);
            }

            // 字体
            lines[0].PrintFont = _settings.PrintFont;
            lines[1].PrintFont = _settings.PrintFont;

            // 笔刷
            if (_brush == null)
                _brush = new SolidBrush(_settings.FontColor);
            lines[0].PrintBrush = _brush;
            lines[1].PrintBrush = _brush;

            // 打印位置
            float x1, x2, y1, y2;
            x1 = _settings.MarginLeft + colIndex * _settings.ColWidth +
                _settings.PadLeft;
            // Only TwoLine mode indents the second line by Line1HorzIndent; any other multi-line
            // mode keeps both lines at the same x.
            x2 = x1;

            // 是否为两行都交错
            if (_settings.PrintCodeMode == PrintCodeMode.TwoLine)
                x2 += _settings.Line1HorzIndent;
            y1 = _settings.MarginTop + rowIndex * _settings.RowHeight +
                _settings.PadTop;
            // The second line sits InnerRowHeight below the first, inside the same cell.
            y2 = y1 + _settings.InnerRowHeight;
            lines[0].PosPoint = new PointF(x1, y1);
            lines[1].PosPoint = new PointF(x2, y2);

            // 打印角度 
            lines[0].PrintAngle = _settings.PrintAngle;
            lines[1].PrintAngle = _settings.PrintAngle;

            return lines;
        }

        // 创建1行的打印数字2
        private PrintNumber CreateOneLinePrintNumber2(int rowIndex, int colIndex,
            string numberString)
        {
            // Unlike the first-code builder, this cuts the code to CodeLenth2 in every print type.
            PrintNumber num = new PrintNumber();

            // 编号长度
            if (numberString.Length > _settings.CodeLenth2)
                numberString = numberString.Substring(0, _settings.CodeLenth2);

            // 是否有分隔符
            if (!_settings.HasSeparatChar2)
                num.NumberString = numberString;
            else
                num.NumberString = GetSeperateString(numberString, _settings.SeparatLength2);

            // 字体
            num.PrintFont = _settings.PrintFont2;

            // 笔刷
            if (_brush2 == null)
                _brush2 = new SolidBrush(_settings.FontColor2);
            num.PrintBrush = _brush2;

            // 打印位置
            float x, y;
            // PadLeft2 and PadTop2 give the second code its own offset inside the same cell grid.
            x = _settings.MarginLeft + colIndex * _settings.ColWidth +
                _settings.PadLeft2;
            y = _settings.MarginTop + rowIndex * _settings.RowHeight +
                _settings.PadTop2;
            num.PosPoint = new PointF(x, y);

            // 打印角度 
            num.PrintAngle = _settings.PrintAngle2;

            return num;
        }
        // 创建2行的打印数字，返回两行作为一个数组的两项2
        private PrintNumber[] CreateTwoLinePrintNumber2(int rowIndex, int colIndex,
            string numberString)
        {
            // Same two-line layout as the first-code version, using the set-2 lengths, font,
            // colour, indent and inner row height.
            PrintNumber[] lines = new PrintNumber[2];

            lines[0] = new PrintNumber();
            lines[1] = new PrintNumber();

            // 编号长度
            if (numberString.Length > _settings.CodeLenth2)
                numberString = numberString.Substring(0, _settings.CodeLenth2);

            // 是否有分隔符
            if (!_settings.HasSeparatChar2)
            {
                // Splits at WrapLineLength2; the code must be at least that long.
                lines[0].NumberString = numberString.Substring(0, _settings.WrapLineLength2);
                lines[1].NumberString = numberString.Substring(_settings.WrapLineLength2, numberString.Length - _settings.WrapLineLength2);
            }
            else
            {
                lines[0].NumberString = GetSeperateString(numberString.Substring(0, _settings.WrapLineLength2),
                _settings.SeparatLength2);
                lines[1].NumberString = GetSeperateString
                    (numberString.Substring(_settings.WrapLineLength2, numberString.Length
                    - _settings.WrapLineLength2), _settings.SeparatLength2);
            }

            // 字体
            lines[0].PrintFont = _settings.PrintFont2;
            lines[1].PrintFont = _settings.PrintFont2;

            // 笔刷
            if (_brush2 == null)
                _brush2 = new SolidBrush(_settings.FontColor2);
            lines[0].PrintBrush = _brush2;
            lines[1].PrintBrush = _brush2;

            // 打印位置
            float x1, x2, y1, y2;
            x1 = _settings.MarginLeft + colIndex * _settings.ColWidth +
                _settings.PadLeft2;
            x2 = x1;

            // 是否为两行都交错
            if (_settings.PrintCodeMode2 == PrintCodeMode.TwoLine)
                x2 += _settings.Line2HorzIndent;
            y1 = _settings.MarginTop + rowIndex * _settings.RowHeight +
                _settings.PadTop2;
            // The second line sits InnerRowHeight2 below the first.
            y2 = y1 + _settings.InnerRowHeight2;
            lines[0].PosPoint = new PointF(x1, y1);
            lines[1].PosPoint = new PointF(x2, y2);

            // 打印角度 
            lines[0].PrintAngle = _settings.PrintAngle2;
            lines[1].PrintAngle = _settings.PrintAngle2;

            return lines;
        }

        // 创建条形码打印数据
        private PrintBarCode CreatePrintBarCode(int rowIndex, int colIndex,
            string numberString)
        {
            // CodeType 0 selects Code 39; any other value selects Code 128.
            if (_settings.CodeType == 0)
                return CreateCode39PrintBarCode(rowIndex, colIndex, numberString);
            else
                return CreateCode128PrintBarCode(rowIndex, colIndex, numberString);
        }
        // Code39码
        private PrintBarCode CreateCode39PrintBarCode(int rowIndex, int colIndex,
            string numberString)
        {
            // The code is cut to CodeLenth and upper-cased before encoding. Height comes from
            // BarHeight and the angle from PrintAngle2.
            PrintBarCode barcode = new PrintBarCode();

            // 编号长度
            if (numberString.Length > _settings.CodeLenth)
                numberString = numberString.Substring(0, _settings.CodeLenth);

            // 大写
            numberString = numberString.ToUpper();

            // 条型码高度
            barcode.BarHeight = _settings.BarHeight;

            // 旋转角度
            barcode.PrintAngle = _settings.PrintAngle2;

            // 打印位置
            float x, y;
            x = _settings.MarginLeft + colIndex * _settings.ColWidth +
                _settings.BPadLeft;
            y = _settings.MarginTop + rowIndex * _settings.RowHeight +
                _settings.BPadTop;
            // The barcode origin uses BPadLeft and BPadTop inside the cell.
            barcode.PosPoint = new PointF(x, y);

            #region 计算条型码宽度参数
            // Xs是每一横的起始位置，Ws是每一横的宽度
            if (_settings.PrintStartEndCode)
            {
                // Each character's pattern is taken as nine digits, like the start and stop
                // pattern below. The five at even positions j = 0, 2, 4, 6, 8 are bars and are
                // stored; spaces only advance x. So N characters need 5N slots, plus 10 for the
                // start and stop characters.
                barcode.Xs = new float[numberString.Length * 5 + 10];
                barcode.Ws = new float[numberString.Length * 5 + 10];
            }
            else
            {
                barcode.Xs = new float[numberString.Length * 5];
                barcode.Ws = new float[numberString.Length * 5];
            }

            string code, codeBinaryChar;    // Code39码，码的二进制
            // ws is the running x position, starting at the barcode origin, so Xs receives
            // absolute positions.
            float ws = x;               // 定义当前的位置
            float w;                    // 二进制字符中一个数值表示的宽度
            int index = 0;              // 记录是哪一个横编码

            if (_settings.PrintStartEndCode)
            {
                codeBinaryChar = "010010100";   // 起始符的Code39编码
                for (int j = 0; j < codeBinaryChar.Length; j++)
                {
                    // 是0
                    if (codeBinaryChar[j] == '0')
                        w = _settings.NBarWidth;
                    else
                        w = _settings.WBarWidth;

                    // (j + 1) being odd means j is even, so the first, third, fifth, seventh and
                    // ninth elements are recorded as bars.
                    if ((j + 1) % 2 != 0)
                    {
                        barcode.Xs[index] = ws;
                        barcode.Ws[index] = w;
                        index++;
                    }

                    ws += w;    // 增加当前位置
                }
                // SPWidth is the gap after each character, start and stop included.
                ws += _settings.SPWidth;    // 单个字符间距
            }

            for (int i = 0; i < numberString.Length; i++)
            {
                code = numberString.Substring(i, 1);

                // 将Code39字符用二进制表示
                codeBinaryChar = Code39CharCodeBinary.GetCharCodeBinary(code);

                // A '0' is narrow (NBarWidth) and anything else is wide (WBarWidth). With 0.2 and
                // 0.5, a pattern starting 0, 1 puts a 0.2-wide bar at ws and places the next bar
                // 0.7 further on.
                for (int j = 0; j < codeBinaryChar.Length; j++)
                {
                    // 从左到右，是0或者1
                    if (codeBinaryChar[j] == '0')
                        w = _settings.NBarWidth;
                    else
                        w = _settings.WBarWidth;

                    // 只记录奇数位（条），偶数位为空白
                    if ((j + 1) % 2 != 0)
                    {
                        barcode.Xs[index] = ws;
                        barcode.Ws[index] = w;
                        index++;
                    }

                    ws += w;    // 增加当前位置
                }
                ws += _settings.SPWidth;    // 单个字符间距
            }

            if (_settings.PrintStartEndCode)
            {
                // The stop character uses the same pattern as the start.
                codeBinaryChar = "010010100";   // 终止符的Code39编码
                for (int j = 0; j < codeBinaryChar.Length; j++)
                {
                    // 是0
                    if (codeBinaryChar[j] == '0')
                        w = _settings.NBarWidth;
                    else
                        w = _settings.WBarWidth;

                    if ((j + 1) % 2 != 0)
                    {
                        barcode.Xs[index] = ws;
                        barcode.Ws[index] = w;
                        index++;
                    }

                    ws += w;    // 增加当前位置
                }
                ws += _settings.SPWidth;    // 单个字符间距
            }
            #endregion

            return barcode;
        }
        // Code128码
        private PrintBarCode CreateCode128PrintBarCode(int rowIndex, int colIndex,
            string numberString)
        {
            // Height comes from ThinBarHeight and the angle from PrintAngle2, and the origin uses
            // the same BPadLeft and BPadTop as Code 39.
            PrintBarCode barcode = new PrintBarCode();

            // 条型码高度
            barcode.BarHeight = _settings.ThinBarHeight;

            // 旋转角度
            barcode.PrintAngle = _settings.PrintAngle2;

            // 打印位置
            float x, y;
            x = _settings.MarginLeft + colIndex * _settings.ColWidth +
                _settings.BPadLeft;
            y = _settings.MarginTop + rowIndex * _settings.RowHeight +
                _settings.BPadTop;
            barcode.PosPoint = new PointF(x, y);

            #region 计算条形码相关的参数
            // Holds module widths as digits, six per symbol, alternating bar and space and
            // starting with a bar.
            string code128Codes = "";
            // CharSet is cast directly to the enum. A value outside the four cases leaves the
            // string empty, so only the stop pattern is encoded, which gives 4 bars.
            Code128Charset charset = (Code128Charset)_settings.CharSet;
            switch (charset)
            {
                case Code128Charset.Code128CharsetA:
                    {
                        // 开始符
                        code128Codes = "211412";

                        // 数据 
                        for (int i = 0; i < numberString.Length; i++)
                        {
                            code128Codes += Code128Impl.GetCodeStringA(numberString[i]);
                        }

                        // 校验字符
                        code128Codes += Code128Impl.GetCheckCharEncoding(numberString, charset);
                        break;
                    }
                case Code128Charset.Code128CharsetB:
                    {
                        // 开始符
                        code128Codes = "211214";

                        // 数据 
                        for (int i = 0; i < numberString.Length; i++)
                        {
                            code128Codes += Code128Impl.GetCodeStringB(numberString[i]);
                        }

                        // 校验字符
                        code128Codes += Code128Impl.GetCheckCharEncoding(numberString, charset);
                        break;
                    }
                case Code128Charset.Code128CharsetC:
                    {
                        // 开始符
                        code128Codes = "211232";

                        // 数据 
                        for (int i = 0; i < numberString.Length / 2; i++)
                        {
                            // Set C packs two digits into each symbol, and the loop takes Length /
                            // 2 pairs. For "12345" only "12" and "34" are encoded, and the
                            // trailing 5 gets no symbol.
                            code128Codes += Code128Impl.GetCodeStringC(numberString.Substring(i * 2, 2));
                        }

                        // 校验字符
                        code128Codes += Code128Impl.GetCheckCharEncoding(numberString, charset);
                        break;
                    }
                case Code128Charset.Code128CharsetAuto:
                    {
                        // Auto mode lets Code128Impl parse the string into items, add the check
                        // character and produce the whole digit string, start symbol included.
                        Code128ParseItemInfo parsedItems = Code128Impl.ParseCodingString(numberString);
                        Code128Impl.CalculateCode128CheckChar(parsedItems);
                        code128Codes = Code128Impl.GetCode128CodesString(parsedItems);
                        break;
                    }
            }
            // The stop pattern has seven digits, which give four bars.
            code128Codes += "2331112";

            // 条数
            int barCount = (code128Codes.Length - 7) / 6 * 3 + 4;
            // Data symbols give three bars per six digits and the stop gives four. For example,
            // set B with three characters has start 6 + 3 × 6 + check 6 + stop 7 = 37 digits, so
            // (37 - 7) / 6 × 3 + 4 = 19 bars. This count holds when every symbol string is six
            // digits.
            barcode.Xs = new float[barCount];
            barcode.Ws = new float[barCount];

            // Digits 1 to 4 scale ThinBarWidth; any other character counts as one module.
            float baseWidth = _settings.ThinBarWidth;
            float ws = x;
            float w;
            int index = 0;
            int iLength = code128Codes.Length;
            for (int i = 0; i < iLength; i++)
            {
                if (code128Codes[i] == '1')
                    w = baseWidth;
                else if (code128Codes[i] == '2')
                    w = baseWidth * 2;
                else if (code128Codes[i] == '3')
                    w = baseWidth * 3;
                else if (code128Codes[i] == '4')
                    w = baseWidth * 4;
                else
                    w = baseWidth;

                // Even positions are bars because each six-digit symbol starts at an even offset
                // and begins with a bar; odd positions are spaces and only move ws.
                if (i % 2 == 0)
                {
                    barcode.Xs[index] = ws;
                    barcode.Ws[index] = w;
                    index++;
                }

                ws += w;
            }
            #endregion

            return barcode;
        }

        // 求得分隔后的字符串
        private string GetSeperateString(string sourceString, int seperatLength)
        {
            // A non-positive length would never shorten the string in the loop below, so it is
            // rejected.
            if (seperatLength <= 0)
                throw new ApplicationException("分隔字数必须大于0。");

            // Adds a leading space before every group and strips the first one at the end.
            // "123456789" with length 4 builds " 1234 5678 9" and returns "1234 5678 9"; an empty
            // source returns an empty string.
            string result = "";

            while (sourceString.Length >= seperatLength)
            {
                result += " " + sourceString.Substring(0, seperatLength);
                sourceString = sourceString.Substring(seperatLength, sourceString.Length - seperatLength);
            }

            if (sourceString.Length > 0)
                result += " " + sourceString;

            // The strip is skipped when nothing was added.
            if (result.Length > 0)
                result = result.Substring(1, result.Length - 1);

            return result;
        }

        // 尝试调整位置(纵向)
        private void TryAdjustPosVertCode1(PrintNumber printNumber,int rowIndex)
        {
            // A zero offset disables the shift. FromLine must lie in 1..RowCount, and the
            // one-based FromLine and ToLine select zero-based rows FromLine - 1 to ToLine - 1, so
            // 2 and 3 shift rows 1 and 2. ToLine is not checked against RowCount, and a ToLine
            // below FromLine selects no row.
            if (_settings.AdjustPosVert != 0)
            {
                if(_settings.AdjustPosFromLine>=1 && 
                    _settings.AdjustPosFromLine<=_settings.RowCount)
                {
                    if (rowIndex >= _settings.AdjustPosFromLine - 1 &&
                        rowIndex <= _settings.AdjustPosToLine - 1)
                        printNumber.PosPoint.Y += _settings.AdjustPosVert;
                }
            }
        }
        // 尝试调整位置2(纵向)
        private void TryAdjustPosVertCode2(PrintNumber printNumber, int rowIndex)
        {
            // Same rule with AdjustPosVert2 and its line range, applied to second-code text.
            if (_settings.AdjustPosVert2 != 0)
            {
                if (_settings.AdjustPosFromLine2 >= 1 &&
                    _settings.AdjustPosFromLine2 <= _settings.RowCount)
                {
                    if (rowIndex >= _settings.AdjustPosFromLine2 - 1 &&
                        rowIndex <= _settings.AdjustPosToLine2 - 1)
                        printNumber.PosPoint.Y += _settings.AdjustPosVert2;
                }
            }
        }
        // 尝试调整条形码位置(纵向)
        private void TryAdjustPosVert(PrintBarCode printBarCode, int rowIndex)
        {
            // Same rule with the BAdjust settings, applied to barcodes.
            if (_settings.BAdjustPosVert != 0)
            {
                if (_settings.BAdjustPosFromLine >= 1 &&
                    _settings.BAdjustPosFromLine <= _settings.RowCount)
                {
                    if (rowIndex >= _settings.BAdjustPosFromLine - 1 &&
                        rowIndex <= _settings.BAdjustPosToLine - 1)
                        printBarCode.PosPoint.Y += _settings.BAdjustPosVert;
                }
            }
        }

        // 准备打印时得到颜色组
        private void PrepareDecomposePrintNumberVars1()
        {
            // 颜色笔刷
            groupColorBrushes1 = new List<Brush>();
            // GroupColors1 is a ';'-separated list of HTML colour strings, each turned into one
            // brush in list order.
            string[] colors = _settings.GroupColors1.Split(';');
            foreach (string color in colors)
            {
                groupColorBrushes1.Add(new SolidBrush(ColorTranslator.FromHtml(color)));
            }

            // 第二行首颜色索引
            secondLineColorIndex1 = _settings.WrapLineLength / _settings.SeparatLength;
            if (_settings.WrapLineLength % _settings.SeparatLength != 0)
                secondLineColorIndex1++;

            // 计算字宽
            using (System.Windows.Forms.Panel panel = new System.Windows.Forms.Panel())
            using (Graphics g = Graphics.FromHwnd(panel.Handle))
            {
                g.PageUnit = GraphicsUnit.Millimeter;
                string sampleSeperateString = "";
                sampleSeperateString = sampleSeperateString.PadLeft(_settings.SeparatLength, '8');
                groupNumberWidth1 = MillimeterText.MeasureString(g, sampleSeperateString, _settings.PrintFont).Width;
            }
            // No extra gap is added between groups.
            blankCharWidth1 = 0;
        }
        // 准备打印时得到颜色组2
        private void PrepareDecomposePrintNumberVars2()
        {
            // 颜色笔刷
            groupColorBrushes2 = new List<Brush>();
            // Same preparation for the second code, from GroupColors2.
            string[] colors = _settings.GroupColors2.Split(';');
            foreach (string color in colors)
            {
                groupColorBrushes2.Add(new SolidBrush(ColorTranslator.FromHtml(color)));
            }

            // 第二行首颜色索引
            secondLineColorIndex2 = _settings.WrapLineLength2 / _settings.SeparatLength2;
            if (_settings.WrapLineLength2 % _settings.SeparatLength2 != 0)
                secondLineColorIndex2++;

            // 计算字宽
            using (System.Windows.Forms.Panel panel = new System.Windows.Forms.Panel())
            using (Graphics g = Graphics.FromHwnd(panel.Handle))
            {
                // Measured with PrintFont2, so second-code groups get their own step.
                g.PageUnit = GraphicsUnit.Millimeter;
                string sampleSeperateString = "";
                sampleSeperateString = sampleSeperateString.PadLeft(_settings.SeparatLength2, '8');
                groupNumberWidth2 = MillimeterText.MeasureString(g, sampleSeperateString, _settings.PrintFont2).Width;
            }
            blankCharWidth2 = 0;
        }

        // 分解打印数字
        private List<PrintNumber> DecomposePrintNumber1(PrintNumber printNumber,bool secondLine)
        {
            // Splits on the spaces inserted by GetSeperateString. Group i is placed i ×
            // (groupNumberWidth1 + blankCharWidth1) to the right of the line's x and keeps its y,
            // angle and font.
            List<PrintNumber> printNumbers = new List<PrintNumber>();
            string numberString = printNumber.NumberString;
            string[] strs = numberString.Split(' ');
            for (int i = 0; i < strs.Length; i++)
            {
                string str = strs[i];

                PrintNumber decomPrintNumber = new PrintNumber();
                decomPrintNumber.PosPoint = printNumber.PosPoint;
                decomPrintNumber.PosPoint.X = printNumber.PosPoint.X + i * 
                    (groupNumberWidth1 + blankCharWidth1);

                decomPrintNumber.PrintAngle=printNumber.PrintAngle;
                decomPrintNumber.PrintFont=printNumber.PrintFont;

                // First-line groups take colours 0, 1, 2 and so on; second-line groups start at
                // secondLineColorIndex1. GroupColors1 must list enough colours for both lines
                // together, or the List indexer throws ArgumentOutOfRangeException.
                if (!secondLine)
                    decomPrintNumber.PrintBrush = groupColorBrushes1[i];
                else
                    decomPrintNumber.PrintBrush = groupColorBrushes1[secondLineColorIndex1 + i];

                decomPrintNumber.NumberString = str;
                printNumbers.Add(decomPrintNumber);
            }
            return printNumbers;
        }
        // 分解打印数字2
        private List<PrintNumber> DecomposePrintNumber2(PrintNumber printNumber, bool secondLine)
        {
            // Same splitting for the second code, stepping by groupNumberWidth2 and colouring from
            // groupColorBrushes2.
            List<PrintNumber> printNumbers = new List<PrintNumber>();
            string numberString = printNumber.NumberString;
            string[] strs = numberString.Split(' ');
            for (int i = 0; i < strs.Length; i++)
            {
                string str = strs[i];

                PrintNumber decomPrintNumber = new PrintNumber();
                decomPrintNumber.PosPoint = printNumber.PosPoint;
                decomPrintNumber.PosPoint.X = printNumber.PosPoint.X + i *
                    (groupNumberWidth2 + blankCharWidth2);

                decomPrintNumber.PrintAngle = printNumber.PrintAngle;
                decomPrintNumber.PrintFont = printNumber.PrintFont;

                // Second-line groups continue from secondLineColorIndex2, so GroupColors2 must
                // cover both lines' groups.
                if (!secondLine)
                    decomPrintNumber.PrintBrush = groupColorBrushes2[i];
                else
                    decomPrintNumber.PrintBrush = groupColorBrushes2[secondLineColorIndex2 + i];

                decomPrintNumber.NumberString = str;
                printNumbers.Add(decomPrintNumber);
            }
            return printNumbers;
        }

        #endregion
    }
}
