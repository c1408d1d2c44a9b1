/*
 * Loads the home-page products for the Type1 layout, binds the list as this view's data, and shows
 * a toast whenever a stepper value changes.
 */
using System;
using System.Collections.Generic;
using GaltaRel.Class.System;

using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace GaltaRel.Page.Home_Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Type1 : ContentView
    {
        public Type1()
        {
            InitializeComponent();

            // Queues the load on the main thread, so it runs after the constructor returns.
            Device.BeginInvokeOnMainThread(() =>
            {
                GetListProductHomePageSelect();
            });
        }
        private async void GetListProductHomePageSelect()
        {
            ListProduct = await Class.BLL.GetListProductHomePageSelect((int)Class.Enums.eTypeHomePage.Type1);
            // Bindings only see the products once the await completes.
            BindingContext = ListProduct;
        }
        public List<Class.ViewModel.HomePageViewModel> ListProduct { get; private set; }

        private async void Stepper1_ValueChanged(object sender, Xamarin.Forms.ValueChangedEventArgs e)
        {
            double stepperValue = e.NewValue;
            // A value of zero shows the removal message, and any other value puts the count in the
            // message, for example 3 becomes "(3)".
            if (stepperValue == 0)
            {
                DependencyService.Get<Toast>().Show("این کالا از سبد خرید شما حذف شد");

            }
            else
            {
                DependencyService.Get<Toast>().Show("تعداد (" + stepperValue.ToString() + ") به سبد خرید شما اضاف شد");
            }

        }


    }
}
