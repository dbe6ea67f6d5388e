/*
 * Edits the exercise list of one contract of a training. Without an id, a new contract with an
 * empty list is appended to the training; with one, the contract with that IdContract is opened.
 * Exercise is the contract's own list, which the exercise pages change, and Exercises is a copy
 * for the view that is rebuilt whenever such a page disappears. Save only closes the page because
 * the changes are already in the training, while cancel removes whatever was added since the page
 * opened.
 */
using LanmeVex.Models;
using LanmeVex.Views;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace LanmeVex.ViewModels
{
    public class ExercisesListViewModel : BaseViewModel
    {
        #region Fields
        private ObservableCollection<Exercise> _exercises;

        public ICommand OnCancelCommand => new Command(OnCancel);
        public ICommand OnSaveCommand => new Command(OnSave);
        public ICommand OnButtonClickedCommand => new Command(OnButtonClicked);
        public ICommand OnEditCommand => new Command(OnEdit);

        public ObservableCollection<Exercise> Exercises
        {
            get
            {
                return _exercises;
            }
            set
            {
                SetProperty(ref _exercises, value);
            }
        }

        private Training Train { get; set; }
        /// <summary>
        /// The contract's list itself, so changes made here are changes to the training.
        /// </summary>
        public List<Exercise> Exercise { get; set; }
        // The minute opened as new, and the exercises the minute had when the page opened.
        private Contract NewContract { get; set; }
        private List<Exercise> OpenedExercises { get; set; }
        #endregion

        #region Constructor
        public ExercisesListViewModel(Training train = null, Guid? id = null)
        {
            Train = train;
            if (id == null) //Es una adición
            {
                Exercise = new List<Exercise>();

                var guid = Guid.NewGuid();

                // The new contract shares the Exercise list instance and is appended last.
                // ExerciseViewModel adds a new exercise to this list.
                train.Contracts.Add(NewContract = new Contract { IdContract = guid, Exercises = Exercise });
            }
            else //Es una modificación
            {
                // First throws if no contract has this IdContract.
                Exercise = train.Contracts.Where(c => c.IdContract == id).Select(c => c.Exercises).First();
            }
            // Snapshot used by OnCancel to tell which exercises were added while the page was
            // open.
            OpenedExercises = Exercise.ToList();
            Exercises = new ObservableCollection<Exercise>(Exercise);
        }
        #endregion

        #region Methods

        private void OnButtonClicked(object obj)
        {
            // Passing the list makes a new exercise join this contract rather than the training's
            // last one.
            var exercisePage = new ExercisePage(new ExerciseViewModel(Train, exercises: Exercise));
            exercisePage.Disappearing += (sender, e) =>
            {
                Exercises = new ObservableCollection<Exercise>(Exercise);
            };
            Application.Current.MainPage.Navigation.PushModalAsync(new NavigationPage(exercisePage));
        }

        private void OnEdit(object obj)
        {
            Guid exerGuid = ((Exercise)obj).Id;

            // Editing looks up the exercise by Id across all contracts of the training.
            var exercisePage = new ExercisePage(new ExerciseViewModel(Train, exerGuid));
            exercisePage.Disappearing += (sender, e) =>
            {
                Exercises = new ObservableCollection<Exercise>(Exercise);
            };
            Application.Current.MainPage.Navigation.PushModalAsync(new NavigationPage(exercisePage));
        }

        private void OnCancel(object obj)
        {
            // Exercises added since the page opened are taken out, and so is a minute opened as
            // new.
            Exercise.RemoveAll(e => !OpenedExercises.Contains(e));
            // When an existing minute was opened, NewContract is null and no contract is removed.
            Train.Contracts.Remove(NewContract);
            Application.Current.MainPage.Navigation.PopModalAsync();
        }

        private void OnSave(object obj)
        {
            Application.Current.MainPage.Navigation.PopModalAsync();
        }
        #endregion
    }
}
