/*
 * Xamarin.Forms page that creates a new TrainingResultsViewModel each time it appears and sets it
 * as the binding context for its XAML bindings.
 */
using LanmeVex.Models;
using LanmeVex.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanmeVex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TrainingResultsListPage : ContentPage
    {
        TrainingResultsViewModel viewModel;

        public TrainingResultsListPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Each appearance replaces the previous view model, so returning to the page rebinds
            // to new state.
            BindingContext = viewModel = new TrainingResultsViewModel();
        }
    }
}
