using System.Threading.Tasks;
using GaltaRel.Class.System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GaltaRel
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        /// <summary>
        /// The app opens on the splash screen, which hands over to the main shell.
        /// </summary>
        public App()
        {
            InitializeComponent();

            MainPage = new SplashScreen();
        }

        /// <summary>
        /// Shows a message on the current page; the task ends when the user closes it.
        /// </summary>
        public static Task Alert(string Message)
        {
            return Current.MainPage.DisplayAlert("خطا", Message, "تایید");
        }
    }
}
