// Stand-in for the FFImageLoading.Forms plug-in's CachedImage: a plain Xamarin.Forms Image, with
// no cache, that keeps the DownsampleToViewSize setting Page1 gives it.
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public bool DownsampleToViewSize { get; set; }
    }
}
