/*
 * A content page whose layout comes from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GaltaRel.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutUsPage : ContentPage
    {
        public AboutUsPage()
        {
            // Builds the elements defined in the XAML; without this call the page shows nothing.
            InitializeComponent();
        }
    }
}
