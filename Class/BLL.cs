using System;
using System.Data;
using System.Data.Common;
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using GaltaRel.Class.ViewModel;

namespace GaltaRel.Class
{
    /// <summary>
    /// Static gateway to the store database. Its queries send their T-SQL through DoSQL and read
    /// the returned rows by column position.
    /// </summary>
    public partial class BLL
    {
        /// <summary>
        /// Makes the connections DoSQL opens; SQL Server unless a run points it elsewhere.
        /// </summary>
        public static DbProviderFactory Provider = SqlClientFactory.Instance;
        public static string ConnectionString = "Data Source=localhost;Initial Catalog=GaltaRel;Integrated Security=True;TrustServerCertificate=True;Connect Timeout=5";

        /// <summary>
        /// Runs the given T-SQL, with the values as the parameters @p0, @p1 and so on, and returns
        /// its rows. On any error the message is shown and null is returned.
        /// </summary>
        public async static Task<DataTable> DoSQL(string Sql, params object[] Values)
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
                        for (int i = 0; i < Values.Length; i++)
                        {
                            DbParameter parameter = command.CreateParameter();
                            parameter.ParameterName = "@p" + i;
                            parameter.Value = Values[i] ?? DBNull.Value;
                            command.Parameters.Add(parameter);
                        }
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

        /// <summary>
        /// Returns the product whose NameEnSlug is the given one, with its first album image ('' when
        /// none) and the price of its active stock row (null when it has none); null when no product
        /// has that slug. On error it alerts and returns null.
        /// </summary>
        public async static Task<HomePageViewModel> GetProductByNameEnSlug(string NameEnSlug)
        {
            try
            {
                // Read by column position: 0 to 2 names and slug, 3 image, 4 price.
                var Mylistitem = await BLL.DoSQL(
                    " SELECT dbo.Tbl_ProductMain.NameFa,Tbl_ProductMain.NameEn,Tbl_ProductMain.NameEnSlug" +
                    " ,isnull( (  SELECT  Top(1)  dbo.Tbl_ProductMainAlbum.URLImage" +
                    " FROM dbo.Tbl_ProductMainAlbum" +
                    " WHERE Id_ProductMain=Tbl_ProductMain.Id) ,'') as ImageName" +
                    " ,(  SELECT  Top(1)  cast(dbo.tbl_ProductInventory.TotalPrice as numeric(16,0))" +
                    " FROM dbo.tbl_ProductInventory" +
                    " WHERE IdProduct=Tbl_ProductMain.Id AND isnull(dbo.tbl_ProductInventory.IsActive,1)=1) as TotalPrice" +
                    " FROM dbo.Tbl_ProductMain" +
                    " WHERE dbo.Tbl_ProductMain.NameEnSlug=@p0",
                    NameEnSlug);

                if (Mylistitem == null || Mylistitem.Rows.Count == 0)
                {
                    return null;
                }

                HomePageViewModel content = new HomePageViewModel();
                content.NameFa = Mylistitem.Rows[0][0].ToString();
                content.NameEn = Mylistitem.Rows[0][1].ToString();
                content.NameEnSlug = Mylistitem.Rows[0][2].ToString();
                content.ImageName = Mylistitem.Rows[0][3].ToString();
                if (Mylistitem.Rows[0][4] != DBNull.Value)
                {
                    content.TotalPrice = Convert.ToDecimal(Mylistitem.Rows[0][4].ToString());
                }
                return content;
            }
            catch (Exception ex)
            {
                await App.Alert(ex.Message);
                return null;
            }
        }
    }
}
