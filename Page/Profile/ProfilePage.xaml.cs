/*
 * Code-behind for a page whose constructor only builds the elements declared in its XAML, compiled
 * at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GaltaRel.Page.Profile
{
    /// <summary>
    /// The user's profile page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfilePage : ContentPage
    {
        public ProfilePage()
        {
            InitializeComponent();
        }
    }
}
