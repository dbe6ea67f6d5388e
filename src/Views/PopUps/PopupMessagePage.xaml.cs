/*
 * Code-behind for a popup page that loads its compiled XAML and binds it to a
 * PopupMessageViewModel, either a new one or one passed in by the caller.
 */
using LanmeVex.ViewModels.PopUps;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanmeVex.Views.PopUps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupMessagePage : Rg.Plugins.Popup.Pages.PopupPage
    {
        PopupMessageViewModel viewModel; 
        public PopupMessagePage()
        {
            InitializeComponent();
            BindingContext = viewModel = new PopupMessageViewModel();            
        }

        public PopupMessagePage(PopupMessageViewModel viewModel)
        {
            InitializeComponent();
            // The caller's view model is both the binding source and the stored field, so values
            // it set beforehand appear on the page.
            BindingContext = this.viewModel = viewModel;            
        }
        
    }
}
