/*
 * Holds the Source string that XAML sets as this extension's content property.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GaltaRel.Class.System
{
    [ContentProperty("Source")]
    public partial class ImageResourceExtension : IMarkupExtension
    {
        public string Source { get; set; }
    }
}
