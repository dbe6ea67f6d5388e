/*
 * Compiled-XAML help page whose close handler dismisses a modal page shown over the application's
 * main page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using LanmeVex.Services;

namespace LanmeVex.Views.Help
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeadHangToHelpPage : ContentPage
    {
        public DeadHangToHelpPage()
        {
            InitializeComponent();
        }

        private void close_Clicked(object sender, EventArgs e)
        {
            // Pops through the main page's navigation, so whichever modal page is currently on top
            // is closed.
            Application.Current.MainPage.Navigation.PopModalAsync();
        }
    }
}
