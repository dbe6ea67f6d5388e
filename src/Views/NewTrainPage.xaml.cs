/*
 * Code-behind for a compiled XAML page whose bindings use a CreateTrainViewModel, either one the
 * page creates itself or one the caller supplies.
 */
using LanmeVex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanmeVex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewTrainPage : ContentPage
    {
        /// <summary>
        /// Holds the same instance that is assigned to BindingContext.
        /// </summary>
        CreateTrainViewModel viewModel;

        public NewTrainPage()
        {
            InitializeComponent();

            BindingContext = viewModel = new CreateTrainViewModel();
        }

        public NewTrainPage(CreateTrainViewModel viewModel)
        {
            InitializeComponent();

            BindingContext = this.viewModel = viewModel;
        }
    }
}
