/*
 * Shows three walkthrough pages as a swipeable carousel and, when it disappears while
 * UserSettings.IsExecuted is false, sets that flag and reloads the app.
 */
using LanmeVex.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanmeVex.Views.Help
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WalkthroughPage : CarouselPage
    {
        public WalkthroughPage()
        {
            InitializeComponent();

            Children.Add(new WalkthroughFirstPage());
            Children.Add(new WalkthroughSecondPage());
            Children.Add(new WalkthroughThirdPage());
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Setting the flag before reloading means later disappearances skip the reload.
            if (!UserSettings.IsExecuted)
            {
                UserSettings.IsExecuted = true;
                ((App)Application.Current).ReloadApp();
            }
        }
    }
}
