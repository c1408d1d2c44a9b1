/*
 * Markup extension that turns its Source resource name into an ImageSource loaded from this
 * assembly's embedded resources.
 */
using System;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GaltaRel.Class.System
{
    public partial class ImageResourceExtension : IMarkupExtension
    {
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // A missing Source yields null rather than an image.
            if (Source == null)
            {
                return null;
            }

            // Only resources embedded in the assembly containing this type are searched.
            return ImageSource.FromResource(Source, typeof(ImageResourceExtension).GetTypeInfo().Assembly);
        }
    }
}
