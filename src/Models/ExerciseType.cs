/*
 * Persists the parameters of an exercise in an SQLite table keyed by an auto-incremented Id and
 * turns its numeric codes into display text and image names. HoldTypeId selects the hold label and
 * image, and Degrees selects the angle text, each by switching on the values in Enums.
 */
using LanmeVex.Resources;
using SQLite;

namespace LanmeVex.Models
{
    public class ExerciseType
    {
        #region Propiedades

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public int Repetitions { get; set; }
        public int Duration { get; set; }
        /// <summary>
        /// Nullable; when set, Exercise.GetDeadHangTime shows it instead of Duration.
        /// </summary>
        public int? DurationCrono { get; set; }
        public int Degrees { get; set; }
        public string DegreesText => GetDegreesText();
        public int HoldTypeId { get; set; }
        /// <summary>
        /// Overwritten with the localized label each time HoldTypeMessage is read for a known
        /// HoldTypeId.
        /// </summary>
        public string HoldType { get; set; }
        public string HoldTypeMessage => GetDescription();
        public string HoldTypeImage => GetHoldTypeImage();

        #endregion Propiedades

        #region Metodos

        /// <summary>
        /// Reading HoldTypeMessage therefore changes HoldType as a side effect; unknown ids return
        /// an empty string and leave HoldType unchanged. Crimp labels append the size to the
        /// localized word, e.g. Crimp25 gives the Crimp text plus " 2'5".
        /// </summary>
        private string GetDescription()
        {
            switch (HoldTypeId)
            {
                case (int)Enums.TypesHolds.Bar:
                    return HoldType = AppResource.Bar;
                case (int)Enums.TypesHolds.Crimp15:
                    return HoldType = AppResource.Crimp + " 1'5";
                case (int)Enums.TypesHolds.Crimp25:
                    return HoldType = AppResource.Crimp + " 2'5";
                case (int)Enums.TypesHolds.Crimp35:
                    return HoldType = AppResource.Crimp + " 3'5";
                case (int)Enums.TypesHolds.Pinch:
                    return HoldType = AppResource.Pinch;
                case (int)Enums.TypesHolds.Sloper1:
                    return HoldType = AppResource.Sloper1;
                case (int)Enums.TypesHolds.Sloper2:
                    return HoldType = AppResource.Sloper2;
                case (int)Enums.TypesHolds.TwoFinger:
                    return HoldType = AppResource.TwoFingerPocket;
                default:
                    return "";
            }
        }
        /// <summary>
        /// Unlike GetDescription, an unknown HoldTypeId yields null here and HoldType is not
        /// touched.
        /// </summary>
        private string GetHoldTypeImage()
        {
            switch (HoldTypeId)
            {
                case (int)Enums.TypesHolds.Bar:
                    return Enums.BarHold;
                case (int)Enums.TypesHolds.Crimp15:
                    return Enums.CrimpHold15;
                case (int)Enums.TypesHolds.Crimp25:
                    return Enums.CrimpHold25;
                case (int)Enums.TypesHolds.Crimp35:
                    return Enums.CrimpHold35;
                case (int)Enums.TypesHolds.Pinch:
                    return Enums.PinchHold;
                case (int)Enums.TypesHolds.Sloper1:
                    return Enums.Sloper1Hold;
                case (int)Enums.TypesHolds.Sloper2:
                    return Enums.Sloper2Hold;
                case (int)Enums.TypesHolds.TwoFinger:
                    return Enums.TwoFingerPocket;
                default:
                    return null;
            }
        }
        /// <summary>
        /// 180 degrees gives an empty string so Exercise descriptions leave the angle out; an
        /// unknown value gives null, which string.Format also prints as empty.
        /// </summary>
        private string GetDegreesText()
        {
            switch (Degrees)
            {
                case (int)Enums.DegreesNumber._180:
                    return "";
                case (int)Enums.DegreesNumber._140:
                    return "140º";
                case (int)Enums.DegreesNumber._90:
                    return "90º";
                case (int)Enums.DegreesNumber.Max:
                    return "Max";
                default:
                    return null;
            }
        }
        #endregion Metodos
    }
}
