/*
 * Code-behind page whose constructors load the XAML, keep content inside the iOS safe area, and
 * bind to a view model, either newly created or given by the caller.
 */
using LanmeVex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace LanmeVex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NextTrainingPage : ContentPage
    {
        NextTrainingViewModel viewModel;

        public NextTrainingPage()
        {
            InitializeComponent();

            On<iOS>().SetUseSafeArea(true);
            BindingContext = viewModel = new NextTrainingViewModel();
        }

        /// <summary>
        /// The caller's view model becomes the binding source, so the page shares state the caller
        /// also holds.
        /// </summary>
        public NextTrainingPage(NextTrainingViewModel viewModel)
        {
            InitializeComponent();
            On<iOS>().SetUseSafeArea(true);
            BindingContext = this.viewModel = viewModel;
        }
    }
}
