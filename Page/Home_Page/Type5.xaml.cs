/*
 * Loads the product list for the Type5 home-page section through BLL after construction and binds
 * it as this view's BindingContext.
 */
using System;
using System.Collections.Generic;
using GaltaRel;
using GaltaRel.Class;
using GaltaRel.Class.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GaltaRel.Page.Home_Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Type5 : ContentView
    {
        public List<HomePageViewModel> ListProduct { get; private set; }

        public Type5()
        {
            InitializeComponent();
            // Queues the load on the main thread, so it starts after the constructor returns.
            Device.BeginInvokeOnMainThread(() =>
            {
                GetListProductHomePageSelect();
            });
        }

        private async void GetListProductHomePageSelect()
        {
            ListProduct = await BLL.GetListProductHomePageSelect((int)Class.Enums.eTypeHomePage.Type5);
            // ListProduct stays null, and bindings see no data, until the awaited call finishes.
            BindingContext = ListProduct;
        }
    }
}
