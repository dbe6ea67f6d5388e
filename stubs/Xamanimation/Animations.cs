// Stand-in for Xamanimation (not served here): the animations the app uses, each handed on to
// Xamarin.Forms' ViewExtensions (FadeTo, TranslateTo, RotateTo, ScaleTo).
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamanimation
{
    /// <summary>Fades to fully opaque.</summary>
    public class FadeInAnimation : TimedAnimation
    {
        internal override Task Animate(VisualElement element, uint length) =>
            element.FadeTo(1, length, Easing);
    }

    /// <summary>Fades to fully transparent.</summary>
    public class FadeOutAnimation : TimedAnimation
    {
        internal override Task Animate(VisualElement element, uint length) =>
            element.FadeTo(0, length, Easing);
    }

    /// <summary>Fades to the given Opacity.</summary>
    public class FadeToAnimation : TimedAnimation
    {
        public double Opacity { get; set; }

        internal override Task Animate(VisualElement element, uint length) =>
            element.FadeTo(Opacity, length, Easing);
    }

    /// <summary>Moves the element's translation to (TranslateX, TranslateY).</summary>
    public class TranslateToAnimation : TimedAnimation
    {
        public double TranslateX { get; set; }

        public double TranslateY { get; set; }

        internal override Task Animate(VisualElement element, uint length) =>
            element.TranslateTo(TranslateX, TranslateY, length, Easing);
    }

    /// <summary>Turns the element to the given Rotation, in degrees.</summary>
    public class RotateToAnimation : TimedAnimation
    {
        public double Rotation { get; set; }

        internal override Task Animate(VisualElement element, uint length) =>
            element.RotateTo(Rotation, length, Easing);
    }

    /// <summary>Scales the element to the given Scale.</summary>
    public class ScaleToAnimation : TimedAnimation
    {
        public double Scale { get; set; } = 1;

        internal override Task Animate(VisualElement element, uint length) =>
            element.ScaleTo(Scale, length, Easing);
    }

    /// <summary>Shakes the element sideways, smaller each time, and brings it back where it was.</summary>
    public class ShakeAnimation : TimedAnimation
    {
        static readonly double[] Offsets = { 15, -15, 10, -10, 5, -5, 0 };

        internal override async Task Animate(VisualElement element, uint length)
        {
            var x = element.TranslationX;
            var y = element.TranslationY;
            var step = length / (uint)Offsets.Length;
            foreach (var offset in Offsets)
                await element.TranslateTo(x + offset, y, step, Easing);
        }
    }

    /// <summary>Swells the element a little, then bounces it back to its scale.</summary>
    public class BounceOutAnimation : TimedAnimation
    {
        internal override async Task Animate(VisualElement element, uint length)
        {
            var scale = element.Scale;
            var grow = length / 3;
            await element.ScaleTo(scale * 1.2, grow, Easing);
            await element.ScaleTo(scale, length - grow, Easing.BounceOut);
            element.Scale = scale; // Forms' BounceOut easing ends a hair short of 1.
        }
    }
}
