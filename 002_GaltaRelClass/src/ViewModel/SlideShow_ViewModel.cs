using System.Collections.ObjectModel;
using System.ComponentModel;
using Xamarin.Forms;

namespace GaltaRel.Class.ViewModel
{
    /// <summary>
    /// Binding source for the banner carousel: its items are views and MyCommand is the carousel's
    /// command.
    /// </summary>
    public class SlideShow_ViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public ObservableCollection<View> MyItemsSource { get; set; }
        public Command MyCommand { get; protected set; }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
