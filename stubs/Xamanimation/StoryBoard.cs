// Stand-in for Xamanimation (not served here): StoryBoard, animations run one after the other.
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamanimation
{
    /// <summary>Runs its Animations in order, each on its own Target or else on the story board's.</summary>
    [ContentProperty(nameof(Animations))]
    public class StoryBoard : AnimationBase
    {
        public List<AnimationBase> Animations { get; } = new List<AnimationBase>();

        internal override async Task Run(VisualElement element, CancellationToken token)
        {
            element = Target ?? element;
            if (Animations.Count == 0)
                return;
            do
            {
                foreach (var animation in Animations)
                {
                    token.ThrowIfCancellationRequested();
                    await animation.Run(element, token);
                }
            }
            while (RepeatsAgain(token));
        }
    }
}
