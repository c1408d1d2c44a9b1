/*
 * Displays a home-page product section: the constructor builds the XAML view, then queues an async
 * fetch of the Type3 product list and binds the view to the result.
 */
using System;
using System.Collections.Generic;
using GaltaRel.Class;
using GaltaRel.Class.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GaltaRel.Page.Home_Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Type3 : ContentView
    {
        public List<HomePageViewModel> ListProduct { get; private set; }
        public Type3()
        {
            InitializeComponent();
            // A constructor cannot await, so the load is queued on the UI thread and finishes
            // after construction returns.
            Device.BeginInvokeOnMainThread(() =>
            {
                GetListProductHomePageSelect();
            });
        }
        private async void GetListProductHomePageSelect()
        {
            ListProduct = await BLL.GetListProductHomePageSelect((int)Class.Enums.eTypeHomePage.Type3);
            // The list itself becomes the binding context, so XAML bindings resolve against the
            // list.
            this.BindingContext = ListProduct;
        }
    }
}
