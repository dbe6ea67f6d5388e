// Stand-in for the Rg.Plugins.Popup package (not served here): a page shown above
// everything else by PopupNavigation.
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        /// <summary>
        /// Whether a tap on the dimmed background outside the content closes the popup; the host
        /// that draws the popup reads it.
        /// </summary>
        public bool CloseWhenBackgroundIsClicked { get; set; } = true;
    }
}
