/*
 * Bindable slide-show view model exposing a collection of views, empty at construction, and a
 * command that only writes a debug message. Assigning a new collection raises PropertyChanged;
 * changes inside it are reported by the collection.
 */
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace GaltaRel.Class.ViewModel
{
    public class SlideShow_ViewModel : global::System.ComponentModel.INotifyPropertyChanged
    {
        public SlideShow_ViewModel()
        {
            MyItemsSource = new ObservableCollection<View>();

            MyCommand = new Command(() => {
                global::System.Diagnostics.Debug.WriteLine("Position selected.");
            });
        }

        private ObservableCollection<View> _myItemsSource;
        public ObservableCollection<View> MyItemsSource
        {
            get
            {
                return _myItemsSource;
            }

            set
            {
                _myItemsSource = value;
                // The name must match the property exactly, or bound controls won't refresh.
                OnPropertyChanged("MyItemsSource");
            }
        }

        /// <summary>
        /// Replacing the command raises no change notification.
        /// </summary>
        public Command MyCommand { get; protected set; }

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Does nothing when no handler is subscribed.
            PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
