// Stand-in for Syncfusion's Xamarin buttons (not served here): SfButton, a Forms Button with
// the two extra properties the app's XAML sets.
using Xamarin.Forms;

namespace Syncfusion.XForms.Buttons
{
    public class SfButton : Button
    {
        public static readonly BindableProperty ShowIconProperty =
            BindableProperty.Create(nameof(ShowIcon), typeof(bool), typeof(SfButton), false);

        public static readonly BindableProperty BackgroundImageProperty =
            BindableProperty.Create(nameof(BackgroundImage), typeof(ImageSource), typeof(SfButton), null,
                propertyChanged: OnBackgroundImageChanged);

        /// <summary>Whether the icon is meant to show; Forms' Button draws its ImageSource whenever it has one.</summary>
        public bool ShowIcon
        {
            get => (bool)GetValue(ShowIconProperty);
            set => SetValue(ShowIconProperty, value);
        }

        /// <summary>An image for the button's face. Forms' Button has no background image, so it shows this as its image unless it has an ImageSource of its own.</summary>
        public ImageSource BackgroundImage
        {
            get => (ImageSource)GetValue(BackgroundImageProperty);
            set => SetValue(BackgroundImageProperty, value);
        }

        static void OnBackgroundImageChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var button = (SfButton)bindable;
            if (button.ImageSource == null || button.ImageSource == oldValue)
                button.ImageSource = (ImageSource)newValue;
        }
    }
}
