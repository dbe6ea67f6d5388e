using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanmeVex.Views.Help
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WalkthroughThirdPage : ContentPage
    {
        public WalkthroughThirdPage()
        {
            InitializeComponent();
        }

        private void Close_Clicked(object sender, EventArgs e)
        {
            // Skip pops the tour, which is shown modally over the app's main page.
            Application.Current.MainPage.Navigation.PopModalAsync(true);
        }
    }
}
