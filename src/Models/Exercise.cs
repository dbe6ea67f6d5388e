/*
 * Exposes a persisted exercise together with display values derived from its type. Each computed
 * property switches on ExerciseTypeId, compared with the Enums.TypesExercises values. The text,
 * image, time and total-time getters also read the related ExerciseType for duration, repetitions,
 * degrees and hold, so that navigation property must be loaded before those getters run or they
 * throw NullReferenceException. The visibility flags let a view show only the fields that fit the
 * current exercise type.
 */
using LanmeVex.Resources;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System;

namespace LanmeVex.Models
{
    public class Exercise
    {
        [PrimaryKey]
        public Guid Id { get; set; }
        public string DescriptionMessage { get => GetDescription();  }
        public bool Completed { get; set; }
        /// <summary>
        /// Drives every switch below; it is a separate property from the foreign key
        /// IdExerciseType.
        /// </summary>
        public int ExerciseTypeId { get; set; }
        public string ExerciseTypeImage { get => GetExerciseTypeImage(); }
        public string ExerciseTypeName { get => GetNameExerciseType(); }
        public string TimeOrDuration { get => GetTimeOrDuration(); }
        public TimeSpan TotalTime { get => GetTotalTime(); }
        public string DeadHangTime { get => GetDeadHangTime(); }

        public bool DurationVisibility => GetDurationVisibility();
        public bool RepetitionsVisibility => GetRepetitionsVisibility();
        public bool TotalTimeVisibility => GetTotalTimeVisibility();
        public bool DeadHangToVisibility => GetDeadHangToVisibility();
        public bool NoTotalTimeVisibility => !TotalTimeVisibility;

        /// <summary>
        /// Loaded and saved through the IdExerciseType foreign key; cascade All makes SQLite-Net
        /// Extensions follow this link on recursive reads, inserts and deletes.
        /// </summary>
        [ManyToOne(CascadeOperations = CascadeOperation.All)]
        public ExerciseType ExerciseType { get; set; }

        [ForeignKey(typeof(Contract))]
        public int IdContract { get; set; }
        [ForeignKey(typeof(ExerciseType))]
        public int IdExerciseType { get; set; }

        /// <summary>
        /// Unknown ids yield an empty string rather than null.
        /// </summary>
        private string GetNameExerciseType()
        {
            switch (ExerciseTypeId)
            {
                case (int)Enums.TypesExercises.DeadHang:
                    return AppResource.DeadHang;
                case (int)Enums.TypesExercises.PullUps:
                    return AppResource.PullUps;
                case (int)Enums.TypesExercises.PullUpHold:
                    return AppResource.PullUpHold;
                case (int)Enums.TypesExercises.DeadHangTo:
                    return AppResource.DeadHangTo;
                default:
                    return "";
            }
        }

        /// <summary>
        /// DeadHang and PullUps fill localized templates; the other two known types return only
        /// their name, and unknown ids return an empty string.
        /// </summary>
        private string GetDescription()
        {
            switch (ExerciseTypeId)
            {
                case (int)Enums.TypesExercises.DeadHang:
                    // For example Duration 10, Degrees 140 and a bar hold pass "10''", the
                    // lower-cased name, "140º" and the localized bar label; at 180 degrees
                    // DegreesText is empty.
                    return string.Format(AppResource.DescriptionDeadHang,
                        ExerciseType.Duration + "''",
                        GetNameExerciseType().ToLower(),
                        ExerciseType.DegreesText,
                        ExerciseType.HoldTypeMessage);
                case (int)Enums.TypesExercises.PullUps:
                    return string.Format(AppResource.DescriptionPullUps,
                                            ExerciseType.Repetitions,
                                            GetNameExerciseType().ToLower(),
                                            ExerciseType.HoldTypeMessage);
                case (int)Enums.TypesExercises.PullUpHold:
                    return AppResource.PullUpHold;
                case (int)Enums.TypesExercises.DeadHangTo:
                    return AppResource.DeadHangTo;
                default:
                    return "";
            }
        }
        /// <summary>
        /// Dead hang images depend on the angle as well as the type; any Degrees value other than
        /// Max, 90 or 140 falls to the 180 image, and an unknown exercise id returns null.
        /// </summary>
        private string GetExerciseTypeImage()
        {
            switch (ExerciseTypeId)
            {
                case (int)Enums.TypesExercises.DeadHang:

                    switch (ExerciseType.Degrees)
                    {
                        case (int)Enums.DegreesNumber.Max:
                            return Enums.DeadHangMax;
                        case (int)Enums.DegreesNumber._90:
                            return Enums.DeadHang90;
                        case (int)Enums.DegreesNumber._140:
                            return Enums.DeadHang140;
                        default:
                            return Enums.DeadHang180;
                    }

                case (int)Enums.TypesExercises.PullUps:
                    return Enums.PullUps;
                case (int)Enums.TypesExercises.PullUpHold:
                    return Enums.PullUpHold;
                case (int)Enums.TypesExercises.DeadHangTo:
                    switch (ExerciseType.Degrees)
                    {
                        case (int)Enums.DegreesNumber.Max:
                            return Enums.DeadHang45_Max;
                        case (int)Enums.DegreesNumber._90:
                            return Enums.DeadHang45_90;
                        case (int)Enums.DegreesNumber._140:
                            return Enums.DeadHang45_140;
                        default:
                            return Enums.DeadHang45_180;
                    }
            }
            return null;
        }
        /// <summary>
        /// Repetition exercises show a count and the timed ones show seconds, e.g. Repetitions 8
        /// gives "x8" and Duration 30 gives "30''"; unknown ids give null.
        /// </summary>
        private string GetTimeOrDuration()
        {
            switch (ExerciseTypeId)
            {
                case (int)Enums.TypesExercises.DeadHang:
                    return ExerciseType.Duration + "''";
                case (int)Enums.TypesExercises.PullUps:
                    return "x" + ExerciseType.Repetitions;
                case (int)Enums.TypesExercises.PullUpHold:
                    return ExerciseType.Duration + "''";
                case (int)Enums.TypesExercises.DeadHangTo:
                    return ExerciseType.Duration + "''";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Duration is taken as seconds and normalized by TimeSpan, so 90 becomes 00:01:30.
        /// </summary>
        private TimeSpan GetTotalTime() => new TimeSpan(0,0,0,ExerciseType.Duration, 0);

        /// <summary>
        /// A recorded DurationCrono takes precedence over the planned Duration, e.g. DurationCrono
        /// 12 and Duration 15 give "12''".
        /// </summary>
        private string GetDeadHangTime()
        {
            if (ExerciseType.DurationCrono != null)
            {
                return ExerciseType.DurationCrono + "''";
            }
            return ExerciseType.Duration + "''";
        }

        /// <summary>
        /// Each of the four flags is true for one exercise type only; NoTotalTimeVisibility is
        /// simply the negation of TotalTimeVisibility.
        /// </summary>
        private bool GetDurationVisibility()
        {
            if (ExerciseTypeId == (int)Enums.TypesExercises.DeadHang) { return true; } return false;
        }
        private bool GetRepetitionsVisibility()
        {
            if (ExerciseTypeId == (int)Enums.TypesExercises.PullUps) { return true; } return false;
        }
        private bool GetTotalTimeVisibility()
        {
            if (ExerciseTypeId == (int)Enums.TypesExercises.PullUpHold) { return true; } return false;
        }
        private bool GetDeadHangToVisibility()
        {
            if (ExerciseTypeId == (int)Enums.TypesExercises.DeadHangTo) { return true; } return false;
        }
    }
}
