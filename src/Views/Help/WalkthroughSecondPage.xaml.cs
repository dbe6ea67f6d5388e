/*
 * Compiled XAML walkthrough page whose close handler dismisses the topmost modal page through the
 * application's main page navigation.
 */
using LanmeVex.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanmeVex.Views.Help
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WalkthroughSecondPage : ContentPage
    {
        public WalkthroughSecondPage()
        {
            InitializeComponent();
        }

        private void Close_Clicked(object sender, EventArgs e)
        {
            // Pops with animation; the returned task is not awaited, so the handler returns
            // immediately.
            Application.Current.MainPage.Navigation.PopModalAsync(true);
        }
    }
}
