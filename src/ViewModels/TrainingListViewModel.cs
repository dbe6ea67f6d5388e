/*
 * Backs the trainings list, merging the trainings saved in SQLite with the built-in TrainingData
 * trainings into one observable collection. Its commands open the editor, the player or a
 * new-training page, or copy or delete a training and then reload the list. Each reload replaces
 * the collection rather than editing it, so bindings receive a new Trainings value. Refresh
 * re-applies the stored language and reloads both captions and the list.
 */
using LanmeVex.Data;
using LanmeVex.Models;
using LanmeVex.Repository;
using LanmeVex.Resources;
using LanmeVex.Services;
using LanmeVex.Views;
using Plugin.VersionTracking;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using Xamarin.Forms;

namespace LanmeVex.ViewModels
{
    public class TrainingListViewModel : BaseViewModel
    {
        private IMessageCenter MessageCenter;
        ObservableCollection<Training> _trainings;

        public ICommand OnEditCommand
        {
            get => new Command(OnEdit);
        }

        public ICommand OnCopyCommand
        {
            get => new Command(OnCopy);
        }

        public ICommand OnDeleteCommand
        {
            get => new Command(OnDelete);
        }

        public ICommand OnPLayCommand
        {
            get => new Command(OnPLay);
        }

        public ICommand OnNewTrainCommand
        {
            get => new Command(OnNewTrain);
        }

        public ObservableCollection<Training> Trainings
        {
            get => _trainings;
            set => SetProperty(ref _trainings, value);
        }

        #region CaptionStrings
        public string TrainingsList { get; set; }
        public string New { get; set; }
        #endregion

        /// <summary>
        /// Any exception during setup is caught and discarded, so the page still builds with
        /// whatever had been set before the failure.
        /// </summary>
        public TrainingListViewModel()
        {
            try
            {
                MessageCenter = new RgMessageCenter();
                InicializeStrings();
                LoadTrainings();
            }
            catch (Exception)
            {

            }
        }

        public void Refresh()
        {
            InicializeStrings();
            LoadTrainings();    
        }

        /// <summary>
        /// Pushes the editor onto the navigation stack, reusing the tapped Training and passing
        /// null for the other four constructor arguments.
        /// </summary>
        private void OnEdit(object obj)
        {
            CreateTrainViewModel MyViewModel = new CreateTrainViewModel(obj as Training, null, null, null, null);
            var page = new NewTrainPage(MyViewModel);
            Application.Current.MainPage.Navigation.PushAsync(page);
        }

        /// <summary>
        /// The copy takes the prompted name, loses its default flag and gets fresh identities from
        /// ClearTraining before it is saved; an empty or cancelled prompt leaves everything
        /// unchanged.
        /// </summary>
        private async void OnCopy(object obj)
        {
            var train = (obj as Training).Copy();
            var newName = await MessageCenter.DisplayPromptMessage(AppResource.Message, AppResource.CopyName);

            if(!string.IsNullOrEmpty(newName))
            {
                train.Name = newName;
                train.IsDefaultTraining = false;
                ClearTraining(train);
                IRepository repositori = new SQLiteRepository();
                repositori.SaveTrain(train);
                LoadTrainings();
            }
        }

        private async void OnDelete(object obj)
        {
            var result = await MessageCenter.DisplayAlert(AppResource.Confirm, AppResource.MessageDeleteTraining);
            if (result)
            {
                Training train = obj as Training;
                IRepository repositori = new SQLiteRepository();
                repositori.DeleteTraining(train);
                await MessageCenter.DisplayMessage(AppResource.Message, AppResource.DeletedSuccessfully);
                LoadTrainings();
            }
        }

        /// <summary>
        /// Opens the player modally, passing false as the second argument of
        /// ExecuteTrainingViewModel.
        /// </summary>
        private void OnPLay(object obj)
        {

            try
            {
                Training train = obj as Training;

                var PlayPage = new ExecuteTrainingPage(new ExecuteTrainingViewModel(train, false));
                
                Application.Current.MainPage.Navigation.PushModalAsync(PlayPage);
            }
            catch (Exception ex)
            {
                throw ex;
            }
   
        }

        private void OnNewTrain(object obj)
        {
            var page = new NewTrainPage();
            Application.Current.MainPage.Navigation.PushAsync(page);
        }

        private void InicializeStrings()
        {
            string culture = UserSettings.Language;
          
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);

            TrainingsList = AppResource.TrainingsList;
            New = AppResource.New;
            // These captions are plain auto-properties, so change notifications are raised by hand
            // to let Refresh update the bound labels.
            OnPropertyChanged(nameof(TrainingsList));
            OnPropertyChanged(nameof(New));
        }

        /// <summary>
        /// Zeroes the training and contract Ids, gives new Guids to the training, each contract and
        /// each exercise, and zeroes each exercise type Id, so the saved copy carries none of the
        /// source's keys; e.g. a copy of training 5 goes to the repository with Id 0.
        /// </summary>
        private void ClearTraining(Training train)
        {
            train.Id = 0;
            train.IdTraining = Guid.NewGuid();

            foreach (var contract in train.Contracts)
            {
                contract.Id = 0;
                contract.IdContract = Guid.NewGuid();

                foreach (var item in contract.Exercises)
                {
                    item.Id = Guid.NewGuid();
                    item.ExerciseType.Id = 0;
                }
            }
        }

        /// <summary>
        /// Saved trainings come first and the TrainingData defaults follow, e.g. 3 saved and 2
        /// default trainings give 5 items in that order.
        /// </summary>
        private void LoadTrainings()
        {
            IRepository repositori = new SQLiteRepository();
            List<Training> list = repositori.LoadTrainingList();
            List<Training> defaultTrains = TrainingData.Trains.ToList();
            list.AddRange(defaultTrains);
            Trainings = new ObservableCollection<Training>(list);
            
        }
    }
}
