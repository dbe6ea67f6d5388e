/*
 * Value converter that flips a boolean in both directions, so a view can bind to the opposite of a
 * bool property.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace LanmeVex.Services
{
    public class InverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed bool; null or any other type fails the cast and throws.
            return !(bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(bool)value;
        }

    }
}
