using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GaltaRel.Page.PartialView
{
    /// <summary>
    /// Flyout menü üst bölümü — Material tarzında arka plan görseli ve site adı.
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
