/*
 * Page that, each time it appears, binds a CreateTrainViewModel (its own or one passed in) and
 * refreshes it, while back presses keep their default handling.
 */
namespace LanmeVex.Views
{
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;

	using LanmeVex.ViewModels;

	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ContractsPage : ContentPage
	{
		private CreateTrainViewModel viewModel;

		public ContractsPage()
		{
            InitializeComponent();

            viewModel = new CreateTrainViewModel();
        }

		public ContractsPage(CreateTrainViewModel viewModel)
		{
            InitializeComponent();

            this.viewModel = viewModel;
		}

        protected override void OnAppearing()
        {
			BindingContext = viewModel;
			viewModel.Refresh();
        }

        protected override bool OnBackButtonPressed()
        {
			// Returning false lets Xamarin.Forms carry out its default back navigation.
			return false;
		}

	}
}
