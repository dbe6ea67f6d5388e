// Stand-in for FFImageLoading's Forms image (not served here): CachedImage, a Forms Image with
// the loading options the app sets.
using System.Collections.Generic;
using FFImageLoading.Transformations;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public static readonly BindableProperty DownsampleToViewSizeProperty =
            BindableProperty.Create(nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage), false);

        /// <summary>Whether the renderer decodes the image at the view's size rather than the source's.</summary>
        public bool DownsampleToViewSize
        {
            get => (bool)GetValue(DownsampleToViewSizeProperty);
            set => SetValue(DownsampleToViewSizeProperty, value);
        }

        /// <summary>The transformations the renderer applies to the image, in order.</summary>
        public List<ITransformation> Transformations { get; } = new List<ITransformation>();
    }
}
