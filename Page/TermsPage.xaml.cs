/*
 * Shows a grouped list whose groups open and close when their header is tapped. The full groups
 * stay in _contents, and UpdateListContent rebuilds a display copy in _expandedContent that holds
 * items only for expanded groups. HeaderTapped flips the Expanded flag on the original group and
 * then rebuilds the copy.
 */
using System;
using System.Collections.ObjectModel;
using GaltaRel.Class.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GaltaRel.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TermsPage : ContentPage
    {
        private ObservableCollection<JobGroupViewModel> _contents;
        private ObservableCollection<JobGroupViewModel> _expandedContent;

        private void HeaderTapped(object sender, EventArgs args)
        {
            // The header's CommandParameter is a copy from _expandedContent, so its index there is
            // mapped back to the same position in _contents; both lists keep the same order and
            // length.
            int which = _expandedContent.IndexOf((JobGroupViewModel)((Button)sender).CommandParameter);
            _contents[which].Expanded = !_contents[which].Expanded;
            UpdateListContent();
        }
        private void UpdateListContent()
        {

            this._expandedContent = new ObservableCollection<JobGroupViewModel>();
            foreach (JobGroupViewModel group in this._contents)
            {
                // JobItems keeps the original count, so a collapsed copy with no items still
                // carries how many items it has.
                var itemsInternal = new JobGroupViewModel(group.Title, group.Expanded) { JobItems = group.Count };
                if (group.Expanded)
                {
                    foreach (JobClassModel item in group)
                    {
                        itemsInternal.Add(item);
                    }
                }
                this._expandedContent.Add(itemsInternal);
            }
            // A new collection replaces the ItemsSource on every rebuild instead of being edited
            // in place.
            MyListView.ItemsSource = _expandedContent;
        }
        public TermsPage()
        {
            InitializeComponent();
            // Contents is read through the type name, so Expanded changes are made on these shared
            // group objects.
            this._contents = JobGroupViewModel.Contents;
            UpdateListContent();
        }
    }
}
