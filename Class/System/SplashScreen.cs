/*
 * Shows a splash page with a centered image and a caption near the bottom on a dark background,
 * then replaces the application's main page with Page.Main. The constructor builds the layout and
 * keeps the image in a field so OnAppearing can animate it before switching pages.
 */
using System;
using Xamarin.Forms;

namespace GaltaRel.Class.System
{
    public class SplashScreen : ContentPage
    {
        private Image splashImage;
        public SplashScreen ()
        {
            NavigationPage.SetHasNavigationBar(this, false);

            var absolute = new AbsoluteLayout {
                FlowDirection = FlowDirection.RightToLeft
            };

            this.splashImage = new Image {
                Source = "NordadexBGSLogo.png",
                WidthRequest = 100,
                HeightRequest = 100
            };

            AbsoluteLayout.SetLayoutFlags(this.splashImage, AbsoluteLayoutFlags.PositionProportional);
            // With PositionProportional, the 0.5, 0.5 position centers the image, and AutoSize
            // lets its 100 by 100 request set its size.
            AbsoluteLayout.SetLayoutBounds(this.splashImage, new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            absolute.Children.Add( this.splashImage );

            var label = new Label {
                Text = "فروشگاه بازی های رومیزی نمونه\n©1394",
                TextColor = Color.Yellow,
                FontSize = 14,
                FlowDirection = FlowDirection.RightToLeft
            };
            // Under the All flags these bounds are fractions: centered horizontally, at the bottom
            // edge, half the page width and a tenth of its height.
            AbsoluteLayout.SetLayoutBounds(label, new Rectangle(0.5, 1, 0.5, 0.1));
            AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.All);
            absolute.Children.Add(label);

            absolute.HorizontalOptions = LayoutOptions.FillAndExpand;
            absolute.VerticalOptions = LayoutOptions.FillAndExpand;

            this.BackgroundColor = Color.FromHex("#212121");
            this.Content = absolute;
        }
        protected async override void OnAppearing ()
        {
            base.OnAppearing();

            // The image already has the default scale of 1, so this step only holds it still for
            // one second before it grows.
            await this.splashImage.ScaleTo(1, 1000);
            await this.splashImage.ScaleTo(1.5, 1000, Easing.Linear);
            await this.splashImage.ScaleTo(2, 1000, Easing.Linear);
            

            // This runs only after all three awaited animations finish, about three seconds after
            // the page appears.
            Application.Current.MainPage = new Page.Main();
        }
    }
}
