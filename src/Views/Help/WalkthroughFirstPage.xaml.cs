/*
 * Displays a compiled XAML help page whose close button dismisses the topmost modal page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Timers;

namespace LanmeVex.Views.Help
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WalkthroughFirstPage : ContentPage
    {
        public WalkthroughFirstPage()
        {
            InitializeComponent();
        }
        private void Close_Clicked(object sender, EventArgs e)
        {
            // Pops the top modal of the main page's stack, so this page only closes if it was
            // pushed modally.
            App.Current.MainPage.Navigation.PopModalAsync();
        }
    }
}
