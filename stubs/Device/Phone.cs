// Stand-in for the phone itself: what a platform project does around LoadApplication(new App()).
// It installs the platform services, shows the app's MainPage and each page that replaces it,
// shows the Shell's current page after each navigation, and prints a screen as text.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using CarouselView.FormsPlugin.Abstractions;
using GaltaRel.Class.System;
using Xam.Plugin.TabView;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace GaltaRel.Device
{
    public static class Phone
    {
        /// <summary>
        /// Every alert's message, in the order shown.
        /// </summary>
        public static readonly List<string> Alerts = new List<string>();
        private static bool started;
        private static Xamarin.Forms.Page shown;

        /// <summary>
        /// Installs the platform once, as a platform project's Forms.Init does.
        /// </summary>
        private static void Start()
        {
            if (started)
            {
                return;
            }
            started = true;
            Xamarin.Forms.Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            DependencyService.Register<Toast, PrintToast>();
            MessagingCenter.Subscribe<Xamarin.Forms.Page, AlertArguments>(Alerts, Xamarin.Forms.Page.AlertSignalName, (page, alert) =>
            {
                Alerts.Add(alert.Message);
                Console.WriteLine("Alert: " + alert.Title + ": " + alert.Message + " [" + alert.Cancel + "]");
                alert.SetResult(false);
            });
        }

        /// <summary>
        /// As a platform's LoadApplication(new App()): creates the app and shows its MainPage, and
        /// later each page that replaces it.
        /// </summary>
        public static App Load()
        {
            Start();
            App app = null;
            MainThread.Run(() =>
            {
                app = new App();
                app.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == nameof(Application.MainPage))
                    {
                        Show(app.MainPage);
                    }
                };
                Show(app.MainPage);
            });
            return app;
        }

        private static void Show(Xamarin.Forms.Page page)
        {
            // A page holds back its alerts until its renderer marks it ready; this phone draws
            // nothing, so each page it shows is ready at once.
            page.IsPlatformEnabled = true;
            if (page is Shell shell)
            {
                ((IPageController)shell).SendAppearing();
                // As the platform does, the page of a newly picked item is created at once; the
                // shell then reports the navigation, and the page it presents is shown.
                shell.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == nameof(Shell.CurrentItem))
                    {
                        Create(shell);
                    }
                };
                shell.Navigated += (sender, e) => Show(shell.CurrentPage);
                page = Create(shell);
            }
            if (shown != null && shown != page)
            {
                ((IPageController)shown).SendDisappearing();
            }
            shown = page;
            ((IPageController)page).SendAppearing();
        }

        private static Xamarin.Forms.Page Create(Shell shell)
        {
            ((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
            return shell.CurrentPage;
        }

        /// <summary>
        /// Runs an action on the main thread, as a tap on the screen would be.
        /// </summary>
        public static void Run(Action action) => MainThread.Run(action);

        /// <summary>
        /// Waits until the handlers started on the main thread have ended; gives up after thirty
        /// seconds.
        /// </summary>
        public static void Settle()
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (MainThread.Busy && watch.Elapsed.TotalSeconds < 30)
            {
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Creates the rows of a CollectionView from its ItemTemplate, each bound to its item, as
        /// the platform does when it shows them.
        /// </summary>
        public static List<View> Realise(ItemsView list)
        {
            List<View> rows = new List<View>();
            foreach (object item in list.ItemsSource ?? new object[0])
            {
                View row = (View)list.ItemTemplate.CreateContent();
                row.BindingContext = item;
                row.Parent = list;
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>
        /// The screen that an element shows, as text: one line for each label, button, image and
        /// stepper, indented by depth.
        /// </summary>
        public static string Screen(Element element)
        {
            StringBuilder text = new StringBuilder();
            Print(element, 0, text);
            return text.ToString();
        }

        private static void Print(Element element, int depth, StringBuilder text)
        {
            void Line(string line) => text.Append(' ', depth * 2).AppendLine(line);
            switch (element)
            {
                case null:
                    return;
                case Shell shell:
                    Line("Shell " + shell.GetType().Name);
                    Print(((IShellController)shell).FlyoutHeader, depth + 1, text);
                    foreach (ShellItem item in shell.Items)
                    {
                        Line("  Flyout: " + item.Title);
                    }
                    Print(shell.CurrentPage, depth + 1, text);
                    return;
                case Xamarin.Forms.Page page:
                    Line("Page " + page.GetType().Name);
                    break;
                case Label label:
                    Line(label.Text);
                    return;
                case Button button:
                    Line("[" + (button.Text ?? (button.ImageSource as FileImageSource)?.File) + "]");
                    return;
                case Image image:
                    Line("Image: " + ((image.Source as FileImageSource)?.File ?? image.Source?.ToString()));
                    return;
                case Stepper stepper:
                    Line("Stepper: " + stepper.Value);
                    return;
                case CarouselViewControl carousel:
                    Line("Carousel:");
                    foreach (object item in carousel.ItemsSource ?? new object[0])
                    {
                        Print(item as Element, depth + 1, text);
                    }
                    return;
                case TabViewControl tabs:
                    foreach (TabItem tab in tabs.ItemSource)
                    {
                        Line("Tab: " + tab.HeaderText);
                        Print(tab.Content, depth + 1, text);
                    }
                    return;
                case ItemsView list:
                    List<View> rows = Realise(list);
                    foreach (View row in rows)
                    {
                        Line("Row:");
                        Print(row, depth + 1, text);
                    }
                    if (rows.Count == 0)
                    {
                        Print(list.EmptyView as Element, depth, text);
                    }
                    return;
                case ListView list:
                    foreach (Cell cell in Cells(list))
                    {
                        Print((cell as ViewCell)?.View, depth + 1, text);
                    }
                    return;
            }
            foreach (Element child in ((IElementController)element).LogicalChildren)
            {
                Print(child, depth + 1, text);
            }
        }

        /// <summary>
        /// The cells of a ListView as the platform shows them: with grouping, each group's header
        /// cell and then its item cells.
        /// </summary>
        public static List<Cell> Cells(ListView list)
        {
            List<Cell> cells = new List<Cell>();
            ITemplatedItemsList<Cell> items = list.TemplatedItems;
            for (int i = 0; i < items.Count; i++)
            {
                if (list.IsGroupingEnabled)
                {
                    ITemplatedItemsList<Cell> group = items.GetGroup(i);
                    cells.Add(group.HeaderContent);
                    cells.AddRange(group);
                }
                else
                {
                    cells.Add(items[i]);
                }
            }
            return cells;
        }
    }
}
