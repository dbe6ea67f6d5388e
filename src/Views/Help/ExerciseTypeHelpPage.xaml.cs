/*
 * Code-behind for a compiled XAML help page on exercise types, which its close button dismisses.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanmeVex.Views.Help
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExerciseTypeHelpPage : ContentPage
    {
        public ExerciseTypeHelpPage()
        {
            InitializeComponent();
        }

        private void close_Clicked(object sender, EventArgs e)
        {
            // This removes whatever page is topmost on the main page's modal stack, so it assumes
            // this page was shown modally there.
            Application.Current.MainPage.Navigation.PopModalAsync();
        }
    }
}
