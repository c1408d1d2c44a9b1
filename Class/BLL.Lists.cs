/*
 * Reads home-page products, slide-show entries and product-name matches by building SQL text,
 * awaiting BLL.DoSQL and copying each returned row into a view model by column position. Each
 * method follows the same path. A null result from DoSQL gives an empty list, and each row becomes
 * one object in query order. Any exception, including a conversion failure on a single row, is
 * shown through App.Alert and makes the method return null rather than a partial list.
 * Search_Handler calls GetListProductByNameFa as the user types, so callers must handle both an
 * empty list and null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using GaltaRel.Class.Enums;
using GaltaRel.Class.ViewModel;

namespace GaltaRel.Class
{
    public partial class BLL
    {
        /// <summary>
        /// Returns home-page products; IdType 1 keeps only rows with Inventory above zero, 2 also
        /// requires home-page type 2, and any other value keeps only the rows of that home-page
        /// type. Rows come newest home-page entry first. On any error the message is shown and null
        /// is returned instead of a list.
        /// </summary>
        public async static Task<List<HomePageViewModel>> GetListProductHomePageSelect(int IdType = 0)
        {
            try
            {
                List<HomePageViewModel> Contents = new List<HomePageViewModel>();
                HomePageViewModel content = null;

                // Only the last WHERE branch refers to @p0, although IdType is passed to DoSQL in
                // every case. The loop below reads columns by index 0 to 12, so reordering this
                // SELECT list shifts every field.
                var Mylistitem = await BLL.DoSQL(
                    " SELECT   dbo.tbl_ProductHomePage.IdProductHomePageType,dbo.tbl_ProductInventory.IdProduct AS IdProduct" +
                    " ,dbo.tbl_ProductInventory.Id AS IdProductInventory" +
                    " ,dbo.Tbl_ProductMain.NameFa,Tbl_ProductMain.NameEn,Tbl_ProductMain.NameEnSlug" +
                    " ,isnull( (  SELECT  Top(1)  dbo.Tbl_ProductMainAlbum.URLImage" +
                    " FROM dbo.Tbl_ProductMainAlbum" +
                    " WHERE Id_ProductMain=Tbl_ProductMain.Id) ,'') as ImageName" +
                    " , cast(Isnull(dbo.tbl_ProductInventory.Inventory,0) as numeric(16,0)) as Inventory" +
                    " ,cast(Isnull(dbo.tbl_ProductInventory.TotalPrice,0) as numeric(16,0))  as TotalPrice" +
                    " ,isnull(dbo.tbl_ProductInventory.Rating,0) as  Rating" +
                    " ,dbo.tbl_ProductInventory.IsNewProduct " +
                    " ,dbo.tbl_ProductInventory.IsAuction " +
                    " ,dbo.tbl_ProductInventory.IsSpecial" +
                    " FROM dbo.tbl_ProductHomePage INNER JOIN" +
                    " dbo.tbl_ProductInventory ON dbo.tbl_ProductHomePage.IdProductInventory =dbo.tbl_ProductInventory.Id AND isnull(dbo.tbl_ProductInventory.IsActive,1)=1 INNER JOIN" +
                    " dbo.Tbl_ProductMain ON dbo.tbl_ProductInventory.IdProduct = dbo.Tbl_ProductMain.Id" +

                    (IdType == (int)eTypeHomePage.Type1 ? " WHERE  (tbl_ProductInventory.Inventory>0)" :
                    (IdType == (int)eTypeHomePage.Type2 ? " WHERE (dbo.tbl_ProductHomePage.IdProductHomePageType = 2) and (tbl_ProductInventory.Inventory>0)" : " WHERE (dbo.tbl_ProductHomePage.IdProductHomePageType = @p0)")) +
                    "  order by tbl_ProductHomePage.Id desc",
                    IdType
                    );

                if (Mylistitem != null)
                {
                    for (int i = 0; i < Mylistitem.Rows.Count; i++)
                    {
                        content = new HomePageViewModel();

                        content.NameFa = Mylistitem.Rows[i][3].ToString();
                        content.NameEn = Mylistitem.Rows[i][4].ToString();
                        content.NameEnSlug = Mylistitem.Rows[i][5].ToString();
                        content.ImageName = Mylistitem.Rows[i][6].ToString();
                        // Inventory and TotalPrice are cast to numeric(16,0) in SQL, so they
                        // arrive as whole numbers with null read as 0. The Convert.ToInt32 for
                        // MaxSelect throws OverflowException above 2,147,483,647, which lands in
                        // the catch and makes the call return null.
                        content.Inventory = Convert.ToDecimal(Mylistitem.Rows[i][7].ToString());
                        content.TotalPrice = Convert.ToDecimal(Mylistitem.Rows[i][8].ToString());
                        // The stock is the most that can be ordered; Type1's stepper takes it as
                        // its Maximum, which must stay above its Minimum of 0.
                        content.MaxSelect = Convert.ToInt32(content.Inventory);

                        // The rating is mapped by its text: "10" gives 5, "5" gives 3, and any
                        // other text gives 4, including the 0 that isnull supplies for a missing
                        // rating.
                        string RatingText = Mylistitem.Rows[i][9].ToString();
                        if (RatingText == "5")
                        {
                            content.Rating = 3;
                        }
                        else if (RatingText == "10")
                        {
                            content.Rating = 5;
                        }
                        else
                        {
                            content.Rating = 4;
                        }

                        // Ids and flags come from indexes 0, 1, 2 and 10 to 12. Convert.ToBoolean
                        // accepts only true or false text, in any case, so an empty flag value
                        // throws and the whole call returns null.
                        content.IdProductHomePageType = Convert.ToInt32(Mylistitem.Rows[i][0].ToString());
                        content.IsNewProduct = Convert.ToBoolean(Mylistitem.Rows[i][10].ToString());
                        content.IsAuction = Convert.ToBoolean(Mylistitem.Rows[i][11].ToString());
                        content.IsSpecial = Convert.ToBoolean(Mylistitem.Rows[i][12].ToString());                       
                        content.IdProduct = Convert.ToInt32(Mylistitem.Rows[i][1].ToString());

                        content.IdProductInventory= Convert.ToInt32(Mylistitem.Rows[i][2].ToString());
                        Contents.Add(content);
                    }
                }
                return Contents;
            }
            catch (Exception ex)
            {
                await App.Alert(ex.Message);
                return null;

            }
        }

        /// <summary>
        /// Returns active slides of slider type IdType, newest Id first, and counts rows whose
        /// IsActive is null as active. IdType is written straight into the SQL text, so the default
        /// 0 selects slides of type 0.
        /// </summary>
        public async static Task<List<SlideShowViewModel>> GetListSlideShow(int IdType = 0)
        {
            try
            {
                List<SlideShowViewModel> Contents = new List<SlideShowViewModel>();
                SlideShowViewModel content = null;

                var Mylistitem = await BLL.DoSQL
                    (" SELECT [Id],[Title],[TitleBtnCick],[AddressUrl],[Image],IdTypeSlider,[CreateDate],[IsActive] " +
                    "  FROM [dbo].[tbl_SlideShow]" +
                    " where isnull(IsActive,1)=1   and IdTypeSlider=" + IdType + "  order by Id desc"
                    );

                if (Mylistitem != null)
                {
                    for (int i = 0; i < Mylistitem.Rows.Count; i++)
                    {
                        content = new SlideShowViewModel();

                        content.Id = Convert.ToInt32(Mylistitem.Rows[i][0].ToString());
                        content.Title = Mylistitem.Rows[i][1].ToString();
                        content.TitleBtnCick = Mylistitem.Rows[i][2].ToString();
                        content.AddressUrl = Mylistitem.Rows[i][3].ToString();
                        content.Image = Mylistitem.Rows[i][4].ToString();
                        
                        // An empty IsActive counts as true, matching isnull(IsActive,1) in the
                        // query. Since the query already drops inactive rows, every row it returns
                        // ends up true.
                        content.IsActive = Mylistitem.Rows[i][7].ToString() == "" || Convert.ToBoolean(Mylistitem.Rows[i][7].ToString());

                        // IdTypeSlider and CreateDate are set only when their column is non-empty;
                        // otherwise they keep 0 and DateTime.MinValue. Convert.ToDateTime parses
                        // with the current culture, so the date text must match it.
                        if (Mylistitem.Rows[i][5] != null && Mylistitem.Rows[i][5].ToString() != "")
                            content.IdTypeSlider = Convert.ToInt32(Mylistitem.Rows[i][5].ToString());

                        if (Mylistitem.Rows[i][6] != null && Mylistitem.Rows[i][6].ToString() != "")
                            content.CreateDate = Convert.ToDateTime(Mylistitem.Rows[i][6].ToString());

                        Contents.Add(content);
                    }
                }
                return Contents;
            }
            catch (Exception ex)
            {
                await App.Alert(ex.Message);
                return null;

            }
        }


        /// <summary>
        /// Finds products whose NameFa begins with Title, in no set order. A null Title becomes an
        /// empty string, so the pattern is just % and every product with a matching category row is
        /// returned.
        /// </summary>
        public async static Task<List<Search_HandlerViewModel>> GetListProductByNameFa(string Title)
        {
            try
            {
                List<Search_HandlerViewModel> Contents = new List<Search_HandlerViewModel>();
                Search_HandlerViewModel content = null;

                // Single quotes are doubled so the value stays inside its SQL literal: a'b becomes
                // like 'a''b%'. The % and _ characters in Title are left as they are and still act
                // as wildcards.
                var Mylistitem = await BLL.DoSQL
                    ("select Tbl_ProductMain.NameFa ,Tbl_ProductMain.NameEn,Tbl_ProductMain.NameEnSlug ,IdCategoriesLvl1,IdCategoriesLvl2 From Tbl_ProductMain " + 
                    " inner join Tbl_ProductCategories  " +
                    "  on dbo.Tbl_ProductCategories.Id=dbo.Tbl_ProductMain.IdProductCategories " +
                    " where dbo.Tbl_ProductMain.NameFa like '" + (Title ?? "").Replace("'", "''") + "%'"
                    );

                if (Mylistitem != null)
                {
                    for (int i = 0; i < Mylistitem.Rows.Count; i++)
                    {
                        content = new Search_HandlerViewModel();

                        content.NameFa = Mylistitem.Rows[i][0].ToString();
                        content.NameEn = Mylistitem.Rows[i][1].ToString();
                        content.NameEnSlug = Mylistitem.Rows[i][2].ToString();
                        Contents.Add(content);
                    }
                }
                return Contents;
            }
            catch (Exception ex)
            {
                await App.Alert(ex.Message);
                return null;

            }
        }
    }

}
