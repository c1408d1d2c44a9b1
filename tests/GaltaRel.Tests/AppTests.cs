using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using CarouselView.FormsPlugin.Abstractions;
using FFImageLoading.Forms;
using GaltaRel.Class;
using GaltaRel.Class.System;
using GaltaRel.Class.ViewModel;
using GaltaRel.Controls;
using GaltaRel.Device;
using GaltaRel.Page;
using GaltaRel.SqlServer;
using Xam.Plugin.TabView;
using Xamarin.Forms;
using Xunit;

// Xamarin.Forms keeps its application, routes and services in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GaltaRel.Tests
{
    public class AppTests
    {
        /// <summary>
        /// A new database file of the SQL Server stand-in for this run, with the sample catalogue.
        /// </summary>
        private static readonly string Database = Path.Combine(Path.GetTempPath(), "GaltaRel.Tests." + Guid.NewGuid() + ".db");

        /// <summary>
        /// Loads the app on the phone, on the given database file of the SQL Server stand-in.
        /// </summary>
        private static App Loaded(string database = null)
        {
            BLL.Provider = SqlServerFactory.Instance;
            // Database names one new file per run. The first open creates it with the tables and
            // the catalogue, and later tests reuse it; a test that passes its own path replaces
            // the static connection string for that run.
            BLL.ConnectionString = "Data Source=" + (database ?? Database);
            return Phone.Load();
        }

        /// <summary>
        /// Loads the app and waits until the splash has handed over to Main and its home page has
        /// loaded.
        /// </summary>
        private static Main Started(string database = null)
        {
            App app = Loaded(database);
            // MainPage can only be Main once the splash's handlers and the home page's loads have
            // ended.
            Phone.Settle();
            return Assert.IsType<Main>(app.MainPage);
        }

        /// <summary>
        /// Picks a flyout item as a tap in the flyout does and returns the page it shows.
        /// </summary>
        private static T Open<T>(Main main, string title) where T : Xamarin.Forms.Page
        {
            // OnFlyoutItemSelected is the shell's own path for a flyout tap, so routing and page
            // creation run as on a device; Settle then lets the new page finish loading before
            // CurrentPage is read.
            Phone.Run(() => ((IShellController)main).OnFlyoutItemSelected(main.Items.First(i => i.Title == title)));
            Phone.Settle();
            return Assert.IsType<T>(main.CurrentPage);
        }

        [Fact]
        public void StartShowsSplashThenMainWithItsFlyout()
        {
            App app = Loaded();
            Assert.IsType<SplashScreen>(app.MainPage);

            // Straight after Load the splash is MainPage. Only after Settle has it handed over to
            // Main, whose first page is Page1.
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

            // Header takes the first cell that holds a button, the group's header. Items counts
            // only cells bound to a JobClassModel, so header cells are left out of it.
            Button Header() => Phone.Cells(list).OfType<ViewCell>().Select(c => c.View.Descendants().OfType<Button>().FirstOrDefault()).First(b => b != null);
            string Icon() => ((FileImageSource)Header().ImageSource).File;
            int Items() => Phone.Cells(list).Count(c => c.BindingContext is JobClassModel);

            // The group starts closed, with no item cells and the collapse icon; each header tap
            // swaps both.
            Assert.Equal(0, Items());
            Assert.Equal("collapse_icon.webp", Icon());

            Phone.Run(() => ((IButtonController)Header()).SendClicked());
            Assert.Equal(1, Items());
            Assert.Equal("expand_icon.webp", Icon());

            Phone.Run(() => ((IButtonController)Header()).SendClicked());
            Assert.Equal(0, Items());
            Assert.Equal("collapse_icon.webp", Icon());
        }

        [Fact]
        public void AboutFaqAndProfileOpenFromTheFlyout()
        {
            Main main = Started();

            Assert.Contains("Walk below the arches", Phone.Screen(Open<AboutUsPage>(main, "About")));
            Assert.Contains("Welcome to Xamarin.Forms!", Phone.Screen(Open<FaqPage>(main, "FaqPage")));
            Assert.Contains("Welcome to Xamarin.Forms!", Phone.Screen(Open<Page.Profile.ProfilePage>(main, "ProfilePage")));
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
            // This second tap comes while IsBusy holds IsEnabled false, so the Clicked handler
            // does not run and taps stays at one.
            Phone.Run(() => ((IButtonController)button).SendClicked());
            Assert.Equal(1, taps);

            Phone.Settle();
            Assert.False(button.IsBusy);
            // 1900 ms rather than 2000 leaves room for timer granularity while still showing the
            // button stayed busy about two seconds.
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
            // A file in a folder that does not exist makes any database call fail and alert. An
            // unchanged alert count therefore shows that the one-letter query reached no database.
            BLL.ConnectionString = "Data Source=/nonexistent/folder/none.db";

            Phone.Run(() => search.Query = "ب");
            Phone.Settle();

            Search_HandlerViewModel hint = Assert.Single(search.ItemsSource.Cast<Search_HandlerViewModel>());
            // The hint is read through DisplayMemberName, the property the search list shows for
            // each row.
            Assert.Equal("لطفا حداقل 2 حرف جستجو وارد نماييد:", typeof(Search_HandlerViewModel).GetProperty(search.DisplayMemberName).GetValue(hint));
            Assert.Equal(alerts, Phone.Alerts.Count);
        }
    
        private static CollectionView TabList(Main main, int index)
        {
            TabViewControl tabs = main.CurrentPage.FindByName<TabViewControl>("theTabView");
            // Each tab's Content holds its own CollectionView named CV.
            return ((View)tabs.ItemSource[index].Content).FindByName<CollectionView>("CV");
        }

        private static List<HomePageViewModel> Tab(Main main, int index)
        {
            // Gives null while the tab's list has no ItemsSource.
            return TabList(main, index).ItemsSource?.Cast<HomePageViewModel>().ToList();
        }

        private static IEnumerable<string> Slides(Main main)
        {
            CarouselViewControl carousel = main.CurrentPage.FindByName<CarouselViewControl>("carousel");
            // Each slide is a CachedImage whose file is the slide row's Image value.
            return carousel.ItemsSource.Cast<CachedImage>().Select(image => ((FileImageSource)image.Source).File);
        }

        [Fact]
        public void HomeCarouselShowsActiveTypeOneSlidesNewestFirst()
        {
            // Of the type-1 slides, only slide-old, whose IsActive is false, is left out.
            // Slide-ludo, with IsActive null, stays, and slide-domino, with no CreateDate, comes
            // first. Banner-side is type 2.
            Assert.Equal(new[] { "slide-domino.jpg", "slide-ludo.jpg", "slide-chess.jpg" }, Slides(Started()));
        }

        [Fact]
        public void HomeTabsShowTheirRowsWithStarRatings()
        {
            Main main = Started();

            Assert.Equal(new[] { "Ludo", "Wooden Chess", "Domino", "Ludo", "Wooden Chess" }, Tab(main, 0).Select(p => p.NameEn));
            Assert.Equal(new[] { "Ludo" }, Tab(main, 1).Select(p => p.NameEn));
            Assert.Equal(new[] { "Domino", "Wooden Chess", "Magnetic Chess" }, new[] { 2, 3, 4 }.Select(tab => Assert.Single(Tab(main, tab)).NameEn));
            // Those rows store Rating 7, 5 and 10 (Domino, Wooden Chess, Magnetic Chess), and the
            // tabs show them as 4, 3 and 5.
            Assert.Equal(new[] { 4, 3, 5 }, new[] { 2, 3, 4 }.Select(tab => Tab(main, tab)[0].Rating));
        }

        [Fact]
        public void SearchListsNamesStartingWithTheTextAndKeepsRowsWhenNoneMatch()
        {
            Main main = Started();
            SearchHandler search = Shell.GetSearchHandler(main.CurrentPage);
            int alerts = Phone.Alerts.Count;

            Phone.Run(() => search.Query = "شطرنج");
            Phone.Settle();
            // Both names starting with شطرنج match. The slugs are sorted because only which rows
            // come back is checked, not their order.
            string[] found = search.ItemsSource.Cast<Search_HandlerViewModel>().Select(p => p.NameEnSlug).OrderBy(p => p).ToArray();
            Assert.Equal(new[] { "magnetic-chess", "wooden-chess" }, found);

            // With the quote added no name matches, the earlier rows must stay, and no alert may
            // appear.
            Phone.Run(() => search.Query = "شطرنج'");
            Phone.Settle();
            Assert.Equal(found, search.ItemsSource.Cast<Search_HandlerViewModel>().Select(p => p.NameEnSlug).OrderBy(p => p));
            Assert.Equal(alerts, Phone.Alerts.Count);
        }

        [Fact]
        public void PickingASearchRowOpensVitrineOnThatProductEvenWhenNoTabShowsIt()
        {
            Main main = Started();
            SearchHandler search = Shell.GetSearchHandler(main.CurrentPage);
            Phone.Run(() => search.Query = "تخته");
            Phone.Settle();

            // ItemSelected is the search handler's path for a tapped row. The single row is
            // Backgammon, the only name starting with تخته.
            Phone.Run(() => ((ISearchHandlerController)search).ItemSelected(search.ItemsSource.Cast<object>().Single()));
            Phone.Settle();

            Vitrine page = Assert.IsType<Vitrine>(main.CurrentPage);
            string screen = Phone.Screen(page);
            Assert.Contains("تخته نرد", screen);
            // Backgammon has two inventory rows: 480000 with IsActive false, and 520000 active but
            // in no home-page row. The page must show the 520000 one, formatted with N0 in the
            // current culture.
            Assert.Contains(string.Format("🛒 {0:N0}", 520000m), screen);
        }

        [Fact]
        public void VitrineOnASlugNoProductHasIsEmptyAndTakesTheQuoteAsData()
        {
            Main main = Started();
            int alerts = Phone.Alerts.Count;

            // The slug holds a quote and matches no product. The id query value reaches Vitrine's
            // NameEnSlug, and its BindingContext must stay null with no alert.
            Phone.Run(() => main.GoToAsync("Vitrine?id=o'neil"));
            Phone.Settle();

            Vitrine page = Assert.IsType<Vitrine>(main.CurrentPage);
            Assert.Null(page.BindingContext);
            Assert.Equal(alerts, Phone.Alerts.Count);
        }

        [Fact]
        public void TypeOneStepperToastsAddedCountAndRemoval()
        {
            Main main = Started();
            // Realise builds the first row of tab 0 afresh from the template, bound to its item,
            // so this Stepper acts on that row's item.
            Stepper stepper = Phone.Realise(TabList(main, 0))[0].Descendants().OfType<Stepper>().Single();
            int shown = PrintToast.Shown.Count;

            Phone.Run(() => stepper.Value = 2);
            Phone.Run(() => stepper.Value = 0);

            // Setting 2 then 0 gives one toast for the added count and one for the removal. Skip
            // drops the toasts of earlier tests.
            Assert.Equal(new[] { "تعداد (2) به سبد خرید شما اضاف شد", "این کالا از سبد خرید شما حذف شد" }, PrintToast.Shown.Skip(shown));
        }

        [Fact]
        public void UnreachableDatabaseAlertsEachCallAndLeavesTheListsEmpty()
        {
            int alerts = Phone.Alerts.Count;

            // No folder of that name exists, so the database file cannot be opened or created.
            Main main = Started(Path.Combine(Path.GetTempPath(), "no-such-folder", "none.db"));

            // The test expects six alerts from the home page's failing loads, with the carousel
            // and all five tab lists left empty.
            Assert.Equal(6, Phone.Alerts.Count - alerts);
            Assert.Empty(Slides(main));
            for (int tab = 0; tab < 5; tab++)
            {
                Assert.Empty(Tab(main, tab));
            }
        }
    }
}
