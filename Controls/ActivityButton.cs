using Xamarin.Forms;

namespace GaltaRel.Controls
{
    /// <summary>
    /// A button that can be set busy while its work runs; a busy button is shown disabled and
    /// takes no tap.
    /// </summary>
    public class ActivityButton : Button
    {
        public static readonly BindableProperty IsBusyProperty = BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(ActivityButton), false,
            propertyChanged: (bindable, oldValue, newValue) => ((ActivityButton)bindable).IsEnabled = !(bool)newValue);

        public bool IsBusy
        {
            get => (bool)GetValue(IsBusyProperty);
            set => SetValue(IsBusyProperty, value);
        }
    }
}
