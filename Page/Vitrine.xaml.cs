using GaltaRel.Class;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GaltaRel.Page
{
    /// <summary>
    /// One product's showcase, opened from the search with its NameEnSlug as the id.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [QueryProperty(nameof(NameEnSlug), "id")]
    public partial class Vitrine : ContentPage
    {
        public Vitrine()
        {
            InitializeComponent();
        }

        public string NameEnSlug
        {
            set
            {
                GetProduct(value);
            }
        }

        private async void GetProduct(string Slug)
        {
            BindingContext = await BLL.GetProductByNameEnSlug(Slug);
        }
    }
}
