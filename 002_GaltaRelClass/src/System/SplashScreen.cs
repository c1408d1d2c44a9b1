using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GaltaRel.Class.System
{
    public class SplashScreen : ContentPage
    {
        /// <summary>
        /// Shows the splash for 1.5 seconds, then replaces the stack with the absolute MainPage
        /// route.
        /// </summary>
        protected override async void OnAppearing()
        {
            await Task.Delay(1500);
            await Shell.Current.GoToAsync("//MainPage");

        }

    }

}
