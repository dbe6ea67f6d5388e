// Stand-in for Syncfusion's Xamarin buttons (not served here): SfChip, one chip of an
// SfChipGroup, a Forms Button with the chip properties the app's XAML sets.
using Xamarin.Forms;

namespace Syncfusion.XForms.Buttons
{
    public class SfChip : Button
    {
        public static readonly BindableProperty ImageWidthProperty =
            BindableProperty.Create(nameof(ImageWidth), typeof(double), typeof(SfChip), -1d);

        public static readonly BindableProperty ShowIconProperty =
            BindableProperty.Create(nameof(ShowIcon), typeof(bool), typeof(SfChip), false);

        /// <summary>The width the icon is drawn at; Forms' Button leaves the image size to the renderer.</summary>
        public double ImageWidth
        {
            get => (double)GetValue(ImageWidthProperty);
            set => SetValue(ImageWidthProperty, value);
        }

        /// <summary>Whether the icon is meant to show; Forms' Button draws its ImageSource whenever it has one.</summary>
        public bool ShowIcon
        {
            get => (bool)GetValue(ShowIconProperty);
            set => SetValue(ShowIconProperty, value);
        }
    }
}
