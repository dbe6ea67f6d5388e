/*
 * Cross-platform effect carrying a status bar color, resolved by its effect id.
 */
using Xamarin.Forms;

namespace LanmeVex.Effects
{
    public class StatusBarEffect : RoutingEffect
    {
        public Color BackgroundColor { get; set; }

        public StatusBarEffect() : base("Xamarin.StatusBarEffect")
        {
        }
    }
}
