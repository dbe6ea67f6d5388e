/*
 * XAML page that creates a fresh HelpViewModel and binds to it whenever it appears.
 */
using LanmeVex.ViewModels.Help;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanmeVex.Views.Help
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TutorialsPage : ContentPage
    {
        HelpViewModel viewModel;
        public TutorialsPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, so view model state from an earlier visit is not kept.
            BindingContext = viewModel = new HelpViewModel();
        }
    }
}
