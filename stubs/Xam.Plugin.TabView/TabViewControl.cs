// Stand-in for the Xam.Plugin.TabView tab control, which cannot be had here. A header row holds a
// button for each TabItem's HeaderText; tapping one selects it, and the selected tab's Content is
// shown under the headers.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace Xam.Plugin.TabView
{
    public class TabItem
    {
        public string HeaderText { get; set; }
        public View Content { get; set; }
    }

    public class TabViewControl : ContentView
    {
        private readonly StackLayout headers = new StackLayout { Orientation = StackOrientation.Horizontal };
        private readonly ContentView selected = new ContentView { VerticalOptions = LayoutOptions.FillAndExpand };
        private int selectedIndex;

        public TabViewControl()
        {
            ItemSource.CollectionChanged += OnItemSourceChanged;
            Content = new StackLayout { Children = { headers, selected } };
        }

        public ObservableCollection<TabItem> ItemSource { get; } = new ObservableCollection<TabItem>();

        public Color HeaderBackgroundColor
        {
            get => headers.BackgroundColor;
            set => headers.BackgroundColor = value;
        }

        public Color HeaderSelectionUnderlineColor { get; set; }

        public int SelectedTabIndex
        {
            get => selectedIndex;
            set
            {
                selectedIndex = value;
                ShowTabs();
            }
        }

        private void OnItemSourceChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ShowTabs();
        }

        private void ShowTabs()
        {
            headers.Children.Clear();
            for (int i = 0; i < ItemSource.Count; i++)
            {
                int index = i;
                Button header = new Button { Text = ItemSource[i].HeaderText, BackgroundColor = Color.Transparent };
                if (i == selectedIndex)
                {
                    // The selected header only gets a border colour in this stub, while the
                    // plug-in draws an underline of this colour under it.
                    header.BorderColor = HeaderSelectionUnderlineColor;
                }
                header.Clicked += (sender, e) => SelectedTabIndex = index;
                headers.Children.Add(header);
            }
            selected.Content = selectedIndex < ItemSource.Count ? ItemSource[selectedIndex].Content : null;
        }
    }
}
