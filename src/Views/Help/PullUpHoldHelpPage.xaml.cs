/*
 * Shows a XAML-compiled help page that a close button dismisses as a modal page.
 */
using System;

namespace LanmeVex.Views.Help
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PullUpHoldHelpPage : ContentPage
    {
        public PullUpHoldHelpPage()
        {
            InitializeComponent();
        }

        void close_Clicked(object sender, EventArgs e)
        {
            // This pops the top modal on the main page's stack, so this page must be pushed
            // modally there.
            Xamarin.Forms.Application.Current.MainPage.Navigation.PopModalAsync();
        }
    }
}
