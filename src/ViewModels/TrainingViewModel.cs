/*
 * Holds one training for editing. One command opens the training's contracts list in a modal
 * navigation page, and another saves the training through the SQLite repository.
 */
using LanmeVex.Models;
using LanmeVex.Repository;
using LanmeVex.Views;
using System.Windows.Input;
using Xamarin.Forms;

namespace LanmeVex.ViewModels
{
    public class TrainingViewModel : BaseViewModel
    {
        Training _train;

        public ICommand OnButtonClickedCommand
        {
            get => new Command(OnButtonClicked);
        }

        public ICommand OnSaveCommand
        {
            get => new Command(OnSave);
        }

        public Training Train
        {
            get => _train;
            set => SetProperty(ref _train, value);
        }

        /// <summary>
        /// The training argument is optional, and Train stays null when it is omitted.
        /// </summary>
        public TrainingViewModel(Training train = null)
        {
            IRepository rep =  new SQLiteRepository();
            Train = train;
        }

        void OnButtonClicked(object obj)
        {
            // The contracts list gets the same Training object, so its edits land directly on
            // Train.
            var page = new ContractsListPage(new ContractsListViewModel(Train));
            var modalNavigPage = new NavigationPage(page);

            // The same reference would make SetProperty skip the change, so it is raised here.
            modalNavigPage.Disappearing += (sender, e) => { OnPropertyChanged(nameof(Train)); };

            Application.Current.MainPage.Navigation.PushModalAsync(modalNavigPage);
        }

        void OnSave(object obj)
        {
            IRepository repositori = new SQLiteRepository();
            // Saves Train as it currently stands, including any changes made in the contracts
            // list.
            repositori.SaveTrain(Train);
        }
    }
}
