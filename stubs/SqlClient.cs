// Stand-in for SQL Server and its client, System.Data.SqlClient, which no machine here can have.
// A catalog is the SQLite file <catalog>.db beside the running program, made on first use from the
// script <catalog>.sql beside it. Every call is handed on to Microsoft.Data.Sqlite, once the T-SQL
// forms that SQLite does not take are written in its own: DELETE with no FROM, INSERT with no
// column list into a table with an auto-numbered key, and IDENTITY(1,1).
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection
    {
        private readonly string catalog;
        internal readonly SqliteConnection Sqlite;

        public SqlConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            // Only Initial Catalog is read, and it is taken as a file name beside the program.
            // SqlClient would instead connect to the server named in Data Source.
            catalog = Path.Combine(AppContext.BaseDirectory, (string)builder["Initial Catalog"]);
            Sqlite = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = catalog + ".db", Pooling = false }.ToString());
        }

        public ConnectionState State
        {
            get { return Sqlite.State; }
        }

        public void Open()
        {
            string script = File.Exists(catalog + ".db") ? null : File.ReadAllText(catalog + ".sql");
            Sqlite.Open();
            if (script != null)
                new SqlCommand(script, this).ExecuteNonQuery();
        }

        public void Close()
        {
            Sqlite.Close();
        }
    }

    public class SqlParameter
    {
        internal readonly string Name;
        internal readonly object Value;

        public SqlParameter(string parameterName, object value)
        {
            Name = parameterName;
            Value = value;
        }
    }

    public class SqlCommand
    {
        private readonly string text;
        private readonly SqlConnection connection;

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            text = cmdText;
            this.connection = connection;
        }

        /// <summary>
        /// A plain list stands in for SqlParameterCollection, so AddWithValue and the other
        /// collection members are not here.
        /// </summary>
        public List<SqlParameter> Parameters { get; } = new List<SqlParameter>();

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite())
                return command.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = ToSqlite())
                return command.ExecuteScalar();
        }

        public SqlDataReader ExecuteReader()
        {
            return new SqlDataReader(ToSqlite().ExecuteReader());
        }

        internal SqliteCommand ToSqlite()
        {
            string sql = Regex.Replace(text, @"\bint\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)(\s+PRIMARY\s+KEY)?", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"^\s*DELETE\s+(?!FROM\b)", "DELETE FROM ", RegexOptions.IgnoreCase);
            SqliteCommand command = connection.Sqlite.CreateCommand();
            Match insert = Regex.Match(sql, @"^\s*INSERT\s+INTO\s+(\[?(\w+)\]?)\s+VALUES\b", RegexOptions.IgnoreCase);
            if (insert.Success)
            {
                // The values fill the columns other than the auto-numbered key, in order.
                command.CommandText = "SELECT group_concat(name, ',' ORDER BY cid) FROM pragma_table_info(@table) WHERE pk = 0 OR type <> 'INTEGER' COLLATE NOCASE";
                command.Parameters.AddWithValue("@table", insert.Groups[2].Value);
                string columns = (string)command.ExecuteScalar();
                command.Parameters.Clear();
                sql = sql.Insert(insert.Groups[1].Index + insert.Groups[1].Length, " (" + columns + ")");
            }
            command.CommandText = sql;
            foreach (SqlParameter parameter in Parameters)
                command.Parameters.AddWithValue(parameter.Name, parameter.Value);
            return command;
        }
    }

    public class SqlDataReader : IDisposable
    {
        private readonly SqliteDataReader reader;

        internal SqlDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public object this[int i]
        {
            // Values come back as SQLite gives them, so integer columns read as long. With
            // SqlClient, an int column reads as int.
            get { return reader[i]; }
        }

        public bool Read()
        {
            return reader.Read();
        }

        public void Close()
        {
            reader.Close();
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }

    public class SqlDataAdapter
    {
        private readonly SqlCommand command;

        public SqlDataAdapter(SqlCommand selectCommand)
        {
            command = selectCommand;
        }

        public int Fill(DataSet dataSet)
        {
            DataTable table = new DataTable();
            using (SqliteCommand sqlite = command.ToSqlite())
            using (SqliteDataReader reader = sqlite.ExecuteReader())
                table.Load(reader);
            dataSet.Tables.Add(table);
            return table.Rows.Count;
        }
    }
}
