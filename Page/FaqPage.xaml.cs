/*
 * Code-behind for a page whose layout and content come entirely from its XAML. The constructor
 * only loads that markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using GaltaRel.Controls;
using GaltaRel.Class;
using Xamarin.Essentials;

namespace GaltaRel.Page
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FaqPage : ContentPage
	{
		public FaqPage()
		{
            InitializeComponent ();
		}
    }
}
