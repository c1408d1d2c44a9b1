using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GaltaRel.Page.Home_Page
{
    /// <summary>
    /// Ana sayfa slider'ı.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Slider : ContentView
    {
        public Slider()
        {
            // Loads the single empty label from the compiled XAML; skipping it leaves the view
            // blank.
            InitializeComponent();
        }
    }
}
