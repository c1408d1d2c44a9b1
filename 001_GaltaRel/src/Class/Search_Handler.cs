using System;
using Xamarin.Forms;

using GaltaRel.Class.ViewModel;

namespace GaltaRel.Class
{
    public class Search_Handler : SearchHandler
    {
        protected override async void OnQueryChanged(string oldValue, string newValue)
        {
            base.OnQueryChanged(oldValue, newValue);
            // Blank or whitespace text clears the suggestions without calling the service.
            if (string.IsNullOrWhiteSpace(newValue))
            {
                ItemsSource = null;
            }
            else
            {
                // The query is lower-cased before it is sent. A failed call shows an empty list.
                var ListMasterMenu = await BLL.GetListProductByIdCategorie(newValue.ToLower());
                ItemsSource = ListMasterMenu;
            }
        }
        protected override async void OnItemSelected(object item)
        {
            base.OnItemSelected(item);
            var one = item as HomePageViewModel;
        }
    }
}
