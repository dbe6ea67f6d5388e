/*
 * Code-behind for the training execution page: it binds a view model, turns on the iOS safe area,
 * scrolls the carousel when an index label's text changes, sends the back button to the training
 * list and removes a swipe hint once it has faded out.
 */
using LanmeVex.ViewModels;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanmeVex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExecuteTrainingPage : ContentPage
    {
        /// <summary>
        /// Both constructors set this field and the page's BindingContext to the same instance.
        /// </summary>
        readonly ExecuteTrainingViewModel viewModel;

        public ExecuteTrainingPage()
        {
            try
            {
                InitializeComponent();

                Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(On<Xamarin.Forms.PlatformConfiguration.iOS>(), true);
                BindingContext = viewModel = new ExecuteTrainingViewModel();
            }
            catch (Exception)
            {
                throw;
            }
            
        }

        public ExecuteTrainingPage(ExecuteTrainingViewModel viewModel)
        {
            try
            {
                InitializeComponent();

                Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(On<Xamarin.Forms.PlatformConfiguration.iOS>(), true);
                BindingContext = this.viewModel = viewModel;
            }
            catch (Exception)
            {
                throw;
            }

        }

        private void IndexSelectedLabel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            int position = 0;
            // Empty or non-numeric text leaves position at 0, so nothing scrolls.
            int.TryParse(IndexSelectedLabel.Text, out position);

            if (position > 0)
            {
                // Any positive value, such as "3", scrolls to item index 1 with start alignment
                // and animation.
                carouselView.ScrollTo(1, -1, ScrollToPosition.Start, true);
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // Navigation starts without being awaited, and the default back handling still runs.
            Shell.Current.GoToAsync("//TrainingListPage");

            return base.OnBackButtonPressed();
        }

        private void SwipeHelp_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The hint stays in the layout until its opacity reaches exactly 0.
            if (e.PropertyName == "Opacity" && ((Grid)sender).Opacity == 0)
            {
                ExecuteTrainingIni.Children.Remove(SwipeHelp);
            }
        }
    }
}
