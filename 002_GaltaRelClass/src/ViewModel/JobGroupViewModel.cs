using System.Collections.ObjectModel;

namespace GaltaRel.Class.ViewModel
{
    /// <summary>
    /// A collection of jobs that also raises its own property-change events for the group header.
    /// </summary>
    public class JobGroupViewModel : ObservableCollection<JobClassModel>, global::System.ComponentModel.INotifyPropertyChanged
    {
        public string Title { get; set; }
        public string ShortName { get; set; }

        bool expanded;
        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded != value)
                {
                    expanded = value;
                    // StateIcon is computed from Expanded, so its change is raised here as well to
                    // refresh the icon binding.
                    OnPropertyChanged(nameof(Expanded));
                    OnPropertyChanged(nameof(StateIcon));
                }
            }
        }

        /// <summary>
        /// Images for the header toggle button.
        /// </summary>
        public string StateIcon => Expanded ? "collapse.png" : "expand.png";

        int jobItems;
        public int JobItems
        {
            get { return jobItems; }
            set
            {
                if (jobItems != value)
                {
                    jobItems = value;
                    OnPropertyChanged(nameof(JobItems));
                }
            }
        }

        /// <summary>
        /// A single static list shared by every user of this type.
        /// </summary>
        public static ObservableCollection<JobGroupViewModel> Contents { get; } = new ObservableCollection<JobGroupViewModel>();

        /// <summary>
        /// Hides the inherited PropertyChanged event, so bindings see only the events raised
        /// through this declaration.
        /// </summary>
        public new event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }


    }
}
