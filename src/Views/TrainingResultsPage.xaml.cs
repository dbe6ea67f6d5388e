/*
 * Code-behind for a Xamarin.Forms page that loads its compiled XAML and binds it to a results view
 * model, either one it creates or one the caller supplies.
 */
using LanmeVex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanmeVex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TrainingResultsPage : ContentPage
    {
        private TrainingResultsViewModel viewModel;
        /// <summary>
        /// Without arguments, the page creates its own new view model.
        /// </summary>
        public TrainingResultsPage()
        {
            InitializeComponent();
            BindingContext = viewModel = new TrainingResultsViewModel();
        }
        /// <summary>
        /// Binds the caller's instance, so the caller and the page share one view model.
        /// </summary>
        public TrainingResultsPage(TrainingResultsViewModel viewModel)
        {
            InitializeComponent();
            BindingContext = this.viewModel = viewModel;
        }
        protected override bool OnBackButtonPressed()
        {
            return base.OnBackButtonPressed();
        }
    }
}
