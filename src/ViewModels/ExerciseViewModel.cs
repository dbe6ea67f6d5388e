using LanmeVex.Models;
using LanmeVex.Resources;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace LanmeVex.ViewModels
{
    public class ExerciseViewModel : BaseViewModel
    {
        #region Fields

        private ImageSource _holdTypeImage;
        public ObservableCollection<string> ExerciseTypeList { get; set; }
        public ObservableCollection<string> HoldTypeList { get; set; }
        public ImageSource ExerciseTypeImage { get; set; }
        public ImageSource HoldTypeImage
        {
            get { return _holdTypeImage; }
            set
            {
                _holdTypeImage = value;
                OnPropertyChanged(nameof(HoldTypeImage));
            }
        }
        public string ExerciseTypeSelected { get; set; }
        public string HoldTypeSelected { get; set; }

        public ICommand OnCancelCommand => new Command(OnCancel);
        public ICommand OnSaveCommand => new Command(OnSave);

        public Exercise Exercise { get; set; }

        private Training Train { get; set; }
        #endregion

        #region Constructor
        public ExerciseViewModel(Training train = null, Guid? id = null, List<Exercise> exercises = null)
        {
            // train must be non-null in both branches.
            Train = train;
            if (id == null) //Adición
            {
                Exercise = new Exercise();
                ExerciseTypeImage = "DeadHang.jpg";
                HoldTypeImage = "Pinch.jpg";
                // The exercise joins the given list at once, before OnSave runs; without one, the
                // last contract.
                (exercises ?? train.Contracts.Last().Exercises).Add(Exercise);
            }
            else //Modificación
            {
                // Searches every contract by exercise id and throws if none matches.
                Exercise = train.Contracts.SelectMany(c => c.Exercises.Where(e => e.Id == id.Value)).First();
                HoldTypeSelected = Exercise.ExerciseType.HoldType;
                ExerciseTypeImage = new FileImageSource();
                HoldTypeImage = new FileImageSource();
            }

            FillLists();
        }
        #endregion

        #region Methods

        private void FillLists()
        {

            ExerciseTypeList = new ObservableCollection<string>(new List<string>()
            {
                AppResource.PullUps,
                AppResource.DeadHang,
                AppResource.PullUpHold,
                AppResource.DeadHangTo,
            });

            HoldTypeList = new ObservableCollection<string>(new List<string>()
            {
                AppResource.Bar,
                AppResource.Sloper1,
                AppResource.Sloper2,
                AppResource.Crimp,
                AppResource.Pinch,
            });
        }
        private void OnCancel(object obj)
        {
            // A new exercise has no id until OnSave, and cancel takes it out of its contract.
            if (Exercise.Id == Guid.Empty)
                Train.Contracts.ForEach(c => c.Exercises.Remove(Exercise));
            Application.Current.MainPage.Navigation.PopModalAsync();
        }

        private void OnSave(object obj)
        {
            // Only a new exercise gets an id, so an edited one keeps its own.
            if (Exercise.Id == Guid.Empty)
            {
                Exercise.Id = Guid.NewGuid();
            }
            // The chosen type is stored by its id; ExerciseTypeList is in the order pull-ups, dead
            // hang, pull-up hold, dead hang to. A new exercise gets an ExerciseType, and an edited
            // one keeps its other settings; only HoldType is set.
            int index = ExerciseTypeList.IndexOf(ExerciseTypeSelected);
            if (index >= 0)
                Exercise.ExerciseTypeId = new[] { 1, 0, 2, 3 }[index];
            Exercise.ExerciseType = Exercise.ExerciseType ?? new ExerciseType();
            Exercise.ExerciseType.HoldType = HoldTypeSelected;
            Application.Current.MainPage.Navigation.PopModalAsync();
        }
        #endregion
    }
}
