/*
 * A home-page content view that, once built, fetches the Type2 home-page products and makes that
 * list its binding context.
 */
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GaltaRel.Page.Home_Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Type2 : ContentView
    {
        public Type2()
        {
            InitializeComponent();

            // Queued rather than called directly, so the constructor returns before loading
            // starts.
            Device.BeginInvokeOnMainThread(() =>
            {
                GetListProductHomePageSelect();
            });
        }

        private async void GetListProductHomePageSelect()
        {
            ListProduct = await GaltaRel.Class.BLL.GetListProductHomePageSelect((int)Class.Enums.eTypeHomePage.Type2);
            // Until this runs, ListProduct is null and the view's bindings have no data.
            BindingContext = ListProduct;
        }

        public List<GaltaRel.Class.ViewModel.HomePageViewModel> ListProduct { get; private set; }
    }
}
