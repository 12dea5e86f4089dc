// 替身 (stand-in)：Mono 的 System.Data.OleDb 没有实现，Jet OLE DB 也只在 Windows 上有。
// 这里只有 PrintGenerator 调用的成员，把同样的 SQL 交给 Mono.Data.Sqlite，
// 在连接串的 Data Source 所指的 SQLite 码表文件上执行。只在非 Windows 上编入。
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal readonly SqliteConnection Connection;

        /// <summary>
        /// Only Data Source is read, and any Provider part of the string is ignored; the real
        /// OleDbConnection rejects a string that names no provider.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            Connection = new SqliteConnection(ToSqlite(connectionString));
        }

        //取出 Data Source，文件不存在时像 Jet 一样打开失败
        internal static string ToSqlite(string connectionString)
        {
            DbConnectionStringBuilder oleDb = new DbConnectionStringBuilder();
            oleDb.ConnectionString = connectionString;
            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
            sqlite.DataSource = (string)oleDb["Data Source"];
            sqlite.FailIfMissing = true;
            return sqlite.ToString();
        }

        public void Open()
        {
            Connection.Open();
        }

        public void Close()
        {
            Connection.Close();
        }
    }

    public class OleDbCommand
    {
        private readonly SqliteCommand _command;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            _command = new SqliteCommand(cmdText, connection.Connection);
            Parameters = new OleDbParameterCollection(_command);
        }

        public OleDbParameterCollection Parameters { get; private set; }

        public object ExecuteScalar()
        {
            return _command.ExecuteScalar();
        }
    }

    public class OleDbParameterCollection
    {
        private readonly SqliteCommand _command;

        internal OleDbParameterCollection(SqliteCommand command)
        {
            _command = command;
        }

        //OLE DB 的参数按位置对应 SQL 里的 ?，名字不起作用
        public void AddWithValue(string parameterName, object value)
        {
            SqliteParameter parameter = new SqliteParameter();
            parameter.Value = value;
            _command.Parameters.Add(parameter);
        }
    }

    public class OleDbDataAdapter
    {
        private readonly string _selectCommandText;
        private readonly string _connectionString;

        public OleDbDataAdapter(string selectCommandText, string connectionString)
        {
            _selectCommandText = selectCommandText;
            _connectionString = connectionString;
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            using (SqliteConnection connection = new SqliteConnection(OleDbConnection.ToSqlite(_connectionString)))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(_selectCommandText, connection))
            {
                return adapter.Fill(dataSet, srcTable);
            }
        }
    }
}
