// Stand-in for Xamanimation (not served here): the base of its XAML animations, which run
// through Xamarin.Forms' own animation extensions.
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Xamanimation
{
    /// <summary>An animation of a VisualElement: its Target, or else the element it is begun on.</summary>
    public abstract class AnimationBase
    {
        public VisualElement Target { get; set; }

        /// <summary>Whether the animation starts again each time it ends, until it is stopped.</summary>
        public bool RepeatForever { get; set; }

        internal abstract Task Run(VisualElement element, CancellationToken token);

        // With animations switched off, Forms finishes each one at once, so a repeat would spin.
        internal bool RepeatsAgain(CancellationToken token) =>
            RepeatForever && !token.IsCancellationRequested && Ticker.Default.SystemEnabled;
    }

    /// <summary>One animation of a given length, run after an optional delay.</summary>
    public abstract class TimedAnimation : AnimationBase
    {
        /// <summary>The length in milliseconds, as text; Forms' own default is 250.</summary>
        public string Duration { get; set; } = "250";

        /// <summary>Milliseconds to wait before the animation starts (once, not before each repeat).</summary>
        public int Delay { get; set; }

        /// <summary>The easing; none means linear, as in Forms.</summary>
        public Easing Easing { get; set; }

        internal override async Task Run(VisualElement element, CancellationToken token)
        {
            element = Target ?? element;
            var length = uint.Parse(Duration, CultureInfo.InvariantCulture);
            if (Delay > 0)
                await Task.Delay(Delay, token);
            do
            {
                token.ThrowIfCancellationRequested();
                await Animate(element, length);
            }
            while (RepeatsAgain(token));
        }

        internal abstract Task Animate(VisualElement element, uint length);
    }
}
