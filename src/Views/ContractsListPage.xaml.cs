/*
 * A Xamarin.Forms page whose XAML bindings resolve against a ContractsListViewModel, either one
 * the caller supplies or one the page builds itself.
 */
using LanmeVex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanmeVex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContractsListPage : ContentPage
	{
        ContractsListViewModel viewModel;
		public ContractsListPage (ContractsListViewModel viewModel)
		{
			InitializeComponent();
            // The chained assignment keeps the field and BindingContext pointing at the same
            // instance.
            BindingContext = this.viewModel = viewModel;
        }

        public ContractsListPage()
        {
            InitializeComponent();
            // Without arguments, the page creates its own view model, passing null to its
            // constructor.
            BindingContext = viewModel = new ContractsListViewModel(null);
        }

    }
}
