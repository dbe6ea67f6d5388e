/*
 * Wraps one Training and shows its Contracts as an ObservableCollection copy. The add and edit
 * commands open ExercisesListPage modally, with an ExercisesListViewModel for the same training;
 * edit also passes the tapped contract's id. When that page disappears, Contracts is rebuilt from
 * Train.Contracts, and the setter's notification refreshes the bound list. Cancel and Save both
 * pop the top modal page.
 */
using LanmeVex.Models;
using LanmeVex.Views;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Xamarin.Forms;

namespace LanmeVex.ViewModels
{
    /// <summary>
    /// Lists the minutes of a plan; each minute's exercises are edited on ExercisesListPage.
    /// </summary>
    public class ContractsListViewModel : BaseViewModel
    {
        private ObservableCollection<Contract> _contracts;

        /// <summary>
        /// Each read of these properties creates a new Command.
        /// </summary>
        public ICommand OnCancelCommand => new Command(OnCancel);
        public ICommand OnSaveCommand => new Command(OnSave);
        public ICommand OnButtonClickedCommand => new Command(OnButtonClicked);
        public ICommand OnEditCommand => new Command(OnEdit);

        public ObservableCollection<Contract> Contracts
        {
            get => _contracts;
            set => SetProperty(ref _contracts, value);
        }

        private Training Train { get; set; }

        public ContractsListViewModel(Training train)
        {
            Train = train;
            Contracts = new ObservableCollection<Contract>(train.Contracts);
        }

        private void OnButtonClicked(object obj)
        {
            OpenExercisesList(new ExercisesListViewModel(Train));
        }

        private void OnEdit(object obj)
        {
            // The command parameter must be a Contract. Any other type throws
            // InvalidCastException.
            OpenExercisesList(new ExercisesListViewModel(Train, ((Contract)obj).IdContract));
        }

        private void OpenExercisesList(ExercisesListViewModel viewModel)
        {
            var page = new ExercisesListPage(viewModel);
            // The ObservableCollection is a copy, so it is rebuilt when the exercises page closes.
            page.Disappearing += (sender, e) =>
            {
                // A new instance is never equal to the old one, so SetProperty always raises
                // PropertyChanged here, even when the items are the same.
                Contracts = new ObservableCollection<Contract>(Train.Contracts);
            };
            // The page is wrapped in a NavigationPage so that it gets its own navigation stack
            // inside the modal.
            Application.Current.MainPage.Navigation.PushModalAsync(new NavigationPage(page));
        }

        private void OnCancel(object obj)
        {
            Application.Current.MainPage.Navigation.PopModalAsync();
        }

        private void OnSave(object obj)
        {
            Application.Current.MainPage.Navigation.PopModalAsync();
        }
    }
}
