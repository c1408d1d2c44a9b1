using System.Diagnostics;
using System.Linq;
using GaltaRel.Class;
using GaltaRel.Class.System;
using GaltaRel.Class.ViewModel;
using GaltaRel.Controls;
using GaltaRel.Device;
using GaltaRel.Page;
using Xamarin.Forms;
using Xunit;

// Xamarin.Forms keeps its application, routes and services in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GaltaRel.Tests
{
    public class AppTests
    {
        /// <summary>
        /// Starts the app on the phone and waits until the splash has handed over to Main and its
        /// home page has loaded.
        /// </summary>
        private static Main Started()
        {
            App app = Phone.Load();
            Phone.Settle();
            return Assert.IsType<Main>(app.MainPage);
        }

        /// <summary>
        /// Picks a flyout item as a tap in the flyout does and returns the page it shows.
        /// </summary>
        private static T Open<T>(Main main, string title) where T : Xamarin.Forms.Page
        {
            Phone.Run(() => ((IShellController)main).OnFlyoutItemSelected(main.Items.First(i => i.Title == title)));
            Phone.Settle();
            return Assert.IsType<T>(main.CurrentPage);
        }

        [Fact]
        public void StartShowsSplashThenMainWithItsFlyout()
        {
            App app = Phone.Load();
            Assert.IsType<SplashScreen>(app.MainPage);

            Phone.Settle();

            Main main = Assert.IsType<Main>(app.MainPage);
            Assert.Equal(new[] { "صفحه نخست", "About", "ContactUsPage", "TermsPage", "FaqPage", "ProfilePage" }, main.Items.Select(i => i.Title));
            Assert.Equal("Galsanor.Com", ((IShellController)main).FlyoutHeader.FindByName<Label>("LblTitleName").Text);
            Assert.IsType<Page1>(main.CurrentPage);
        }

        [Fact]
        public void TermsHeaderButtonOpensAndClosesItsGroup()
        {
            TermsPage page = Open<TermsPage>(Started(), "TermsPage");
            ListView list = page.FindByName<ListView>("MyListView");

            Button Header() => Phone.Cells(list).OfType<ViewCell>().Select(c => c.View.Descendants().OfType<Button>().FirstOrDefault()).First(b => b != null);
            string Icon() => ((FileImageSource)Header().ImageSource).File;
            int Items() => Phone.Cells(list).Count(c => c.BindingContext is JobClassModel);

            Assert.Equal(0, Items());
            Assert.Equal("collapse_icon.webp", Icon());

            Phone.Run(() => ((IButtonController)Header()).SendClicked());
            Assert.Equal(1, Items());
            Assert.Equal("expand_iCon.webp", Icon());

            Phone.Run(() => ((IButtonController)Header()).SendClicked());
            Assert.Equal(0, Items());
            Assert.Equal("collapse_icon.webp", Icon());
        }

        [Fact]
        public void ContactUsButtonIsBusyForTwoSecondsAndTakesNoTapMeanwhile()
        {
            ContactUsPage page = Open<ContactUsPage>(Started(), "ContactUsPage");
            ActivityButton button = page.FindByName<ActivityButton>("Button");
            int taps = 0;
            button.Clicked += (sender, e) => taps++;
            Stopwatch watch = Stopwatch.StartNew();

            Phone.Run(() => ((IButtonController)button).SendClicked());
            Assert.True(button.IsBusy);
            Phone.Run(() => ((IButtonController)button).SendClicked());
            Assert.Equal(1, taps);

            Phone.Settle();
            Assert.False(button.IsBusy);
            Assert.True(watch.ElapsedMilliseconds >= 1900);
            Phone.Run(() => ((IButtonController)button).SendClicked());
            Assert.Equal(2, taps);
        }

        [Fact]
        public void OneCharacterSearchShowsTheHintRowAndCallsNoDatabase()
        {
            Main main = Started();
            SearchHandler search = Shell.GetSearchHandler(main.CurrentPage);
            int alerts = Phone.Alerts.Count;
            BLL.ConnectionString = "Data Source=/nonexistent/folder/none.db";

            Phone.Run(() => search.Query = "ب");
            Phone.Settle();

            Search_HandlerViewModel hint = Assert.Single(search.ItemsSource.Cast<Search_HandlerViewModel>());
            Assert.Equal("لطفا حداقل 2 حرف جستجو وارد نماييد:", hint.NameFa);
            Assert.Equal(alerts, Phone.Alerts.Count);
        }
    }
}
