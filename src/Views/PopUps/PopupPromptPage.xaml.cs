/*
 * Code-behind for a popup page that builds its XAML layout and binds it to a PopupPromptViewModel,
 * either a new one or one the caller supplies.
 */
using LanmeVex.ViewModels.PopUps;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace LanmeVex.Views.PopUps
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupPromptPage : PopupPage
    {
		/// <summary>
		/// Always the same object as BindingContext; each constructor sets both together.
		/// </summary>
		PopupPromptViewModel viewModel;
        public PopupPromptPage ()
		{
			InitializeComponent ();			
            BindingContext = viewModel = new PopupPromptViewModel();
        }

        public PopupPromptPage(PopupPromptViewModel viewModel)
        {
            InitializeComponent();
            // The caller's instance is used as given, so the caller keeps a reference to the
            // object the page binds to.
            BindingContext = this.viewModel = viewModel;
        }     
    }
}
