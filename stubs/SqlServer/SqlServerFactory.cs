// Stand-in for SQL Server, which cannot be had here. Its connections run the store's T-SQL on
// SQLite: the database file is attached as the schema dbo, Top(n) is dropped, isnull( is read as
// ifnull(, and bit columns come back as bool, as SQL Server hands them. A new file gets the tables
// of Database.sql and a small sample catalogue.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;

namespace GaltaRel.SqlServer
{
    public class SqlServerFactory : DbProviderFactory
    {
        public static readonly SqlServerFactory Instance = new SqlServerFactory();

        public override DbConnection CreateConnection() => new SqlServerConnection();
    }

    /// <summary>
    /// A connection whose Data Source is the database file. The file is attached as dbo to an
    /// empty main database, so names with and without dbo. both find its tables.
    /// </summary>
    public class SqlServerConnection : SqliteConnection
    {
        private string file;

        public override string ConnectionString
        {
            get => base.ConnectionString;
            set
            {
                file = new SqliteConnectionStringBuilder(value).DataSource;
                base.ConnectionString = "Data Source=:memory:";
            }
        }

        public override void Open()
        {
            base.Open();
            bool created = !File.Exists(file);
            Execute("ATTACH DATABASE $p0 AS dbo", file);
            if (created)
            {
                using (Stream schema = typeof(SqlServerConnection).Assembly.GetManifestResourceStream("Database.sql"))
                using (StreamReader reader = new StreamReader(schema))
                {
                    Execute(reader.ReadToEnd());
                }
                SampleCatalogue.Insert(this);
            }
        }

        /// <summary>
        /// Runs a statement with its values as the parameters $p0, $p1 and so on.
        /// </summary>
        public void Execute(string sql, params object[] values)
        {
            using (SqliteCommand command = base.CreateCommand())
            {
                command.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("$p" + i, values[i] ?? DBNull.Value);
                }
                command.ExecuteNonQuery();
            }
        }

        protected override DbCommand CreateDbCommand() => new SqlServerCommand { Connection = this };
    }

    public class SqlServerCommand : SqliteCommand
    {
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            CommandText = Regex.Replace(CommandText, @"\bTop\s*\(\s*\d+\s*\)", "", RegexOptions.IgnoreCase);
            CommandText = Regex.Replace(CommandText, @"\bisnull\s*\(", "ifnull(", RegexOptions.IgnoreCase);
            DataTable table = new DataTable();
            using (SqliteDataReader reader = ExecuteReader(behavior))
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    table.Columns.Add(reader.GetName(i), typeof(object));
                }
                while (reader.Read())
                {
                    table.Rows.Add(Enumerable.Range(0, reader.FieldCount).Select(i =>
                        reader.GetValue(i) is long bit && string.Equals(reader.GetDataTypeName(i), "bit", StringComparison.OrdinalIgnoreCase) ? bit != 0 : reader.GetValue(i)).ToArray());
                }
            }
            return table.CreateDataReader();
        }

        protected override Task<DbDataReader> ExecuteDbDataReaderAsync(CommandBehavior behavior, CancellationToken cancellationToken) => Task.FromResult(ExecuteDbDataReader(behavior));
    }
}
