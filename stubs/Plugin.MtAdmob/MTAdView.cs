// Stand-in for the Plugin.MtAdmob package (not served here): an ad service view. No ad service
// runs here, so it shows no ad; it is an empty view that only keeps its ad unit id.
using Xamarin.Forms;

namespace MarcTron.Plugin.Controls
{
    public class MTAdView : View
    {
        public static readonly BindableProperty AdsIdProperty =
            BindableProperty.Create(nameof(AdsId), typeof(string), typeof(MTAdView));

        /// <summary>
        /// The ad unit whose ads the view would show.
        /// </summary>
        public string AdsId
        {
            get => (string)GetValue(AdsIdProperty);
            set => SetValue(AdsIdProperty, value);
        }
    }
}
