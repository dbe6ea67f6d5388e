/*
 * Code-behind for a compiled XAML page that binds its controls to an exercises list view model,
 * either passed in or newly created.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using LanmeVex.ViewModels;

namespace LanmeVex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExercisesListPage : ContentPage
    {
        ExercisesListViewModel viewModel;

        public ExercisesListPage(ExercisesListViewModel viewModel)
        {
            InitializeComponent();

            // The field and BindingContext share one instance.
            BindingContext = this.viewModel = viewModel;
        }

        public ExercisesListPage()
        {
            InitializeComponent();

            BindingContext = viewModel = new ExercisesListViewModel(null, null);
        }
    }
}
