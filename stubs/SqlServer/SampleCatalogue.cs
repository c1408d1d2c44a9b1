// Part of the SQL Server stand-in: the small sample catalogue that a new database file gets, so
// that the app has slides and products to show.
using System;
using System.Linq;

namespace GaltaRel.SqlServer
{
    public static class SampleCatalogue
    {
        public static void Insert(SqlServerConnection connection)
        {
            void Rows(string table, string columns, params object[][] rows)
            {
                foreach (object[] row in rows)
                {
                    string values = string.Join(",", row.Select((value, i) => "$p" + i));
                    // The values go in as the SQLite parameters $p0, $p1 and so on; SQL Server
                    // itself does not take these names and uses names starting with @.
                    connection.Execute($"INSERT INTO dbo.{table} ({columns}) VALUES ({values})", row);
                }
            }

            Rows("Tbl_ProductCategories", "Id, IdCategoriesLvl1, IdCategoriesLvl2",
                new object[] { 1, 1, 10 },
                new object[] { 2, 1, 11 });
            Rows("Tbl_ProductMain", "Id, NameFa, NameEn, NameEnSlug, IdProductCategories",
                new object[] { 1, "شطرنج چوبی", "Wooden Chess", "wooden-chess", 1 },
                new object[] { 2, "شطرنج مغناطیسی", "Magnetic Chess", "magnetic-chess", 1 },
                new object[] { 3, "منچ", "Ludo", "ludo", 2 },
                new object[] { 4, "دومینو", "Domino", "domino", 2 },
                new object[] { 5, "تخته نرد", "Backgammon", "backgammon", 2 });
            Rows("Tbl_ProductMainAlbum", "Id_ProductMain, URLImage",
                new object[] { 1, "wooden-chess.jpg" },
                new object[] { 2, "magnetic-chess.jpg" },
                new object[] { 3, "ludo.jpg" },
                new object[] { 4, "domino.jpg" });
            Rows("tbl_ProductInventory", "Id, IdProduct, Inventory, TotalPrice, Rating, IsNewProduct, IsAuction, IsSpecial, IsActive",
                new object[] { 1, 1, 5, 1200000, 5, true, false, false, true },
                new object[] { 2, 2, 0, 950000, 10, false, true, false, null },
                new object[] { 3, 3, 3, 150000, null, false, false, true, true },
                new object[] { 4, 4, 2, 220000, 7, true, true, true, true },
                new object[] { 5, 5, 8, 480000, 10, false, false, false, false },
                new object[] { 6, 5, 4, 520000, null, false, false, false, true });
            Rows("tbl_ProductHomePage", "Id, IdProductHomePageType, IdProductInventory",
                new object[] { 1, 1, 1 },
                new object[] { 2, 2, 2 },
                new object[] { 3, 2, 3 },
                new object[] { 4, 3, 4 },
                new object[] { 5, 4, 1 },
                new object[] { 6, 5, 5 },
                new object[] { 7, 1, 3 },
                new object[] { 8, 5, 2 });
            Rows("tbl_SlideShow", "Id, Title, TitleBtnCick, AddressUrl, Image, IdTypeSlider, CreateDate, IsActive",
                new object[] { 1, "شطرنج", "خرید", "/wooden-chess", "slide-chess.jpg", 1, new DateTime(2020, 3, 1), true },
                new object[] { 2, "منچ", "خرید", "/ludo", "slide-ludo.jpg", 1, new DateTime(2020, 4, 1), null },
                new object[] { 3, "حراج قدیمی", "خرید", "/domino", "slide-old.jpg", 1, new DateTime(2019, 1, 1), false },
                new object[] { 4, "بنر کناری", "خرید", "/backgammon", "banner-side.jpg", 2, new DateTime(2020, 5, 1), true },
                new object[] { 5, "دومینو", "خرید", "/domino", "slide-domino.jpg", 1, null, true });
        }
    }
}
