using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GaltaRel.Page.PartialView
{
    /// <summary>
    /// The flyout menu's header: a background image in the Material style and the site's name.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FlyoutHeader : ContentView
    {
        public FlyoutHeader()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because LblTitleName is null until then. This
            // replaces the empty Text set in the XAML.
            LblTitleName.Text = "Galsanor.Com";
        }
    }
}
