/*
 * Displays a training list bound to a TrainingListViewModel: the constructor builds the view and
 * its first view model, and each appearance refreshes that model, ensures a StatusBarEffect is
 * attached once, then binds a new view model.
 */
using LanmeVex.ViewModels;
using System;
using System.Linq;
using LanmeVex.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanmeVex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TrainingListPage : ContentPage
    {
        
		/// <summary>
		/// Always assigned together with BindingContext, so OnAppearing refreshes whichever model
		/// is currently bound.
		/// </summary>
		TrainingListViewModel viewModel;
        public TrainingListPage()
        {
            try
            {
                InitializeComponent();
                BindingContext = viewModel = new TrainingListViewModel();
              
            }
            catch(Exception e ) { throw; }
           

        }

        protected override void OnAppearing()
        {
                viewModel.Refresh();
                // The status bar effect is added on the first appearance only.
                if (!this.Effects.OfType<StatusBarEffect>().Any())
                    this.Effects.Add(new StatusBarEffect());
                BindingContext = viewModel = new TrainingListViewModel();
            
        }
    }
}
