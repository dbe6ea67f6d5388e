/*
 * Serves both levels of the results screens. The parameterless constructor loads the executed
 * trainings returned by LoadExecutedTraining into Trainings, while the other constructor shows one
 * executed training's contracts. OnEdit opens the second level as a modal navigation page built
 * around a new instance, and OnClose pops it. Both constructors apply the stored language before
 * they read the captions.
 */
using LanmeVex.Models;
using LanmeVex.Repository;
using LanmeVex.Resources;
using LanmeVex.Services;
using LanmeVex.Views;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Threading;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LanmeVex.ViewModels
{
    public class TrainingResultsViewModel : BaseViewModel
    {
        /// <summary>
        /// Only one of Trainings or Contracts is filled, depending on which constructor ran;
        /// Exercises is never set in this class.
        /// </summary>
        ObservableCollection<ExecutedTraining> _trainings;
        ObservableCollection<ExecutedExercise> _exercises;
        ObservableCollection<ExecutedContract> _contracts;

        public ICommand OnEditCommand
        {
            get => new Command(OnEdit);
        }

        public ICommand OnCloseCommand
        {
            get => new Command(OnClose);
        }

        public ObservableCollection<ExecutedTraining> Trainings
        {
            get => _trainings;
            set => SetProperty(ref _trainings, value);
        }

        public ObservableCollection<ExecutedExercise> Exercises
        {
            get => _exercises;
            set => SetProperty(ref _exercises, value);
        }

        public ObservableCollection<ExecutedContract> Contracts
        {
            get => _contracts;
            set => SetProperty(ref _contracts, value);
        }

        #region CaptionStrings
        public string TrainingResultsListTitle { get; set; }
        public string Set { get; set; }
        #endregion

        /// <summary>
        /// Failures while loading are caught and discarded, which leaves Trainings null.
        /// </summary>
        public TrainingResultsViewModel()
        {
            try
            {
                SQLiteRepository repository = new SQLiteRepository();
                InicializeStrings();
                List<ExecutedTraining> list = repository.LoadExecutedTraining();
                Trainings = new ObservableCollection<ExecutedTraining>(list);
                
            }
            catch (Exception)
            {

            }
        }

        public TrainingResultsViewModel(ExecutedTraining training)
        {
            try
            {
                InicializeStrings();
                Contracts = new ObservableCollection<ExecutedContract>(training.Contracts);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Sets the culture from UserSettings first so that the two captions are read in the stored
        /// language.
        /// </summary>
        private void InicializeStrings()
        {
            string culture = UserSettings.Language;
 
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);

            TrainingResultsListTitle = AppResource.TrainingResultsListTitle;
            Set = AppResource.Set;
        }

        /// <summary>
        /// The detail page is wrapped in its own NavigationPage so that, while modal, it shows a
        /// bar coloured #048EAC with white text.
        /// </summary>
        private void OnEdit(object obj)
        {
            var page = new TrainingResultsPage(new TrainingResultsViewModel(obj as ExecutedTraining));
            var modalNavigPage = new NavigationPage(page) { BarBackgroundColor = Color.FromHex("#048EAC"), BarTextColor = Color.White };
            Application.Current.MainPage.Navigation.PushModalAsync(modalNavigPage);
        }

        /// <summary>
        /// The pop is not awaited, so it completes after this method returns.
        /// </summary>
        private void OnClose()
        {
            Application.Current.MainPage.Navigation.PopModalAsync();
        }
    }
}
