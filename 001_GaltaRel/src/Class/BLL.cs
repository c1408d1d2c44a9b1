using System;
using System.Data;
using System.Data.Common;
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;

namespace GaltaRel.Class
{
    /// <summary>
    /// Static gateway to the store database. The queries in the other part of this class send
    /// their T-SQL through DoSQL and read the returned rows by column position.
    /// </summary>
    public partial class BLL
    {
        /// <summary>
        /// Makes the connections DoSQL opens; SQL Server unless a run points it elsewhere.
        /// </summary>
        public static DbProviderFactory Provider = SqlClientFactory.Instance;
        public static string ConnectionString = "Data Source=localhost;Initial Catalog=GaltaRel;Integrated Security=True;TrustServerCertificate=True;Connect Timeout=5";

        /// <summary>
        /// Runs the given T-SQL and returns its rows. On any error the message is shown and null
        /// is returned.
        /// </summary>
        public async static Task<DataTable> DoSQL(string Sql)
        {
            try
            {
                using (DbConnection connection = Provider.CreateConnection())
                {
                    connection.ConnectionString = ConnectionString;
                    await connection.OpenAsync();
                    using (DbCommand command = connection.CreateCommand())
                    {
                        command.CommandText = Sql;
                        using (DbDataReader reader = await command.ExecuteReaderAsync())
                        {
                            DataTable table = new DataTable();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                table.Columns.Add(reader.GetName(i), typeof(object));
                            }
                            object[] values = new object[reader.FieldCount];
                            while (await reader.ReadAsync())
                            {
                                reader.GetValues(values);
                                table.Rows.Add(values);
                            }
                            return table;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await App.Alert(ex.Message);
                return null;
            }
        }
    }
}
