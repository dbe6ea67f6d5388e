using LanmeVex.Services;
using LanmeVex.Views.Help;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanmeVex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            MainPage = new AppShell();
            // The tour is shown over the app on a first start; its OnDisappearing marks it as
            // seen and reloads the app.
            if (!UserSettings.IsExecuted)
            {
                MainPage.Navigation.PushModalAsync(new WalkthroughPage());
            }
        }

        public void ReloadApp()
        {
            MainPage = new AppShell();
        }

        public void ReloadApp(string language)
        {
            UserSettings.Language = language;
            MainPage = new AppShell();
        }
    }
}
