/*
 * Feeds the Shell search box with product suggestions and opens the one chosen. Each query change
 * of two or more characters awaits BLL.GetListProductByNameFa and shows the result, while shorter
 * text shows a single hint row. Choosing a row navigates by its NameEnSlug.
 */
using Xamarin.Forms;
using GaltaRel.Class.ViewModel;
using GaltaRel.Page;
using System.Collections.Generic;

namespace GaltaRel.Class
{
    public class Search_Handler : SearchHandler
    {
        protected override async void OnQueryChanged(string oldValue, string newValue)
        {
            base.OnQueryChanged(oldValue, newValue);
            string Title = this.Query;

            // Length > 1 means at least two characters: "a" shows the hint, "ab" runs the search.
            if (Title.Length > 1)
            {
                List<Search_HandlerViewModel> ContentsSearch = await BLL.GetListProductByNameFa(Title);

                // A null or empty result leaves ItemsSource unchanged, so earlier suggestions stay
                // visible.
                if (ContentsSearch != null && ContentsSearch.Count > 0)
                {
                    this.ItemsSource = ContentsSearch;
                }
            }
            else
            {
                Search_HandlerViewModel[] hint =
                {
                    new Search_HandlerViewModel()
                    {                       
                        NameFa = "لطفا حداقل 2 حرف جستجو وارد نماييد:",
                    }
                };

                this.ItemsSource = hint;
            }

        }

        /// <summary>
        /// Navigates to the Vitrine route, passing the product's NameEnSlug as the id query
        /// parameter; the hint row has no NameEnSlug and opens nothing.
        /// </summary>
        protected override async void OnItemSelected(object item)
        {
            base.OnItemSelected(item);
            // Every ItemsSource set in this class holds only Search_HandlerViewModel items, and
            // this cast relies on that.
            var Id = ((Search_HandlerViewModel)item).NameEnSlug;

            if (Id != null)
                await Shell.Current.GoToAsync($"{ nameof(Vitrine)}?id={Id}");

        }

    }
}
