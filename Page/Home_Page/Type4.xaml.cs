/*
 * Fetches the Type4 home-page product list from BLL and binds the result as this view's binding
 * context.
 */
using System;
using GaltaRel.Class;
using GaltaRel.Class.ViewModel;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GaltaRel.Page.Home_Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Type4 : ContentView
    {
        public List<HomePageViewModel> ListProduct { get; private set; }

        public Type4()
        {
            InitializeComponent();
            // The load is queued on the main thread, so the await resumes there and BindingContext
            // is set from the UI thread.
            Device.BeginInvokeOnMainThread(() => { GetListProductHomePageSelect(); });

        }

        private async void GetListProductHomePageSelect()
        {
            ListProduct = await BLL.GetListProductHomePageSelect((int)Class.Enums.eTypeHomePage.Type4);
            // Until this line runs, ListProduct is null and the view has no binding context.
            BindingContext = ListProduct;
        }


    }
}
