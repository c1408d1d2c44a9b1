/*
 * Shows a slideshow of images: each time the page appears, slide records come from BLL, become
 * cached image views and go to a view model that is made the page's binding context. The carousel
 * event handlers only write position or scroll progress to debug output.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;
using GaltaRel.Class.ViewModel;
using GaltaRel.Class;
using GaltaRel.Page.Home_Page;
using System.Collections.ObjectModel;

namespace GaltaRel.Page
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Page1 : ContentPage
	{
        /// <summary>
        /// Created once per page, so every appearance reuses it and replaces its items source
        /// rather than building a new view model.
        /// </summary>
        private readonly SlideShow_ViewModel _vm = new SlideShow_ViewModel();
        public Page1()
        {
            InitializeComponent();

        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // LoadData is async void, so this returns before the slides arrive; the list is
            // rebuilt on every appearance.
            LoadData();
        }

        private async void LoadData()
        {

            #region slide show

            ObservableCollection<View> lst = new ObservableCollection<View>();
            // A null result becomes an empty list, so the loop runs zero times.
            List<SlideShowViewModel> slides = await BLL.GetListSlideShow(1) ?? new List<SlideShowViewModel>();
            foreach (SlideShowViewModel data in slides)
            {
                // Each slide becomes a 300-unit-high image stretched to fill, decoded at its
                // displayed size rather than full resolution.
                CachedImage cachedImage = new CachedImage
                {
                    HeightRequest = 300,
                    Source = data.Image,
                    DownsampleToViewSize = true,
                    Aspect = Aspect.Fill
                };

                lst.Add(cachedImage);
            }

            // The list is filled before it is assigned, so the carousel gets all slides in one
            // change; an empty or failed result leaves it with no items.
            _vm.MyItemsSource = lst;
            BindingContext = _vm;

            #endregion
        }

        public void Handle_PositionSelected(object sender, CarouselView.FormsPlugin.Abstractions.PositionSelectedEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("Position " + e.NewValue.ToString() + " selected.");
        }

        public void Handle_Scrolled(object sender, CarouselView.FormsPlugin.Abstractions.ScrolledEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("Scrolled to " + e.NewValue.ToString() + " percent.");
            System.Diagnostics.Debug.WriteLine("Direction = " + e.Direction.ToString());
        }
    }
}
