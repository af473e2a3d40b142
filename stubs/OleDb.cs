// Stand-in for the Jet OLE DB provider (Provider=Microsoft.Jet.OleDb.4.0), which exists only on
// Windows; Mono's own System.Data.OleDb classes throw NotImplementedException. These types carry
// System.Data's names, so FormMain compiles against them (warning CS0436), and they hand the work
// on to Mono.Data.Sqlite: here Link.mdb is an SQLite database file. Only what FormMain calls.
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Date
    }

    public class OleDbConnection
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            // The Data Source is built with a Windows backslash; a missing file fails to open, as
            // it does under Jet, instead of a new empty database appearing.
            string sPath = Regex.Match(connectionString, "Data Source=([^;]*)").Groups[1].Value.Replace('\\', '/');
            Sqlite = new SqliteConnection("Data Source=" + sPath + ";FailIfMissing=True");
        }

        public void Open()
        {
            Sqlite.Open();
        }

        public void Close()
        {
            Sqlite.Close();
        }
    }

    public class OleDbCommand
    {
        internal readonly SqliteCommand Sqlite;

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            // Jet's #...# date literals become SQLite date text in the form in which DateTime
            // parameters are stored, so that comparisons with stored dates hold.
            string sSql = Regex.Replace(commandText, "#([^#]+)#", m => "'" + DateTime.Parse(m.Groups[1].Value, CultureInfo.CurrentCulture).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'");
            Sqlite = new SqliteCommand(sSql, connection.Sqlite);
            Parameters = new OleDbParameterCollection(Sqlite.Parameters);
        }

        public OleDbParameterCollection Parameters { get; private set; }

        public object ExecuteScalar()
        {
            return Sqlite.ExecuteScalar();
        }
    }

    public class OleDbParameterCollection
    {
        private readonly SqliteParameterCollection parameters;

        internal OleDbParameterCollection(SqliteParameterCollection parameters)
        {
            this.parameters = parameters;
        }

        // OLE DB binds "?" marks by position and ignores names, so every parameter goes in
        // unnamed, which SQLite binds by position too.
        public SqliteParameter Add(string name, OleDbType type)
        {
            SqliteParameter myParam = new SqliteParameter(DbType.DateTime);
            parameters.Add(myParam);
            return myParam;
        }

        public SqliteParameter AddWithValue(string name, object value)
        {
            SqliteParameter myParam = new SqliteParameter();
            myParam.Value = value;
            parameters.Add(myParam);
            return myParam;
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbDataAdapter(string selectCommandText, OleDbConnection connection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, connection);
        }

        public OleDbCommand SelectCommand { get; private set; }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return new SqliteDataAdapter(SelectCommand.Sqlite).Fill(dataSet, srcTable);
        }
    }
}
