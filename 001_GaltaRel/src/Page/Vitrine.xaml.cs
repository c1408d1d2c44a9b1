using System.Collections.Generic;
using GaltaRel.Class;
using GaltaRel.Class.ViewModel;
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
            List<HomePageViewModel> Products = await BLL.GetListProductHomePageSelect();
            BindingContext = Products?.Find(p => p.NameEnSlug == Slug);
        }
    }
}
