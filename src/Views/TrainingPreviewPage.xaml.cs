/*
 * Builds a XAML page whose bindings resolve against a TrainingPreviewViewModel, either newly
 * created or supplied by the caller.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using LanmeVex.ViewModels;

namespace LanmeVex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TrainingPreviewPage : ContentPage
    {
        /// <summary>
        /// Both constructors set this to the same object they assign to BindingContext.
        /// </summary>
        TrainingPreviewViewModel viewModel;
        public TrainingPreviewPage()
        {
            try
            {
                InitializeComponent();

                // InitializeComponent runs first so the XAML elements exist before the binding
                // source is set.
                BindingContext = this.viewModel = new TrainingPreviewViewModel();
            }
            catch (Exception ex) { throw; }
        }

        public TrainingPreviewPage(TrainingPreviewViewModel viewModel)
        {
            try
            {
                InitializeComponent();

                BindingContext = this.viewModel = viewModel;
            }
            catch (Exception ex) { throw; }
        }
     }

}
