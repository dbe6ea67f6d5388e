// Stand-in for Xamanimation (not served here): BeginAnimationBehavior, which starts an
// animation when it is attached to an element.
using System;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Xamanimation
{
    /// <summary>
    /// Runs its Animation on the element it is attached to (or on the animation's Target) as soon
    /// as it is attached; detaching stops it before its next step.
    /// </summary>
    public class BeginAnimationBehavior : Behavior<VisualElement>
    {
        CancellationTokenSource cancellation;

        public AnimationBase Animation { get; set; }

        protected override void OnAttachedTo(VisualElement bindable)
        {
            base.OnAttachedTo(bindable);
            cancellation = new CancellationTokenSource();
            Begin(bindable, cancellation.Token);
        }

        protected override void OnDetachingFrom(VisualElement bindable)
        {
            cancellation?.Cancel();
            cancellation = null;
            base.OnDetachingFrom(bindable);
        }

        async void Begin(VisualElement element, CancellationToken token)
        {
            if (Animation == null)
                return;
            try
            {
                await Animation.Run(element, token);
            }
            catch (OperationCanceledException)
            {
                // Detached: stopping is what was asked for.
            }
            catch (Exception ex)
            {
                Log.Warning(nameof(BeginAnimationBehavior), ex.ToString());
            }
        }
    }
}
