using LanmeVex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanmeVex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectExerciseTypePage : ContentPage
    {
        CreateTrainViewModel viewModel;

        public SelectExerciseTypePage(CreateTrainViewModel viewModel)
        {
            InitializeComponent();

            // The form's fields write straight into the view model that OnNewExercise reads.
            BindingContext = this.viewModel = viewModel;
        }
    }
}
