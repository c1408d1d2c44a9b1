// Stand-in for the CarouselView.FormsPlugin carousel, which cannot be had here. It shows the view
// at Position out of ItemsSource; changing Position raises Scrolled and PositionSelected and runs
// PositionSelectedCommand.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Input;
using Xamarin.Forms;

namespace CarouselView.FormsPlugin.Abstractions
{
    public enum ScrollDirection
    {
        Left,
        Right
    }

    public class PositionSelectedEventArgs : EventArgs
    {
        public int NewValue { get; set; }
    }

    public class ScrolledEventArgs : EventArgs
    {
        public double NewValue { get; set; }
        public ScrollDirection Direction { get; set; }
    }

    public class CarouselViewControl : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(CarouselViewControl),
            propertyChanged: (bindable, oldValue, newValue) => ((CarouselViewControl)bindable).OnItemsSourceChanged((IList)oldValue, (IList)newValue));

        public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(int), typeof(CarouselViewControl), 0,
            propertyChanged: (bindable, oldValue, newValue) => ((CarouselViewControl)bindable).OnPositionChanged((int)oldValue, (int)newValue));

        public static readonly BindableProperty PositionSelectedCommandProperty = BindableProperty.Create(nameof(PositionSelectedCommand), typeof(ICommand), typeof(CarouselViewControl));

        public IList ItemsSource
        {
            get => (IList)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public int Position
        {
            get => (int)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        public ICommand PositionSelectedCommand
        {
            get => (ICommand)GetValue(PositionSelectedCommandProperty);
            set => SetValue(PositionSelectedCommandProperty, value);
        }

        /// <summary>
        /// ShowArrows, ShowIndicators, AnimateTransition and Orientation are only stored in this
        /// stub and change nothing shown, unlike the plug-in, which draws arrows and indicator
        /// dots.
        /// </summary>
        public bool ShowArrows { get; set; }
        public bool ShowIndicators { get; set; }
        public bool AnimateTransition { get; set; }
        public StackOrientation Orientation { get; set; }

        public event EventHandler<PositionSelectedEventArgs> PositionSelected;
        public event EventHandler<ScrolledEventArgs> Scrolled;

        private void OnItemsSourceChanged(IList oldValue, IList newValue)
        {
            if (oldValue is INotifyCollectionChanged oldItems)
            {
                oldItems.CollectionChanged -= OnItemsChanged;
            }
            if (newValue is INotifyCollectionChanged newItems)
            {
                newItems.CollectionChanged += OnItemsChanged;
            }
            ShowCurrent();
        }

        private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ShowCurrent();
        }

        private void OnPositionChanged(int oldValue, int newValue)
        {
            ShowCurrent();
            Scrolled?.Invoke(this, new ScrolledEventArgs { NewValue = 100, Direction = newValue > oldValue ? ScrollDirection.Left : ScrollDirection.Right });
            PositionSelected?.Invoke(this, new PositionSelectedEventArgs { NewValue = newValue });
            if (PositionSelectedCommand?.CanExecute(newValue) == true)
            {
                PositionSelectedCommand.Execute(newValue);
            }
        }

        private void ShowCurrent()
        {
            IList items = ItemsSource;
            // An item that is not a View shows nothing in this stub, where the plug-in can build
            // the view from an item template.
            Content = items != null && Position >= 0 && Position < items.Count ? items[Position] as View : null;
        }
    }
}
