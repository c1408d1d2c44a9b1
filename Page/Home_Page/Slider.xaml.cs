/*
 * Code-behind for a content view whose constructor only loads the layout declared in its compiled
 * XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GaltaRel.Page.Home_Page
{
    /// <summary>
    /// The home page's slider.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Slider : ContentView
    {
        public Slider()
        {
            InitializeComponent();
        }
    }
}
