/*
 * Models one minute of a training plan as a SQLite row. It is tied to a Training by IdTrain and
 * owns its Exercises through a cascading one-to-many relation. Its read-only properties compute
 * display values on every read: a localized minute label, the exercise count, the add-exercise
 * text and visibility, and an opacity taken from the selection flag. Most of these values read
 * Exercises directly, so that list must be loaded before they are used.
 */
using LanmeVex.Resources;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanmeVex.Models
{
    public class Contract
    {
        #region Properties
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public Guid IdContract { get; set; }
        public int MinuteNumber { get; set; }
        public string MinuteNumberMessage { get { return GetDescription(); } }
        public bool IsSelected { get; set; }
        public float ContractOpacity { get { return GetContractOpacity(); } }
        public string Name { get; set; }

        [OneToMany(CascadeOperations = CascadeOperation.All)]
        public List<Exercise> Exercises { get; set; }

        public int NumberExercises { get { return GetNumberExercises(); } }
        public string NewExerciseText { get { return GetNewExerciseText(); } }
        public bool NewExerciseVisible { get { return GetNewExerciseVisible(); } }
        public bool FinishVisibility { get; set; }
        [ForeignKey(typeof(Training))]
        public int IdTrain { get; set; }

        #endregion

        #region Private methods

        private string GetDescription()
        {
            return AppResource.Minute + " " + this.MinuteNumber.ToString();
        }

        private int GetNumberExercises()
        {
            // Throws if Exercises is still null, for example when the row was read without its
            // children.
            return Exercises.Count;
        }

        private string GetNewExerciseText()
        {
            // With exactly two exercises the next one added is the last, because
            // GetNewExerciseVisible hides the button once there are more than two. With zero, one
            // or more exercises the generic text is shown.
            if (NumberExercises == 2)
                return AppResource.AddLastExercise;
            else
                return AppResource.AddAnotherExercise;
        }

        private bool GetNewExerciseVisible()
        {
            // More than two exercises hides the add button. Otherwise the first exercise is read;
            // a block that starts with a pull-up hold takes no further exercises, and an empty
            // block shows the button.
            if (NumberExercises > 2)
                return false;
            else if (Exercises.FirstOrDefault()?.ExerciseTypeId == (int)Enums.TypesExercises.PullUpHold)
                return false;
            else
                return true;
        }

        /// <summary>
        /// An unselected contract fades to 0.3 and a selected one is fully opaque.
        /// </summary>
        private float GetContractOpacity()
        {
            if (!IsSelected)
                return 0.3f;
            else
                return 1f;
        }
        #endregion
    }
}
