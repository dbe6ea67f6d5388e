/*
 * Each of the three bindable properties calls the same change callback, and that callback works
 * out Source again from all three. Because of this, Source follows whichever value changed last,
 * in any order of setting. A tap flips Checked. With its TwoWay default, a bound Checked then
 * writes the new state back to its source.
 */
using Xamarin.Forms;

namespace LanmeVex.Controls
{
    /// <summary>
    /// An image that shows CheckedImage or UnCheckedImage by its Checked state; a tap toggles it.
    /// </summary>
    public class CheckBoxImage : Image
    {
        /// <summary>
        /// Defaults to false. A binding to it is TwoWay unless the binding says otherwise.
        /// </summary>
        public static readonly BindableProperty CheckedProperty =
            BindableProperty.Create(nameof(Checked), typeof(bool), typeof(CheckBoxImage), false, BindingMode.TwoWay, propertyChanged: OnStateChanged);

        public static readonly BindableProperty CheckedImageProperty =
            BindableProperty.Create(nameof(CheckedImage), typeof(ImageSource), typeof(CheckBoxImage), null, propertyChanged: OnStateChanged);

        public static readonly BindableProperty UnCheckedImageProperty =
            BindableProperty.Create(nameof(UnCheckedImage), typeof(ImageSource), typeof(CheckBoxImage), null, propertyChanged: OnStateChanged);

        public bool Checked
        {
            get => (bool)GetValue(CheckedProperty);
            set => SetValue(CheckedProperty, value);
        }

        public ImageSource CheckedImage
        {
            get => (ImageSource)GetValue(CheckedImageProperty);
            set => SetValue(CheckedImageProperty, value);
        }

        public ImageSource UnCheckedImage
        {
            get => (ImageSource)GetValue(UnCheckedImageProperty);
            set => SetValue(UnCheckedImageProperty, value);
        }

        public CheckBoxImage()
        {
            GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => Checked = !Checked) });
        }

        /// <summary>
        /// Runs only when a value really changes. If Checked is set to true before CheckedImage,
        /// Source is null at first. It becomes CheckedImage as soon as that image is set.
        /// </summary>
        static void OnStateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var checkBox = (CheckBoxImage)bindable;
            checkBox.Source = checkBox.Checked ? checkBox.CheckedImage : checkBox.UnCheckedImage;
        }
    }
}
