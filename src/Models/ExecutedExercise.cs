/*
 * Stores one exercise as it was performed, linked to an ExecutedContract by IdContract, and turns
 * its stored ids into display text and flags. ExerciseTypeId, HoldTypeId and Degrees are plain
 * ints matched against the Enums types. GetDescriptionMessage builds the summary line from the
 * exercise name, the degrees text and the hold text. The two visibility flags separate pull-up
 * holds, which show a total time, from every other type, which shows a completion mark.
 */
using LanmeVex.Repository;
using LanmeVex.Resources;
using SQLite;
using SQLiteNetExtensions.Attributes;
using SQLiteNetExtensions.Extensions;
using System;

namespace LanmeVex.Models
{
    public class ExecutedExercise
    {
        #region Properties
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string DescriptionMessage { get { return GetDescriptionMessage(); } }
        public bool Completed { get; set; }
        public int ExerciseTypeId { get; set; }
        public int HoldTypeId { get; set; }
        public int Repetitions { get; set; }
        public int Duration { get; set; }
        /// <summary>
        /// Duration is read as seconds: a Duration of 75 gives 00:01:15.
        /// </summary>
        public TimeSpan TotalTime { get { return new TimeSpan(0, 0, 0, Duration); } }
        public int Degrees { get; set; } //Degrees
        public string DegreesText { get { return GetDegreesText(); } }
        public string HoldTypeMessage { get { return GetHoldTypeMessage(); } }


        public string CompletedImage { get { return GetCompletedImage(); } }
        public bool TotalTimeVisibility { get { return GetTotalTimeVisibility(); } }
        public bool CompletedVisibility { get { return GetCompletedVisibility(); } }

        [ForeignKey(typeof(ExecutedContract))]
        public int IdContract { get; set; }

        #endregion

        #region Private methods

        private string GetDescriptionMessage()
        {
            // Dead hangs use the full template with seconds, name, angle and hold. Pull-ups use
            // repetitions, name and hold. Hold-to and pull-up hold show only their name, and
            // unknown types give an empty string.
            switch (ExerciseTypeId)
            {
                case (int)Enums.TypesExercises.DeadHang:
                    // A Duration of 10 becomes the argument 10'' before formatting, and the
                    // exercise name is lower-cased.
                    return string.Format(AppResource.DescriptionDeadHang, this.Duration.ToString() + "''", GetNameExerciseType().ToLower(),
                        DegreesText, HoldTypeMessage);

                case (int)Enums.TypesExercises.DeadHangTo:
                    return AppResource.DeadHangTo;

                case (int)Enums.TypesExercises.PullUpHold:
                    return AppResource.PullUpHold;

                case (int)Enums.TypesExercises.PullUps:
                    return string.Format(AppResource.DescriptionPullUps, this.Repetitions, GetNameExerciseType().ToLower(), HoldTypeMessage);

                default:
                    return "";
            }
        }

        private string GetNameExerciseType()
        {
            switch (ExerciseTypeId)
            {
                case (int)Enums.TypesExercises.DeadHang:
                    return AppResource.DeadHang;

                case (int)Enums.TypesExercises.DeadHangTo:
                    return AppResource.DeadHangTo;

                case (int)Enums.TypesExercises.PullUpHold:
                    return AppResource.PullUpHold;

                case (int)Enums.TypesExercises.PullUps:
                    return AppResource.PullUps;

                default:
                    return "";
            }
        }

        private string GetHoldTypeMessage()
        {
            // Unknown ids give an empty text.
            switch (HoldTypeId)
            {
                case (int)Enums.TypesHolds.Bar:
                    return AppResource.Bar;

                case (int)Enums.TypesHolds.Crimp15:
                    // Each crimp size appends a fixed suffix to the localized crimp word, so id 1
                    // gives the crimp word followed by 1'5.
                    return AppResource.Crimp + " 1'5";

                case (int)Enums.TypesHolds.Crimp25:
                    return AppResource.Crimp + " 2'5";

                case (int)Enums.TypesHolds.Crimp35:
                    return AppResource.Crimp + " 3'5";

                case (int)Enums.TypesHolds.Pinch:
                    return AppResource.Pinch;

                case (int)Enums.TypesHolds.Sloper1:
                    return AppResource.Sloper1;

                case (int)Enums.TypesHolds.Sloper2:
                    return AppResource.Sloper2;

                case (int)Enums.TypesHolds.TwoFinger:
                    return AppResource.TwoFingerPocket;

                default:
                    return "";
            }
        }

        private string GetDegreesText()
        {
            switch(Degrees)
            {
                // An angle of 180 gives an empty text, so that angle adds nothing to a dead hang
                // description.
                case (int)Enums.DegreesNumber._180:
                    return "";

                case (int)Enums.DegreesNumber._140:
                    return "140º";

                case (int)Enums.DegreesNumber._90:
                    return "90º";

                case (int)Enums.DegreesNumber.Max:
                    return "Max";

                // Any other value returns null rather than an empty string, and string.Format
                // renders a null argument as empty.
                default:
                    return null;

            }
        }

        private string GetCompletedImage()
        {
            if (this.Completed)
                return Enums.OKImage;
            else
                return Enums.KOImage;
        }

        /// <summary>
        /// This is the exact opposite of GetCompletedVisibility, so each row shows either its total
        /// time (pull-up hold) or its completion mark (every other type).
        /// </summary>
        private bool GetTotalTimeVisibility()
        {
            if (this.ExerciseTypeId == (int)Enums.TypesExercises.PullUpHold)
                return true;
            else
                return false;
        }

        private bool GetCompletedVisibility()
        {
            if (this.ExerciseTypeId != (int)Enums.TypesExercises.PullUpHold)
                return true;
            else
                return false;
        }
        #endregion
    }
}
