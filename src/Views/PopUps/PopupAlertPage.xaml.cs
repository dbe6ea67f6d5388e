/*
 * Shows a popup whose XAML bindings read from a PopupAlertViewModel, either one it creates itself
 * or one supplied by the caller.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using LanmeVex.ViewModels.PopUps;

namespace LanmeVex.Views.PopUps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupAlertPage : PopupPage
    {
        private PopupAlertViewModel viewModel;

        public PopupAlertPage()
        {
			InitializeComponent();
            // Field and BindingContext hold the same new instance.
            BindingContext = viewModel = new PopupAlertViewModel();
        }

        public PopupAlertPage(PopupAlertViewModel viewModel)
        {
            InitializeComponent();
            // The argument is stored as given, so passing null leaves both null.
            BindingContext = this.viewModel = viewModel;
        }
    }
}
