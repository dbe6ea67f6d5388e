/*
 * The header is built once in the constructor. A fixed-colour stack holds the header image, 150
 * high and cropped by AspectFill, above the app's name in large, bold, white, centred text.
 */
using Xamarin.Forms;

namespace LanmeVex.Controls
{
    /// <summary>
    /// The Shell's flyout header: the app's image and name.
    /// </summary>
    public class FlyoutHeader : ContentView
    {
        public FlyoutHeader()
        {
            Content = new StackLayout
            {
                BackgroundColor = Color.FromHex("#048EAC"),
                Children =
                {
                    new Image { Source = "FlyoutHeader.png", HeightRequest = 150, Aspect = Aspect.AspectFill },
                    new Label { Text = "LanmeVex", FontSize = 30, TextColor = Color.White, FontAttributes = FontAttributes.Bold, HorizontalOptions = LayoutOptions.Center }
                }
            };
        }
    }
}
