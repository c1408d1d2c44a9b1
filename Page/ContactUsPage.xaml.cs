/*
 * Code-behind for a modal page that, each time it appears, builds a six-entry menu list and makes
 * it the XAML binding context. One button shows a two-second busy state, and another closes the
 * page by popping it off the modal stack.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using GaltaRel.Controls;
using GaltaRel.Class;

namespace GaltaRel.Page
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ContactUsPage : ContentPage
	{
		public ContactUsPage()
		{
            InitializeComponent ();
		}

		protected override void OnAppearing()
		{
            base.OnAppearing();

            // This runs on every appearance, so a new list replaces the binding context each time
            // the page comes back into view.
            BindingContext = GetMenuList();
        }

		/// <summary>
		/// Shows the button's busy state for two seconds, then clears it. A busy button takes no
		/// tap, so a tap during the delay starts no second timer.
		/// </summary>
		private async void Handle_Clicked(object sender, EventArgs e)
		{
			Button.IsBusy = true;
			await Task.Delay(2000);
			Button.IsBusy = false;
		}

        private void Button_Clicked(object sender, EventArgs e)
        {
            // This removes the top modal page, so it assumes this page was pushed modally. The
            // returned task is not awaited.
            Navigation.PopModalAsync();
        }

        public List<MasterMenuItems> GetMenuList()
        {
            List<MasterMenuItems> masterMenuItems = new List<MasterMenuItems>()
            {
                new MasterMenuItems{ Text = "صفحه اصلی", Detail = "Home", ImagePath = "Home.png", TargetPage = typeof(Page1)},
                new MasterMenuItems{ Text = "درباره ما", Detail = "AboutUs", ImagePath = "Home.png", TargetPage = typeof(AboutUsPage)},
                new MasterMenuItems{ Text = "قوانین و مقررات", Detail = "Terms", ImagePath = "Home.png", TargetPage = typeof(TermsPage)},
                new MasterMenuItems{ Text = "سوالات متداول", Detail = "Faq", ImagePath = "Home.png", TargetPage = typeof(FaqPage)},
                new MasterMenuItems{ Text = "تماس با ما", Detail = "ContactUs", ImagePath = "Home.png", TargetPage = typeof(ContactUsPage)}
            };

            // Appended after the initializer, this is the sixth and last entry. The bound view
            // gets the items in list order.
            masterMenuItems.Add(new MasterMenuItems { Text = "پروفایل من", Detail = "Profile", ImagePath = "Home.png", TargetPage = typeof(Profile.ProfilePage) });

            return masterMenuItems;
        }
	}
}
