// Stand-in for Syncfusion's Xamarin gradient view (not served here): a view painted with a
// linear gradient, handed on to Xamarin.Forms' own LinearGradientBrush and GradientStop.
using Xamarin.Forms;

namespace Syncfusion.XForms.Graphics
{
    /// <summary>A Forms LinearGradientBrush: StartPoint, EndPoint and GradientStops are Forms' own.</summary>
    public class SfLinearGradientBrush : LinearGradientBrush
    {
    }

    /// <summary>A Forms GradientStop: Color and Offset are Forms' own.</summary>
    public class SfGradientStop : GradientStop
    {
    }

    /// <summary>A ContentView whose Background is its BackgroundBrush.</summary>
    public class SfGradientView : ContentView
    {
        public static readonly BindableProperty BackgroundBrushProperty =
            BindableProperty.Create(nameof(BackgroundBrush), typeof(Brush), typeof(SfGradientView), null,
                propertyChanged: (b, o, n) => ((SfGradientView)b).Background = (Brush)n);

        public Brush BackgroundBrush
        {
            get => (Brush)GetValue(BackgroundBrushProperty);
            set => SetValue(BackgroundBrushProperty, value);
        }
    }
}
