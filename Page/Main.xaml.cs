/*
 * Hosts the app's Shell with a menu list built once per construction, a registered route for the
 * Vitrine page and a command that opens a URL externally. The constructor runs
 * InitializeComponent, fills the static menu list, registers the route, then binds the page to
 * itself so XAML can reach its properties.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using GaltaRel.Class;
using GaltaRel.Page;
using GaltaRel.Page.Profile;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GaltaRel.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Main : Shell
    {
        /// <summary>
        /// Static, so every new Main replaces the list that all readers share.
        /// </summary>
        public static List<MasterMenuItems> ListMasterMenu { get; private set; }
        /// <summary>
        /// Each read builds a new Command; its string parameter goes to Launcher.OpenAsync.
        /// </summary>
        public ICommand HelpCommand => new Command<string>(async (url) => await Launcher.OpenAsync(url));


        public Main()
        {
            InitializeComponent();

            ListMasterMenu = GetMenuList();
            // nameof makes the route string "Vitrine", which Shell navigation can then resolve to
            // that page type.
            Routing.RegisterRoute(nameof(Vitrine), typeof(Vitrine));

            this.BindingContext = this;
        }

        void OnNavigating(object sender, ShellNavigatingEventArgs e)
        {
            
        }

        void OnNavigated(object sender, ShellNavigatedEventArgs e)
        {
            
        }

        private void Label_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            
        }

        public List<MasterMenuItems> GetMenuList()
        {
            // Each entry pairs display text and a Detail key with the page type to show; all use
            // Home.png.
            return new List<MasterMenuItems>
            {
                new MasterMenuItems{ Text="صفحه اصلی", Detail="Home", ImagePath="Home.png", TargetPage =typeof(Page1)},
                new MasterMenuItems{ Text="درباره ما", Detail="AboutUs", ImagePath="Home.png", TargetPage =typeof(AboutUsPage)},
                new MasterMenuItems{ Text="قوانین و مقررات", Detail="Terms", ImagePath="Home.png", TargetPage =typeof(TermsPage)},
                new MasterMenuItems{ Text="سوالات متداول", Detail="Faq", ImagePath="Home.png", TargetPage =typeof(FaqPage)},
                new MasterMenuItems{ Text="تماس با ما", Detail="ContactUs", ImagePath="Home.png", TargetPage =typeof(ContactUsPage)},
                new MasterMenuItems{ Text="پروفایل من", Detail="Profile", ImagePath="Home.png", TargetPage =typeof(ProfilePage)},

            };
        }
    }
}
